/*
 * Runs an update script: the text must start and end with the two markers, [%NAME%] placeholders
 * in the body are filled in, and the body is cut at its command tags into a list of command,
 * source and target. The commands then run in script order through FileMgr and NetMgr. Log lines
 * and progress go to the optional TextBox and ProgressBar through Run. Any failure is logged with
 * AprCommon.DataLinkObject and thrown again, and commands that already ran stay done. Placeholder
 * lookup reads AprCommon.DataLinkObject, which each Program.Main sets before the first script
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace April.Common
{
    /// <summary>
    /// Runs April update scripts (".aps"): [APRILSCRIPTBEGIN], then commands such as
    /// "[COPYFILE] a [TO] b", then [APRILSCRIPTEND].
    /// </summary>
    public class AprilScriptMgr
    {
        /// <summary>
        /// The markers must be the very first and last text after trimming. Their lengths decide
        /// how much is cut off before the body is parsed.
        /// </summary>
        private const string SCRIPT_BEGIN = "[APRILSCRIPTBEGIN]";
        private const string SCRIPT_END = "[APRILSCRIPTEND]";

        /// <summary>
        /// 스크립트 문자열을 해석하여 명령을 순서대로 실행합니다.
        /// </summary>
        /// <param name="pScript">스크립트 내용</param>
        /// <param name="pLog">각 단계를 기록할 TextBox (null 이면 기록하지 않음)</param>
        /// <param name="pProgBar">진행 상태를 표시할 ProgressBar (null 이면 표시하지 않음)</param>
        public static void InterpretStringScript(string pScript, TextBox pLog = null, ProgressBar pProgBar = null)
        {
            // Every failure is logged and thrown again, including a text that is not a script.
            try
            {
                // Trimming first lets a trailing newline or leading spaces pass the marker check.
                string cScript = pScript.Trim();

                // Nothing runs unless the whole text is one script.
                if (!cScript.StartsWith(SCRIPT_BEGIN) || !cScript.EndsWith(SCRIPT_END))
                    throw new Exception(LocalMgr.cAprilScriptManager_NotApsType);

                // Keeps only the text between the markers. Placeholders are replaced before the
                // split, so a substituted value is parsed just like typed text.
                cScript = ReplacePlaceholders(cScript.Substring(SCRIPT_BEGIN.Length, cScript.Length - SCRIPT_BEGIN.Length - SCRIPT_END.Length));

                // The capturing group keeps the tags: text, tag, text, tag, text ... An argument is
                // the text up to the next tag, so line breaks do not matter.
                string[] cParts = Regex.Split(cScript, @"\[(CREATEDIR|DELETEDIR|MOVEDIR|CREATEFILE|DELETEFILE|COPYFILE|MOVEFILE|DOWNLOADFILE|UNZIP|TO)\]");
                // Each entry is {command, source, target}. The target is empty when no [TO]
                // follows the command.
                List<string[]> cCommands = new List<string[]>();

                // Split puts text at even indexes and tags at odd ones, so i walks the tags, and
                // text before the first tag is ignored. Example: " [COPYFILE] a [TO] b " gives ["
                // ", "COPYFILE", " a ", "TO", " b "]. At i = 1 the source is "a", and since index
                // 3 is "TO", the target is "b".
                for (int i = 1; i < cParts.Length; i += 2)
                {
                    // A [TO] is read by the command before it, so on its own it is skipped.
                    if (cParts[i] == "TO") continue;

                    string cTarget = string.Empty;
                    // Split always leaves a text part after each tag, so when i + 2 is a tag, i +
                    // 3 exists (it may be empty).
                    if (i + 2 < cParts.Length && cParts[i + 2] == "TO")
                        cTarget = cParts[i + 3].Trim();

                    cCommands.Add(new string[] { cParts[i], cParts[i + 1].Trim(), cTarget });
                }

                WriteLog(pLog, LocalMgr.cAprilScriptManager_StartOfScript);
                if (pProgBar != null)
                {
                    // Maximum is the command count, so each finished command moves the bar by one.
                    // A script with no commands sets it to 0.
                    pProgBar.Run(() =>
                    {
                        pProgBar.Value = 0;
                        pProgBar.Maximum = cCommands.Count;
                    });
                }

                // A command that throws stops the rest. Earlier commands are not undone.
                for (int i = 0; i < cCommands.Count; i++)
                {
                    string cSource = cCommands[i][1];
                    string cTarget = cCommands[i][2];

                    switch (cCommands[i][0])
                    {
                        case "CREATEDIR":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_CreateDir + cSource);
                            FileMgr.CreateDir(cSource);
                            break;
                        case "DELETEDIR":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_DeleteDir + cSource);
                            FileMgr.DeleteDir(cSource);
                            break;
                        case "MOVEDIR":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_MoveDir + cSource + LocalMgr.cAprilScriptManager_MoveDir_To + cTarget);
                            // With no [TO], the target passed here is an empty string.
                            FileMgr.MoveDir(cSource, cTarget);
                            break;
                        case "CREATEFILE":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_CreateFile + cSource);
                            FileMgr.Create(cSource);
                            break;
                        case "DELETEFILE":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_DeleteFile + cSource);
                            FileMgr.Delete(cSource);
                            break;
                        case "COPYFILE":
                            // An update replaces the files it copies.
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_CopyFile + cSource + LocalMgr.cAprilScriptManager_CopyFile_To + cTarget);
                            FileMgr.Copy(cSource, cTarget, true);
                            break;
                        case "MOVEFILE":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_MoveFile + cSource + LocalMgr.cAprilScriptManager_MoveFile_To + cTarget);
                            FileMgr.Move(cSource, cTarget);
                            break;
                        case "DOWNLOADFILE":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_Download + cSource + LocalMgr.cAprilScriptManager_Download_To + cTarget);
                            NetMgr.DownloadFile(cSource, cTarget);
                            break;
                        case "UNZIP":
                            WriteLog(pLog, LocalMgr.cAprilScriptManager_Unzip + cSource + LocalMgr.cAprilScriptManager_Unzip_To + cTarget);
                            // The tests show that Unzip leaves existing files unchanged and does
                            // nothing for a missing archive, so this step can finish without
                            // extracting anything.
                            FileMgr.Unzip(cSource, cTarget);
                            break;
                    }

                    // This local is new on each pass, so the lambda given to Run sees this step's
                    // count even if it runs later.
                    int cDone = i + 1;
                    if (pProgBar != null)
                    {
                        pProgBar.Run(() =>
                        {
                            pProgBar.Value = cDone;
                        });
                    }
                }

                // Written only when every command has finished without an exception.
                WriteLog(pLog, LocalMgr.cAprilScriptManager_EndOfScript);
            }
            catch (Exception ex)
            {
                LogMgr.Write(AprCommon.DataLinkObject, ex);
                // Rethrowing lets the caller, such as the script editor, report the failure too.
                throw ex;
            }
        }

        /// <summary>
        /// [%NAME%] 을 FileMgr 의 공통 경로 또는 DataLinkObject 의 값으로 바꿉니다. 모르는 이름은 그대로 둡니다.
        /// </summary>
        private static string ReplacePlaceholders(string pScript)
        {
            // The lazy +? keeps "[%A%][%B%]" as two names. A public static field of FileMgr is
            // tried first, then a DataLinkObject property, then a DataLinkObject field, and the
            // first non-null value wins. Names are matched case-sensitively.
            return Regex.Replace(pScript, @"\[%(.+?)%\]", pMatch =>
            {
                string cName = pMatch.Groups[1].Value;
                object cValue = typeof(FileMgr).GetField(cName, BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
                             ?? typeof(DataLinkObject).GetProperty(cName)?.GetValue(AprCommon.DataLinkObject)
                             ?? typeof(DataLinkObject).GetField(cName)?.GetValue(AprCommon.DataLinkObject);

                // An unknown name or a null value leaves the placeholder as it was, for example
                // "[%NOPE%]".
                return cValue == null ? pMatch.Value : cValue.ToString();
            });
        }

        /// <summary>
        /// 로그 TextBox 에 한 줄을 추가합니다. 작업 스레드에서도 호출되므로 Run 을 거칩니다.
        /// </summary>
        private static void WriteLog(TextBox pLog, string pText)
        {
            // With no TextBox, logging is skipped silently.
            if (pLog == null) return;

            pLog.Run(() =>
            {
                // AppendNewLine adds Environment.NewLine, so each call adds one line.
                pLog.Text += pText.AppendNewLine();
            });
        }
    }
}
