using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Linq;

namespace April.Common
{
	/// <summary>
	/// 네트워크 제어, 검사 등 기능을 제공합니다.
	/// </summary>
	public class NetMgr
	{
		#region Method - Network
		/// <summary>
		/// 인터넷 사용을 위한 네트워크 연결 여부를 반환합니다.
		/// </summary>
		/// <returns></returns>
		public static bool NetAvailable()
		{
			try
			{
        // This only reports whether some network interface is up. It does not prove that the
        // internet can be reached, which is why InternetConnected exists separately.
        return NetworkInterface.GetIsNetworkAvailable();
      }
      catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				// Failure here is treated the same as having no network.
				return false;
			}
		}

    /// <summary>
    /// 인터넷 연결 여부를 반환합니다.
    /// </summary>
    /// <returns></returns>
    public static bool InternetConnected()
    {
      try
      {
        // The TLS protocol set is process-wide, so calling this affects every later
        // ServicePointManager connection in the process, not just this one.
        SetSecurityProtocol();
        var cCheckUrl = "http://www.msftncsi.com/ncsi.txt";
        var cWellKnown = "Microsoft NCSI";
        var cHostEntry = "dns.msftncsi.com";
        var cHostAdress = "131.107.255.255";
        using var cWebClient = new WebClient();
        // The check needs both the probe page text and the DNS answer to match the expected
        // values. Any mismatch, timeout or exception counts as being offline.
        var cString = cWebClient.DownloadString(cCheckUrl);
        if (!cString.Equals(cWellKnown)) return false;
        var cHost = Dns.GetHostEntry(cHostEntry);
        if (cHost.AddressList.Count() < 0) return false;
        // Only the first address returned is compared. If the list is empty, the index throws and
        // the catch returns false.
        if (!cHost.AddressList[0].ToString().Equals(cHostAdress)) return false;
        return true;
      }
      catch (Exception ex)
      {
        LogMgr.Write(AprCommon.DataLinkObject, ex);
        return false;
      }
    }

    /// <summary>
    /// 공인 아이피를 반환합니다.
    /// </summary>
    /// <returns></returns>
    public static string GetPublicIP()
    {
      try
      {
        SetSecurityProtocol();
        // An offline state throws a plain Exception, which is logged and rethrown to the caller.
        if (!InternetConnected()) throw new Exception();

        using WebClient cWebClient = new WebClient();
        string cDownloadString = cWebClient.DownloadString("http://checkip.dyndns.org");
        return cDownloadString.Split(':')[1].Split('<')[0].Trim();
      }
      catch (Exception ex)
      {
        LogMgr.Write(AprCommon.DataLinkObject, ex);
        throw ex;
      }
    }

    /// <summary>
    /// 특정 웹 또는 활성화 된 F.T.P 다운로드 가능 문자열을 반환합니다.
    /// </summary>
    /// <returns></returns>
    public static string DownloadString(string pUrl)
		{
			try
			{
        SetSecurityProtocol();
        // Every call makes a full connectivity probe before the real download, which adds two
        // network round trips.
        if (!InternetConnected()) throw new Exception();
        using WebClient cWebClient = new WebClient();
				return cWebClient.DownloadString(pUrl);
			}
			catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				// An empty string is returned both when offline and when the download fails, so
				// callers cannot tell an empty download from a failure.
				return string.Empty;
			}
		}
		
		/// <summary>
		/// 특정 웹 또는 활성화 된 F.T.P 다운로드 파일을 다운로드 경로에 생성합니다.
		/// </summary>
		/// <returns></returns>
		public static void DownloadFile(string pUrl, string pPath)
		{
      try
      {
        SetSecurityProtocol();
        // When offline, this returns silently without throwing. Callers see no error, and no file
        // is written.
        if (!InternetConnected()) return;
        // Any existing file is removed first, so a download that fails after this point leaves no
        // file at that path.
        if (pPath.Exists()) FileMgr.Delete(pPath);
        using WebClient cWebClient = new WebClient();
        cWebClient.DownloadFile(new Uri(pUrl), pPath);  
      }
      catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
        throw ex;
      }
		}

    /// <summary>
    /// 보안 프로토콜을 설정합니다.
    /// </summary>
    public static void SetSecurityProtocol()
    {
      try
      {
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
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
