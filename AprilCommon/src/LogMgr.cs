/*
 * Appends a readable error entry to a daily log file under the system drive root and reports
 * whether the write succeeded. Failures inside logging are swallowed, so the many catch blocks
 * that call it are never themselves interrupted by it.
 */
using System;

namespace April.Common
{
    public class LogMgr
    {
        /// <summary>
        /// 예외처리에 의해 로그를 기록한다.
        /// </summary>
        /// <param name="pStr">기록 아래에 추가적으로 기록하고싶은 내용</param>
        public static bool Write(DataLinkObject pDataLinkObject, Exception pException, string pStr = "")
        {
            try
            {
                // With ROOT "C:\" and application name App, the entry goes to
                // C:\April\App\ErrLogs\App_yyyyMMdd.log, one file per local calendar day.
                string strPath = FileMgr.ROOT + @"April\" + AprCommon.DataLinkObject.APPLICATION_NAME + @"\ErrLogs\";
                string strFileName = AprCommon.DataLinkObject.APPLICATION_NAME + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strPath);

                // Log 폴더가 생성되어있지 않다면, 폴더를 생성한다.
                if (!di.Exists)
                    di.Create();
 
                // Each line is a separate append that opens and closes the file, so a failure part
                // way leaves a partial entry behind before false is returned.
                System.IO.File.AppendAllText(strPath + strFileName, "--------------------------------------------------------------------------".AppendNewLine());
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.cFileManager_Error_Report.AppendNewLine());
                // DateTime.Now.ToString() uses the current culture's format, so the time text
                // differs between machines, while the file name uses the fixed yyyyMMdd pattern.
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.cFileManager_Occur_Date + DateTime.Now.ToString().AppendNewLine());
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.frm_CM_AprilScriptMgr_Application_Name + AprCommon.DataLinkObject.APPLICATION_NAME.AppendNewLine());
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.cFileManager_Error_Message + pException.Message.AppendNewLine());
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.cFileManager_Method_Name + pException.TargetSite.ToString().AppendNewLine());
                System.IO.File.AppendAllText(strPath + strFileName, LocalMgr.cFileManager_StackTrace + pException.StackTrace.AppendNewLine());
                if (!pStr.IsNullOrEmpty())
                    System.IO.File.AppendAllText(strPath + strFileName, pStr.AppendNewLine());

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
