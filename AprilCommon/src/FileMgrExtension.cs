/*
 * Adds string extension methods that check a path and read its extension, logging failures through
 * LogMgr in the same way FileMgr does.
 */
using System;
using System.IO;

namespace April.Common
{
    public static class FileMgrExtension
    {
        /// <summary>
        /// 경로에 파일이 존재하는지를 파악한다.
        /// </summary>
        public static bool Exists( this string pPath )
        {
            // Only files count: a folder path gives false here, unlike FileMgr.Exists, and every
            // failure also gives false.
            try
            {
                if (File.Exists(pPath))
                    return true;

                return false;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);

                return false;
            }
        }

        /// <summary>
        /// 파일 확장자 String 값을 구한다.
        /// </summary>
        /// <param name="DotExcluded">문자열 바로 앞에 붙는 (".")을 제외할것인가의 여부</param>
        public static string GetFileExtension( this string pFileName, bool DotExcluded = false )
        {
            try
            {
                // Follows the same rule as FileMgr.GetFileExtension: it takes the text from the
                // last dot on and throws when the name has no dot.
                string ext = pFileName.Substring(pFileName.LastIndexOf('.'));

                if (DotExcluded)
                    return ext.RemoveString(@".");
                else
                    return ext;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
    }
}
