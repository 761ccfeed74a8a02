using System;
using System.Windows.Forms;

using April.Common;

namespace April.Updater
{
    static class Program
    {
        /// <summary>
        /// Started by ProcessMgr.StartUpdater with two arguments: the script text, then the path of
        /// the application to update.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Made here, so the APPLICATION_* values describe the updater.
            AprCommon.DataLinkObject = new DataLinkObject();
            LocalMgr.SettingUp();
            Application.Run(new frm_CM_Main(args));
        }
    }
}
