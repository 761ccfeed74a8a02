/*
 * Wraps System.IO file, folder and zip operations as static helpers and exposes special-folder
 * paths resolved once, when the type is first used. Every helper reports its exceptions to
 * LogMgr.Write with AprCommon.DataLinkObject, then returns false or an empty value, or rethrows,
 * so a caller that gets false or an empty string must look in the log for the cause. Delete,
 * GetFileSize and GetDirectorySize test paths through Exists, which accepts files and folders
 * alike. ROOT is also the base for LogMgr's log folder.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace April.Common
{
    /// <summary>
    /// File and folder helpers: most log failures and return false or an empty value instead of
    /// throwing, but the write, size, extension, existence and listing helpers rethrow.
    /// </summary>
    public class FileMgr
    {
        /// <summary>
        /// Environment.GetFolderPath returns an empty string when a special folder does not exist
        /// on the machine, so any of these fields may be empty; the values are read once at type
        /// initialization and do not follow later changes.
        /// </summary>
        public static readonly string ADMINTOOLS        = Environment.GetFolderPath( Environment.SpecialFolder.AdminTools );
        public static readonly string APPLICATIONDATA   = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
        public static readonly string CDBURNING         = Environment.GetFolderPath( Environment.SpecialFolder.CDBurning );
        public static readonly string COMMONADMINTOOLS  = Environment.GetFolderPath( Environment.SpecialFolder.CommonAdminTools );
        public static readonly string COMMONAPPLICATIONDATA = Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData );
        public static readonly string COMMONDESKTOPDIRECTORY = Environment.GetFolderPath( Environment.SpecialFolder.CommonDesktopDirectory );
        public static readonly string COMMONDOCUMENTS   = Environment.GetFolderPath( Environment.SpecialFolder.CommonDocuments );
        public static readonly string COMMONMUSIC       = Environment.GetFolderPath( Environment.SpecialFolder.CommonMusic );
        public static readonly string COMMONOEMLINKS    = Environment.GetFolderPath( Environment.SpecialFolder.CommonOemLinks );
        public static readonly string COMMONPICTURES    = Environment.GetFolderPath( Environment.SpecialFolder.CommonPictures );
        public static readonly string COMMONPROGRAMFILES = Environment.GetFolderPath( Environment.SpecialFolder.CommonProgramFiles );
        public static readonly string COMMONPROGRAMFILESX86 = Environment.GetFolderPath( Environment.SpecialFolder.CommonProgramFilesX86 );
        public static readonly string COMMONPROGRAMS    = Environment.GetFolderPath( Environment.SpecialFolder.CommonPrograms );
        public static readonly string COMMONSTARTMENU   = Environment.GetFolderPath( Environment.SpecialFolder.CommonStartMenu );
        public static readonly string COMMONSTARTUP     = Environment.GetFolderPath( Environment.SpecialFolder.CommonStartup );
        public static readonly string COMMONTEMPLATES   = Environment.GetFolderPath( Environment.SpecialFolder.CommonTemplates );
        public static readonly string COMMONVIDEOS      = Environment.GetFolderPath( Environment.SpecialFolder.CommonVideos );
        public static readonly string COOKIES           = Environment.GetFolderPath( Environment.SpecialFolder.Cookies );
        public static readonly string DESKTOP           = Environment.GetFolderPath( Environment.SpecialFolder.Desktop );
        public static readonly string DESKTOPDIRECTORY  = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
        public static readonly string FAVORITES         = Environment.GetFolderPath( Environment.SpecialFolder.Favorites );
        public static readonly string FONTS             = Environment.GetFolderPath( Environment.SpecialFolder.Fonts );
        public static readonly string HISTORY           = Environment.GetFolderPath( Environment.SpecialFolder.History );
        public static readonly string INTERNETCACHE     = Environment.GetFolderPath( Environment.SpecialFolder.InternetCache );
        public static readonly string LOCALAPPLICATIONDATA = Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData );
        public static readonly string LOCALIZEDRESOURCES = Environment.GetFolderPath( Environment.SpecialFolder.LocalizedResources );
        public static readonly string MYCOMPUTER        = Environment.GetFolderPath( Environment.SpecialFolder.MyComputer );
        /// <summary>
        /// MYDOCUMENTS and PERSONAL both read SpecialFolder.Personal and always hold the same path.
        /// </summary>
        public static readonly string MYDOCUMENTS       = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
        public static readonly string MYMUSIC           = Environment.GetFolderPath( Environment.SpecialFolder.MyMusic );
        public static readonly string MYPICTURES        = Environment.GetFolderPath( Environment.SpecialFolder.MyPictures );
        public static readonly string MYVIDEOS          = Environment.GetFolderPath( Environment.SpecialFolder.MyVideos );
        public static readonly string NETWORKSHORTCUTS  = Environment.GetFolderPath( Environment.SpecialFolder.NetworkShortcuts );
        public static readonly string PERSONAL          = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
        public static readonly string PRINTERSHORTCUTS  = Environment.GetFolderPath( Environment.SpecialFolder.PrinterShortcuts );
        /// <summary>
        /// In a 32-bit process on 64-bit Windows, SpecialFolder.ProgramFiles resolves to the folder
        /// ending in " (x86)"; that text is passed to RemoveString before the value is stored.
        /// </summary>
        public static readonly string PROGRAMFILES      = Environment.GetFolderPath( Environment.SpecialFolder.ProgramFiles ).RemoveString( " (x86)" );
        public static readonly string PROGRAMFILESX86   = Environment.GetFolderPath( Environment.SpecialFolder.ProgramFilesX86 );
        public static readonly string PROGRAMS          = Environment.GetFolderPath( Environment.SpecialFolder.Programs );
        public static readonly string RECENT            = Environment.GetFolderPath( Environment.SpecialFolder.Recent );
        public static readonly string RESOURCES         = Environment.GetFolderPath( Environment.SpecialFolder.Resources );
        public static readonly string SENDTO            = Environment.GetFolderPath( Environment.SpecialFolder.SendTo );
        public static readonly string STARTMENU         = Environment.GetFolderPath( Environment.SpecialFolder.StartMenu );
        public static readonly string STARTUP           = Environment.GetFolderPath( Environment.SpecialFolder.Startup );
        public static readonly string SYSTEM            = Environment.GetFolderPath( Environment.SpecialFolder.System );
        public static readonly string SYSTEMX86         = Environment.GetFolderPath( Environment.SpecialFolder.SystemX86 );
        public static readonly string TEMPLATES         = Environment.GetFolderPath( Environment.SpecialFolder.Templates );
        public static readonly string USERPROFILE       = Environment.GetFolderPath( Environment.SpecialFolder.UserProfile );
        public static readonly string WINDOWS           = Environment.GetFolderPath( Environment.SpecialFolder.Windows );
        /// <summary>
        /// Root of the system drive, for example "C:\"; LogMgr builds its log path from it. The
        /// separator added at the end keeps an empty SystemDirectory (Mono) from throwing: it gives "/".
        /// </summary>
        public static readonly string ROOT              = Path.GetPathRoot( Environment.SystemDirectory + Path.DirectorySeparatorChar );

        /// <summary>
        /// Returns true both when the folder already exists and when it is created;
        /// DirectoryInfo.Create also builds any missing parent folders, so "a\b\c" works when only
        /// "a" exists.
        /// </summary>
        public static bool CreateDir(string pPath)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo( pPath );

                if (di.Exists)
                    return true;

                di.Create();

                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        /// <summary>
        /// 경로에 해당하는 폴더를 삭제한다.
        /// </summary>
        /// <param name="pRecursive">하위 디렉토리/파일이 존재하는 경우에도 삭제할것인가?</param>
        public static bool DeleteDir(string pPath, bool pRecursive = true)
        {
            // Unlike Delete, a missing folder gives false. With pRecursive false, a folder that
            // still holds files or subfolders makes Delete throw an IOException, which is logged
            // and turned into false.
            try
            {
                DirectoryInfo di = new DirectoryInfo(pPath);

                if (!di.Exists)
                    return false;

                di.Delete( pRecursive );

                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        /// <summary>
        /// 경로에 해당하는 폴더를 다른 경로로 이동시킨다.
        /// </summary>
        public static bool MoveDir(string pPath, string pPath2)
        {
            try
            {
                // Directory.Move fails, and false is returned, when pPath2 already exists or lies
                // on another volume; a file path given as pPath moves that file instead.
                Directory.Move(pPath, pPath2);
                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        public static bool Create(string pPath)
        {
            try
            {
                // File.Create truncates an existing file to zero length; the empty using block
                // disposes the returned stream at once, so the file is not left open.
                using (File.Create(pPath))
                {
                }
                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        public static bool Delete(string pPath)
        {
            try
            {
                // A missing path counts as success and returns true. Because Exists also accepts
                // folders, a folder path reaches File.Delete, which throws, so the result is
                // false.
                if (Exists(pPath))
                    File.Delete( pPath );

                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        public static bool Copy(string pSourcePath, string pDestPath, bool pOverwrite = false)
        {
            try
            {
                // With pOverwrite false, an existing destination makes File.Copy throw an
                // IOException, so false is returned and the destination is untouched.
                File.Copy( pSourcePath, pDestPath, pOverwrite);
                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        public static bool Move(string pSourcePath, string pDestPath)
        {
            try
            {
                // File.Move throws when pDestPath already exists, giving false; the source stays
                // in place in that case.
                File.Move( pSourcePath, pDestPath );
                return true;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return false;
            }
        }

        /// <summary>
        /// 파일에 내용을 쓴다. pOverwrite의 값에 따라서 기존 내용위에 덧씌울지, 또는 기존 내용의 마지막 라인부터 이어적을것인지를 결정한다.
        /// </summary>
        /// <param name="pOverwrite">내용을 '덮어쓸것인가?'의 여부</param>
        public static void Write(string pPath, string pContent, bool pOverwrite = false)
        {
            try
            {
                // WriteAllText creates or replaces the file, and AppendAllText creates it if
                // needed and adds at the end; neither adds a line break, so appended calls run
                // together unless pContent ends with one.
                if (pOverwrite)
                    File.WriteAllText(pPath, pContent);
                else
                    File.AppendAllText(pPath, pContent);
            }
            catch (Exception e)
            {
                // The exception is logged here and then thrown again, so a caller that also logs
                // it records it twice.
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// 파일의 내용을 불러온다.
        /// </summary>
        public static string Open(string pPath)
        {
            try
            {
                // A missing file is routed into the catch by a bare exception, so the caller sees
                // an empty string for a missing file, an unreadable file and an empty file alike.
                if (!File.Exists(pPath))
                    throw new Exception();

                // File.OpenText reads as UTF-8, though a byte order mark for another Unicode
                // encoding is still honoured.
                StreamReader sr = File.OpenText(pPath);
                string strContent = sr.ReadToEnd();
                sr.Close();

                return strContent;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                return string.Empty;
            }
        }

        public static void Unzip(string pZipFilePath, string pExtractPath)
        {
            try
            {
                if (!File.Exists(pZipFilePath))
                    throw new Exception();

                // Entry names are decoded as UTF-8. Extraction stops with an exception if a target
                // file already exists; failures are only logged, nothing is returned, and files
                // written before the failure remain.
                ZipFile.ExtractToDirectory( pZipFilePath, pExtractPath, Encoding.UTF8 );
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
            }
        }

        /// <summary>
        /// 지정된 폴더의 파일 이름들을 가져온다. pIncludeExtension 값에 따라서 확장자를 가져올지를 결정한다.
        /// </summary>
        public static string[] GetAllFilesName(string pPath, bool pIncludeExtension = true)
        {
            // Lists only the files directly in pPath, not those in subfolders; the order is
            // whatever DirectoryInfo.GetFiles returns, which is not guaranteed to be sorted.
            try
            {
                DirectoryInfo di    = new DirectoryInfo(pPath);
                int        iLen    = di.GetFiles().Length;

                if (!di.Exists)
                    throw new Exception();

                string[] strRet     = new string[iLen];

                for (int i = 0; i < iLen; i++)
                {
                    if (pIncludeExtension)
                    {
                        // Name is the bare file name, not the full path.
                        strRet[i] = di.GetFiles()[i].Name;
                    }
                    else
                    {
                        // Only the last extension is dropped, and a name with no dot is kept whole.
                        // Example: "a.b.txt" becomes "a.b".
                        strRet[i] = Path.GetFileNameWithoutExtension(di.GetFiles()[i].Name);
                    }
                }

                return strRet;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// Deletes each file in the application folder whose last extension is .APRILOLD in any
        /// letter case: ToUpper turns "x.dll.aprilold" into ".APRILOLD", so it matches. Subfolders
        /// are not searched.
        /// </summary>
        public static void CleanUpUpdate()
        {
            try
            {
                // Delete logs its own failures and returns false without throwing, so one locked
                // file does not stop the loop; only a failure to list the folder reaches the catch
                // below.
                foreach (string file in Directory.GetFiles(AprCommon.DataLinkObject.APPLICATION_LOCATION_WITHOUT_EXENAME))
                    if (Path.GetExtension(file).ToUpper().Equals(".APRILOLD"))
                        Delete( file );
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
            }
        }

        /// <summary>
        /// 경로에 파일 또는 폴더가 존재하는지를 파악한다.
        /// </summary>
        public static bool Exists(string pPath)
        {
            // True for a file or a folder. File.Exists and Directory.Exists return false rather
            // than throw for null, empty or malformed paths, so this normally returns false
            // instead of reaching the catch.
            try
            {
                if (File.Exists(pPath)) // 파일
                    return true;

                if (Directory.Exists( pPath )) // 폴더
                    return true;

                return false;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
        
        /// <summary>
        /// 파일 경로의 확장자를 지정한 확장자로 바꾼다.
        /// </summary>
        public static string ChangeExtension(string pPath, string pExtension)
        {
            try
            {
                // The new extension may be given with or without its dot: ("a\b.txt", "log") and
                // ("a\b.txt", ".log") both give "a\b.log"; null removes the extension, and a path
                // with none gets it appended.
                return Path.ChangeExtension(pPath, pExtension);
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
        
        public static string GetFileExtension( string pFileName, bool DotExcluded = false )
        {
            try
            {
                // Takes everything from the last dot on, so "a.b.txt" gives ".txt". A name with no
                // dot makes LastIndexOf return -1 and Substring throw, which is logged and
                // rethrown. A dot only in a folder name, as in "v1.2\readme", gives ".2\readme".
                string ext = pFileName.Substring(pFileName.LastIndexOf('.'));

                if (DotExcluded)
                    return ext.RemoveString(@"."); 
                else
                    return ext;
            }
            catch (Exception e)
            {
                LogMgr.Write( AprCommon.DataLinkObject, e );
                throw e;
            }
        }
        
        /// <summary>
        /// 지정된 파일의 파일사이즈를 구한다.
        /// </summary>
        public static long GetFileSize(string pPath)
        {
            try
            {
                if (!Exists(pPath))
                    throw new Exception();

                // Exists also passes for a folder, but FileInfo.Length then throws
                // FileNotFoundException, which is logged and rethrown.
                return new FileInfo( pPath ).Length;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// 지정된 폴더에 존재하는 모든 파일의 용량을 구한다.
        /// </summary>
        public static long GetDirectorySize(string pPath)
        {
            try
            {
                long lSum = 0;

                if (!Exists(pPath))
                    throw new Exception();

                DirectoryInfo di = new DirectoryInfo(pPath);

                // Sums the byte lengths of every file in the folder and all its subfolders. One
                // unreadable subfolder throws and the whole call fails rather than returning a
                // partial total, and a file path passes Exists but makes GetFiles throw.
                foreach (FileInfo fi in di.GetFiles("*", SearchOption.AllDirectories))
                {
                    lSum += fi.Length;
                }

                return lSum;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
    }
}
