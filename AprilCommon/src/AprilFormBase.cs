/*
 * A base Windows Forms class that gives derived forms shared UI helpers: message boxes, a modal
 * wait screen, file, folder, color and date dialogs, and a hook for receiving DTO events. The wait
 * screen relies on four fields together. ShowWaitScreen signals cMRE and starts cBackgroundWorker,
 * whose DoWork shows cWaitScreen modally on the worker thread. CloseWaitScreen then marshals Close
 * onto that thread, and cWaitScreenON keeps show and close calls paired. Most helpers log any
 * exception through LogMgr; the dialog helpers then rethrow it, while the wait-screen methods and
 * the Run extension swallow it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace April.Common
{
    public class AprilFormBase : Form
    {
        public string NEWLINE = Environment.NewLine;

        /// <summary>
        /// Set only after RunWorkerAsync returns, so a failed start leaves it false and the next
        /// ShowWaitScreen tries again.
        /// </summary>
        private bool cWaitScreenON = false;
        private BackgroundWorker cBackgroundWorker = new BackgroundWorker();
        private frm_CM_WaitScreen cWaitScreen = null;
        /// <summary>
        /// Starts unsignaled; ShowWaitScreen sets it just before starting the worker, and DoWork
        /// waits on it and then resets it.
        /// </summary>
        private ManualResetEvent cMRE = new ManualResetEvent(false);

        /// <summary>
        /// Field initializers read MousePosition once, when the form is constructed, so these hold
        /// the cursor position at creation and do not follow later mouse movement.
        /// </summary>
        public int MOUSE_X = MousePosition.X;
        public int MOUSE_Y = MousePosition.Y;


        #region MsgBox ---------------------------------------

        public DialogResult MsgBoxOK(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            // Whenever pLocalization is true (the default), the caller's pTitle is discarded for
            // the localized title, so a custom title only appears when pLocalization is false; the
            // same rule holds in every MsgBox variant below.
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult MsgBoxOkCancel(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
        }

        public DialogResult MsgBoxWarning(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public DialogResult MsgBoxError(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public DialogResult MsgBoxYesNo(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        public DialogResult MsgBoxYesNoCancel(string pMsg, string pTitle = "Information", bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
        }
        
        /// <summary>
        /// Combines the fixed variants above, letting the caller choose buttons and icon; the title
        /// follows the same localization rule.
        /// </summary>
        public DialogResult MsgBox(string pMsg, string pTitle = "Information", MessageBoxButtons pMsgBtn = MessageBoxButtons.OK, MessageBoxIcon pMsgIcon = MessageBoxIcon.Information, bool pLocalization = true)
        {
            if (pLocalization) pTitle = LocalMgr.cAprilFormBase_pTitle;
            return MessageBox.Show(pMsg, pTitle, pMsgBtn, pMsgIcon);
        }


        #endregion


        #region WaitScreen ------------------------------------

        public void ShowWaitScreen()
        {
            try
            {
                // Repeated calls while the screen is up, or while the worker is still running, do
                // nothing.
                if (cWaitScreenON) return;
                if (cBackgroundWorker.IsBusy) return;
                cWaitScreen = new frm_CM_WaitScreen();
                cBackgroundWorker.WorkerReportsProgress = true;
                cBackgroundWorker.WorkerSupportsCancellation = true;
                // Removing each handler before adding it keeps exactly one subscription per event,
                // even though the same worker is reused across many show/close cycles; removing a
                // handler that was never attached has no effect.
                cBackgroundWorker.DoWork -= new DoWorkEventHandler(cBackgroundWorker_DoWork);
                cBackgroundWorker.ProgressChanged -= new ProgressChangedEventHandler(cBackgroundWorker_ProgressChanged);
                cBackgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(cBackgroundWorker_RunWorkerCompleted);
                cBackgroundWorker.DoWork += new DoWorkEventHandler(cBackgroundWorker_DoWork);
                cBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(cBackgroundWorker_ProgressChanged);
                cBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(cBackgroundWorker_RunWorkerCompleted);
                // Signaled before RunWorkerAsync so DoWork's WaitOne returns at once.
                cMRE.Set();
                cBackgroundWorker.RunWorkerAsync();
                cWaitScreenON = true;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
            }
        }

        public void CloseWaitScreen()
        {
            try
            {
                if (!cWaitScreenON) return;
                // CancelAsync only raises CancellationPending; the dialog itself ends through the
                // Close invoked below.
                if (cBackgroundWorker.IsBusy) cBackgroundWorker.CancelAsync();
                // Spins without sleeping until DoWork's ShowDialog has created the wait screen's
                // handle, because Run needs that handle to marshal Close onto the worker thread
                // instead of running it on the caller's thread.
                while (!cWaitScreen.IsHandleCreated)
                {
                };
                // Closing the form ends ShowDialog on the worker thread, which lets DoWork return
                // and the worker stop being busy.
                cWaitScreen.Run(new MethodInvoker(delegate
                {
                    cWaitScreen.Close();
                }));
                cWaitScreenON = false;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The wait screen has no handle yet, so Run calls ShowDialog
        /// directly here, and this thread then owns the form and blocks until it is closed.
        /// </summary>
        void cBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            cMRE.WaitOne();
            // Resetting leaves the event unsignaled until the next ShowWaitScreen sets it.
            cMRE.Reset();
            cWaitScreen.Run(new MethodInvoker(delegate
            {
                cWaitScreen.ShowDialog();
            }));
        }

        void cBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        void cBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion

       
        #region FileDialog ------------------------------------

        /// <summary>
        /// Returns the chosen path, or an empty string when the user cancels. A filter equal to the
        /// default string is swapped for the localized filter; any other filter is used as given.
        /// </summary>
        public string ShowOpenFileDialog(string pTitle = "" , string pFilter = "ALL FILES(*.*)|*.*" , int pFilterIndex = 1)
        {
            try
            {
                if (pFilter.Equals("ALL FILES(*.*)|*.*")) pFilter = LocalMgr.cAprilFormBase_pFilter;
                OpenFileDialog cDialog = new OpenFileDialog();
                cDialog.Title = pTitle;
                cDialog.Filter = pFilter;
                cDialog.FilterIndex = pFilterIndex;
                cDialog.FileName = string.Empty;
                cDialog.CheckFileExists = true;
                cDialog.CheckPathExists = true;
                cDialog.InitialDirectory = "C:\\\\";
                DialogResult dialogResult = cDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                    return cDialog.FileName;
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                // Exceptions are logged and then passed on to the caller.
                throw ex;
            }
        }
       
        /// <summary>
        /// CheckFileExists is false so a new file name is accepted. On OK the path is handed to
        /// FileMgr.Create before it is returned; on cancel an empty string is returned.
        /// </summary>
        public string ShowSaveFileDialog(string pTitle = "", string pFileName = "", string pFilter = "ALL FILES(*.*)|*.*",int pFilterIndex = 1, bool pOverwritePrompt = true)
        {
            try
            {
                if (pFilter.Equals("ALL FILES(*.*)|*.*")) pFilter = LocalMgr.cAprilFormBase_pFilter;
                SaveFileDialog cDialog = new SaveFileDialog();
                cDialog.Title = pTitle;
                cDialog.Filter = pFilter;
                cDialog.FilterIndex = pFilterIndex;
                cDialog.FileName = pFileName;
                cDialog.CheckFileExists = false;
                cDialog.CheckPathExists = true;
                cDialog.InitialDirectory = "C:\\\\";
                cDialog.OverwritePrompt = pOverwritePrompt;
                DialogResult dialogResult = cDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    FileMgr.Create(cDialog.FileName);
                    return cDialog.FileName;
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }

        #endregion


        #region ColorDialog -----------------------------------

        /// <summary>
        /// Cancel yields Color.Transparent, so callers detect a cancel by comparing against
        /// Transparent.
        /// </summary>
        public static Color ShowColorDialog()
        {
            try
            {
                ColorDialog cDialog = new ColorDialog();
                DialogResult dialogResult = cDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                    return cDialog.Color;
                else
                    return Color.Transparent;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }

        #endregion


        #region FolderBrowser ---------------------------------

        /// <summary>
        /// On cancel, returns pControl's current Text so a bound text box keeps its value; with no
        /// control it returns an empty string.
        /// </summary>
        public static string ShowFolderBrowserDialog(Control pControl = null)
        {
            try
            {
                FolderBrowserDialog cDialog = new FolderBrowserDialog();
                DialogResult dialogResult = cDialog.ShowDialog();
                if (dialogResult == DialogResult.OK)
                    return cDialog.SelectedPath;
                else
                    if (pControl == null)
                        return string.Empty;
                    else
                        return pControl.Text;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }

        #endregion


        #region DateTimePicker --------------------------------

        /// <summary>
        /// Shows the picker through FormMgr and returns its DATETIME only on OK. Cancel throws a
        /// plain Exception, and a result that is not a frm_CM_DateTimePicker makes the as-cast null
        /// and fails on access; both are logged and rethrown, so callers must catch to detect a
        /// cancel.
        /// </summary>
        public static DateTime GetDateFromPicker()
        {
            try
            {
                frm_CM_DateTimePicker cPicker = FormMgr.ShowForm("frm_CM_DateTimePicker", true, null, null, FormBorderStyle.None, DockStyle.Fill) as frm_CM_DateTimePicker;
                if (cPicker.DialogResult == DialogResult.OK)
                    return cPicker.DATETIME;
                else
                    throw new System.Exception();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }
        
        #endregion


        #region DTO Receive -----------------------------------

        /// <summary>
        /// Empty virtual hook; derived forms override it to handle incoming DTO events.
        /// </summary>
        public virtual void Received_DTO(DTOEventArgs e)
        {
        }

        #endregion

    }

    public static class AprilFormBaseExtension 
    {
        /// <summary>
        /// Off the control's thread it uses Invoke, which blocks until the delegate finishes;
        /// otherwise it runs the delegate inline. Exceptions are logged and swallowed, so callers
        /// never see failures from the delegate.
        /// </summary>
        public static void Run(this Control pCtrl , MethodInvoker pMethodInvoker)
        {
            try
            {
                if (pCtrl.InvokeRequired) pCtrl.Invoke(pMethodInvoker);
                else pMethodInvoker.Invoke();
            }
            catch (Exception ex)
            { 
                LogMgr.Write(AprCommon.DataLinkObject, ex);
            }
        }

    }
}
