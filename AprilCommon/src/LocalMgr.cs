/*
 * LocalMgr loads the program's display strings into public static fields from an embedded text
 * resource picked by a language code. SettingUp is the entry point. It checks that the settings
 * key exists, asking through the selection dialog when it does not, then reads the stored language
 * via RegistryMgr, records it on the shared data object and passes it to GetStrings. GetStrings
 * splits the chosen resource into lines and matches the text before each line's first '=' against
 * a fixed set of keys, writing the matching field. The fields are the only shared state and stay
 * null until a load has set them. Failures are logged through LogMgr and swallowed, except in
 * ShowSelectForm, which logs and then rethrows.
 */
using System;
using System.Windows.Forms;
using April.Common.Properties;

namespace April.Common
{
	/// <summary>
	/// 지역화 언어 선택과 적용 문자열을 관리합니다.
	/// </summary>
	public class LocalMgr
	{	
		#region Field
		/// <summary>
		/// 지역화 폼
		/// </summary>
		static frm_CM_Localization cLocal;
		/// <summary>
		/// AprilBase - pFilter
		/// </summary>
		public static string cAprilFormBase_pFilter;
		/// <summary>
		/// AprilBase - pTitle
		/// </summary>
		public static string cAprilFormBase_pTitle;
		/// <summary>
		/// FileManager - Error_Message
		/// </summary>
		public static string cFileManager_Error_Message;
		/// <summary>
		/// FileManager - Error_Report
		/// </summary>
		public static string cFileManager_Error_Report;
		/// <summary>
		/// FileManager - Method_Name
		/// </summary>
		public static string cFileManager_Method_Name;
		/// <summary>
		/// FileManager - Occur_Date
		/// </summary>
		public static string cFileManager_Occur_Date;
		/// <summary>
		/// FileManager - StackTrace
		/// </summary>
		public static string cFileManager_StackTrace;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_Application_Name;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_btnClear;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_btnOpen;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_btnRun;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_btnSave;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_cpBtnAdd;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_cvBtnAdd;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_declareBtnEnd;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_declareBtnStart;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_directoryBtnCreate;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_directoryBtnDelete;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_directoryBtnMove;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_downloadBtnFile;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_etcBtnTo;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_etcBtnUnzip;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_fileBtnCopy;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_fileBtnCreate;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_fileBtnDelete;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_fileBtnMove;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbCommonPaths;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbCommonVariable;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbDeclare;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbDirectory;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbDownload;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbEtc;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbFeatures;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_gbFile;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_lblStatus;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_ApsTitle;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_Run_Completed;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_ApsFilter;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_SelectApsTitle;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_SaveApsTitle;
		/// <summary>
		/// frm_CM_AprilScriptMgr
		/// </summary>
		public static string frm_CM_AprilScriptMgr_FileSavedTo;
		/// <summary>
		/// AprilScriptManager - NotApsType
		/// </summary>
		public static string cAprilScriptManager_NotApsType;
		/// <summary>
		/// AprilScriptManager - StartOfScript
		/// </summary>
		public static string cAprilScriptManager_StartOfScript;
		/// <summary>
		/// AprilScriptManager - EndOfScript
		/// </summary>
		public static string cAprilScriptManager_EndOfScript;
		/// <summary>
		/// AprilScriptManager - CreateDir
		/// </summary>
		public static string cAprilScriptManager_CreateDir;
		/// <summary>
		/// AprilScriptManager - DeleteDir
		/// </summary>
		public static string cAprilScriptManager_DeleteDir;
		/// <summary>
		/// AprilScriptManager - MoveDir
		/// </summary>
		public static string cAprilScriptManager_MoveDir;
		/// <summary>
		/// AprilScriptManager - MoveDir_To
		/// </summary>
		public static string cAprilScriptManager_MoveDir_To;
		/// <summary>
		/// AprilScriptManager - CreateFile
		/// </summary>
		public static string cAprilScriptManager_CreateFile;
		/// <summary>
		/// AprilScriptManager - DeleteFile
		/// </summary>
		public static string cAprilScriptManager_DeleteFile;
		/// <summary>
		/// AprilScriptManager - CopyFile
		/// </summary>
		public static string cAprilScriptManager_CopyFile;
		/// <summary>
		/// AprilScriptManager - CopyFile_To
		/// </summary>
		public static string cAprilScriptManager_CopyFile_To;
		/// <summary>
		/// AprilScriptManager - MoveFile
		/// </summary>
		public static string cAprilScriptManager_MoveFile;
		/// <summary>
		/// AprilScriptManager - MoveFile_To
		/// </summary>
		public static string cAprilScriptManager_MoveFile_To;
		/// <summary>
		/// AprilScriptManager - Download
		/// </summary>
		public static string cAprilScriptManager_Download;
		/// <summary>
		/// AprilScriptManager - Download_To
		/// </summary>
		public static string cAprilScriptManager_Download_To;
		/// <summary>
		/// AprilScriptManager - Unzip
		/// </summary>
		public static string cAprilScriptManager_Unzip;
		/// <summary>
		/// AprilScriptManager - Unzip_To
		/// </summary>
		public static string cAprilScriptManager_Unzip_To;
		/// <summary>
		/// AprilUpdater - UpdaterTitle
		/// </summary>
		public static string AprilUpdater_Title;
		/// <summary>
		/// AprilUpdater - ArgsNotFound
		/// </summary>
		public static string AprilUpdater_ArgsNotFound;
		/// <summary>
		/// AprilUpdater - gbApsLog
		/// </summary>
		public static string AprilUpdater_gbApsLog;
		/// <summary>
		/// AprilUpdater - gbApsErr
		/// </summary>
		public static string AprilUpdater_gbApsErr;
		/// <summary>
		/// AprilUpdater - gbProgBar
		/// </summary>
		public static string AprilUpdater_gbProgBar;
		/// <summary>
		/// AprilUpdater - gbBtns
		/// </summary>
		public static string AprilUpdater_gbBtns;
		/// <summary>
		/// AprilUpdater - KillingProcess
		/// </summary>
		public static string AprilUpdater_KillingProcess;
		/// <summary>
		/// AprilUpdater - KilledProcess
		/// </summary>
		public static string AprilUpdater_KilledProcess;
		/// <summary>
		/// AprilUpdater - BtnRunExe
		/// </summary>
		public static string AprilUpdater_BtnRunExe;
		/// <summary>
		/// AprilUpdater - BtnOpenExePath
		/// </summary>
		public static string AprilUpdater_BtnOpenExePath;
		/// <summary>
		/// StopwatchMgr
		/// </summary>
		public static string cStopwatchManager_Days;
		/// <summary>
		/// StopwatchMgr
		/// </summary>
		public static string cStopwatchManager_Hours;
		/// <summary>
		/// StopwatchMgr
		/// </summary>
		public static string cStopwatchManager_Minutes;
		/// <summary>
		/// StopwatchMgr
		/// </summary>
		public static string cStopwatchManager_Seconds;
		/// <summary>
		/// StopwatchMgr
		/// </summary>
		public static string cStopwatchManager_Milliseconds;
		#endregion

		#region Method
		/// <summary>
		/// 지역화 폼을 생성합니다.
		/// </summary>
		/// <returns></returns>
		public static DialogResult ShowSelectForm()
		{
			// Any exception from building the form or from ShowDialog lands in the catch below, so
			// the dialog result is returned only when the form opened and closed normally.
			try
			{
				// The form is kept in a static field and disposed once its dialog closes.
				using (cLocal = new frm_CM_Localization())
					return cLocal.ShowDialog();
      }
			catch (Exception ex)
			{
				// The failure is written to the log before it leaves this method, so it is
				// recorded even when the caller ignores it.
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				// The exception is passed on, so a caller of ShowSelectForm must handle it;
				// SettingUp does this in its own catch, which logs the same exception a second
				// time.
				throw ex;
			}
		}

    /// <summary>
    /// 지역화 설정을 진행합니다.
    /// </summary>
    public static void SettingUp()
    {
      // Every failure in this block, whether from the registry, the dialog or the load, ends in
      // the catch below, so SettingUp never throws to its caller and reports problems only through
      // the log.
      try
      {
        // OpenSubKey returns null when the key does not exist. A missing Software\April\Settings
        // key is taken to mean that no language has been chosen yet, so only a first run, or a run
        // after the key was removed, reaches the dialog.
        if (RegistryMgr.OpenKey(RegistryMgr.APPLICATION_SETTINGS_PATH, true) == null)
        {
          // When the user closes the dialog with anything other than OK, SettingUp returns before
          // GetStrings runs. Every string field then stays null, or keeps the value from an
          // earlier load. After OK the registry is read again below; if the key is still missing
          // at that point, GetLocalLang returns an empty string and the English resource is
          // loaded.
          if (ShowSelectForm() != DialogResult.OK) return;
        }

        // This reads the language stored under Software\April\Settings. When the key exists but
        // has no "language" value, GetValue throws, the catch below logs it, and no strings are
        // loaded.
        // The shared data object keeps it as a culture name ("ko-KR"), which DateMgr hands to
        // CultureInfo; GetStrings takes either form. Any code other than ko_KR, including an empty
        // string, falls back to English.
        AprCommon.DataLinkObject.APPLICATION_LANGUAGE = RegistryMgr.GetLocalLang().Replace('_', '-');
        // The hyphenated form is passed on unchanged. GetStrings maps '-' back to '_' before
        // choosing a resource, so for example "ko-KR" still selects the Korean table.
        GetStrings(AprCommon.DataLinkObject.APPLICATION_LANGUAGE);
      }
      catch (Exception ex)
      {
        // Errors are logged here and not rethrown, so the program keeps running even when no
        // strings, or only some, were loaded.
        LogMgr.Write(AprCommon.DataLinkObject, ex);
      }
    }

    /// <summary>
    /// 적용 언어 값을 가져옵니다.
    /// </summary>
    public static void GetStrings(string pLang = "en_US")
		{
			// A failure anywhere in the load is caught at the bottom of this method. Fields
			// already assigned keep their new values, and fields for later lines keep whatever
			// they held before.
			try
			{
				// Each branch of the switch below assigns this array, which satisfies definite
				// assignment before the loop reads it.
				string[] cStrings;

				// The language code is compared without regard to case and with '-' read as '_',
				// so "ko_kr", "KO_KR" and "ko-KR" all pick Korean. A null code throws here; the
				// catch logs it and leaves every field unchanged.
				switch (pLang.ToUpper().Replace('-', '_'))
				{
					// The Korean table is split into lines on Environment.NewLine, which is "\r\n"
					// on Windows. Lines separated by any other line ending stay joined as a single
					// item and are matched by the text before their first '='.
					case "KO_KR":
						cStrings = Resources.ko_KR.SplitString(StringSplitOptions.None, Environment.NewLine);
						break;
					// This branch and the default branch load the same English table, so "en_US"
					// and any unrecognized code give the same result.
					case "EN_US":
						cStrings = Resources.en_US.SplitString(StringSplitOptions.None, Environment.NewLine);
						break;
					// Any code that is not Korean reaches this branch, for example "ja_JP" or the
					// empty string from GetLocalLang, and it loads English in place of reporting
					// an error.
					default:
						cStrings = Resources.en_US.SplitString(StringSplitOptions.None, Environment.NewLine);
						break;
				}
				
				// Lines are handled in resource order. If the same key appears twice, the later
				// line overwrites the field set by the earlier one.
				foreach (string item in cStrings)
				{
					// The key is the text before the first '='. The match is exact and
					// case-sensitive, so a key with surrounding spaces or different casing matches
					// no case and is skipped. For "btnRun=..." Split('=')[0] yields "btnRun". A
					// line with no '=' yields the whole line as its key, and an empty line yields
					// "", which matches nothing. Split always returns at least one element, so
					// index 0 never fails.
					switch(item.Split('=')[0])
					{
            // The value is element 1 of what SplitString returns for the separators "=" and
            // "[COMMENT]". Every case below uses the same expression, so a matched line that
            // yields fewer than two parts throws and ends the whole load through the catch at the
            // bottom.
            case "pFilter":
              cAprilFormBase_pFilter = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "pTitle":
              cAprilFormBase_pTitle = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // Resource keys are bare names without the field's class prefix. "Error_Message" fills
            // cFileManager_Error_Message, so each key must be unique across every group in the
            // table.
            case "Error_Message":
              cFileManager_Error_Message = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Error_Report":
              cFileManager_Error_Report = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Method_Name":
              cFileManager_Method_Name = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Occur_Date":
              cFileManager_Occur_Date = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "StackTrace":
              cFileManager_StackTrace = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // From Application_Name through FileSavedTo, the keys fill the frm_CM_AprilScriptMgr_
            // fields. To add a string, declare a field, add a case here, and add a line to both
            // the Korean and English resources. A key missing from one table leaves its field
            // null, or at an earlier value, in that language.
            case "Application_Name":
              frm_CM_AprilScriptMgr_Application_Name = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "btnClear":
              frm_CM_AprilScriptMgr_btnClear = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "btnOpen":
              frm_CM_AprilScriptMgr_btnOpen = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "btnRun":
              frm_CM_AprilScriptMgr_btnRun = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "btnSave":
              frm_CM_AprilScriptMgr_btnSave = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // The keys cpBtnAdd and cvBtnAdd differ in one letter and fill different fields, so a
            // typo in either resource silently moves a label from one button to the other.
            case "cpBtnAdd":
              frm_CM_AprilScriptMgr_cpBtnAdd = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "cvBtnAdd":
              frm_CM_AprilScriptMgr_cvBtnAdd = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "declareBtnEnd":
              frm_CM_AprilScriptMgr_declareBtnEnd = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "declareBtnStart":
              frm_CM_AprilScriptMgr_declareBtnStart = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "directoryBtnCreate":
              frm_CM_AprilScriptMgr_directoryBtnCreate = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "directoryBtnDelete":
              frm_CM_AprilScriptMgr_directoryBtnDelete = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "directoryBtnMove":
              frm_CM_AprilScriptMgr_directoryBtnMove = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "downloadBtnFile":
              frm_CM_AprilScriptMgr_downloadBtnFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "etcBtnTo":
              frm_CM_AprilScriptMgr_etcBtnTo = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "etcBtnUnzip":
              frm_CM_AprilScriptMgr_etcBtnUnzip = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "fileBtnCopy":
              frm_CM_AprilScriptMgr_fileBtnCopy = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "fileBtnCreate":
              frm_CM_AprilScriptMgr_fileBtnCreate = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "fileBtnDelete":
              frm_CM_AprilScriptMgr_fileBtnDelete = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "fileBtnMove":
              frm_CM_AprilScriptMgr_fileBtnMove = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbCommonPaths":
              frm_CM_AprilScriptMgr_gbCommonPaths = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbCommonVariable":
              frm_CM_AprilScriptMgr_gbCommonVariable = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbDeclare":
              frm_CM_AprilScriptMgr_gbDeclare = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbDirectory":
              frm_CM_AprilScriptMgr_gbDirectory = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbDownload":
              frm_CM_AprilScriptMgr_gbDownload = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbEtc":
              frm_CM_AprilScriptMgr_gbEtc = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbFeatures":
              frm_CM_AprilScriptMgr_gbFeatures = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbFile":
              frm_CM_AprilScriptMgr_gbFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "lblStatus":
              frm_CM_AprilScriptMgr_lblStatus = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // ApsTitle, ApsFilter, SelectApsTitle and SaveApsTitle are separate keys. Each has its
            // own case, so none of them can stand in for another.
            case "ApsTitle":
              frm_CM_AprilScriptMgr_ApsTitle = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Run_Completed":
              frm_CM_AprilScriptMgr_Run_Completed = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "ApsFilter":
              frm_CM_AprilScriptMgr_ApsFilter = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "SelectApsTitle":
              frm_CM_AprilScriptMgr_SelectApsTitle = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "SaveApsTitle":
              frm_CM_AprilScriptMgr_SaveApsTitle = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "FileSavedTo":
              frm_CM_AprilScriptMgr_FileSavedTo = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // Days through Milliseconds fill the cStopwatchManager_ unit fields. Their keys are
            // common words, so any other line whose key is exactly "Days", "Hours" and so on would
            // overwrite them too.
            case "Days":
              cStopwatchManager_Days = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Hours":
              cStopwatchManager_Hours = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Minutes":
              cStopwatchManager_Minutes = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Seconds":
              cStopwatchManager_Seconds = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Milliseconds":
              cStopwatchManager_Milliseconds = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // NotApsType through Unzip_To fill the cAprilScriptManager_ fields. Each operation
            // that has a destination uses a second key with a "_To" suffix, which must be present
            // for that field to be set.
            case "NotApsType":
              cAprilScriptManager_NotApsType = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "StartOfScript":
              cAprilScriptManager_StartOfScript = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "EndOfScript":
              cAprilScriptManager_EndOfScript = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "CreateDir":
              cAprilScriptManager_CreateDir = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "DeleteDir":
              cAprilScriptManager_DeleteDir = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "MoveDir":
              cAprilScriptManager_MoveDir = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // MoveDir_To has its own case, separate from MoveDir, because the whole key before '='
            // is matched, not a prefix of it.
            case "MoveDir_To":
              cAprilScriptManager_MoveDir_To = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "CreateFile":
              cAprilScriptManager_CreateFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "DeleteFile":
              cAprilScriptManager_DeleteFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "CopyFile":
              cAprilScriptManager_CopyFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "CopyFile_To":
              cAprilScriptManager_CopyFile_To = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "MoveFile":
              cAprilScriptManager_MoveFile = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "MoveFile_To":
              cAprilScriptManager_MoveFile_To = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Download":
              cAprilScriptManager_Download = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Download_To":
              cAprilScriptManager_Download_To = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Unzip":
              cAprilScriptManager_Unzip = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "Unzip_To":
              cAprilScriptManager_Unzip_To = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // This key differs from its field name: the resource line must use "UpdaterTitle" to
            // fill AprilUpdater_Title.
            case "UpdaterTitle":
              AprilUpdater_Title = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "ArgsNotFound":
              AprilUpdater_ArgsNotFound = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbApsLog":
              AprilUpdater_gbApsLog = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbApsErr":
              AprilUpdater_gbApsErr = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "gbProgBar":
              AprilUpdater_gbProgBar = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "KillingProcess":
              AprilUpdater_KillingProcess = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "KilledProcess":
              AprilUpdater_KilledProcess = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            // The order of cases has no effect here. The key gbBtns is matched wherever it sits in
            // the switch, and only its position in the resource decides when AprilUpdater_gbBtns
            // is written.
            case "gbBtns":
              AprilUpdater_gbBtns = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "BtnRunExe":
              AprilUpdater_BtnRunExe = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
            case "BtnOpenExePath":
              AprilUpdater_BtnOpenExePath = item.SplitString(StringSplitOptions.None, "=", "[COMMENT]")[1];
              break;
          }
        }
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so callers such as SettingUp cannot
				// tell a full load from a partial one. A null language code also ends up here,
				// before any field has changed.
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}
		#endregion
	}
}
