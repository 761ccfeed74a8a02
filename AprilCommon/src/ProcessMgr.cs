using System;
using System.Diagnostics;

namespace April.Common
{
	/// <summary>
	/// 응용프로그램 시작, 종료, 실행 여부 확인 등 
	/// 기능을 제공합니다.
	/// </summary>
	public class ProcessMgr
	{
		#region Method - Manage
		/// <summary>
		/// 응용프로그램을 시작합니다.
		/// </summary>
		/// <param name="pFilePath"></param>
		/// <param name="pArguments"></param>
		public static bool Start(string pFilePath, string pArguments = "")
		{
			try
			{
				// The path is passed unquoted as the file name. Arguments are passed through
				// exactly as given, so callers must quote any values that contain spaces.
				ProcessStartInfo cPsi = new ProcessStartInfo(pFilePath);

				cPsi.Arguments = pArguments;
				Process.Start(cPsi);

				return true;
			}
			catch (Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				// A false result means the launch failed; the exception is logged here instead of
				// being thrown.
				return false;
			}
		}

		/// <summary>
		/// 응용프로그램을 강제로 종료합니다.
		/// </summary>
		/// <param name="pProcessName"></param>
		public static bool Kill(string pProcessName)
		{
			try
			{
				// Process names are given without ".exe".
				Process[] cProcs = Process.GetProcessesByName(pProcessName);
				if (cProcs.Length != 0)
				{
					 // Only the first matching process is killed, and the others keep running. The
					 // result is true even if more instances remain.
					 cProcs[0].Kill();
					return true;
				}
				return false;
			}
			catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				return false;
			}
		}
		
		/// <summary>
		/// 응용프로그램이 실행 중인지 확인합니다.
		/// </summary>
		/// <param name="pProcessName"></param>
		/// <returns></returns>
		public static bool IsRunning(string pProcessName)
		{
			try
			{
				Process[] cProcs = Process.GetProcessesByName(pProcessName);
				// Any process with this name counts, including ones from other users or sessions
				// that are visible to this process.
				if (cProcs.Length == 0)
					return false;

				return true;
			}
			catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
				return false;
			}
		}

    /// <summary>
    /// 탐색기로 탐색할 경로를 엽니다.
    /// </summary>
    /// <param name="pPathOrLink"></param>
    public static void OpenExplorer(string pPathOrLink)
    {
      try
      {
        // Errors are already caught inside Start, so this catch is only a guard.
        Start("explorer.exe", pPathOrLink);
      }
      catch (Exception ex)
      {
        LogMgr.Write(AprCommon.DataLinkObject, ex);
      }
    }

    /// <summary>
		/// CMD 명령을 실행합니다.
		/// </summary>
		/// <param name="pCommand"></param>
		public static void ExecuteCmd(string pCommand)
		{
			try
			{
				// "/c" makes cmd exit after the command finishes. The call does not wait for
				// completion, and output is not captured.
				ProcessMgr.Start("cmd", "/c " + pCommand);
			}
			catch(Exception ex)
			{
				LogMgr.Write(AprCommon.DataLinkObject, ex);
			}
		}

    /// <summary>
    /// 프로세스의 개수를 반환합니다.
    /// </summary>
    /// <returns></returns>
    public static int ProcessCount(string pProcessName)
    {
      try
      {
        return Process.GetProcessesByName(pProcessName).Length;
      }
      catch (Exception ex)
      {
        LogMgr.Write(AprCommon.DataLinkObject, ex);
        // Unlike IsRunning, failures here are rethrown rather than turned into a default value.
        throw ex;
      }
    }

    /// <summary>
    /// 업데이트 하는 실행 파일을 실행합니다.
    /// </summary>
    /// <param name="pUpdaterPath"></param>
    /// <param name="pApsContent"></param>
    public static void StartUpdater(string pUpdaterPath, string pApsContent)
    {
      try
      {
        // The updater receives two quoted arguments: the script content first, then the
        // application location. A double quote inside either value would break the argument
        // boundaries.
        ProcessMgr.Start(pUpdaterPath, $"\"{pApsContent}\" \"{AprCommon.DataLinkObject.APPLICATION_LOCATION}\"");
      }
      catch (Exception ex)
      {
        LogMgr.Write(AprCommon.DataLinkObject, ex);
      }
    }

    /// <summary>
    /// 프로세스를 반환합니다.
    /// </summary>
    /// <param name="pProcessName"></param>
    /// <returns></returns>
    public static Process GetProcess(string pProcessName)
    {
      try
      {
        // The name is compared case-sensitively against all processes, and the first match is
        // returned. The result is null when no process matches.
        Process[] cProcs = Process.GetProcesses();
        for (int i = 0; i < cProcs.Length; i++)
        {
          if (cProcs[i].ProcessName.Equals(pProcessName)) return cProcs[i];
        }
        return null;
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
