/*
 * Runs AprilScriptMgr on a script that uses each file and folder command, then checks the file
 * system, the TextBox log and the progress bar. A second test checks that text lacking either
 * marker is refused before any command runs, and a third checks StopwatchMgr's formatted time. Log
 * lines are compared with the English texts loaded by Setup.Init.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using April.Common;
using Xunit;

namespace April.Tests
{
    public class ScriptTests
    {
        public ScriptTests()
        {
            Setup.Init();
        }

        [Fact]
        public void Script_RunsEveryCommandWithPlaceholders()
        {
            string cDir = Setup.NewTempDir();
            Directory.CreateDirectory(Path.Combine(cDir, "pack"));
            File.WriteAllText(Path.Combine(cDir, "pack", "inner.txt"), "zipped");
            ZipFile.CreateFromDirectory(Path.Combine(cDir, "pack"), Path.Combine(cDir, "pack.zip"));
            File.WriteAllText(Path.Combine(cDir, "new.txt"), "new");
            File.WriteAllText(Path.Combine(cDir, "app.txt"), "old");
            // [%ROOT%] is FileMgr.ROOT, [%APPLICATION_NAME%] the DataLinkObject's value.
            string cBase = "[%ROOT%]" + cDir.Substring(FileMgr.ROOT.Length) + "/";
            // The script starts with spaces, mixes newlines and spaces between commands, and
            // "moved.txt" runs straight into "[CREATEDIR]" with no gap, so a tag alone must end
            // the previous path.
            string cScript = "  [APRILSCRIPTBEGIN]\n"
                + "[CREATEDIR] " + cBase + "a\n"
                + "[MOVEDIR] " + cBase + "a [TO] " + cBase + "b\n"
                + "[CREATEFILE] " + cBase + "b/[%APPLICATION_NAME%].log\n"
                + "[COPYFILE] " + cBase + "new.txt [TO] " + cBase + "app.txt\n"
                + "[MOVEFILE] " + cBase + "new.txt [TO] " + cBase + "b/moved.txt"
                + "[CREATEDIR] " + cBase + "c [DELETEDIR] " + cBase + "c [CREATEFILE] " + cBase + "gone.txt [DELETEFILE] " + cBase + "gone.txt\n"
                + "[UNZIP] " + cBase + "pack.zip [TO] " + cBase + "out\n"
                + "[APRILSCRIPTEND]\n";
            TextBox cLog = new TextBox();
            ProgressBar cBar = new ProgressBar();

            AprilScriptMgr.InterpretStringScript(cScript, cLog, cBar);

            // [%APPLICATION_NAME%] became AprilTests, the value of the DataLinkObject made in
            // Setup.Init.
            Assert.True(File.Exists(Path.Combine(cDir, "b", "AprilTests.log")));
            // COPYFILE replaced "old"; MOVEFILE then took new.txt away, as the next asserts show.
            Assert.Equal("new", File.ReadAllText(Path.Combine(cDir, "app.txt")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(cDir, "b", "moved.txt")));
            Assert.False(File.Exists(Path.Combine(cDir, "new.txt")));
            Assert.False(Directory.Exists(Path.Combine(cDir, "a")));
            Assert.False(Directory.Exists(Path.Combine(cDir, "c")));
            Assert.False(File.Exists(Path.Combine(cDir, "gone.txt")));
            Assert.Equal("zipped", File.ReadAllText(Path.Combine(cDir, "out", "inner.txt")));

            // Empty entries are dropped, so every remaining line is one log entry.
            string[] cLines = cLog.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Entry 0 is the start text, entries 1 to 10 are the ten commands in script order, and
            // entry 11 is the end text; so MOVEDIR is entry 2 and UNZIP is entry 10.
            Assert.Equal(LocalMgr.cAprilScriptManager_StartOfScript, cLines[0]);
            // Logged paths show the placeholders already expanded to cDir.
            Assert.Equal(LocalMgr.cAprilScriptManager_MoveDir + cDir + "/a" + LocalMgr.cAprilScriptManager_MoveDir_To + cDir + "/b", cLines[2]);
            Assert.Equal(LocalMgr.cAprilScriptManager_Unzip + cDir + "/pack.zip" + LocalMgr.cAprilScriptManager_Unzip_To + cDir + "/out", cLines[10]);
            Assert.Equal(LocalMgr.cAprilScriptManager_EndOfScript, cLines[11]);
            // Maximum equals the count of commands, ten, and Value reaching 10 shows that each
            // command advanced the bar once.
            Assert.Equal(10, cBar.Maximum);
            Assert.Equal(10, cBar.Value);
        }

        [Fact]
        public void Script_TextWithoutTheMarkersIsRefusedBeforeAnythingRuns()
        {
            string cDir = Setup.NewTempDir();

            // The first text lacks the start marker and the second lacks the end marker.
            foreach (string cText in new[] { "[CREATEDIR] " + cDir + "/x [APRILSCRIPTEND]", "[APRILSCRIPTBEGIN] [CREATEDIR] " + cDir + "/x" })
            {
                // ThrowsAny accepts any exception type; only the message, NotApsType, is fixed.
                Exception cError = Assert.ThrowsAny<Exception>(() => AprilScriptMgr.InterpretStringScript(cText));
                Assert.Equal(LocalMgr.cAprilScriptManager_NotApsType, cError.Message);
            }
            // The folder stays empty, so the CREATEDIR in either text never ran.
            Assert.Empty(Directory.GetFileSystemEntries(cDir));
        }

        [Fact]
        public void Stopwatch_GivesEachUnitWithItsLabel()
        {
            StopwatchMgr.Start();
            Thread.Sleep(120);
            StopwatchMgr.Stop();
            string cTime = StopwatchMgr.GetTime();
            // The second sleep after Stop, with the equal result below, shows that a stopped watch
            // no longer advances.
            Thread.Sleep(50);

            Assert.Equal(cTime, StopwatchMgr.GetTime());
            // The pattern wants zero days, hours, minutes and seconds, then the milliseconds; the
            // 120 ms sleep gives a lower bound of 120, and seconds staying 0 caps it at 999.
            Match cMatch = Regex.Match(cTime, "^0" + Regex.Escape(LocalMgr.cStopwatchManager_Days) + "0" + Regex.Escape(LocalMgr.cStopwatchManager_Hours)
                + "0" + Regex.Escape(LocalMgr.cStopwatchManager_Minutes) + "0" + Regex.Escape(LocalMgr.cStopwatchManager_Seconds)
                + "(\\d+)" + Regex.Escape(LocalMgr.cStopwatchManager_Milliseconds) + "$");
            Assert.True(cMatch.Success, cTime);
            Assert.InRange(int.Parse(cMatch.Groups[1].Value), 120, 999);
        }
    }
}
