/*
 * Main window of a tool that runs scenario files over a chosen communication device. The
 * constructor loads the shared static AppConfig, opens the file log and sets the thread culture
 * before InitializeComponent, so localized resources follow the configured language. OnLoad runs
 * the licence check, fills the device list and starts the background ScenarioExecTask, which sends
 * through the CommPort this form owns. Run state lives in scenarioListFile (null when no list is
 * open), activeComm (index of the open device, -1 when none) and the Enabled flags of the run and
 * stop buttons, which later code reads back as "is running" flags. Worker threads reach the form
 * only through LogMessage, EnabledManualRunButton and AllReset, and each of these marshals onto
 * the UI thread.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using PseudoTerm.Properties;

namespace PseudoTerm{
	public class PseudoTerm : Form{

		/// <summary>
		/// このアプリケーションの設定
		/// </summary>
		public static AppSettingFile AppConfig = new AppSettingFile();

		/// <summary>
		/// 動作シナリオリストファイル情報
		/// </summary>
		private ScenarioListFile scenarioListFile;

		/// <summary>
		/// 通信ポート
		/// </summary>
		private CommPort commPort;

		/// <summary>
		/// シナリオ並行タスク
		/// </summary>
		private ScenarioExecTask scenarioTask;

		/// <summary>
		/// 使用中の通信ポートインデックス
		/// </summary>
		private int activeComm = -1;

		/// <summary>
		/// ログ出力可能状態
		/// </summary>
		private bool logEnabled;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PseudoTerm(){
			// アプリケーション設定ファイル読み込み＆記録データ作成
			AppConfig.LoadFile();

			// ログファイルオープン
			AppLog.Open(AppConfig.GetLogEnabled(), AppConfig.GetLogSaveFolder());

			// 言語
			SetLanguage(AppConfig.GetLanguage());

			// 通信ポート
			commPort = new CommPort(this);

			// シナリオ
			scenarioTask = new ScenarioExecTask();

			// Must come after SetLanguage, because ComponentResourceManager.ApplyResources in
			// InitializeComponent reads CurrentUICulture to choose the localized texts and layout.
			InitializeComponent();
		}

		//------------------------------------------------------
		// 言語指定
		//------------------------------------------------------
		private void SetLanguage(string lang)
		{
			// 指定された言語に設定する
			if ("ja-JP".Equals(lang) || "en-US".Equals(lang)) {
				// Only "ja-JP" and "en-US" are accepted; any other value, including null or empty,
				// leaves the thread culture as it was.
				CultureInfo cul = new CultureInfo(lang);
				// CurrentCulture drives number and date formatting, while CurrentUICulture chooses
				// which resource set is loaded.
				Thread.CurrentThread.CurrentCulture = cul;
				Thread.CurrentThread.CurrentUICulture = cul;
			}
		}

		/// <summary>
		/// フォームのロード処理
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			// シェアウェアライセンスチェック
			int result = CheckExpired();
			// Result 2 means neither licensed nor on trial; returning here skips the device list
			// setup and the scenario task start, and logEnabled stays false.
			if (result == 2) {
				this.Close();
				return;
			}

			// ログ初期化
			this.logEnabled = true;

			// 登録番号入力画面は体験版の場合しか使わない
			if (result == 0) {
				// Result 0 is the licensed user; for result 1 the menu stays enabled unless
				// CheckExpired already disabled it after a successful entry.
				menuUserRegist.Enabled = false;
			}

			// 通信デバイスを指定する
			SetCommDeviceList();

			// 常時シナリオタスクを開始する
			scenarioTask.Run(this,commPort);
		}

		/// <summary>
		/// アプリケーションフォーム終了イベント
		/// </summary>
		private void OnFormClosed(object sender, FormClosedEventArgs e){

			// ログ動作停止
			this.logEnabled = false;

			// シナリオリストを閉じる
			CloseScenarioFile();

			// 起動したスレッドを終了する
			scenarioTask.Terminate();
		}

		/// <summary>
		/// 通信デバイスを指定する
		/// </summary>
		private void SetCommDeviceList(){
			// Cleared first so that calling this again after the settings dialog replaces the
			// entries instead of appending; items are added in AppConfig order, so SelectedIndex
			// equals the AppConfig device index that OpenCommPort uses.
			deviceList.Items.Clear();

			// 設定モデルからデバイス名を取得する
			for(int i=0;i<AppConfig.GetCommDevices();i++){
				deviceList.Items.Add( AppConfig.GetCommDeviceName( i ) );
			}

			// 初期選択
			if ( deviceList.Items.Count > 0 ){
				// With zero configured devices nothing is selected and SelectedIndex stays -1.
				deviceList.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// 動作シナリオリストファイルを開く
		/// </summary>
		/// <param name="filename">ファイル名</param>
		private void OpenScenarioFile( string filename ){
			// Assigned before loading, so on a failed load the field is non-null until the close
			// handler below calls CloseScenarioFile and sets it back to null.
			scenarioListFile = new ScenarioListFile();

			//シナリオリストファイルを読み込む
			bool result = scenarioListFile.LoadFile( filename );
			if ( ! result ) {
				// 読めなかったら閉じた状態にする
				menuCloseScenarioList_Click( this, EventArgs.Empty );
				return;
			}

			// 常時実行シナリオリストを表示する
			showAlwaysScenarioList();

			// 手動実行シナリオリストを表示する
			showManualScenarioList();

			// 送信する時の文字コード名を表示する
			editEncoding.Text = AppConfig.GetCodePageName( scenarioListFile.EncCode );

			// 常時実行と手動実行シナリオから使われる文字コードセットを通知する
			scenarioTask.SetCodeSet( scenarioListFile.EncCode,
				scenarioListFile.StartCode1, scenarioListFile.StartCode2,
				scenarioListFile.EndCode1, scenarioListFile.EndCode2,
				scenarioListFile.CheckCode );
		}

		/// <summary>
		/// 動作シナリオリストファイルを破棄する
		/// </summary>
		private void CloseScenarioFile(){
			// With no list open this returns at once, so neither the scenarios are cleared nor the
			// port closed.
			if ( scenarioListFile == null ){
				return;
			}

			// 実行中のシナリオを止める
			scenarioTask.ClearAlwaysScenario();
			// Both queues are cleared before CloseCommPort closes the port and resets the connect
			// controls.
			scenarioTask.ClearManualScenario();

			CloseCommPort();

			// 動作シナリオリストファイルをを捨てる
			scenarioListFile = null;
		}

		/// <summary>
		/// 通信ポートを開く
		/// </summary>
		private bool OpenCommPort(){
			// 選択されている通信デバイスを取得する
			int deviceIndex = deviceList.SelectedIndex;

			// 開いているポート設定と違う場合は既存のポートを閉じる
			if ( activeComm != deviceIndex ) {
				// Runs whenever the selection differs from the open device, including the first
				// connect, where activeComm is -1 and Close is called on a port that is not open.
				commPort.Close();
				activeComm = -1;
			} 

			// If the same device is still open, this block is skipped and true is returned, so
			// pressing Start again keeps the existing connection.
			if ( ! commPort.IsOpen ){

				// 選択されている通信デバイスの設定値を取得する
				CommParam param = AppConfig.GetCommDeviceParam( deviceIndex );
				// A missing parameter set or a failed Open returns false and leaves activeComm at
				// -1 and all controls unchanged.
				if ( param == null ) {
					return false;
				}

				// 通信ポートを開く
				if ( ! commPort.Open( param ) ) {
					return false;
				}

				// 開いているポートを記録しておき、
				// 再度、通信ボタンが押されたときに同じ
				// 通信ポート設定なら閉じないように維持する
				activeComm = deviceIndex;

				// 通信デバイス選択を無効にする
				deviceList.Enabled = false;
				// 通信開始ボタンを無効にする
				connectButton.Enabled = false;
				// 通信停止ボタンを有効にする
				disconnectButton.Enabled = true;
			}

			// The callers in this class do not check this value, so the scenario start methods
			// switch their buttons whether or not the port opened.
			return true;

		}

		/// <summary>
		/// 通信ポートを閉じる
		/// </summary>
		private void CloseCommPort(){
			// 通信ポートを閉じる
			commPort.Close();
			// Resetting to -1 makes the next OpenCommPort treat any selected device as different
			// and open it afresh.
			activeComm = -1;
			deviceList.Enabled = true;

			// 通信開始ボタンを有効にする
			connectButton.Enabled = true;
			// 通信停止ボタンを無効にする
			disconnectButton.Enabled = false;
		}

		//------------------------------------------------------
		// ファイルメニューイベント
		//------------------------------------------------------
		/// <summary>
		/// シナリオリストファイルの読み込み処理
		/// </summary>
		private void menuLoadScenarioList_Click(object sender, EventArgs e)
		{
			// Pre-fills the dialog with the currently open list file name, or an empty name when
			// none is open.
			String Filepath = "";
			if ( scenarioListFile != null ){
				Filepath = scenarioListFile.FileName;
			}
			// オープンファイルダイアログを表示する
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.FileName = Filepath;
			Dlg.InitialDirectory = "";
			// Filter and title come from resources, so they follow the UI culture chosen at
			// startup.
			Dlg.Filter = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_FILTER1;
			Dlg.FilterIndex = 1;
			Dlg.Title = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_TITLE1;
			Dlg.RestoreDirectory = true;

			// Only on OK is the current list closed and the new one opened; cancelling keeps the
			// current list and port untouched.
			if ( Dlg.ShowDialog() == DialogResult.OK ){
				// シナリオリストファイルを閉じる
				CloseScenarioFile();

				// 動作シナリオリストファイルを開く
				OpenScenarioFile( Dlg.FileName );
			}
		}

		/// <summary>
		/// シナリオリストの終了イベント
		/// </summary>
		private void menuCloseScenarioList_Click(object sender, EventArgs e){

			// 動作シナリオリストファイルを閉じる
			CloseScenarioFile();

			// 常時実行シナリオリストをクリア
			alwaysScenarioList.Items.Clear();

			// 手動実行シナリオリストをクリア
			manualScenario.Items.Clear();

			// 文字コード名をクリア
			editEncoding.Text = "";

			// 通信デバイス選択を有効にする
			deviceList.Enabled = true;

			// 通信デバイス選択を初期値にする
			if ( deviceList.Items.Count > 0 ){
				deviceList.SelectedIndex = 0;
			} else {
				// Setting -1 clears the selection when no device is configured.
				deviceList.SelectedIndex = -1;
			}

			// ボタンを初期化
			alwaysRunButton.Enabled = false;
			// With no list loaded there is nothing to run or cancel, so all four scenario buttons
			// are disabled.
			alwaysStopButton.Enabled = false;
			manualSendButton.Enabled = false;
			manualCancelButton.Enabled = false;
		}

		/// <summary>
		/// シナリオファイルの作成
		/// </summary>
		private void menuCreateScenario_Click(object sender, EventArgs e){

			// シナリオファイル作成
			ScenarioDialog  Dlg = new ScenarioDialog(""); 
			// ShowDialog blocks until the dialog closes; a form shown modally is not disposed on
			// close, hence the explicit Dispose afterwards.
			Dlg.ShowDialog();
			Dlg.Dispose();
		}

		/// <summary>
		/// シナリオファイルの編集
		/// </summary>
		private void menuEditScenario_Click(object sender, EventArgs e){

			// オープンファイルダイアログを表示する
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.FileName = "";
			Dlg.InitialDirectory = "";
			Dlg.Filter = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_FILTER2;
			Dlg.FilterIndex = 1;
			Dlg.Title = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_TITLE2;
			Dlg.RestoreDirectory = true;
			if ( Dlg.ShowDialog() == DialogResult.OK ) {
				// ファイル読み込み確認
				ScenarioFile file = new ScenarioFile();
				// The file is loaded here only to check that it can be read; the loaded object is
				// discarded and the editor dialog receives just the path.
				bool result = file.LoadFile( Dlg.FileName );
				if ( ! result ) {
					// On a read failure an error box is shown and the editor is not opened.
					MessageBox.Show( global::PseudoTerm.Properties.Resources.IDS_SCDLG_MSG8 , global::PseudoTerm.Properties.Resources.IDS_DLG_TITLE1,
						MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}

				// シナリオファイル作成
				ScenarioDialog Dlg2 = new ScenarioDialog( Dlg.FileName ); 
				Dlg2.ShowDialog();
				Dlg2.Dispose();
			}
		}

		/// <summary>
		/// シナリオリスト（シナリオファイルリスト）
		/// </summary>
		private void menuNewScenarioList_Click(object sender, EventArgs e){
			// シナリオファイル作成
			ScenarioListDialog  Dlg = new ScenarioListDialog(""); 
			Dlg.ShowDialog();
			Dlg.Dispose();
		}

		/// <summary>
		/// シナリオリスト編集
		/// </summary>
		private void menuEditScenarioFile_Click(object sender, EventArgs e){

			// オープンファイルダイアログを表示する
			OpenFileDialog Dlg = new OpenFileDialog();
			Dlg.FileName = "";
			Dlg.InitialDirectory = "";
			Dlg.Filter = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_FILTER1;
			Dlg.FilterIndex = 1;
			Dlg.Title = global::PseudoTerm.Properties.Resources.IDS_FILEDLG_TITLE1;
			Dlg.RestoreDirectory = true;
			if ( Dlg.ShowDialog() == DialogResult.OK ) {
				// シナリオリストファイル作成
				ScenarioListDialog Dlg2 = new ScenarioListDialog( Dlg.FileName ); 
				Dlg2.ShowDialog();
				Dlg2.Dispose();
			}
		}

		// 環境設定メニュー表示
		private void menuSetting_Click( object sender, EventArgs e ){
			SettingDialog Dlg = new SettingDialog();
			Dlg.ShowDialog();
			// The device list is rebuilt only on OK; the rebuild reselects index 0 but does not
			// close a port that is already open, so activeComm keeps its value.
			if ( Dlg.Result == DialogResult.OK ){
				// 通信デバイスを指定する
				SetCommDeviceList();
			}
			Dlg.Dispose();
		}

		/// <summary>
		/// アプリケーション終了
		/// </summary>
		private void menuAppExit_Click(object sender, EventArgs e){
			// Close raises FormClosed, which runs OnFormClosed to stop logging, close the scenario
			// list and terminate the scenario task.
			this.Close();
		}

		//------------------------------------------------------
		// ヘルプメニューイベント
		//------------------------------------------------------
		/// <summary>
		/// ヘルプファイルを開く
		/// </summary>
		private void menuHelpFile_Click(object sender, EventArgs e)
		{
			CultureInfo japaneseCulture = new CultureInfo("ja-JP");
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			string address;
			// LCIDs are compared, so only an exact ja-JP UI culture gets the Japanese help page
			// and every other culture gets the English one.
			if ( japaneseCulture.LCID == uiCulture.LCID ){
				address = "https://help.example/soft/PseudoTerm/help/";
			} else {
				address = "https://help.example/en/PseudoTerm/help/";
			}
			// On Unix the address is handed to xdg-open; elsewhere it is passed straight to
			// Process.Start.
			if ( Environment.OSVersion.Platform == PlatformID.Unix ){
				Process.Start( "xdg-open", address );
			} else {
				Process.Start( address );
			}
		}

		/// <summary>
		/// 言語メニューイベント
		/// </summary>
		private void menuLanguage_Click(object sender, EventArgs e)
		{
			// This handler itself neither calls SetLanguage nor rebuilds the form after the dialog
			// closes.
			LanguageDialog  Dlg = new LanguageDialog(); 
			Dlg.ShowDialog();
			Dlg.Dispose();
		}

		/// <summary>
		/// アプリケーションのバージョン情報メニューイベント
		/// </summary>
		private void menuAboutApp_Click(object sender, EventArgs e)
		{
			AboutDialog About = new AboutDialog();
			About.ShowDialog();
			About.Dispose();
		}

		/// <summary>
		/// ユーザー登録
		/// </summary>
		private void menuUserRegist_Click(object sender, EventArgs e) {
			UserRegistDialog Dlg = new UserRegistDialog();
			Dlg.ShowDialog();
			// The registration menu is disabled only when the dialog reports OK.
			if ( Dlg.Result == DialogResult.OK ){
				// 入力完了したらメニューを使用不可にする
				menuUserRegist.Enabled = false;
			}
			Dlg.Dispose();	
		}

		/// <summary>
		/// シェアウェアのチェック
		/// </summary>
		/// <returns>0:正規版ユーザ、1:体験版ユーザ、2:アプリ終了</returns>
		private int CheckExpired() {
			// シェアウェアかチェックする
			bool islic = AppConfig.IsLicence();
			// A licensed user always gets 0; the registry and config file are written only when
			// RegstMode is 2.
			if ( islic ){
				// 正規版ユーザーの場合はレジストリに記録する
				if ( AppConfig.RegstMode == 2 ) {
					// 正規版をレジストリに記録
					AppConfig.SaveLicenceToRegistory();
					// 設定ファイルにモードを記録
					AppConfig.SaveFile();
				}
				return 0;
			}

			// 未登録
			ExpirationDialog Dlg = new ExpirationDialog();
			Dlg.ShowDialog();

			// Defaults to 2 (close the application) unless one of the branches below sets 1.
			int rt = 2;

			// 登録番号入力が入力された場合
			if (  Dlg.Result == DialogResult.OK ){
				// 入力完了したらメニューを使用不可にする
				menuUserRegist.Enabled = false;
				// A successful entry in the dialog still yields 1 for this run, but the
				// registration menu is disabled immediately.
				rt = 1;
			} else {

				// 試用の確認
				if ( AppConfig.IsExistConfig() == false ) {
					// 設定ファイルがない場合は初回起動とする
					// 試用設定
					AppConfig.SetTrial();
					// 試用回数を記録する
					AppConfig.SaveLicenceToRegistory();
					// ファイルを作成する
					AppConfig.SaveFile();
					// No config file counts as the first start: the trial is set up, recorded in
					// the registry and the config file is created, giving 1.
					rt = 1;
				} else {

					// 試用かチェック
					if ( AppConfig.IsTrial()==true ){
						// Example: config exists and IsTrial is false, so rt stays 2 and OnLoad
						// closes the form.
						rt = 1;
					}

					// 登録モードが0の場合はレジストリに書き込む
					if ( AppConfig.RegstMode == 0 ){
						// This registry write happens whether or not the trial check above passed.
						AppConfig.SaveLicenceToRegistory();
					}
				}
			}

			// Every path that created the dialog disposes it here; the licensed path returned
			// before creating one.
			Dlg.Dispose();	
			return rt;
		}

		//------------------------------------------------------
		// 通信ボタンイベント
		//------------------------------------------------------
		/// <summary>
		/// 通信開始ボタンイベント
		/// </summary>
		private void connectButton_Click(object sender, EventArgs e)
		{
			// 通信デバイスを開く
			OpenCommPort();
		}

		/// <summary>
		/// 通信停止ボタンイベント
		/// </summary>
		private void disconnectButton_Click(object sender, EventArgs e){

			// 通信デバイスを閉じる
			CloseCommPort();
		}

		//------------------------------------------------------
		// 常時実行ボタンイベント
		//------------------------------------------------------
		/// <summary>
		/// 常時実行ボタンイベント
		/// </summary>
		private void alwaysRunButton_Click(object sender, EventArgs e)
		{
			// 常時実行シナリオを開始する
			StartAlwaysScenario();
		}

		//------------------------------------------------------
		// 常時実行シナリオを開始する
		//------------------------------------------------------
		private void StartAlwaysScenario(){
			// 開いているファイルがない場合はなにもしない
			if ( scenarioListFile == null ){
				// Without an open list the buttons and port are left unchanged.
				return;
			}
			// リストがない場合はなにもしない
			if ( scenarioListFile.AlwaysScenarioList.Count == 0 ) {
				return;
			}

			// 常時実行シナリオを登録する
			foreach( ScenarioList list in scenarioListFile.AlwaysScenarioList ) {
				// 記録データにファイルがあるとき
				if ( !string.IsNullOrEmpty( list.File ) ) {
					// シナリオファイルを記録データに読み込む
					ScenarioFile scenarioFile = new ScenarioFile();
					// Entries with an empty file name or a file that fails to load are skipped
					// silently; each loaded file is converted with the list's EncCode before it is
					// queued.
					if ( scenarioFile.LoadFile( list.File ) ) {
						// 文字コードで変換
						scenarioFile.ConvertData( scenarioListFile.EncCode );
						// シナリオにファイルを記録
						scenarioTask.AddAlwaysScenario( scenarioFile );
					}
				}
			}

			// 通信ポートを開く
			OpenCommPort();

			// ボタンを無効にする
			alwaysRunButton.Enabled = false;
			// ボタンを有効にする
			alwaysStopButton.Enabled = true;
			// 通信制御を無効にする
			deviceList.Enabled = false;
		}

		//------------------------------------------------------
		// 停止ボタンイベント
		//------------------------------------------------------
		/// <summary>
		/// 停止ボタンイベント
		/// </summary>
		private void alwaysStopButton_Click(object sender, EventArgs e)
		{
			// 常時実行シナリオを停止する
			StopAlwaysScenario();
		}

		//------------------------------------------------------
		// 常時実行シナリオを停止する
		//------------------------------------------------------
		private void StopAlwaysScenario(){

			// 実行中のシナリオを止める
			scenarioTask.ClearAlwaysScenario();

			// ボタンを有効にする
			alwaysRunButton.Enabled = true;
			// ボタンを無効にする
			alwaysStopButton.Enabled = false;

			// Buttons double as run flags: the device selector is re-enabled only when neither the
			// always-run stop button nor the manual cancel button is enabled. Since
			// alwaysStopButton was just disabled, this reduces to "no manual scenario running".
			if ( ! alwaysStopButton.Enabled && ! manualCancelButton.Enabled ){
				// 通信制御を有効にする
				deviceList.Enabled = true;
			}
		}

		//------------------------------------------------------
		// 手動実行ボタンイベント
		//------------------------------------------------------
		/// <summary>
		/// シナリオ選択変更イベント
		/// </summary>
		private void manualScenario_SelectedIndexChanged(object sender, EventArgs e){
		}

		/// <summary>
		/// 手動実行開始ボタンイベント
		/// </summary>
		private void manualSendButton_Click(object sender, EventArgs e)
		{
			// 手動実行シナリオを開始する
			StartManualScenario();
		}

		/// <summary>
		/// 手動実行シナリオ開始
		/// </summary>
		private void StartManualScenario( ){

			// 開いているファイルがない場合はなにもしない
			if ( scenarioListFile == null ){
				// Without an open list nothing is queued and the buttons stay as they are.
				return;
			}

			// 選択されているシナリオのインデクスを取得する
			int scenarioIndex = manualScenario.SelectedIndex;

			// 範囲外の場合はなにもしない
			if ( scenarioIndex < 0 || scenarioIndex >=scenarioListFile.ManualScenarioList.Count ){
				// Also covers SelectedIndex -1 when the combo box is empty.
				return;
			}

			// シナリオ記録データ取得
			ScenarioList list = scenarioListFile.ManualScenarioList[scenarioIndex];

			// ファイルが指定されていない場合はなにもしない
			if ( string.IsNullOrEmpty(list.File ) ){
				return;
			}

			// シナリオファイルを読み込む
			ScenarioFile scenarioFile = new ScenarioFile();
			bool result = scenarioFile.LoadFile( list.File );
			// A load failure returns silently with the buttons unchanged and nothing logged.
			if ( ! result ) {
				return;
			}

			// 文字コードで変換
			scenarioFile.ConvertData( scenarioListFile.EncCode );

			// シナリオタスクに手動シナリオを引き渡す
			scenarioTask.AddManualScenario( scenarioFile );

			// 通信ポートを開く
			OpenCommPort();

			// シナリオタスクを起こす
			scenarioTask.WakeupExecuteTask();

			// ボタンを無効にする
			manualSendButton.Enabled = false;
			// ボタンを有効にする
			manualCancelButton.Enabled = true;
			// 通信制御を無効にする
			deviceList.Enabled = false;
		}

		//------------------------------------------------------
		// 手動実行中止ボタンイベント
		//------------------------------------------------------
		/// <summary>
		/// 手動実行中止ボタンイベント
		/// </summary>
		private void manualCancelButton_Click(object sender, EventArgs e)
		{
			// 手動実行シナリオを停止する
			StopManualScenario();
		}

		//------------------------------------------------------
		// 手動実行シナリオを停止する
		//------------------------------------------------------
		void StopManualScenario(){
			// 実行中のシナリオを止める
			scenarioTask.ClearManualScenario();

			// 手動実行ボタンを初期状態に戻す
			EnabledManualRunButton();
		}

		//------------------------------------------------------
		// ログクリアボタンイベント
		//------------------------------------------------------
		private void logClearButton_Click(object sender, EventArgs e){
			// Button2 makes No the default, so only an explicit Yes clears the log.
			if( MessageBox.Show( global::PseudoTerm.Properties.Resources.IDS_MSG_LOG_CLR, global::PseudoTerm.Properties.Resources.IDS_TITLE_LOG_CLR,
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2) == DialogResult.No ){
				return;
			}
			logArea.Text="";
		}

		//------------------------------------------------------
		// ログコピーボタンイベント
		//------------------------------------------------------
		private void logCopyButton_Click(object sender, EventArgs e){
			// Copies the whole visible log, including any part not yet trimmed by Log.
			Clipboard.SetData( DataFormats.Text, logArea.Text );
		}



		//------------------------------------------------------
		// 表示用の手動実行シナリオリストを追加する
		//------------------------------------------------------
		private void showManualScenarioList() {
			// アイテムを削除する
			manualScenario.Items.Clear();

			// Runs after the Clear above, so with no list the combo box stays empty.
			if ( scenarioListFile == null ){
				return;
			}

			//リストを追加する
			foreach ( ScenarioList list in scenarioListFile.ManualScenarioList ) {
				manualScenario.Items.Add( list.Title );
			}

			// 選択項目を初期化する
			if ( manualScenario.Items.Count >0 ) {
				// Selecting the first entry gives StartManualScenario a valid index as soon as a
				// list is loaded.
				manualScenario.SelectedIndex = 0;
				// ボタンを有効にする
				manualSendButton.Enabled = true;
				// ボタンを無効にする
				manualCancelButton.Enabled = false;
			} else {
				// ボタンを無効にする
				manualSendButton.Enabled = false;
				// ボタンを無効にする
				manualCancelButton.Enabled = false;
			}
		}

		//------------------------------------------------------
		// 表示用の常時実行シナリオリストを追加する
		//------------------------------------------------------
		private void showAlwaysScenarioList() {
			// アイテムを削除する
			alwaysScenarioList.Items.Clear();

			// Runs after the Clear above, so with no list the list box stays empty.
			if ( scenarioListFile == null ){
				return;
			}

			//リストを追加する
			foreach ( ScenarioList list in scenarioListFile.AlwaysScenarioList ) {
				alwaysScenarioList.Items.Add( list.Title );
			}

			// 常時実行ボタンを初期化する
			if ( alwaysScenarioList.Items.Count >0 ) {
				// The run button is enabled only when the list has at least one always-run entry;
				// stop starts disabled in both cases.
				alwaysRunButton.Enabled = true;
				// ボタンを無効にする
				alwaysStopButton.Enabled = false;
			} else {
				alwaysRunButton.Enabled = false;
				// ボタンを無効にする
				alwaysStopButton.Enabled = false;
			}
		}

		/// <summary>
		/// スレッドからログ文字を表示する
		/// </summary>
		/// <param name="msg">ログに表示するメッセージ</param>
		public void LogMessage( String msg ){

			// ファイルログ
			AppLog.Message( msg );

			// ログが表示できない場合はなにもしない
			if ( ! logEnabled ) {
				// The file log has already been written by this point, so messages logged before
				// OnLoad or after FormClosed still reach AppLog.
				return;
			}

			// スレッドからアクセスする場合はUIスレッドで実行する
			// 表示を待つが、UIスレッドがシナリオの排他を待っていても止まらないように待ち時間を区切る
			if ( this.InvokeRequired){
				// BeginInvoke posts the append in call order, and WaitOne(100) waits at most 100
				// ms for it. If the UI thread is busy the worker continues and the text appears
				// later.
				this.BeginInvoke( new MethodInvoker(()=>{
					Log( msg );
				}) ).AsyncWaitHandle.WaitOne( 100 );
			} else {
				// Already on the UI thread, so the text is appended directly.
				Log( msg );
			}
		}

		/// <summary>
		/// ログを表示する
		/// </summary>
		/// <param name="msg">ログに表示するメッセージ</param>
		private void Log( String msg ){

			// Any exception while trimming or appending, for example after the control is
			// disposed, is swallowed and the message is dropped from the screen.
			try{
				// Trimming example: with 30500 characters and the first newline at or after index
				// 10000 found at 10040, the text from 10040 onward (20460 characters, starting
				// with that newline) is kept.
				if ( logArea.Text.Length > 30000 ){
					int pos = logArea.Text.IndexOf( "\n", 10000 );
					// IndexOf returns -1 when no newline follows index 10000; the cut then falls
					// at exactly 10000 characters.
					if ( pos <= 0 ) {
						pos = 10000;
					}
					string line = logArea.Text.Substring( pos );
					logArea.Text = line;
				}
				logArea.AppendText( msg );	// ログのところに文字を表示
			}catch ( Exception ) {
			}
		}

		/// <summary>
		/// 手動送信ボタンを初期状態に戻す
		/// </summary>
		public void EnabledManualRunButton(){
			// スレッドからアクセスする場合はUIスレッドで実行する
			if ( this.InvokeRequired){
				// Posted without waiting, so a worker calling this does not block on the UI
				// thread.
				this.BeginInvoke( new MethodInvoker(()=>{
					SetEnabledManualRunButton();
				}) );		
			} else {
				SetEnabledManualRunButton();
			}
		}

		/// <summary>
		/// 手動送信ボタンを初期状態に戻す
		/// </summary>
		private void SetEnabledManualRunButton( ){
			// ボタンを有効にする
			manualSendButton.Enabled = true;
			// ボタンを無効にする
			manualCancelButton.Enabled = false;

			// Same run-flag rule as in StopAlwaysScenario: the device selector returns only when
			// both stop buttons are disabled.
			if ( ! alwaysStopButton.Enabled && ! manualCancelButton.Enabled ){
				// 通信制御を有効にする
				deviceList.Enabled = true;
			}
		}

		public void AllReset(){
			// スレッドからアクセスする場合はUIスレッドで実行する
			if( this.InvokeRequired){
				// Unlike the other cross-thread entry points, Invoke is synchronous: the caller
				// blocks until the reset has finished on the UI thread.
				this.Invoke( new MethodInvoker(()=>{
					this.executeAllReset();
				}) );		
			} else {
				this.executeAllReset();
			}
		}
		/// <summary>
		/// Stops the manual scenario first, then the always-run one, and closes the port last, so
		/// both stop methods have cleared their queues and reset their buttons before the port goes
		/// down.
		/// </summary>
		private void executeAllReset(){
			// シナリオを止める
			StopManualScenario();
			StopAlwaysScenario();

			// 通信デバイスを閉じる
			CloseCommPort();
		}

		#region Disposeメソッド
		/// <summary>
		/// Only the designer container is released here; the scenario task is terminated in
		/// OnFormClosed.
		/// </summary>
		protected override void Dispose(Boolean disposing){
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuLoadScenarioList;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuNewScenarioList;
		private System.Windows.Forms.ToolStripMenuItem menuEditScenarioFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuAppExit;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuHelpFile;
		private System.Windows.Forms.ToolStripMenuItem menuLanguage;
		private System.Windows.Forms.ToolStripMenuItem menuAboutApp;
		private System.Windows.Forms.ToolStripMenuItem menuUserRegist;
		private System.Windows.Forms.StatusStrip statusStrip1;
		/// <summary>
		/// DropDownList style allows only configured devices to be chosen; its index is used
		/// directly as the AppConfig device index.
		/// </summary>
		private System.Windows.Forms.ComboBox deviceList;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button alwaysStopButton;
		private System.Windows.Forms.Button alwaysRunButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button manualCancelButton;
		private System.Windows.Forms.Button manualSendButton;
		/// <summary>
		/// Its SelectedIndex is used directly as an index into ManualScenarioList.
		/// </summary>
		private System.Windows.Forms.ComboBox manualScenario;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button logCopyButton;
		private System.Windows.Forms.Button logClearButton;
		private System.Windows.Forms.TextBox logArea;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem menuCreateScenario;
		private System.Windows.Forms.ToolStripMenuItem menuEditScenario;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox editEncoding;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// SelectionMode None makes this a display-only list of always-run titles.
		/// </summary>
		private System.Windows.Forms.ListBox alwaysScenarioList;
		private System.Windows.Forms.ToolStripMenuItem menuCloseScenarioList;
		private System.Windows.Forms.Button disconnectButton;
		private System.Windows.Forms.Button connectButton;

		/// <summary>
		/// Builds the menus, groups and buttons with layout suspended, applies localized text and
		/// positions through ComponentResourceManager, and wires every handler, including Load to
		/// OnLoad and FormClosed to OnFormClosed.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PseudoTerm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLoadScenarioList = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCloseScenarioList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCreateScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditScenario = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.menuNewScenarioList = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditScenarioFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAppExit = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAboutApp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.menuUserRegist = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.deviceList = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.alwaysScenarioList = new System.Windows.Forms.ListBox();
			this.alwaysStopButton = new System.Windows.Forms.Button();
			this.alwaysRunButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.manualCancelButton = new System.Windows.Forms.Button();
			this.manualSendButton = new System.Windows.Forms.Button();
			this.manualScenario = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.logCopyButton = new System.Windows.Forms.Button();
			this.logClearButton = new System.Windows.Forms.Button();
			this.logArea = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.disconnectButton = new System.Windows.Forms.Button();
			this.connectButton = new System.Windows.Forms.Button();
			this.editEncoding = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLoadScenarioList,
            this.menuCloseScenarioList,
            this.toolStripSeparator2,
            this.menuCreateScenario,
            this.menuEditScenario,
            this.toolStripSeparator7,
            this.menuNewScenarioList,
            this.menuEditScenarioFile,
            this.toolStripSeparator1,
            this.menuSetting,
            this.toolStripSeparator3,
            this.menuAppExit});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// menuLoadScenarioList
			// 
			this.menuLoadScenarioList.Name = "menuLoadScenarioList";
			resources.ApplyResources(this.menuLoadScenarioList, "menuLoadScenarioList");
			this.menuLoadScenarioList.Click += new System.EventHandler(this.menuLoadScenarioList_Click);
			// 
			// menuCloseScenarioList
			// 
			this.menuCloseScenarioList.Name = "menuCloseScenarioList";
			resources.ApplyResources(this.menuCloseScenarioList, "menuCloseScenarioList");
			this.menuCloseScenarioList.Click += new System.EventHandler(this.menuCloseScenarioList_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// menuCreateScenario
			// 
			this.menuCreateScenario.Name = "menuCreateScenario";
			resources.ApplyResources(this.menuCreateScenario, "menuCreateScenario");
			this.menuCreateScenario.Click += new System.EventHandler(this.menuCreateScenario_Click);
			// 
			// menuEditScenario
			// 
			this.menuEditScenario.Name = "menuEditScenario";
			resources.ApplyResources(this.menuEditScenario, "menuEditScenario");
			this.menuEditScenario.Click += new System.EventHandler(this.menuEditScenario_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// menuNewScenarioList
			// 
			this.menuNewScenarioList.Name = "menuNewScenarioList";
			resources.ApplyResources(this.menuNewScenarioList, "menuNewScenarioList");
			this.menuNewScenarioList.Click += new System.EventHandler(this.menuNewScenarioList_Click);
			// 
			// menuEditScenarioFile
			// 
			this.menuEditScenarioFile.Name = "menuEditScenarioFile";
			resources.ApplyResources(this.menuEditScenarioFile, "menuEditScenarioFile");
			this.menuEditScenarioFile.Click += new System.EventHandler(this.menuEditScenarioFile_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// menuSetting
			// 
			this.menuSetting.Name = "menuSetting";
			resources.ApplyResources(this.menuSetting, "menuSetting");
			this.menuSetting.Click += new System.EventHandler(this.menuSetting_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// menuAppExit
			// 
			this.menuAppExit.Name = "menuAppExit";
			resources.ApplyResources(this.menuAppExit, "menuAppExit");
			this.menuAppExit.Click += new System.EventHandler(this.menuAppExit_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpFile,
            this.toolStripSeparator4,
            this.menuLanguage,
            this.toolStripSeparator5,
            this.menuAboutApp,
            this.toolStripSeparator6,
            this.menuUserRegist});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// menuHelpFile
			// 
			this.menuHelpFile.Name = "menuHelpFile";
			resources.ApplyResources(this.menuHelpFile, "menuHelpFile");
			this.menuHelpFile.Click += new System.EventHandler(this.menuHelpFile_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// menuLanguage
			// 
			this.menuLanguage.Name = "menuLanguage";
			resources.ApplyResources(this.menuLanguage, "menuLanguage");
			this.menuLanguage.Click += new System.EventHandler(this.menuLanguage_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// menuAboutApp
			// 
			this.menuAboutApp.Name = "menuAboutApp";
			resources.ApplyResources(this.menuAboutApp, "menuAboutApp");
			this.menuAboutApp.Click += new System.EventHandler(this.menuAboutApp_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// menuUserRegist
			// 
			this.menuUserRegist.Name = "menuUserRegist";
			resources.ApplyResources(this.menuUserRegist, "menuUserRegist");
			this.menuUserRegist.Click += new System.EventHandler(this.menuUserRegist_Click);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// deviceList
			// 
			this.deviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.deviceList.FormattingEnabled = true;
			resources.ApplyResources(this.deviceList, "deviceList");
			this.deviceList.Name = "deviceList";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.alwaysScenarioList);
			this.groupBox2.Controls.Add(this.alwaysStopButton);
			this.groupBox2.Controls.Add(this.alwaysRunButton);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// alwaysScenarioList
			// 
			this.alwaysScenarioList.FormattingEnabled = true;
			resources.ApplyResources(this.alwaysScenarioList, "alwaysScenarioList");
			this.alwaysScenarioList.Name = "alwaysScenarioList";
			this.alwaysScenarioList.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.alwaysScenarioList.TabStop = false;
			// 
			// alwaysStopButton
			// 
			resources.ApplyResources(this.alwaysStopButton, "alwaysStopButton");
			this.alwaysStopButton.Name = "alwaysStopButton";
			this.alwaysStopButton.UseVisualStyleBackColor = true;
			this.alwaysStopButton.Click += new System.EventHandler(this.alwaysStopButton_Click);
			// 
			// alwaysRunButton
			// 
			resources.ApplyResources(this.alwaysRunButton, "alwaysRunButton");
			this.alwaysRunButton.Name = "alwaysRunButton";
			this.alwaysRunButton.UseVisualStyleBackColor = true;
			this.alwaysRunButton.Click += new System.EventHandler(this.alwaysRunButton_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.manualCancelButton);
			this.groupBox3.Controls.Add(this.manualSendButton);
			this.groupBox3.Controls.Add(this.manualScenario);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// manualCancelButton
			// 
			resources.ApplyResources(this.manualCancelButton, "manualCancelButton");
			this.manualCancelButton.Name = "manualCancelButton";
			this.manualCancelButton.UseVisualStyleBackColor = true;
			this.manualCancelButton.Click += new System.EventHandler(this.manualCancelButton_Click);
			// 
			// manualSendButton
			// 
			resources.ApplyResources(this.manualSendButton, "manualSendButton");
			this.manualSendButton.Name = "manualSendButton";
			this.manualSendButton.UseVisualStyleBackColor = true;
			this.manualSendButton.Click += new System.EventHandler(this.manualSendButton_Click);
			// 
			// manualScenario
			// 
			this.manualScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.manualScenario.FormattingEnabled = true;
			resources.ApplyResources(this.manualScenario, "manualScenario");
			this.manualScenario.Name = "manualScenario";
			this.manualScenario.SelectedIndexChanged += new System.EventHandler(this.manualScenario_SelectedIndexChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.logCopyButton);
			this.groupBox4.Controls.Add(this.logClearButton);
			this.groupBox4.Controls.Add(this.logArea);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// logCopyButton
			// 
			resources.ApplyResources(this.logCopyButton, "logCopyButton");
			this.logCopyButton.Name = "logCopyButton";
			this.logCopyButton.UseVisualStyleBackColor = true;
			this.logCopyButton.Click += new System.EventHandler(this.logCopyButton_Click);
			// 
			// logClearButton
			// 
			resources.ApplyResources(this.logClearButton, "logClearButton");
			this.logClearButton.Name = "logClearButton";
			this.logClearButton.UseVisualStyleBackColor = true;
			this.logClearButton.Click += new System.EventHandler(this.logClearButton_Click);
			// 
			// logArea
			// 
			resources.ApplyResources(this.logArea, "logArea");
			this.logArea.Name = "logArea";
			this.logArea.ReadOnly = true;
			this.logArea.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.disconnectButton);
			this.groupBox1.Controls.Add(this.connectButton);
			this.groupBox1.Controls.Add(this.editEncoding);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.deviceList);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// disconnectButton
			// 
			resources.ApplyResources(this.disconnectButton, "disconnectButton");
			this.disconnectButton.Name = "disconnectButton";
			this.disconnectButton.UseVisualStyleBackColor = true;
			this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
			// 
			// connectButton
			// 
			resources.ApplyResources(this.connectButton, "connectButton");
			this.connectButton.Name = "connectButton";
			this.connectButton.UseVisualStyleBackColor = true;
			this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
			// 
			// editEncoding
			// 
			resources.ApplyResources(this.editEncoding, "editEncoding");
			this.editEncoding.Name = "editEncoding";
			this.editEncoding.ReadOnly = true;
			this.editEncoding.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// PseudoTerm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "PseudoTerm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.Load += new System.EventHandler(this.OnLoad);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
