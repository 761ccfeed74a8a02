using System;
using System.Globalization;

namespace April.Common
{
    /// <summary>
    /// Describe various methods related to Date
    /// </summary>
    public class DateMgr
    {
        /// <summary>
        /// 오늘 날짜를 입력된 format 에 따라 리턴(Default = "yyyyMMdd")
        /// </summary>
        /// <param name="pFormat">입력되는 날짜 포맷</param>
        /// <returns>pFormat 으로 입력된 날짜</returns>
        public static string Today(string pFormat = "yyyyMMdd")
        {
            
            try
            {
                // This uses local time and the current culture. An invalid pFormat throws
                // FormatException, which is rethrown.
                return DateTime.Now.ToString( pFormat );
               
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// 입력된 문자열이 '날짜' 형식인지를 체크
        /// </summary>
        /// <param name="pDateStr">입력된 문자열</param>
        /// <returns>'날짜' 형식 여부(bool)</returns>
        public static bool IsDate(string pDateStr)
        {
            try
            {
                DateTime date;
                // This is a lenient parse with the current culture, so many layouts pass,
                // including a time alone. Null and "" give false.
                if (DateTime.TryParse(pDateStr, out date))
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
        /// 입력된 문자열이 지정한 '날짜' 형식인지를 체크
        /// </summary>
        /// <param name="pDateStr">입력된 문자열</param>
        /// <param name="pDateStrFormat">입력된 문자열의 날짜 형식 지정</param>
        /// <param name="pProvider">문화권 정보 대리자</param>
        /// <returns>'날짜' 형식 여부(bool)</returns>
        public static bool IsValidDate( string pDateStr , string pDateStrFormat, string pProvider = "ko-KR" )
        {
            try
            {
                DateTime result;
                // An unknown pProvider name makes the CultureInfo constructor throw, which lands
                // in the catch and returns false, so a bad culture name looks the same as a bad
                // date. The format is matched exactly: "3" fails "MM" though "03" passes.
                if (DateTime.TryParseExact(
                    pDateStr,
                    pDateStrFormat,
                    new CultureInfo(pProvider),
                    DateTimeStyles.None,
                    out result))
                {
                    return true;
                }
                return false;
            }
            catch( Exception ex )
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                return false;
            }
        }

        /// <summary>
        /// 'Date' 형식의 pDate1, pDate2 간의 차이를 일(pReturn=Days), Hour(pReturn=Hours), Minutes(pReturn=Minutes), Seconds(pReturn=Seconds) 으로 리턴
        /// </summary>
        /// <param name="pDate1">비교 대상 날짜 1</param>
        /// <param name="pDate2">비교 대상 날짜 2</param>
        /// <param name="pReturn">리턴 시 단위</param>
        /// <returns>pReturn 과 같은 단위의 차이 값</returns>
        public static double DateDiff(DateTime pDate1, DateTime pDate2, DateDiffType pReturn = DateDiffType.Days)
        {
            try
            {
                // The sign is dropped below, so the argument order does not matter. The value
                // keeps fractions: a 36-hour gap gives 1.5 Days.
                TimeSpan difference = pDate1 - pDate2;

                switch(pReturn)
                {
                    case DateDiffType.Days :
                        return Math.Abs(difference.TotalDays);
                        
                    case DateDiffType.Hours :
                        return Math.Abs(difference.TotalHours);
                        
                    case DateDiffType.Minutes:
                        return Math.Abs(difference.TotalMinutes);
                        
                    case DateDiffType.Seconds:
                        return Math.Abs(difference.TotalSeconds);
                       

                    default:
                        // This is only reached for a DateDiffType value cast from an undefined
                        // number.
                        throw new Exception();
                        
          
                }
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }

        }

        /// <summary>
        /// (문자열) Date 의 요일을 리턴
        /// </summary>
        /// <param name="pDate">입력되는 날짜</param>
        /// <param name="pKorFlag">한글 표기 여부(레지스트리 설정에 따라 '요일', '토요일' 형식의 한글 표기 여부 결정, false 의 경우 영문으로 표기됨)</param>
        /// <returns>pDate의 요일</returns>
        public static string DayOfWeek( string pDate, bool pKorFlag = true)
        {
            try
            {
                DateTime date = new DateTime();
                
                // The input must be exactly eight digits in yyyyMMdd order, parsed with the
                // APPLICATION_LANGUAGE culture. Anything else throws.
                if( !DateTime.TryParseExact( pDate, "yyyyMMdd" , new CultureInfo ( AprCommon.DataLinkObject.APPLICATION_LANGUAGE ) , DateTimeStyles.None , out date))
                {
                    throw new Exception();
                }

                if( !pKorFlag )
                {
                    // The DayOfWeek enum name is always English, such as "Sunday", whatever the
                    // culture.
                    return date.DayOfWeek.ToString();
                }
                

                // The match is on the upper-cased enum name, so every valid DayOfWeek hits one
                // case and the default branch only catches an out-of-range value.
                switch (date.DayOfWeek.ToString().ToUpper())
                {
                    case "SUNDAY":
                        return "일요일";
                      
                    case "MONDAY":
                        return "월요일";
                        

                    case "TUESDAY":
                        return "화요일";
                        

                    case "WEDNESDAY":
                        return "수요일";
                        

                    case "THURSDAY":
                        return "목요일";
                       

                    case "FRIDAY":
                        return "금요일";
                        

                    case "SATURDAY":
                        return "토요일";
                        

                    default:
                        throw new Exception();
                        
                }
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }

        }

        /// <summary>
        /// 지정한 년도(pYear) 의 윤년 여부 체크
        /// </summary>
        /// <param name="pYear">지정한 년도</param>
        /// <returns>윤년 여부(bool)</returns>
        public static bool IsLeapYear(int pYear)
        {
            try
            {
                // A year outside 1 to 9999 throws ArgumentOutOfRangeException, which is rethrown.
                return DateTime.IsLeapYear(pYear);
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (문자열)Date 값이 지정한 Format 형식과 일치하는지 체크
        /// </summary>
        /// <param name="pDate">입력되는 날짜</param>
        /// <param name="pDateFormat">입력되는 Date Format</param>
        /// <param name="pDts">Date Time Styles</param>
        /// <returns>pDate 값이 && pDateFormat 값과 일치할 경우 true 리턴</returns>
        public static bool IsExactDate( string pDate, string pDateFormat , DateTimeStyles pDts = DateTimeStyles.None )
        {
            try
            {
                DateTime dtm = new DateTime();

                // Unlike IsValidDate, a culture error here is rethrown instead of turning into
                // false. APPLICATION_LANGUAGE must therefore hold a name CultureInfo accepts.
                if( DateTime.TryParseExact( pDate, pDateFormat , new CultureInfo( AprCommon.DataLinkObject.APPLICATION_LANGUAGE ) , pDts , out dtm ) )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }
    }


    /// <summary>
    /// DateMgr 클래스에서 사용하는 Extension Method 집합
    /// </summary>
    public static class DateMgrExtension
    {
        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Days 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pDays">증가시키고자 하는 Days</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddDays(this string pDateStr, double pDays)
        {
            try
            {
                DateTime date;

                // Input that does not parse comes back unchanged, so the caller cannot tell a
                // failure from adding zero days. The result uses the current culture's default
                // layout, not the input's, so a date alone gains a time part.
                if( !DateTime.TryParse(pDateStr, out date) )
                {
                    return pDateStr;
                }

                // A result past DateTime.MaxValue or before MinValue throws
                // ArgumentOutOfRangeException, which is rethrown.
                return date.AddDays(pDays).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Years 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pYears">증가시키고자 하는 Years</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddYears( this string pDateStr , int pYears )
        {
            try
            {
                DateTime date;

                // The same unparsed-input and layout rules as AddDays apply. When the target month
                // is shorter, the day is clamped to its last day, so a leap day becomes the 28th.
                if( !DateTime.TryParse( pDateStr , out date ) )
                {
                    return pDateStr;
                }

                return date.AddYears( pYears ).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Months 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pMonths">증가시키고자 하는 Months</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddMonths( this string pDateStr , int pMonths )
        {
            try
            {
                DateTime date;

                // The same unparsed-input and layout rules as AddDays apply. The day is clamped to
                // the target month's last day, so the 31st plus one month can become the 30th.
                if( !DateTime.TryParse( pDateStr , out date ) )
                {
                    return pDateStr;
                }

                return date.AddMonths( pMonths ).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Hours 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pHours">증가시키고자 하는 Hours</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddHours( this string pDateStr , double pHours )
        {
            try
            {
                DateTime date;

                // The same unparsed-input and output-layout rules as AddDays apply.
                if( !DateTime.TryParse( pDateStr , out date ) )
                {
                    return pDateStr;
                }

                return date.AddHours( pHours ).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Minutes 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pMinutes">증가시키고자 하는 Minutes</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddMinutes( this string pDateStr , double pMinutes )
        {
            try
            {
                DateTime date;

                // The same unparsed-input and output-layout rules as AddDays apply.
                if( !DateTime.TryParse( pDateStr , out date ) )
                {
                    return pDateStr;
                }

                return date.AddMinutes( pMinutes ).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// (Object)DateTime 형태 Date Object 의 Seconds 를 Add 하고 DateTime 형태의 Object 를 리턴
        /// </summary>
        /// <param name="pDateStr">입력되는 Date Object</param>
        /// <param name="pSeconds">증가시키고자 하는 Seconds</param>
        /// <returns>(Object)DateTime 형태의 Date Object</returns>
        public static string AddSeconds( this string pDateStr , double pSeconds )
        {
            try
            {
                DateTime date;

                // The same unparsed-input and output-layout rules as AddDays apply.
                if( !DateTime.TryParse( pDateStr , out date ) )
                {
                    return pDateStr;
                }

                return date.AddSeconds( pSeconds ).ToString();
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Days 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pDays">증가시키고자 하는 Days</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddDays( this DateTime pDate , double pDays )
        {
            try
            {
                // DateTime is a value type, so the result is a new value and pDate itself does not
                // change. Overflow past the DateTime range throws.
                return pDate.AddDays( pDays );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Years 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pYears">증가시키고자 하는 Years</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddYears( this DateTime pDate , int pYears )
        {
            try
            {
                return pDate.AddYears( pYears );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Months 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pMonths">증가시키고자 하는 Months</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddMonths( this DateTime pDate , int pMonths )
        {
            try
            {
                return pDate.AddMonths( pMonths );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Hours 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pHours">증가시키고자 하는 Hours</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddHours( this DateTime pDate , double pHours )
        {
            try
            {
                return pDate.AddHours( pHours );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Minutes 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pMinutes">증가시키고자 하는 Minutes</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddMinutes( this DateTime pDate , double pMinutes )
        {
            try
            {
                return pDate.AddMinutes( pMinutes );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// pDate(DateTime 형태) 값의 Seconds 를 Add 하고 Add 된 pDate(DateTime 형태) 의 값을 리턴
        /// </summary>
        /// <param name="pDate">raw</param>
        /// <param name="pSeconds">증가시키고자 하는 Seconds</param>
        /// <returns>변경된 pDate 형태의 Date Object</returns>
        public static DateTime AddSeconds( this DateTime pDate , double pSeconds )
        {
            try
            {
                return pDate.AddSeconds( pSeconds );
            }
            catch( Exception ex )
            {
                LogMgr.Write( AprCommon.DataLinkObject , ex , "" );
                throw ex;
            }
        }

        /// <summary>
        /// String to Date
        /// </summary>
        /// <param name="pStr">입력되는 날짜 포맷이 정립된 String Object</param>
        /// <returns>DateTime 형태의 Date Object</returns>
        public static DateTime ToDate(this string pStr)
        {
            try
            {
                DateTime result;
                // Unparsable input, including null, gives DateTime.MinValue, the default value,
                // instead of throwing, so callers have to check for it.
                if (DateTime.TryParse(pStr, out result))
                {
                    return result;
                }
                return new DateTime();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex, "");
                throw ex;
            }
        }
    }



}
