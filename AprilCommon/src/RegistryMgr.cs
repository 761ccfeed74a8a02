using System;
using Microsoft.Win32;

namespace April.Common
{
	/// <summary>
	/// 레지스트리 값을 관리합니다.
	/// </summary>
	public class RegistryMgr
	{
		#region Field
		/// <summary>
		/// Registry.CurrentUser, BASE_PATH로 키의 부모 경로
		/// </summary>
		public static readonly string BASE_PATH = @"Software\April";
		/// <summary>
		/// Registry.CurrentUser, APPLICATION_PATH로 키의 부모 경로
		/// </summary>
		public static readonly string APPLICATION_PATH = @"Software\April\" + AprCommon.DataLinkObject.APPLICATION_NAME;
    /// <summary>
    /// Registry.CurrentUser, APPLICATION_SETTINGS_PATH로 키의 부모 경로
    /// </summary>
    public static readonly string APPLICATION_SETTINGS_PATH = @"Software\April\Settings";
    /// <summary>
    /// Registry.CurrentUser, APPLICATION_ONLY_SETTINGS_PATH로 키의 부모 경로
    /// </summary>
    public static readonly string APPLICATION_ONLY_SETTINGS_PATH = @"Software\April\" + AprCommon.DataLinkObject.APPLICATION_NAME + "\\Settings";
    #endregion

    #region Method
    /// <summary>
    /// 레지스트리 키를 생성합니다.
    /// </summary>
    /// <param name="pPath"></param>
    /// <returns></returns>
    public static RegistryKey CreateKey(string pPath)
		{
			try
			{
				return Registry.CurrentUser.CreateSubKey(pPath);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				throw ex;
			}
		}

		/// <summary>
		/// 레지스트리 키를 오픈합니다.
		/// </summary>
		/// <param name="pPath"></param>
		/// <returns></returns>
		public static RegistryKey OpenKey(string pPath, bool pWriteable = true)
		{
			try
			{
				// This returns null when the key does not exist. Callers use that null as the test
				// for whether the key exists.
				return Registry.CurrentUser.OpenSubKey(pPath, pWriteable);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				throw ex;
			}
		}

		/// <summary>
		/// 레지스트리 키를 삭제합니다.
		/// </summary>
		/// <param name="pPath"></param>
		public static void DeleteKey(string pPath)
		{
			try
			{
				// A missing key or a key with subkeys makes this throw. The error is only logged.
				Registry.CurrentUser.DeleteSubKey(pPath);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}
		
		/// <summary>
		/// 레지스트리 밸류를 생성합니다.
		/// </summary>
		/// <param name="pRegKey"></param>
		/// <param name="pName"></param>
		/// <param name="pValue"></param>
		/// <param name="pRegValueKind"></param>
		public static void SetValue(RegistryKey pRegKey, string pName, string pValue, RegistryValueKind pRegValueKind = RegistryValueKind.String)
		{
			try
			{
				// A null key throws, and the error is only logged, so a value written under a
				// missing key is lost silently.
				pRegKey.SetValue(pName, pValue, pRegValueKind);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}

		/// <summary>
		/// 레지스트리 밸류를 가져옵니다.
		/// </summary>
		/// <param name="pRegKey"></param>
		/// <param name="pName"></param>
		/// <returns></returns>
		public static string GetValue(RegistryKey pRegKey, string pName)
		{
			try
			{
				// A missing value makes GetValue return null, so ToString throws. The error is
				// logged and rethrown.
				return pRegKey.GetValue(pName).ToString();
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				throw ex;
			}
		}

		/// <summary>
		/// 레지스트리 밸류를 삭제합니다.
		/// </summary>
		/// <param name="pRegKey"></param>
		/// <param name="pName"></param>
		public static void DeleteValue(RegistryKey pRegKey, string pName)
		{
			try
			{
				pRegKey.DeleteValue(pName);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}

		/// <summary>
		/// 실행 중인 응용 프로그램의 레지스트리 키, 밸류를 생성합니다.
		/// </summary>
		/// <param name="pFolderName"></param>
		/// <param name="pValueName"></param>
		/// <param name="pValue"></param>
		/// <param name="pRegValueKind"></param>
		public static void CreateApplicationKeyValue(string pFolderName, string pValueName, string pValue, RegistryValueKind pRegValueKind = RegistryValueKind.String)
		{
			try
			{
				// CreateSubKey opens the key if it already exists, so this call both creates and
				// updates.
				using (RegistryKey cKey = CreateKey(APPLICATION_PATH + "\\" + pFolderName))
					SetValue(cKey, pValueName, pValue, pRegValueKind);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}

		/// <summary>
		/// 실행 중인 응용 프로그램의 레지스트리 밸류를 가져옵니다.
		/// </summary>
		/// <param name="pFolderName"></param>
		/// <param name="pValueName"></param>
		/// <returns></returns>
		public static string GetApplicationKeyValue(string pFolderName, string pValueName)
		{
			try
			{
				// If the folder key is missing, OpenKey returns null and GetValue throws.
				using (RegistryKey cKey = OpenKey(APPLICATION_PATH + "\\" + pFolderName, true))
					return GetValue(cKey, pValueName);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				throw ex;
			}
		}

		/// <summary>
		/// 실행 중인 응용 프로그램의 레지스트리 밸류를 삭제합니다.
		/// </summary>
		/// <param name="pFolderName"></param>
		/// <param name="pValueName"></param>
		public static void DeleteApplicationKeyValue(string pFolderName, string pValueName)
		{
			try
			{
				using (RegistryKey cKey = OpenKey(APPLICATION_PATH + "\\" + pFolderName))
					DeleteValue(cKey, pValueName);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}
		
		/// <summary>
		/// 지역화 언어 값을 레지스트리에 저장합니다.
		/// </summary>
		/// <param name="pLang"></param>
		public static void SetLocalLang(string pLang = "en_US")
		{
			try
			{
				// The key is created only when it is missing. It is then reopened as writable,
				// and every key opened here is closed again.
				using (RegistryKey cKey = OpenKey(APPLICATION_SETTINGS_PATH))
					if (cKey == null)
						CreateKey(APPLICATION_SETTINGS_PATH).Close();
				using (RegistryKey cKey = OpenKey(APPLICATION_SETTINGS_PATH))
					SetValue(cKey, "language", pLang);
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}

		/// <summary>
		/// 레지스트리에 저장된 지역화 언어 값을 가져옵니다.
		/// </summary>
		/// <returns></returns>
		public static string GetLocalLang()
		{
			try
			{
				// A missing settings key gives an empty string, which GetStrings treats as
				// English. A key that exists but has no value throws instead.
				using (RegistryKey cKey = OpenKey(APPLICATION_SETTINGS_PATH))
					if (cKey == null)
						return string.Empty;
				using (RegistryKey cKey = OpenKey(APPLICATION_SETTINGS_PATH))
					return GetValue(cKey, "language");
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				throw ex;
			}
		}
		#endregion
	}
}
