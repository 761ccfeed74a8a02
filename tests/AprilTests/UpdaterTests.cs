/*
 * Drives frm_CM_Main, built from an argument array whose first entry is a script and second an
 * application path, on an STA thread through Setup.OnUiThread, and reads its tbLog and tbErr
 * boxes. The tests cover a normal run, a single argument, text with no markers, the updater
 * started as a process by ProcessMgr.StartUpdater, and the stopping of processes named after the
 * application file.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;

using April.Common;
using April.Updater;
using Xunit;

namespace April.Tests
{
    public class UpdaterTests
    {
        public UpdaterTests()
        {
            Setup.Init();
        }

        [Fact]
        public void Updater_RunsTheScriptItIsGiven()
        {
            // The form is created, shown and disposed on the same STA thread, as WinForms controls
            // require.
            Setup.OnUiThread(() =>
            {
                string cDir = Path.Combine(Setup.NewTempDir(), "made");

                using (frm_CM_Main cForm = new frm_CM_Main(new[] { "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + " [APRILSCRIPTEND]", @"C:\App\NoSuchApp.exe" }))
                {
                    cForm.Show();
                    TextBox cLog = Setup.Find<TextBox>(cForm, "tbLog");
                    // WaitFor pumps this thread's messages, so the form's work can reach the log
                    // while the test waits.
                    Assert.True(Setup.WaitFor(() => cLog.Text.Contains(LocalMgr.frm_CM_AprilScriptMgr_Run_Completed)));
                    Assert.True(Directory.Exists(cDir));
                    Assert.Contains(LocalMgr.cAprilScriptManager_CreateDir + cDir, cLog.Text);
                    Assert.Equal(string.Empty, Setup.Find<TextBox>(cForm, "tbErr").Text);
                }
            });
        }

        [Fact]
        public void StartUpdater_StartsTheUpdaterWithTheScript()
        {
            string cDir = Path.Combine(Setup.NewTempDir(), "made");

            // The updater assembly starts as a process of its own with the script as its argument;
            // the new folder is the only proof that it ran.
            ProcessMgr.StartUpdater(typeof(frm_CM_Main).Assembly.Location, "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + " [APRILSCRIPTEND]");

            try
            {
                // Whatever the outcome, finally keeps killing AprilUpdater until no such process
                // is left, so none outlives the test.
                Assert.True(Setup.WaitFor(() => Directory.Exists(cDir)));
            }
            finally
            {
                while (ProcessMgr.IsRunning("AprilUpdater")) ProcessMgr.Kill("AprilUpdater");
            }
        }

        [Fact]
        public void Updater_WithOneArgument_RunsNothing()
        {
            Setup.OnUiThread(() =>
            {
                string cDir = Path.Combine(Setup.NewTempDir(), "made");

                // With just one argument the form writes ArgsNotFound to tbLog and runs nothing,
                // even though it is never shown.
                using (frm_CM_Main cForm = new frm_CM_Main(new[] { "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + " [APRILSCRIPTEND]" }))
                {
                    // The half second gives a wrongly started run time to create the folder before
                    // the asserts.
                    Thread.Sleep(500);
                    Assert.Equal(LocalMgr.AprilUpdater_ArgsNotFound, Setup.Find<TextBox>(cForm, "tbLog").Text);
                    Assert.False(Directory.Exists(cDir));
                }
            });
        }

        [Fact]
        public void Updater_RefusesTextThatIsNoScript()
        {
            Setup.OnUiThread(() =>
            {
                string cDir = Path.Combine(Setup.NewTempDir(), "made");

                using (frm_CM_Main cForm = new frm_CM_Main(new[] { "[CREATEDIR] " + cDir, @"C:\App\NoSuchApp.exe" }))
                {
                    TextBox cErr = Setup.Find<TextBox>(cForm, "tbErr");
                    // The worker starts only once the window is shown, however long that takes.
                    Thread.Sleep(3500);
                    // While the form stays hidden, nothing has run, so tbErr is still empty.
                    Assert.Equal(string.Empty, cErr.Text);
                    cForm.Show();
                    Assert.True(Setup.WaitFor(() => cErr.Text.Contains(LocalMgr.cAprilScriptManager_NotApsType)));
                    Assert.False(Directory.Exists(cDir));
                }
            });
        }

        [Fact]
        public void Updater_StopsEveryRunningInstanceFirst()
        {
            Setup.OnUiThread(() =>
            {
                // TickCount mod 10000 gives a name like aprupd1234 that differs between runs, so
                // no leftover process shares it.
                string cName = "aprupd" + System.Environment.TickCount % 10000;
                var cFirst = Setup.StartNamedSleep(cName);
                var cSecond = Setup.StartNamedSleep(cName);
                // Both sleep copies must be visible under the name before the form starts.
                Assert.True(Setup.WaitFor(() => ProcessMgr.ProcessCount(cName) == 2));
                string cDir = Path.Combine(Setup.NewTempDir(), "made");

                // The path's file name without ".exe", for example aprupd1234 from
                // C:\App\aprupd1234.exe, is the process name that must be stopped.
                using (frm_CM_Main cForm = new frm_CM_Main(new[] { "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + " [APRILSCRIPTEND]", @"C:\App\" + cName + ".exe" }))
                {
                    cForm.Show();
                    TextBox cLog = Setup.Find<TextBox>(cForm, "tbLog");
                    Assert.True(Setup.WaitFor(() => Directory.Exists(cDir)));
                    // Each process gets five seconds to exit after the form has killed it.
                    Assert.True(cFirst.WaitForExit(5000) && cSecond.WaitForExit(5000));
                    Assert.False(ProcessMgr.IsRunning(cName));
                    // One log entry puts the killing text before the name and another puts the
                    // killed text after it.
                    Assert.Contains(LocalMgr.AprilUpdater_KillingProcess + cName, cLog.Text);
                    Assert.Contains(cName + LocalMgr.AprilUpdater_KilledProcess, cLog.Text);
                    // The wait screen that FormMgr tracks must have closed once the work is done.
                    Assert.True(Setup.WaitFor(() => !FormMgr.IsFormOpened("frm_CM_WaitScreen")));
                }
            });
        }
    }
}
