/*
 * Runs an external executable once per work item and reports when it ends. The caller builds a
 * WorkerParam with an index, an output path and an argument string, then passes it to
 * WorkerProcess as a plain object. WorkerProcess checks the shared IsStop flag, starts execPath
 * with ExeParam, blocks until the process exits and reads its exit code. It then sets
 * CompleatedFlag on that WorkerParam and raises ThreadFinished with a WorkerEventHandler carrying
 * the exit code, index and output path.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace QRGenerator
{
    public class Worker
    {
        #region イベント
        /// <summary>
        /// スレッド終了が具体的なクラスに実装するデリゲートクラス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ThreadFinishedEventHandler(object sender, WorkerEventHandler e);
        /// <summary>
        /// イベントトリガ
        /// </summary>
        public event ThreadFinishedEventHandler ThreadFinished;
        /// <summary>
        /// スレッド終了が具体的なクラスに実装させるメソッド
        /// </summary>
        /// <param name="iExitCode">exeの結果</param>
        /// <param name="param">出力結果集積用データを格納するためのパラメータ</param>
        protected virtual void OnThreadFinished(int iExitCode, WorkerParam param)
        {
            // With no subscribers the event is not raised and the WorkerEventHandler is never
            // built.
            if (ThreadFinished != null)
            {
                WorkerEventHandler we = new WorkerEventHandler(iExitCode, param.Index, param.ExportPath);
                ThreadFinished(this, we);
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// スレッドを動かすかどうか
        /// TRUEのときは動かない、FALSEのときは動かす
        /// </summary>
        public bool IsStop { get; set; }
        /// <summary>
        /// 実行するモジュール名
        /// </summary>
        private string execPath;
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="exePath">実行するモジュール名</param>
        public Worker(string exePath)
        {
            IsStop = false;
            execPath = exePath;
        }
        /// <summary>
        /// 実際に情報を動作させるメソッド
        /// </summary>
        /// <param name="param">実行したい生成物情報</param>
        public void WorkerProcess(object param)
        {
            // The parameter is typed object, so it is cast here; anything other than a WorkerParam
            // throws InvalidCastException before any process starts.
            WorkerParam wp = (WorkerParam)param;
            // A stopped worker marks the item completed without launching anything and without
            // raising ThreadFinished, so listeners hear nothing for skipped items.
            if (IsStop)
            {
                wp.CompleatedFlag = true;
                return;
            }
            // Starts at 0 so the finally block has a value to report even when Process.Start
            // throws; in that case the event reports exit code 0 and the exception still
            // propagates afterwards.
            int iExitCode = 0;
            try
            {
                using (Process p = Process.Start(execPath, wp.ExeParam))
                {
                    // Blocks the calling thread until the launched process ends, so ExitCode is
                    // valid on the next line.
                    p.WaitForExit();
                    iExitCode = p.ExitCode;
                    p.Close();
                }
            }
            finally
            {
                // Runs on success and on failure alike, so the completed flag and the event are
                // always set once a launch was attempted.
                wp.CompleatedFlag = true;
                OnThreadFinished(iExitCode, wp);
            }
        }
        #endregion
    }
    /// <summary>
    /// パラーメータ用のクラス
    /// </summary>
    public class WorkerParam
    {
        #region プロパティ
        /// <summary>
        /// インデクス
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// 出力先
        /// </summary>
        public string ExportPath { get; private set; }
        /// <summary>
        /// exeのパラメータ文字列
        /// </summary>
        public string ExeParam { get; private set; }
        /// <summary>
        /// スレッドが完了したかどうか
        /// </summary>
        public bool CompleatedFlag { get; set; }
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="index">インデクス</param>
        /// <param name="exportPath">出力先</param>
        /// <param name="exeParam">exeのパラメータ文字列</param>
        /// <param name="compleatedFlag">スレッドが終わっているかどうか。通常は指定しちゃいけない</param>
        public WorkerParam(int index, string exportPath, string exeParam,bool compleatedFlag)
        {
            Index = index;
            ExportPath = exportPath;
            ExeParam = exeParam;
            CompleatedFlag = compleatedFlag;
        }
        #endregion
    }
    /// <summary>
    /// スレッド終了時に必要な情報を伝達するクラス
    /// </summary>
    public class WorkerEventHandler : EventArgs
    {
        #region プロパティ
        /// <summary>
        /// インデクス
        /// </summary>
        public int Index { get; private set; }
        /// <summary>
        /// 出力先
        /// </summary>
        public string ExportPath { get; private set; }
        /// <summary>
        /// exeの結果
        /// </summary>
        public int ExitCode { get; private set; }
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iExitCode">exeの結果</param>
        /// <param name="index">インデクス</param>
        /// <param name="exportPath">出力先</param>
        public WorkerEventHandler(int iExitCode, int index, string exportPath)
        {
            ExitCode = iExitCode;
            Index = index;
            ExportPath = exportPath;
        }
        #endregion
    }
}
