/*
 * xUnit tests for FileMgr's file, folder, size, unzip and update clean-up calls and for LogMgr's
 * error file. xUnit makes a new instance for each test, so the constructor runs Setup.Init before
 * every one. Each file test works in a fresh temporary folder from Setup.NewTempDir. The
 * assertions fix which failures return false or an empty result and which throw.
 */
using System;
using System.IO;
using System.IO.Compression;

using April.Common;
using Xunit;

namespace April.Tests
{
    public class FileAndLogTests
    {
        public FileAndLogTests()
        {
            Setup.Init();
        }

        [Fact]
        public void FileMgr_ManagesFilesAndFolders()
        {
            string cDir = Setup.NewTempDir();
            string cSub = Path.Combine(cDir, "sub");
            string cFile = Path.Combine(cSub, "a.txt");

            // CreateDir also returns true when the folder already exists.
            Assert.True(FileMgr.CreateDir(cSub));
            Assert.True(FileMgr.CreateDir(cSub));
            Assert.True(FileMgr.Create(cFile));
            // Write appends by default, and passing true as the third argument replaces the
            // content.
            FileMgr.Write(cFile, "hello");
            FileMgr.Write(cFile, " world");
            Assert.Equal("hello world", FileMgr.Open(cFile));
            FileMgr.Write(cFile, "new", true);
            Assert.Equal("new", FileMgr.Open(cFile));

            Assert.True(FileMgr.Copy(cFile, Path.Combine(cDir, "b.txt")));
            // Without the overwrite flag, Copy returns false when the target exists. The script's
            // COPYFILE passes true instead.
            Assert.False(FileMgr.Copy(cFile, Path.Combine(cDir, "b.txt")));
            Assert.True(FileMgr.Move(Path.Combine(cDir, "b.txt"), Path.Combine(cDir, "c.txt")));
            Assert.True(FileMgr.Exists(Path.Combine(cDir, "c.txt")) && !Path.Combine(cDir, "b.txt").Exists());
            // File names include the extension by default, and false strips it. A file with no
            // extension keeps its whole name.
            Assert.Equal("a.txt", Assert.Single(FileMgr.GetAllFilesName(cSub)));
            Assert.Equal("a", Assert.Single(FileMgr.GetAllFilesName(cSub, false)));
            string cPlainDir = Setup.NewTempDir();
            Assert.True(FileMgr.Create(Path.Combine(cPlainDir, "noext")));
            Assert.Equal("noext", Assert.Single(FileMgr.GetAllFilesName(cPlainDir, false)));
            Assert.Equal(3, FileMgr.GetFileSize(cFile));
            // 6 bytes: a.txt ("new") in sub plus c.txt, a 3-byte copy made after the overwrite, so
            // subfolders are counted.
            Assert.Equal(6, FileMgr.GetDirectorySize(cDir));
            Assert.Equal(Path.Combine(cSub, "a.log"), FileMgr.ChangeExtension(cFile, ".log"));
            // True gives the extension without its dot. The string extension keeps the dot.
            Assert.Equal("txt", FileMgr.GetFileExtension(cFile, true));
            Assert.Equal(".txt", cFile.GetFileExtension());

            Assert.True(FileMgr.MoveDir(cSub, Path.Combine(cDir, "moved")));
            Assert.True(FileMgr.Delete(Path.Combine(cDir, "c.txt")));
            Assert.False(FileMgr.Exists(Path.Combine(cDir, "c.txt")));
            // The folder still holds "moved", so a non-recursive delete returns false rather than
            // throwing. The default delete is recursive.
            Assert.False(FileMgr.DeleteDir(cDir, false));
            Assert.True(FileMgr.DeleteDir(cDir));
            Assert.False(FileMgr.Exists(cDir));
        }

        [Fact]
        public void FileMgr_FailuresGiveEmptyResultsOrThrow()
        {
            string cMissing = Path.Combine(Setup.NewTempDir(), "missing");

            // For a missing path, Open, Delete, DeleteDir and Move return a result, while the
            // size, listing and extension calls throw.
            Assert.Equal(string.Empty, FileMgr.Open(cMissing));
            Assert.True(FileMgr.Delete(cMissing));
            Assert.False(FileMgr.DeleteDir(cMissing));
            Assert.False(FileMgr.Move(cMissing, cMissing + "2"));
            Assert.ThrowsAny<Exception>(() => FileMgr.GetFileSize(cMissing));
            Assert.ThrowsAny<Exception>(() => FileMgr.GetDirectorySize(cMissing));
            Assert.ThrowsAny<Exception>(() => FileMgr.GetAllFilesName(cMissing));
            Assert.ThrowsAny<Exception>(() => FileMgr.GetFileExtension("noextension"));
        }

        [Fact]
        public void FileMgr_UnzipsOnceIntoAFolder()
        {
            string cDir = Setup.NewTempDir();
            Directory.CreateDirectory(Path.Combine(cDir, "pack"));
            File.WriteAllText(Path.Combine(cDir, "pack", "한글.txt"), "one");
            ZipFile.CreateFromDirectory(Path.Combine(cDir, "pack"), Path.Combine(cDir, "pack.zip"));
            string cOut = Path.Combine(cDir, "out");

            // The Korean file name checks that entry names survive the zip round trip.
            FileMgr.Unzip(Path.Combine(cDir, "pack.zip"), cOut);
            Assert.Equal("one", File.ReadAllText(Path.Combine(cOut, "한글.txt")));

            // A second unzip over existing files fails and changes nothing; a missing zip does nothing.
            File.WriteAllText(Path.Combine(cOut, "한글.txt"), "changed");
            FileMgr.Unzip(Path.Combine(cDir, "pack.zip"), cOut);
            FileMgr.Unzip(Path.Combine(cDir, "none.zip"), Path.Combine(cDir, "none"));
            Assert.Equal("changed", File.ReadAllText(Path.Combine(cOut, "한글.txt")));
            Assert.False(Directory.Exists(Path.Combine(cDir, "none")));
        }

        [Fact]
        public void CleanUpUpdate_RemovesOnlyTheOldFilesBesideTheApplication()
        {
            string cFolder = AprCommon.DataLinkObject.APPLICATION_LOCATION_WITHOUT_EXENAME;
            // Under the test runner, the application folder is the test assembly's folder.
            Assert.Equal(Path.GetDirectoryName(typeof(Setup).Assembly.Location), cFolder);
            File.WriteAllText(Path.Combine(cFolder, "left.dll.AprilOld"), "old");
            File.WriteAllText(Path.Combine(cFolder, "kept.txt"), "kept");

            // Only files ending in ".AprilOld" there are removed. kept.txt proves other files
            // stay.
            FileMgr.CleanUpUpdate();

            Assert.False(File.Exists(Path.Combine(cFolder, "left.dll.AprilOld")));
            Assert.True(File.Exists(Path.Combine(cFolder, "kept.txt")));
            File.Delete(Path.Combine(cFolder, "kept.txt"));
        }

        [Fact]
        public void LogMgr_AppendsTheReportToTheDaysFile()
        {
            string cName = AprCommon.DataLinkObject.APPLICATION_NAME;
            // The log path is ROOT\April\<name>\ErrLogs\<name>_yyyyMMdd.log, one file per day.
            string cFile = Path.Combine(FileMgr.ROOT, "April", cName, "ErrLogs", cName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // A GUID marker picks out this run's entry in a daily file that keeps growing.
            string cMarker = Guid.NewGuid().ToString();
            Exception cThrown = null;
            // The exception is really thrown so that it has a stack trace and TargetSite, which
            // Write needs.
            try { throw new InvalidOperationException(cMarker); } catch (Exception ex) { cThrown = ex; }

            // Write returns true once the entry is stored. The entry holds the message after its
            // localized prefix, the extra text and the application name.
            Assert.True(LogMgr.Write(AprCommon.DataLinkObject, cThrown, "extra " + cMarker));
            string cText = File.ReadAllText(cFile);
            Assert.Contains(LocalMgr.cFileManager_Error_Message + cMarker, cText);
            Assert.Contains("extra " + cMarker, cText);
            Assert.Contains(LocalMgr.frm_CM_AprilScriptMgr_Application_Name + cName, cText);

            // An exception that was never thrown has no TargetSite: the entry is dropped.
            Assert.False(LogMgr.Write(AprCommon.DataLinkObject, new Exception("never thrown")));
        }
    }
}
