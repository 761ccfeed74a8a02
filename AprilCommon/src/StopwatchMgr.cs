using System;
using System.Diagnostics;

namespace April.Common
{
    /// <summary>
    /// Times one run at a time: the updater and the script editor time the script with it.
    /// </summary>
    public class StopwatchMgr
    {
        private static Stopwatch cStopwatch = new Stopwatch();

        /// <summary>
        /// 시간 측정을 0 부터 시작합니다.
        /// </summary>
        public static void Start()
        {
            try
            {
                cStopwatch.Restart();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 시간 측정을 멈춥니다.
        /// </summary>
        public static void Stop()
        {
            try
            {
                cStopwatch.Stop();
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 마지막 Start 와 Stop 사이의 시간을 일, 시간, 분, 초, 밀리초 순서로 리턴합니다.
        /// </summary>
        public static string GetTime()
        {
            try
            {
                TimeSpan cElapsed = cStopwatch.Elapsed;

                return cElapsed.Days + LocalMgr.cStopwatchManager_Days
                     + cElapsed.Hours + LocalMgr.cStopwatchManager_Hours
                     + cElapsed.Minutes + LocalMgr.cStopwatchManager_Minutes
                     + cElapsed.Seconds + LocalMgr.cStopwatchManager_Seconds
                     + cElapsed.Milliseconds + LocalMgr.cStopwatchManager_Milliseconds;
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                throw ex;
            }
        }
    }
}
