using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace April.Common
{



    /// <summary>
    /// CSV 데이터 관련 Extension 클래스
    /// </summary>
    public static class cCsvMgrExtension
    {
        /// <summary>
        /// 입력된 두 개의 List 를 비교하여 Equal 여부 체크
        /// </summary>
        /// <param name="pList1">입력되는 첫번째 List</param>
        /// <param name="pList2">입력되는 두번째 List</param>
        /// <returns>Equal 여부(bool)</returns>
        public static bool IsEqualTo( this List<string> pList1 , List<string> pList2)
        {
            try
            {
                return CsvMgr.IsEqual(pList1 , pList2);
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }

    }

    /// <summary>
    /// CSV 데이터 관련 Manager 클래스
    /// </summary>
    public class CsvMgr
    {
       

        /// <summary>
        /// 입력된 배열을 CSV Data Format 으로 변환
        /// </summary>
        /// <param name="pStrs">입력되는 배열</param>
        /// <returns>리턴되는 CSV Data Format(string)</returns>
        public static string ConvToCsvData(string[] pStrs)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < pStrs.Length; i++)
                {
                    // Values are written as they are, without quotes, so a value holding a comma
                    // or a newline changes the field count when it is read back through
                    // ConvCsvData.
                    sb.Append(pStrs[i]);

                    // Every record ends with a newline instead of a comma, so Integrate can append
                    // records back to back: {"a","b"} gives "a,b" plus a newline. An empty array
                    // gives an empty string with no newline.
                    if (i == pStrs.Length-1)
                    {
                        sb.Append(Environment.NewLine);
                    }else
                    {
                        sb.Append(",");
                    }

                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 입력된 CSV 포맷 기반의 문자열을 배열 형식으로 변환
        /// </summary>
        /// <param name="pStr">입력되는 문자열(string)</param>
        /// <returns>변환된 배열(string[])</returns>
        public static string[] ConvCsvData( string pStr)
        {
            try
            {
                // The record's trailing newline is not stripped and empty fields are kept: "a,,b"
                // plus a newline gives "a", "" and "b" plus the newline.
                return pStr.SplitString( StringSplitOptions.None , "," );
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 입력된 컬럼 배열과 Row List 를 기반으로 CSV Format 으로 변환 (UserInterface 용 Data 형식을 CSV Format 으로 변환 할 때 사용됨)
        /// </summary>
        /// <param name="pColumn">CSV 형식으로 Integration 하기 위해 입력되는 Column 목록</param>
        /// <param name="pRows">CSV 형식으로 Integration 하기 위해 입력되는 Row 목록</param>
        /// <returns>Integration 된 CSV Format String</returns>
        public static string Integrate(List<string> pColumn, List<List<string>> pRows)
        {
            try
            {
                StringBuilder result = new StringBuilder();

                result.Append(ConvToCsvData(pColumn.ToArray()));

                // Rows are not checked against the column count, so a short row yields a shorter
                // record.
                foreach(List<string> list in pRows)
                {
                    result.Append(ConvToCsvData(list.ToArray()));
                }
                return result.ToString();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }


        /// <summary>
        /// 입력된 두 개의 List 를 비교하여 Equal 여부 체크
        /// </summary>
        /// <param name="pList1">입력되는 첫번째 List</param>
        /// <param name="pList2">입력되는 두번째 List</param>
        /// <returns>Equal 여부(bool)</returns>
        public static bool IsEqual(List<string> pList1, List<string> pList2)
        {
            try
            {
                // Elements are compared in order with case-sensitive string equality. Two empty
                // lists are equal, and a null list on either side throws.
                return pList1.SequenceEqual(pList2);
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }
        
    }
}
