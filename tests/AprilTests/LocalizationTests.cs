/*
 * Checks that switching the language swaps the texts that LocalMgr keeps in static members, either
 * directly or through the language stored by RegistryMgr, and that DateMgr follows that setting.
 * Each test sets English again in finally, because Setup.Init loads English only once per run and
 * other tests compare against English texts.
 */
using April.Common;
using Xunit;

namespace April.Tests
{
    public class LocalizationTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs every time, but Init returns at
        /// once after its first call.
        /// </summary>
        public LocalizationTests()
        {
            Setup.Init();
        }

        [Fact]
        public void GetStrings_FillsTheTextsOfEachLanguage()
        {
            try
            {
                LocalMgr.GetStrings("ko_KR");
                Assert.Equal("April 업데이터", LocalMgr.AprilUpdater_Title);
                Assert.Equal("폴더 열기", LocalMgr.AprilUpdater_BtnOpenExePath);

                LocalMgr.GetStrings("en_US");
                Assert.Equal("April Updater", LocalMgr.AprilUpdater_Title);
                Assert.Equal("Open its folder", LocalMgr.AprilUpdater_BtnOpenExePath);
                Assert.Equal("All files(*.*)|*.*", LocalMgr.cAprilFormBase_pFilter);
            }
            finally
            {
                LocalMgr.GetStrings("en_US");
            }
        }

        [Fact]
        public void SettingUp_LoadsTheStoredLanguageAndKeepsDatesWorking()
        {
            try
            {
                RegistryMgr.SetLocalLang("ko_KR");
                LocalMgr.SettingUp();

                Assert.Equal("ko_KR", RegistryMgr.GetLocalLang());
                Assert.Equal("April 스크립트 관리자", LocalMgr.frm_CM_AprilScriptMgr_ApsTitle);
                // The eight-digit day has no separators, yet it is read, and its weekday comes
                // back in Korean.
                Assert.Equal("일요일", DateMgr.DayOfWeek("20261213"));
                Assert.True(DateMgr.IsExactDate("2026-12-13", "yyyy-MM-dd"));
            }
            finally
            {
                RegistryMgr.SetLocalLang("en_US");
                LocalMgr.SettingUp();
            }
            // Checked after finally, so it shows that SettingUp with en_US brought the English
            // texts back.
            Assert.Equal("Script completed. Elapsed time : ", LocalMgr.frm_CM_AprilScriptMgr_Run_Completed);
        }
    }
}
