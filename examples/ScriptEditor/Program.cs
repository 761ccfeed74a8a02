using System;
using System.Windows.Forms;

using April.Common;

namespace April.ScriptEditor
{
    /// <summary>
    /// The library's example: opens the update-script editor.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            AprCommon.DataLinkObject = new DataLinkObject();
            LocalMgr.SettingUp();
            Application.Run(new frm_CM_AprilScriptMgr());
        }
    }
}
