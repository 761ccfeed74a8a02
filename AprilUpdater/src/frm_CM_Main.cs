/*
 * Updates an application from a window: it takes an update script and the application's path from
 * the command line, then runs the script on a background worker after the window is shown. The
 * constructor parses the arguments and signals the reset event before the worker starts. The
 * worker first ends every running process with the application's name, then interprets the script
 * and writes its log and timing to the log box. Any exception is logged through LogMgr and its
 * message added to the error box.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

using April.Common;

namespace April.Updater
{
    public partial class frm_CM_Main : AprilFormBase
    {
        #region MEMBER ========================================

        /// <summary>
        /// First command-line argument; the script text handed whole to
        /// AprilScriptMgr.InterpretStringScript.
        /// </summary>
        private string cApsContent;
        /// <summary>
        /// Second command-line argument; the application path cAppName is cut from.
        /// </summary>
        private string cAppPath;
        /// <summary>
        /// Process name checked and killed before the script runs.
        /// </summary>
        private string cAppName;
        private BackgroundWorker cWorker;
        /// <summary>
        /// Created unsignaled; only the constructor sets it, after the arguments are read.
        /// </summary>
        private ManualResetEvent cMRE = new ManualResetEvent(false);

        #endregion

        #region MODEL ==========================================

        /// <summary>
        /// Needs at least two arguments, script first and path second; extra arguments are ignored.
        /// </summary>
        public frm_CM_Main(string[] pArgs)
        {
            try
            {
                InitializeComponent();

                Text = LocalMgr.AprilUpdater_Title + " [ APP : " + AprCommon.DataLinkObject.APPLICATION_VERSION + ", DLL : " + AprCommon.DataLinkObject.DLL_VERSION + " ]";

                tbErr.Run(() =>
                {
                    tbErr.Text = string.Empty;
                });
                gbProgBar.Run(() =>
                {
                    gbProgBar.Text = LocalMgr.AprilUpdater_gbProgBar;
                });
                gbApsLog.Run(() =>
                {
                    gbApsLog.Text = LocalMgr.AprilUpdater_gbApsLog;
                });
                gbApsErr.Run(() =>
                {
                    gbApsErr.Text = LocalMgr.AprilUpdater_gbApsErr;
                });

                cWorker = new BackgroundWorker();
                cWorker.DoWork += cWorker_DoWork;
                cWorker.ProgressChanged += cWorker_ProgressChanged;
                cWorker.RunWorkerCompleted += cWorker_RunWorkerCompleted;
                cWorker.WorkerSupportsCancellation = true;

                // On too few arguments it returns before the Shown handler is attached, so the
                // worker never runs and only the message shows.
                if (pArgs.Length < 2)
                {
                    tbLog.Text = LocalMgr.AprilUpdater_ArgsNotFound;
                    return;
                }

                cApsContent = pArgs[0];
                cAppPath = pArgs[1];
                // Keeps what follows the last backslash, then drops the extension, leaving the
                // process name that IsRunning and Kill look up. For "C:\\App\\Foo.exe" this gives
                // "Foo". With no backslash, LastIndexOf returns -1, the whole argument is kept, and
                // GetFileNameWithoutExtension alone cuts a "/" path.
                cAppName = Path.GetFileNameWithoutExtension(cAppPath.Substring(cAppPath.LastIndexOf("\\") + 1));

                tbLog.Run(() =>
                {
                    tbLog.Text += cAppPath.AppendNewLine()
                                + cApsContent.AppendNewLine()
                                + cAppPath.AppendNewLine()
                                + cAppName.AppendNewLine();
                });

                cMRE.Set();
                // The worker starts once the window is shown, so it reaches the boxes only after
                // they exist.
                Shown += (sender, e) => cWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);

                tbErr.Run(() =>
                {
                    tbErr.Text += ex.Message.AppendNewLine();
                });
            }
        }

        #endregion

        #region CONTROL ========================================

        private void cWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                #region WAIT REQUEST ========================

                // Waits at most 3 seconds for the signal. The constructor sets it before the
                // worker starts, so this normally returns at once. Reset re-arms it for later waits.
                cMRE.WaitOne(3000);
                cMRE.Reset();

                #endregion

                #region INTERPRET / KILL PROCESS ============

                // Timing starts before the kill step, so the reported time covers both killing the
                // process and running the script.
                StopwatchMgr.Start();

                if (ProcessMgr.IsRunning(cAppName))
                {
                    tbLog.Run(() =>
                    {
                        tbLog.Text += LocalMgr.AprilUpdater_KillingProcess + cAppName.AppendNewLine();
                    });

                    ShowWaitScreen();

                    // Kill is called again until IsRunning reports false, so the script starts
                    // only once no process by that name remains.
                    while (ProcessMgr.IsRunning(cAppName))
                    {
                        ProcessMgr.Kill(cAppName);
                    }

                    CloseWaitScreen();

                    tbLog.Run(() =>
                    {
                        tbLog.Text += cAppName + LocalMgr.AprilUpdater_KilledProcess.AppendNewLine().AppendNewLine();
                    });
                }

                // The log box and progress bar are passed in, so the script's output appears under
                // the same log as the steps above.
                AprilScriptMgr.InterpretStringScript(cApsContent, tbLog, pgBar);

                StopwatchMgr.Stop();

                tbLog.Run(() =>
                {
                    tbLog.Text += LocalMgr.frm_CM_AprilScriptMgr_Run_Completed + StopwatchMgr.GetTime();
                });

                #endregion
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                // The wait screen is closed here too, because an exception from Kill skips the
                // close in the try; this runs even if the screen was never shown.
                CloseWaitScreen();

                tbErr.Run(() =>
                {
                    tbErr.Text += ex.Message.AppendNewLine();
                });
            }
        }

        /// <summary>
        /// Empty handlers; DoWork writes its own log and error text, so nothing happens on progress
        /// or completion.
        /// </summary>
        private void cWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void cWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

    }
}
