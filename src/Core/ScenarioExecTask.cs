/*
 * Runs scripted terminal scenarios against a communication port on three background tasks. A
 * receiver appends incoming bytes to a shared 8192-byte buffer, a ticker fires every 10 ms, and an
 * executor does all scenario work. The receiver and the ticker both signal one CountdownEvent; the
 * executor waits on it, resets it, and then, holding exeLock, takes at most one framed message,
 * advances pause timers, sends pending data, and removes finished manual scenarios or rewinds
 * resident ones. The buffer and its count are shared between receiver and executor under rcvLock,
 * and the two scenario lists are shared with the Add/Clear callers under exeLock. Run must be
 * called before anything happens, and SetCodeSet decides how messages are framed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PseudoTerm
{
  /// <summary>
  /// シナリオ実行タスククラス
  /// </summary>
  class ScenarioExecTask
  {
    /// <summary>
    /// ログウィンドウ
    /// </summary>
    private PseudoTerm appMain;

    /// <summary>
    /// デバイスアクセス
    /// </summary>
    private CommPort commPort;

    /// <summary>
    /// タスク実行中フラグ
    /// </summary>
    private bool isRun;

    /// <summary>
    /// タスク処理
    /// </summary>
    private Task<int> executeTask;      // シナリオ実行スレッド
    private Task<int> receiveTask;      // データ受信スレッド
    private Task<int> timerTask;        // 10ms割り込みを模擬したタイマースレッド

    /// <summary>
    /// 相互排他制御用
    /// </summary>
    private readonly object rcvLock = new object();

    /// <summary>
    /// 受信バッファ
    /// </summary>
    private const int MAXRCVBUFF = 8192;
    /// <summary>
    /// DataReceiveTask appends at index rcvBufCount and GetReceiveData moves unread bytes back to
    /// index 0, both while holding rcvLock.
    /// </summary>
    private byte[] receiveBuff;     // 受信バッファ
    private int rcvBufCount;        // 受信バッファ上の未取込の受信データの数

    /// <summary>
    /// 送受信データで使用するコードセット
    /// </summary>
    int encCode;      // 文字コードセット
    /// <summary>
    /// A value below zero disables this code; only its low byte is compared with received bytes.
    /// </summary>
    int startCode1;   // 受信制御コードの開始キャラクタ1
    int startCode2;   // 受信制御コードの開始キャラクタ2
    int endCode1;     // 受信制御コードの終了キャラクタ1
    int endCode2;     // 受信制御コードの終了キャラクタ2
    /// <summary>
    /// Above zero, this many bytes after a terminator belong to the message; at zero, a terminator
    /// pair such as end1 then end2 (or the reverse) counts as a single terminator.
    /// </summary>
    int checkCode;    // 受信制御コードのチェックキャラクタバイト数
    
    /// <summary>
    /// 起動時間経過
    /// </summary>
    private readonly CountdownEvent wakeupEvent = new System.Threading.CountdownEvent(1);

    // 実行セマフォ
    private readonly object exeLock = new object();

    // 実行中のマニュアルシナリオリスト
    private List<ScenarioFile> manualScenario = new List<ScenarioFile>();

    // 実行中の常駐シナリオリスト
    private List<ScenarioFile> alwaysScenario = new List<ScenarioFile>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ScenarioExecTask()
    {
      isRun = false;
      // ターミナルタイプはASCII
      encCode = 20127;
      // 受信制御コードはデフォルトなし
      startCode1 = -1;
      startCode2 = -1;
      endCode1 = -1;
      endCode2 = -1;
      checkCode = 0;
      //
      receiveBuff = new byte[MAXRCVBUFF];
      rcvBufCount = 0;
    }

    /// <summary>
    /// タスク実行開始
    /// </summary>
    /// <param name="log_window">ログウィンドウ</param>
    /// <param name="comm_port">デバイスアクセス</param>
    public void Run(PseudoTerm log_window, CommPort comm_port)
    {
      try
      {
        // These must be set before the tasks start, because the executor and receiver use them
        // straight away.
        appMain = log_window;
        commPort = comm_port;
        // タスク初期設定
        isRun = true;
        // タスク起動
        executeTask = Task.Run(() => { return ScenarioExecuteTask(); });
        receiveTask = Task.Run(() => { return DataReceiveTask(); });
        timerTask = Task.Run(() => { return TimerTask(); });
      }
      catch (System.Exception)
      {
        // 例外出力
      }
    }

    /// <summary>
    /// タスク終了
    /// </summary>
    public void Terminate()
    {
      // Only the receiver and executor are awaited; the ticker leaves its own loop within one 10
      // ms sleep once isRun is false.
      try
      {
        // タスク終了指示
        isRun = false;
        // 実行スレッドが停止していたら動かしてあげる
        WakeupExecuteTask();
        // 完了を待つ
        if (receiveTask != null)
        {
          receiveTask.Wait();
        }
        // 完了を待つ
        if (executeTask != null)
        {
          // The wakeup above matters here: the executor may be blocked in wakeupEvent.Wait and
          // would otherwise stay there until another signal arrived.
          executeTask.Wait();
        }
      }
      catch (System.Exception)
      {
        // 例外出力
      }
    }

    /// <summary>
    /// 送受信コードセットを登録
    /// </summary>
    /// <param name="enc">文字コードセット</param>
    /// <param name="start1">受信制御コードの開始キャラクタ1</param>
    /// <param name="start2">受信制御コードの開始キャラクタ2</param>
    /// <param name="end1">受信制御コードの終了キャラクタ1</param>
    /// <param name="end2">受信制御コードの終了キャラクタ2</param>
    /// <param name="chk">受信制御コードのチェックキャラクタ数</param>
    public void SetCodeSet(int enc, int start1, int start2, int end1, int end2, int chk)
    {
      // Takes effect from the executor's next framing pass; enc is a code page number handed to
      // Encoding.GetEncoding only for log display.
      encCode = enc;
      startCode1 = start1;
      startCode2 = start2;
      endCode1 = end1;
      endCode2 = end2;
      checkCode = chk;
    }

    /// <summary>
    /// 手動実行シナリオ追加
    /// </summary>
    /// <param name="scenario">シナリオ</param>
    public void AddManualScenario(ScenarioFile scenario)
    {
      // exeLock serialises list changes with the executor's pass, so a list is never changed while
      // the executor is walking it.
      lock (exeLock)
      {
        manualScenario.Add(scenario);
      }
    }

    /// <summary>
    /// 手動実行シナリオ実行解除
    /// </summary>
    public void ClearManualScenario()
    {
      // Clearing here does not call EnabledManualRunButton; that happens in CheckManualScenarioEnd
      // when the list empties during a pass.
      lock (exeLock)
      {
        manualScenario.Clear();
      }
    }

    /// <summary>
    /// 常駐シナリオ追加
    /// </summary>
    /// <param name="scenario">シナリオ</param>
    public void AddAlwaysScenario(ScenarioFile scenario)
    {
      lock (exeLock)
      {
        // A resident scenario stays until cleared and is rewound by CheckAlwaysScenarioRestart
        // each time it runs out of actions.
        alwaysScenario.Add(scenario);
      }
    }

    /// <summary>
    /// 常駐シナリオ実行解除
    /// </summary>
    public void ClearAlwaysScenario()
    {
      lock (exeLock)
      {
        alwaysScenario.Clear();
      }
    }

    /// <summary>
    /// 実行スレッド起動
    /// </summary>
    public void WakeupExecuteTask()
    {
      // The event starts at count 1, so the first Signal sets it; another Signal before the
      // executor calls Reset throws InvalidOperationException, which is caught here, so several
      // wakeups collapse into one pass.
      try
      {
        // 起床！
        wakeupEvent.Signal();
      }
      catch (System.Exception)
      {
        // 例外出力
      }
    }

    /// <summary>
    /// シナリオ実行スレッド処理
    /// </summary>
    /// <returns>終了コード</returns>
    private int ScenarioExecuteTask()
    {
      while (isRun)
      {
        // Blocks until the receiver or the 10 ms ticker signals.
        wakeupEvent.Wait();
        // Reset restores the count to 1, so a signal arriving after this line produces exactly one
        // more pass.
        wakeupEvent.Reset();
        // Re-checked after waking so that the wakeup from Terminate ends the loop without running
        // a pass.
        if (!isRun) break;
        // Holding exeLock for the whole pass keeps both lists fixed while every step walks them.
        lock (exeLock)
        {
          // Only one framed message is taken per pass; further complete messages wait for a later
          // wakeup, normally the next ticker signal.
          if (rcvBufCount > 0) ExecuteDataReceive();   // データ受取指示の前に受信データ確認
          // A current Pause action starts its timer on its first visit and, once IsTimeout is
          // true, has its timer reset and advances; a send action reached this way is transmitted
          // by the next line in the same pass.
          ExecuteTimeout();                            // 一時停止解除判断の前にタイマー確認
          ExecuteDataSend();                           // データ送信指示
          // A pause that became current after a send or receive starts its timer now rather than
          // one tick later.
          ExecuteTimeout();                            // 一時停止指定を即反映
          CheckManualScenarioEnd();                    // マニュアルシナリオ終了確認
          // Runs last, so a rewound resident scenario acts on its first action in the next pass.
          CheckAlwaysScenarioRestart();                // 常駐シナリオ開始確認
        }
      }

      return 0;
    }

    /// <summary>
    /// シナリオの終了確認
    /// </summary>
    private void CheckManualScenarioEnd()
    {
      // Because of this check, EnabledManualRunButton is called only in a pass where the list goes
      // from non-empty to empty, not in every idle pass.
      if (manualScenario.Count > 0)
      {
        // Iterating backwards keeps lower indexes valid while items are removed.
        for (int i = manualScenario.Count - 1; i >= 0; i--)
        {
          // A null from GetAction(-1) is how these methods recognise a scenario with no current
          // action.
          if (manualScenario[i].GetAction(-1) == null)
          {
            manualScenario.Remove(manualScenario[i]);
          }
        }
        // 全シナリオが終了している場合、実行ボタンを元に戻す
        if (manualScenario.Count == 0) appMain.EnabledManualRunButton();
      }
    }

    /// <summary>
    /// 常駐シナリオの再起動確認
    /// </summary>
    private void CheckAlwaysScenarioRestart()
    {
      if (alwaysScenario.Count > 0)
      {
        foreach (var scenario in alwaysScenario)
        {
          if (scenario.GetAction(-1) == null)
          {
            // 先頭アクションへ
            scenario.ResetAction();
          }
        }
      }
    }

    /// <summary>
    /// 一時停止解除判断
    /// </summary>
    private void ExecuteTimeout()
    {
      // シナリオごとに実行
      foreach (var scenario in manualScenario)
      {
        // シナリオごとに実行
        ExecuteTimeoutSub(scenario);
      }
      // In every step, manual scenarios are handled before resident ones.
      foreach (var scenario in alwaysScenario)
      {
        // シナリオごとに実行
        ExecuteTimeoutSub(scenario);
      }
    }

    /// <summary>
    /// 一時停止解除判断（シナリオごと）
    /// </summary>
    /// <param name="scenario">シナリオ</param>
    private void ExecuteTimeoutSub(ScenarioFile scenario)
    {
      // 現在アクション情報
      var action = scenario.GetAction(-1);
      // アクションがなくなっている場合は終了
      if (action == null) return;
      // アクションがタイムアウトの場合のみ判定
      if (action.ActType != ScenarioAction.ActionType.Pause) return;
      //
      if (action.IsTimerStart())
      {
        // タイムアウト判定
        if (action.IsTimeout())
        {
          // タイムアウトしていたら、タイマー情報を消して、次キャラクタへ
          action.ResetTimer();
          // 次アクション移行はタイマー停止を伴わないので、次アクションへ進んでOK
          NextAction(scenario);
        }
      }
      else
      {
        // タイマー動作未開始の状態で指示が入った場合は、タイマー始動をする
        action.StartTimer();
      }
    }

    /// <summary>
    /// データ送信指示
    /// </summary>
    private void ExecuteDataSend()
    {
      // シリアルポート未接続なら動作なし
      if (!commPort.IsOpen) return;
      // シナリオごとに実行
      foreach (var scenario in manualScenario)
      {
        // シナリオごとに実行
        ExecuteDataSendSub(scenario);
      }
      foreach (var scenario in alwaysScenario)
      {
        // シナリオごとに実行
        ExecuteDataSendSub(scenario);
      }
    }

    /// <summary>
    /// データ送信指示
    /// </summary>
    /// <param name="scenario">シナリオ</param>
    private void ExecuteDataSendSub(ScenarioFile scenario)
    {
      // 現在アクション情報
      var action = scenario.GetAction(-1);
      // アクションがなくなっている場合は終了
      if (action == null) return;
      // アクションが送信データの場合のみ判定
      if (action.ActType != ScenarioAction.ActionType.SendMessage) return;
      // 送信データを取得
      var senddata = action.GetSendData();
      // 送信データがない場合空送信扱いのため終了
      if (senddata == null) return;
      // 送信OK指示
      if (commPort.Send(senddata, senddata.Length))
      {
        // 送信データを表示
        var dispdata = Encoding.GetEncoding(encCode).GetString(senddata);
        // ログ出力
        appMain.LogMessage("[SND Data] " + dispdata + "\r\n");
        // Logging and advancing happen only when Send reports success; on failure, or when
        // GetSendData returned null, the send action stays current and is tried again next pass.
        appMain.LogMessage("[SND Exec] " + scenario.Title + " - OK\r\n");
        // 次アクションへ
        action.ResetTimer();
        // NextAction also skips Nothing actions and logs Echo actions, so the scenario lands on
        // the next action that does work.
        NextAction(scenario);
      }
    }

    /// <summary>
    /// データ受取指示
    /// </summary>
    private void ExecuteDataReceive()
    {
      // バッファからデータ取得
      var receivedata = GetReceiveData();
      // データなかったら終了
      if (receivedata == null) return;
      // ログ出力
      var dispdata = Encoding.GetEncoding(encCode).GetString(receivedata);
      // The message is logged before any match is tried, so an unmatched message still appears in
      // the log and is then discarded.
      appMain.LogMessage("[RCV Data] " + dispdata + "\r\n");
      // シナリオごとに実行
      foreach (var scenario in manualScenario)
      {
        // 受信データにシナリオが対応した場合は一致したものを処理する
        if (ExecuteDataReceive(scenario, receivedata)) return;
      }
      // Stops at the first scenario whose WaitMessage action matches, so one message advances at
      // most one scenario, with manual scenarios taking precedence.
      foreach (var scenario in alwaysScenario)
      {
        // 受信データにシナリオが対応した場合は一致したものを処理する
        if (ExecuteDataReceive(scenario, receivedata)) return;
      }
    }

    /// <summary>
    /// シナリオごとの実行
    /// </summary>
    /// <param name="scenario">シナリオ</param>
    /// <param name="rcvmsg">受信データ</param>
    /// <returns>true:実行できた false:実行できなかった</returns>
    private bool ExecuteDataReceive(ScenarioFile scenario, byte[] rcvmsg)
    {
      // 現在アクション情報
      var action = scenario.GetAction(-1);
      // アクションがなくなっている場合は終了
      if (action == null) return false;
      // アクションが受信OKの場合のみ判定
      if (action.ActType != ScenarioAction.ActionType.WaitMessage) return false;
      // 受信比較して一致すれば次アクション
      if (action.ReceiveCompare(rcvmsg, endCode1, endCode2))
      {
        // シナリオの実行結果がOKの場合、ログ出力（NGの場合、出力しない）
        appMain.LogMessage("[RCV Exec] " + scenario.Title + " - OK\r\n");
        // 次アクションへ
        action.ResetTimer();
        NextAction(scenario);
        return true;
      }
      // False means this scenario's current action is not a matching wait, which lets the caller
      // offer the message to the next scenario.
      return false;
    }

    /// <summary>
    /// 受信データ取得
    /// </summary>
    /// <returns>受信データ</returns>
    private byte[] GetReceiveData()
    {
      // 受信データ
      byte[] rcv_data = null;
      // 排他制御開始
      lock (rcvLock)
      {
        // 対象範囲の開始、終了位置
        int startbuf = 0;
        // startbuf and endbuf delimit the returned bytes; on success bufpos is the number of
        // leading bytes to drop, otherwise it is the scan position compared with MAXRCVBUFF.
        int endbuf = 0;
        // 走査位置
        int bufpos = 0;
        // データの先頭
        if (startCode1 >= 0 || startCode2 >= 0)
        {
          // If no start code is found, this loop runs to rcvBufCount, startbuf stays 0 and the end
          // scan has nothing left, so no message is returned.
          for (; bufpos < rcvBufCount; bufpos++)
          {
            byte c = receiveBuff[bufpos];
            if ((startCode1 >= 0 && c == (byte)startCode1) || (startCode2 >= 0 && c == (byte)startCode2))
            {
              // The returned message begins with the start code itself; bytes before it are
              // dropped together with the message.
              startbuf = bufpos;
              // The terminator search resumes after the start code, so one byte cannot be both
              // start and end.
              bufpos++;
              break;
            }
          }
        }
        // データの末尾
        if (endCode1 >= 0 || endCode2 >= 0)
        {
          // With no start code configured, the terminator search begins at index 0.
          for (; bufpos < rcvBufCount; bufpos++)
          {
            byte c = receiveBuff[bufpos];
            if ((endCode1 >= 0 && c == (byte)endCode1) || (endCode2 >= 0 && c == (byte)endCode2))
            {
              // Example with end1 0x0D, end2 0x0A, checkCode 0 and buffer 41 42 0D 0A: the
              // terminator is found at index 2, bufpos becomes 3, the following 0A completes the
              // pair, bufpos becomes 4, and all four bytes are returned.
              bufpos++;
              // 終了文字が2文字一致なら次の文字は読み飛ばす
              if ((bufpos < rcvBufCount) && (checkCode == 0))
              {
                byte d = receiveBuff[bufpos];
                // A lone terminator, or one followed by any other byte, ends the message after
                // that single byte.
                if (c == (byte)endCode2 && endCode1 >= 0 && d == (byte)endCode1)
                {
                  bufpos++;
                }
                else if (c == (byte)endCode1 && endCode2 >= 0 && d == (byte)endCode2)
                {
                  bufpos++;
                }
              }
              // Example with checkCode 2 and buffer 41 0D 55: bufpos becomes 2 and then 4, which
              // exceeds the count of 3, so nothing is returned and the bytes wait for the second
              // check byte.
              if (checkCode > 0)
              {
                // 指定バイト数を読み飛ばす
                bufpos += checkCode;
              }
              endbuf = bufpos;
              break;
            }
          }
        }
        // 終了文字未登録時は残り全部を対象データとする
        else
        {
          // Without terminators, every buffered byte from startbuf onward forms one message.
          endbuf = rcvBufCount;
          bufpos = rcvBufCount;
        }
        // チェックキャラクタが受信しきれていない場合はデータがない
        if (bufpos > rcvBufCount)
        {
          startbuf = 0;
          endbuf = 0;
        }

        // 戻り値のデータ
        int lenbuf = endbuf - startbuf;
        // When no terminator is found, endbuf stays 0 and lenbuf is zero or negative, so the
        // buffer is left unchanged.
        if (lenbuf > 0)
        {
          // 抽出したデータを待機させる
          rcv_data = new byte[lenbuf];
          int num;
          for (num = 0; num < lenbuf; num++)
          {
            rcv_data[num] = receiveBuff[startbuf + num];
          }
          // 読出し残しデータを未読込位置まで詰める
          int spos = bufpos;
          int dpos = 0;
          // Example: count 8 with the message at indexes 2 to 5 gives bufpos 6, the two trailing
          // bytes move to indexes 0 and 1, and the count becomes 2.
          while (spos < rcvBufCount)
          {
            receiveBuff[dpos] = receiveBuff[spos];
            spos++;
            dpos++;
          }
          // 受信済みの残りデータ数を減らす
          rcvBufCount -= bufpos;
        }
        // 戻り値のデータが抽出できなくても、バッファを最後まで見たら残りデータを削除する
        else
        {
          // An unframed buffer is emptied only when the scan reached or passed capacity, so the
          // receiver has room to append again.
          if (bufpos >= MAXRCVBUFF)
          {
            rcvBufCount = 0;
          }
        }

      }
      return rcv_data;
    }

    /// <summary>
    /// 次アクションへの移行
    /// </summary>
    /// <param name="scenario"></param>
    private void NextAction(ScenarioFile scenario)
    {
      // 次アクション情報があるか
      while (true)
      {
        // 次アクションへ
        scenario.NextAction();
        // 次アクション情報
        var action = scenario.GetAction(-1);
        // 次アクション情報がない（ファイル終端）場合、次アクションへの移動なし
        if (action == null) break;
        // 何もしないアクションは読み飛ばす
        if (action.ActType == ScenarioAction.ActionType.Nothing) continue;
        // Echo actions are logged and passed over; any type other than Nothing or Echo stops the
        // loop and becomes current.
        if (action.ActType == ScenarioAction.ActionType.Echo)
        {
          // ログ出力
          if (!String.IsNullOrEmpty(action.PlainText))
          {
            appMain.LogMessage(action.PlainText + "\r\n");
          }
        }
        else break;
      }
    }

    /// <summary>
    /// データ受信タスク処理
    /// </summary>
    /// <returns>終了コード</returns>
    private int DataReceiveTask()
    {
      // 一部取得する
      int length = 1024;
      // Reused for every read, with 1024 passed to Receive as the limit.
      byte[] rcvdata = new byte[length];
      while (isRun)
      {
        if (commPort.IsOpen)
        {
          int len = commPort.Receive(rcvdata, length);
          // A negative count is treated as a receive failure: the application is reset and the
          // loop keeps running.
          if (len < 0)
          {
            // 受信関連処理の不具合
            appMain.AllReset();
          }
          else
          {
            // Appending under rcvLock stops GetReceiveData from compacting the buffer mid-copy;
            // the wakeup that follows happens outside the lock and also for a zero-length read.
            lock (rcvLock)
            {
              // 受信データバッファの書込み位置
              int bufpos = rcvBufCount;
              int sidx = 0;
              // Bytes that do not fit below MAXRCVBUFF are not stored.
              for (; sidx < len && bufpos < MAXRCVBUFF; sidx++, bufpos++)
              {
                receiveBuff[bufpos] = rcvdata[sidx];
              }
              // 受信バッファ上のデータ件数を更新
              rcvBufCount = bufpos;
            }
            // 受信データ処理を起床させる
            WakeupExecuteTask();
          }
        }
        else
        {
          // While the port is closed, the sleep keeps the loop from spinning and buffered bytes
          // are dropped, so a reopened port starts with an empty buffer.
          System.Threading.Thread.Sleep(10);
          // 接続していないなら、バッファを空にしておく
          lock (rcvLock)
          {
            rcvBufCount = 0;
          }
        }
      }
      rcvdata = null;
      return 0;
    }

    /// <summary>
    /// 10ms割り込み模擬タイマー処理
    /// </summary>
    /// <returns>終了コード</returns>
    private int TimerTask()
    {
      while (isRun)
      {
        // Gives the executor a pass about every 10 ms, so Pause timeouts and retried sends
        // progress even with no incoming data.
        System.Threading.Thread.Sleep(10);
        WakeupExecuteTask();
      }
      return 0;
    }
  }
}
