/*
 * UI tests for the script editor, the wait screen, message boxes, FormMgr and the date picker.
 * Each body runs through Setup.OnUiThread because the forms need their own UI thread.
 * frm_Test_Receiver is defined here so FormMgr can make it by name from the calling assembly and
 * deliver DTOEventArgs to it. Setup.AnswerMessageBox and Setup.WhenOpen answer modal windows that
 * would otherwise block the test.
 */
using System;
using System.Windows.Forms;

using April.Common;
using Xunit;

namespace April.Tests
{
    /// <summary>
    /// A form of this assembly, for FormMgr, which makes forms of its caller's assembly.
    /// </summary>
    public class frm_Test_Receiver : AprilFormBase
    {
        /// <summary>
        /// Set by Received_DTO, so a test can see whether a message arrived.
        /// </summary>
        public DTOEventArgs cReceived;

        public frm_Test_Receiver()
        {
            // The tests look this form up by this name through FormMgr.
            Name = "frm_Test_Receiver";
        }

        /// <summary>
        /// Called for the form named as the DTOEventArgs target. It only records the arguments.
        /// </summary>
        public override void Received_DTO(DTOEventArgs e)
        {
            cReceived = e;
        }
    }

    public class FormTests
    {
        public FormTests()
        {
            Setup.Init();
        }

        [Fact]
        public void Editor_ButtonsInsertAtTheCaret()
        {
            Setup.OnUiThread(() =>
            {
                using (frm_CM_AprilScriptMgr cForm = new frm_CM_AprilScriptMgr())
                {
                    cForm.Show();
                    TextBox cScript = Setup.Find<TextBox>(cForm, "tbScript");
                    Assert.Equal(LocalMgr.frm_CM_AprilScriptMgr_btnRun, Setup.Find<Button>(cForm, "btnRun").Text);
                    // These combo texts make cpBtnAdd and cvBtnAdd insert "[%DESKTOP%]" and
                    // "[%APPLICATION_NAME%]".
                    Setup.Find<ComboBox>(cForm, "cpCb").Text = "Desktop";
                    Setup.Find<ComboBox>(cForm, "cvCb").Text = "APPLICATION_NAME";

                    foreach (string[] cCase in new[] {
                        new[] { "declareBtnStart", "[APRILSCRIPTBEGIN]" }, new[] { "declareBtnEnd", "[APRILSCRIPTEND]" },
                        new[] { "directoryBtnCreate", "[CREATEDIR]" }, new[] { "directoryBtnDelete", "[DELETEDIR]" },
                        new[] { "directoryBtnMove", "[MOVEDIR] [TO]" }, new[] { "fileBtnCreate", "[CREATEFILE]" },
                        new[] { "fileBtnDelete", "[DELETEFILE]" }, new[] { "fileBtnCopy", "[COPYFILE] [TO]" },
                        new[] { "fileBtnMove", "[MOVEFILE] [TO]" }, new[] { "downloadBtnFile", "[DOWNLOADFILE] [TO]" },
                        new[] { "etcBtnTo", "[TO]" }, new[] { "etcBtnUnzip", "[UNZIP] [TO]" },
                        new[] { "cpBtnAdd", "[%DESKTOP%]" }, new[] { "cvBtnAdd", "[%APPLICATION_NAME%]" } })
                    {
                        cScript.Text = "ab";
                        // The caret sits between "a" and "b" with nothing selected. Each button
                        // inserts at the caret, so for example directoryBtnMove gives "a[MOVEDIR]
                        // [TO]b".
                        cScript.Select(1, 0);
                        Setup.Find<Button>(cForm, cCase[0]).PerformClick();
                        Assert.Equal("a" + cCase[1] + "b", cScript.Text);
                    }

                    Setup.Find<Button>(cForm, "btnClear").PerformClick();
                    Assert.Equal(string.Empty, cScript.Text);
                }
            });
        }

        [Fact]
        public void Editor_RunRunsTheScriptBehindTheWaitScreen()
        {
            // A script that takes a moment, as an update does: on Mono, a wait screen closed while
            // it is still being made stays open (InvokeRequired is false until its handle is made).
            string cDir = Setup.NewTempDir();
            // A 64 MiB file makes each copy take long enough for the wait screen to be open while
            // the script runs.
            System.IO.File.WriteAllBytes(cDir + "/big.bin", new byte[64 * 1024 * 1024]);
            string cTitle = null, cText = null;

            Setup.OnUiThread(() =>
            {
                using (frm_CM_AprilScriptMgr cForm = new frm_CM_AprilScriptMgr())
                {
                    cForm.Show();
                    Setup.Find<TextBox>(cForm, "tbScript").Text = "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + "/run [COPYFILE] " + cDir + "/big.bin [TO] " + cDir + "/run/1.bin [COPYFILE] " + cDir + "/big.bin [TO] " + cDir + "/run/2.bin [APRILSCRIPTEND]";
                    // Captures the title and text of the completion message without blocking.
                    Setup.AnswerMessageBox((pTitle, pText) => { cTitle = pTitle; cText = pText; });
                    Setup.Find<Button>(cForm, "btnRun").PerformClick();
                    // Run returns at once, so the test polls until the wait screen has closed.
                    Assert.True(Setup.WaitFor(() => !FormMgr.IsFormOpened("frm_CM_WaitScreen")));
                }
            });

            // The full size of the second copy shows that both copies finished.
            Assert.Equal(64 * 1024 * 1024, new System.IO.FileInfo(cDir + "/run/2.bin").Length);
            Assert.Equal(LocalMgr.cAprilFormBase_pTitle, cTitle);
            // The text ends with StopwatchMgr.GetTime, which starts with the day count, "0" for a
            // short run.
            Assert.StartsWith(LocalMgr.frm_CM_AprilScriptMgr_Run_Completed + "0" + LocalMgr.cStopwatchManager_Days, cText);
            Assert.EndsWith(LocalMgr.cStopwatchManager_Milliseconds, cText);
            System.IO.Directory.Delete(cDir, true);
        }

        [Fact]
        public void MsgBox_TakesTheLocalisedTitleUnlessTurnedOff()
        {
            Setup.OnUiThread(() =>
            {
                using (AprilFormBase cForm = new AprilFormBase())
                {
                    string cTitle = null;
                    Setup.AnswerMessageBox((pTitle, pText) => cTitle = pTitle);
                    // A title passed here is still replaced by the localized title.
                    cForm.MsgBoxWarning("text", "Mine");
                    Assert.Equal(LocalMgr.cAprilFormBase_pTitle, cTitle);

                    Setup.AnswerMessageBox((pTitle, pText) => cTitle = pTitle);
                    // False as the third argument keeps the caller's title, "Mine".
                    cForm.MsgBoxYesNo("text", "Mine", false);
                    Assert.Equal("Mine", cTitle);
                }
            });
        }

        [Fact]
        public void FormMgr_OpensFindsAndMessagesForms()
        {
            Setup.OnUiThread(() =>
            {
                // ShowForm makes the form from its name, shows it and returns it.
                frm_Test_Receiver cForm = FormMgr.ShowForm("frm_Test_Receiver") as frm_Test_Receiver;
                try
                {
                    Assert.True(FormMgr.IsFormOpened("frm_Test_Receiver"));
                    Assert.Same(cForm, FormMgr.GetForm("frm_Test_Receiver"));
                    // No MDI parent is open in the tests, so GetMdi gives null.
                    Assert.Null(FormMgr.GetMdi());

                    // The arguments are source, target form name and message. Only the form with
                    // the target name receives it.
                    FormMgr.Send_DTO(new DTOEventArgs("src", "frm_Test_Receiver", "hello"));
                    Assert.Equal("hello", cForm.cReceived.MESSAGE);

                    // An unknown form name throws rather than returning null.
                    Assert.ThrowsAny<Exception>(() => FormMgr.ShowForm("NoSuchForm"));
                    Assert.ThrowsAny<Exception>(() => FormMgr.GetForm("NoSuchForm"));
                }
                finally
                {
                    // Closed in finally so a failed assertion does not leave the form open for the
                    // next tests.
                    cForm.Close();
                }
                Assert.False(FormMgr.IsFormOpened("frm_Test_Receiver"));

                // A closed form no longer receives messages.
                cForm.cReceived = null;
                FormMgr.Send_DTO(new DTOEventArgs("src", "frm_Test_Receiver", "late"));
                // Once closed, the form is no longer reached by Send_DTO.
                Assert.Null(cForm.cReceived);
            });
        }

        [Fact]
        public void GetDateFromPicker_ReturnsThePickedDateAndThrowsOnCancel()
        {
            Setup.OnUiThread(() =>
            {
                DateTime cPicked = new DateTime(2026, 12, 25);
                // GetDateFromPicker shows the picker modally, so its answer has to be given from
                // the WhenOpen callback.
                Setup.WhenOpen(pForm => pForm is frm_CM_DateTimePicker, pPicker =>
                {
                    Setup.Find<DateTimePicker>(pPicker, "dtpDate").Value = cPicked;
                    Setup.Find<Button>(pPicker, "btnOK").PerformClick();
                });
                // Only the date part is compared, since the returned value may carry a time of
                // day.
                Assert.Equal(cPicked.Date, AprilFormBase.GetDateFromPicker().Date);

                Setup.WhenOpen(pForm => pForm is frm_CM_DateTimePicker, pPicker => Setup.Find<Button>(pPicker, "btnCancel").PerformClick());
                // Cancel makes GetDateFromPicker throw instead of returning a value.
                Assert.ThrowsAny<Exception>(() => AprilFormBase.GetDateFromPicker());
            });
        }
    }
}
