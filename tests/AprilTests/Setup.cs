using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using April.Common;
using Xunit;

// The library keeps static state (AprCommon, LocalMgr's texts, StopwatchMgr, FormMgr's event).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace April.Tests
{
    /// <summary>
    /// What every test needs first, as a program's start does it: the DataLinkObject made from
    /// this assembly's code and the English texts.
    /// </summary>
    internal static class Setup
    {
        private static bool cDone;

        public static void Init()
        {
            if (cDone) return;
            AprCommon.DataLinkObject = new DataLinkObject();
            RegistryMgr.SetLocalLang("en_US");
            LocalMgr.SettingUp();
            cDone = true;
        }

        public static string NewTempDir()
        {
            string cDir = Path.Combine(Path.GetTempPath(), "april-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cDir);
            return cDir;
        }

        /// <summary>
        /// Polls, pumping this thread's messages, until pCondition holds or 15 seconds pass.
        /// </summary>
        public static bool WaitFor(Func<bool> pCondition)
        {
            Stopwatch cWatch = Stopwatch.StartNew();
            while (!pCondition())
            {
                if (cWatch.ElapsedMilliseconds > 15000) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Once an open form matches, runs pAction on it from a timer of this thread, so that a
        /// modal dialog that this thread shows next can be answered.
        /// </summary>
        public static void WhenOpen(Func<Form, bool> pMatch, Action<Form> pAction)
        {
            System.Windows.Forms.Timer cTimer = new System.Windows.Forms.Timer { Interval = 100 };
            cTimer.Tick += (s, e) =>
            {
                foreach (Form cForm in Application.OpenForms)
                {
                    if (cForm.Visible && pMatch(cForm))
                    {
                        cTimer.Stop();
                        pAction(cForm);
                        return;
                    }
                }
            };
            cTimer.Start();
        }

        /// <summary>
        /// Answers the next message box: hands on its title and text (Mono's message box is a form
        /// that keeps its text in msgbox_text), then closes it.
        /// </summary>
        public static void AnswerMessageBox(Action<string, string> pRead)
        {
            WhenOpen(pForm => pForm.GetType().Name == "MessageBoxForm", pBox =>
            {
                pRead(pBox.Text, (string)pBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pBox));
                pBox.Close();
            });
        }

        /// <summary>
        /// Runs pAction on a thread of its own, as a program's UI thread, and hands on its failure.
        /// </summary>
        public static void OnUiThread(Action pAction)
        {
            Exception cError = null;
            Thread cThread = new Thread(() =>
            {
                try { pAction(); } catch (Exception ex) { cError = ex; }
            });
            cThread.SetApartmentState(ApartmentState.STA);
            cThread.Start();
            cThread.Join();
            if (cError != null) throw new Exception(cError.Message, cError);
        }

        public static T Find<T>(Control pParent, string pName) where T : Control
        {
            return (T)pParent.Controls.Find(pName, true)[0];
        }

        /// <summary>
        /// A copy of sleep under a name of its own, so that its process can be found by name.
        /// </summary>
        public static string CopyOfSleep(string pName)
        {
            string cPath = Path.Combine(NewTempDir(), pName);
            File.Copy("/bin/sleep", cPath);
            Process.Start("chmod", "+x " + cPath).WaitForExit();
            return cPath;
        }

        public static Process StartNamedSleep(string pName)
        {
            return Process.Start(CopyOfSleep(pName), "60");
        }
    }
}
