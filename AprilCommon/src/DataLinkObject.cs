using System;
using System.Reflection;
using System.Diagnostics;

namespace April.Common
{



    /// <summary>
    /// 사용할 DataLink 정보를 담고 있는 Class
    /// </summary>
    public class DataLinkObject
    {



        /// <summary>
        /// 이 프로그램(DLL) 의 이름
        /// </summary>
        public readonly string DLL_NAME = Assembly.GetExecutingAssembly().GetName().Name;

        /// <summary>
        /// 이 프로그램(DLL) 버전
        /// </summary>
        public readonly string DLL_VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// 이 프로그램(DLL) 의 namespace
        /// </summary>
        public readonly string DLL_NAMESPACE;

        /// <summary>
        /// Application 의 이름
        /// </summary>
        public string APPLICATION_NAME { get; set; }

        /// <summary>
        /// Application 의 버전
        /// </summary>
        public string APPLICATION_VERSION { get; set; }

        /// <summary>
        /// Application 의 위치
        /// </summary>
        public string APPLICATION_LOCATION { get; set; }

        /// <summary>
        /// Application 의 위치 (실행파일 이름 제외)
        /// </summary>
        public string APPLICATION_LOCATION_WITHOUT_EXENAME { get; set; }

        /// <summary>
        /// Application 의 실행파일 이름
        /// </summary>
        public string APPLICATION_EXENAME { get; set; }

        /// <summary>
        /// Application 의 실행파일 이름(확장파일 명 제외)
        /// </summary>
        public string APPLICATION_EXENAME_WITHOUT_EXTENSION { get; set; }


        /// <summary>
        /// Application Language
        /// </summary>
        public string APPLICATION_LANGUAGE { get; set; }

        
        /// <summary>
        /// 이 Application 이 root directory 에 생성 할 공통 directory (로그를 쌓거나 DB를 구축할때 사용하는 directory)
        /// </summary>
        public string APPLICATION_APP_DIRECTORY { get; set; }


        /// <summary>
        /// Application 이 시작된 Machine 의 이름
        /// </summary>
        public string MACHINE_NAME { get; set; }


        /// <summary>
        /// Class DataLinkObject 의 Constructor
        /// </summary>
        public DataLinkObject()
        {
            // GetCallingAssembly is the assembly whose code runs this constructor, so the name,
            // version and location describe that caller rather than this library.
            APPLICATION_NAME = Assembly.GetCallingAssembly().GetName().Name;
            APPLICATION_VERSION = Assembly.GetCallingAssembly().GetName().Version.ToString();
            APPLICATION_LOCATION = Assembly.GetCallingAssembly().Location;
            // The process name has no extension, so ".exe" is added by hand.
            APPLICATION_EXENAME = Process.GetCurrentProcess().ProcessName + ".exe";
            APPLICATION_EXENAME_WITHOUT_EXTENSION = Process.GetCurrentProcess().ProcessName;
            // The path is cut at the last directory separator (the backslash on Windows), so
            // "C:\App\Tool.exe" gives "C:\App". A Location without one, such as an empty one, makes
            // Substring throw.
            APPLICATION_LOCATION_WITHOUT_EXENAME = APPLICATION_LOCATION.Substring(0, APPLICATION_LOCATION.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            // DateMgr passes this value to new CultureInfo, so it has to stay a valid culture
            // name.
            APPLICATION_LANGUAGE = string.Empty;
            // No separator is inserted before "April", so FileMgr.ROOT is expected to end with
            // one.
            APPLICATION_APP_DIRECTORY = FileMgr.ROOT + @"April\" + APPLICATION_NAME;
            // GetType gives the runtime type, so a subclass in another namespace reports its own
            // namespace.
            DLL_NAMESPACE = this.GetType().Namespace;
            MACHINE_NAME = Environment.MachineName;
        }


    }
}
