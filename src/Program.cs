/*
 * Runs the application as a single instance: a named mutex is tried without waiting, a second
 * launch returns at once, and the owner runs the main form, closes the log and releases the mutex.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace PseudoTerm
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string mutexName = "ZaldaRix";
            Mutex mutex = new Mutex(false, mutexName);
            bool hasHandle = false;
            try
            {
                // 多重起動チェック
                try
                {
                    // A zero timeout tests ownership without blocking; AbandonedMutexException
                    // means the previous owner ended without releasing, and ownership passes here.
                    hasHandle = mutex.WaitOne(0, false);
                }
                catch (AbandonedMutexException)
                {
                    // 多重起動防止用のMutexがいるので、ハンドルを得られる...はず
                    hasHandle = true;
                }

                if (!hasHandle) return;

                // ここから通常の処理
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new PseudoTerm());
                // ログファイルを閉じる
                AppLog.Close();
            }
            finally
            {
                // Only the owning thread may release the mutex.
                if (hasHandle) mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}
