/*
 * Runs NetMgr, the script's download and unzip commands and ProcessMgr against a local web server
 * that serves SERVED_FOLDER. Each test writes its files into that shared folder under a unique
 * name and fetches them from localhost. The process test checks only side effects, because cmd and
 * explorer run as processes of their own.
 */
using System.IO;
using System.IO.Compression;

using April.Common;
using Xunit;

namespace April.Tests
{
    /// <summary>
    /// Needs the stand-ins of stubs/ (.ci/run starts them): the web server with its folder
    /// /tmp/april-www, the hosts entries, and cmd and explorer.exe on the PATH.
    /// </summary>
    public class NetTests
    {
        private const string SERVED_FOLDER = "/tmp/april-www";

        public NetTests()
        {
            Setup.Init();
        }

        [Fact]
        public void NetMgr_ReachesTheInternetThroughTheStandIn()
        {
            Assert.True(NetMgr.NetAvailable());
            Assert.True(NetMgr.InternetConnected());
            Assert.Equal("127.0.0.1", NetMgr.GetPublicIP());
        }

        [Fact]
        public void NetMgr_DownloadsTextAndFiles()
        {
            // The new temp folder only lends its GUID name, so that runs never clash in the shared
            // served folder.
            string cName = Path.GetFileName(Setup.NewTempDir()) + ".bin";
            // The bytes include 0 and values above 127, so a download that passed through a text
            // encoding would fail the byte-for-byte comparison.
            byte[] cBytes = { 0, 1, 2, 200, 255 };
            File.WriteAllBytes(Path.Combine(SERVED_FOLDER, cName), cBytes);
            File.WriteAllText(Path.Combine(SERVED_FOLDER, cName + ".txt"), "served");
            string cTarget = Path.Combine(Setup.NewTempDir(), "got.bin");
            // The target already holds "old", so the comparison below also proves that
            // DownloadFile overwrites an existing file.
            File.WriteAllText(cTarget, "old");

            NetMgr.DownloadFile("http://localhost/" + cName, cTarget);

            Assert.Equal(cBytes, File.ReadAllBytes(cTarget));
            Assert.Equal("served", NetMgr.DownloadString("http://localhost/" + cName + ".txt"));
            // A URL the server lacks yields an empty string rather than an exception.
            Assert.Equal(string.Empty, NetMgr.DownloadString("http://localhost/no-such-file"));
        }

        [Fact]
        public void Script_DownloadsAZipAndUnzipsIt()
        {
            string cPack = Setup.NewTempDir();
            File.WriteAllText(Path.Combine(cPack, "inner.txt"), "zipped");
            string cName = Path.GetFileName(cPack) + ".zip";
            // The zip is built from the folder's contents, so inner.txt sits at the archive root.
            ZipFile.CreateFromDirectory(cPack, Path.Combine(SERVED_FOLDER, cName));
            string cDir = Setup.NewTempDir();

            // Commands run in order, so UNZIP reads the file that DOWNLOADFILE has just written.
            AprilScriptMgr.InterpretStringScript("[APRILSCRIPTBEGIN] [DOWNLOADFILE] http://localhost/" + cName + " [TO] " + cDir + "/update.zip"
                + " [UNZIP] " + cDir + "/update.zip [TO] " + cDir + "/out [APRILSCRIPTEND]");

            Assert.Equal("zipped", File.ReadAllText(Path.Combine(cDir, "out", "inner.txt")));
        }

        [Fact]
        public void ProcessMgr_RunsCmdAndOpensExplorer()
        {
            string cDir = Setup.NewTempDir();
            // OpenExplorer is checked through this log, which must come to contain the opened
            // folder's path.
            string cLog = Path.Combine(Path.GetTempPath(), "explorer.log");

            // The folder name holds a space inside quotes; the assertion that cDir/a is absent
            // shows that "a b" stayed one name.
            ProcessMgr.ExecuteCmd("mkdir \"" + cDir + "/a b\" && echo done > \"" + cDir + "/a b/cmd.txt\"");
            ProcessMgr.OpenExplorer(cDir);

            // WaitFor polls because both commands finish in other processes, possibly after these
            // calls return.
            Assert.True(Setup.WaitFor(() => File.Exists(cDir + "/a b/cmd.txt") && File.Exists(cLog) && File.ReadAllText(cLog).Contains(cDir)));
            Assert.Equal("done", File.ReadAllText(cDir + "/a b/cmd.txt").Trim());
            Assert.False(Directory.Exists(cDir + "/a"));
        }
    }
}
