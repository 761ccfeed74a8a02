using System;

namespace April.Common
{
    
    /// <summary>
    /// String(문자열) Extension Class
    /// </summary>
    public static class CommonExtension
    {

        /// <summary>
        /// 문자열 끝에 New Line 추가
        /// </summary>
        /// <param name="pStr">입력 문자열</param>
        /// <returns>New Line 이 추가된 문자열</returns>
        public static string AppendNewLine( this string pStr )
        {
            try
            {
                // A null pStr still works, because concatenation treats null as empty and returns
                // just the newline.
                return pStr + Environment.NewLine;
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// 빈문자열 여부 확인(Null or Empty)
        /// </summary>
        /// <param name="pStr">입력 문자열</param>
        /// <returns>빈문자열일 경우 true 리턴, 비어있지 않을 경우 false 리턴</returns>
        public static bool IsNullOrEmpty(this string pStr)
        {
            try
            {
                // Extension syntax also works on a null reference, so a null string returns true
                // here rather than throwing.
                if (string.IsNullOrEmpty(pStr))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                return false;
            }
        }

        /// <summary>
        /// 빈문자열 여부 확인(문자열 내 모든 문자가 공백(Empty), Null 경우만 true 리턴)
        /// </summary>
        /// <param name="pStr">입력 문자열</param>
        /// <returns>빈문자열일 경우 true 리턴, 비어있지 않을 경우 false 리턴</returns>
        public static bool IsNullOrWhiteSpace(this string pStr)
        {
            try
            {
                // Strings made only of spaces, tabs or newlines also count, so "  \t" returns
                // true.
                if (string.IsNullOrWhiteSpace(pStr))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                return false;
            }
        }


        /// <summary>
        /// 문자열 내 삭제를 원하는 문자열 삭제
        /// </summary>
        /// <param name="pStr1">입력 문자열</param>
        /// <param name="pStr">삭제하고자 하는 문자</param>
        /// <returns>pStr 이 삭제된 문자열</returns>
        public static string RemoveString(this string pStr1, string pStr)
        {
            try
            {
                // A null or empty pStr makes Replace throw, and so does a null pStr1. Every
                // occurrence is removed, so "a-b-c" with "-" gives "abc".
                return pStr1.Replace(pStr , string.Empty);
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 문자열이 숫자인지 NaN(Not A Number) 판단
        /// </summary>
        /// <param name="pStr">입력 문자열</param>
        /// <returns>숫자일 경우 false 리턴, 숫자가 아닐 경우 True 리턴</returns>
        public static bool IsNaN(this string pStr)
        {
            try
            {
                int result;
                // Only whole numbers within the Int32 range count as numbers, read with the
                // current culture: " -12 " gives false, while "3.5", "3000000000", "" and null
                // give true.
                if (int.TryParse(pStr, out result))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                return true;
            }
        }

        /// <summary>
        /// 문자열 합치기
        /// </summary>
        /// <param name="pStrarr">합칠 대상 배열</param>
        /// <param name="pSep">합칠 때 삽입할 문자열</param>
        /// <returns>최종 문자열</returns>
        public static string Join( this string[] pStrarr , string pSep )
        {
            try
            {
                // A null pStrarr throws, and a null pSep is treated as empty.
                return string.Join( pSep , pStrarr );
            }
            catch ( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// 문자열 나누기
        /// </summary>
        /// <param name="pStrArr">입력 문자열</param>
        /// <param name="pSso">문자열 나눈 후 빈 문자열 배제 여부</param>
        /// <param name="pSepString">구분자</param>
        /// <returns>나눈 문자열</returns>
        public static string[] SplitString( this string pStrArr , StringSplitOptions pSso = StringSplitOptions.None, params string[] pSepString )
         {
            try
            {
                // With no separators passed the array is empty, and String.Split then splits on
                // white space instead, so "a b".SplitString() gives two items. Because the
                // separators are a params list, pSso has to be given before any separator.
                string[] sepString = new string[pSepString.Length];

                for( int i = 0 ; i < pSepString.Length ; i++ )
                {
                    sepString[i] = pSepString[i];
                }

                return pStrArr.Split( sepString , pSso );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }
       
        /// <summary>
        /// 배열 정렬
        /// </summary>
        /// <param name="pArr">Array 형식(Array)</param>
        public static void Sort( this Array pArr , bool pAscFlag = true)
        {
            try
            {
                // Descending order is an ascending sort followed by a reversal, so [3,1,2] becomes
                // [1,2,3] and then [3,2,1], and equal elements swap places too. The elements must
                // be comparable to each other.
                Array.Sort( pArr );

                if( pAscFlag == false)
                {
                    Array.Reverse( pArr );
                }
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }


        /// <summary>
        /// 배열 내 요소를 문자열 배열로 변환
        /// </summary>
        /// <param name="pArr">Array 형식(Array)</param>
        /// <returns>변환된 String(문자열) 배열</returns>
        public static string[] ConvertToString( this Array pArr )
        {
            try
            {
                string[] strs = new string[pArr.Length];

                for( int i = 0 ; i < pArr.Length ; i++ )
                {
                    // A null element throws here. GetValue(int) needs a one-dimensional array,
                    // even though Length counts every element of a multi-dimensional one.
                    strs[i] = pArr.GetValue( i ).ToString();
                }

                return strs;
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// boolean(bool) 의 Integer(int) 리턴
        /// </summary>
        /// <param name="pBool">Boolean(bool)</param>
        /// <returns>변환된 Integer(int)</returns>
        public static int BtoI(this bool pBool)
        {
            try
            {
                if (pBool)
                {
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw (ex);
            }
        }

        /// <summary>
        /// Integer(int) 형식을 Boolean(bool) 형식으로 변환
        /// </summary>
        /// <param name="pInt">Integer(int)</param>
        /// <returns>변환된 Boolean(bool)</returns>
        public static bool ItoB( this int pInt)
        {
            try
            {
                // Only 0 and 1 are accepted; any other value, such as 2 or -1, throws instead of
                // being read as true.
                switch (pInt)
                {
                    case 0:
                        return false;

                    case 1:
                        return true;

                    default:
                        throw new Exception();
                        
                }
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw (ex);
            }
        }

        /// <summary>
        /// Object Type 을 string(문자열) Type 으로 내보내기
        /// </summary>
        /// <param name="pObj">Object Open Type</param>
        /// <returns>변환된 string(문자열)</returns>
        public static string GetTypeString(this object pObj)
        {
            try
            {
                // A null pObj throws. The result is the full type name, such as "System.Int32".
                return pObj.GetType().ToString();
                
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// boolean(bool) 변수 반전 시키기
        /// </summary>
        /// <param name="pBool"></param>
        /// <returns>Reversed(True=>False, False=>True)</returns>
        public static bool Reverse (this bool pBool)
        {
            try
            {
                if (pBool)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }

        public static int ToInt(this string pStr)
        {   
            try
            {
                int i = 0;

                if(int.TryParse(pStr, out i))
                {
                    return i;
                }
                // Unlike IsNaN, a string that does not parse, including null or "", throws here
                // rather than returning a default.
                throw new Exception();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }



        /// <summary>
        /// 임의 형식을 Type(Object Type) 으로 변환
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns>Type(Object Type)</returns>
        public static string TypeToString(this Object pObject)
        {
            try
            {
              return pObject.GetType().ToString();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }

        }
    }




}
