/*
 * Turns exceptions and warnings raised while the controller and simulation run into message boxes,
 * and records each one in a rolling error log file and, when the journal is enabled, in the
 * journal. GetMessage picks a localized format by exception type and, for controller status codes,
 * adds explanation text looked up in focas.txt. ShowMessageBox and ShowRetryMessageBox then work
 * in a fixed order: switch the simulation loop's WRK value off, append the log, write the journal,
 * show the modal box, note the error, and switch WRK back on. GetWRKEnabled decides per status
 * code whether that WRK switching happens. All state is static and shared across the process, so
 * the title, debug flag, log path, log capacity and simulation loop must be set before any box is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GNavi.Core;

namespace GNavi.Gui
{
    public static class GNaviMessageBox
    {
        #region フィールド

        /// <summary>
        /// journal書き込みの接頭辞
        /// </summary>
        private const string JournalWritePrefix = "#GN_MESSAGE";

        /// <summary>
        /// エラーとデータベースエラーの日時
        /// </summary>
        private static DateTime errorDateTime;

        /// <summary>
        /// エラーのタイトル
        /// </summary>
        private static string title = string.Empty;

        /// <summary>
        /// Debugかどうか
        /// </summary>
        private static bool debug = false;

        /// <summary>
        /// エラーファイルパス
        /// </summary>
        private static string errorsFilePath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "Errors.log");

        /// <summary>
        /// エラーの件数
        /// </summary>
        private static uint errorsNumber = 1;

        /// <summary>
        /// 排他用オブジェクト
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// エラーが発生したかどうか
        /// </summary>
        private static bool hasError = false;

        /// <summary>
        /// Optional; while null, both show methods skip the WRK switching.
        /// </summary>
        private static SimulationLoop simulationLoop = null;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 取得・設定 エラーのタイトル
        /// </summary>
        public static string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 取得・設定 Debugかどうか
        /// </summary>
        public static bool Debug
        {
            get { return debug; }
            set { debug = value; }
        }

        /// <summary>
        /// 取得・設定　エラーファイルパス
        /// </summary>
        public static string ErrorsFilePath
        {
            get { return errorsFilePath; }
            set { errorsFilePath = value; }
        }

        /// <summary>
        /// 取得・エラーの件数
        /// </summary>
        public static uint ErrorsNumber
        {
            get { return errorsNumber; }
            set { errorsNumber = value; }
        }

        /// <summary>
        /// 取得 エラーとデータベースエラーの日時
        /// </summary>
        public static DateTime ErrorDateTime
        {
            get { return errorDateTime; }
        }
        /// <summary>
        /// 取得 排他用オブジェクト
        /// </summary>
        public static object SyncRoot
        {
            get { return syncRoot; }
        }

        /// <summary>
        /// 取得 エラーが発生したかどうか
        /// </summary>
        public static bool HasError
        {
            get { return hasError; }
        }

        /// <summary>
        /// 取得・設定 シミュレーションループ
        /// </summary>
        public static SimulationLoop SimulationLoop
        {
            get { return simulationLoop; }
            set { simulationLoop = value; }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// UnhandledExceptionハンドラ
        /// </summary>
        public static void OnUnhandledException(object sender, UnhandledExceptionEventArgs t)
        {
            // The journal is written only when it exists and is enabled; this check is repeated
            // before every journal write in this class.
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                Program.Journal.AppendLine(string.Format("#GN_METHOD {0}.{1}", typeof(GNaviMessageBox).Name, MethodBase.GetCurrentMethod().Name));
            }
            try
            {
                // 型判別
                Exception e = t.ExceptionObject as Exception;
                // A non-Exception object cannot be formatted by GetMessage, so the else branch
                // shows a type name instead; GetWRKEnabled then gets null and returns true.
                if (e != null)
                {
                    Show(e);
                }
                else
                {
                    ShowMessageBox(t.GetType().FullName, MessageBoxIcon.Error, GetWRKEnabled(e));
                }
            }
            catch (Exception)
            {
                // メッセージボックスの表示で例外が発生した場合
            }
            // Reached even if showing the box threw, so the application always exits after an
            // unhandled exception.
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// 起動後に発生した、キャッチされていない例外のハンドラ
        /// </summary>
        public static void OnThreadException(object sender, ThreadExceptionEventArgs t)
        {
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                Program.Journal.AppendLine(string.Format("#GN_METHOD {0}.{1}", typeof(GNaviMessageBox).Name, MethodBase.GetCurrentMethod().Name));
            }
            try
            {
                // Any failure while building or showing the message is swallowed so that the exit
                // below still runs.
                Show(t.Exception);
            }
            catch (Exception)
            {
                // メッセージボックスの表示で例外が発生した場合
            }
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Function ShowGNaviException 引数.Exceptionより、メッセージボックスを表示する。
        /// </summary>
        public static void Show(Exception e)
        {
            // Always uses the Error icon, so each call through here sets HasError.
            ShowMessageBox(GetMessage(e), MessageBoxIcon.Error, GetWRKEnabled(e));
        }

        /// <summary>
        /// Function GetMessage　引数.Exceptionより表示文字の取得
        /// </summary>
        public static string GetMessage(Exception e)
        {
            // The first part of the message is a localized format chosen by exception type,
            // followed by extra detail for some types and, in debug mode, diagnostic lines; the
            // branches are tested in order and only the first matching type is used.
            StringBuilder message = new StringBuilder();
            if (e is GNavi.Core.ApiException)
            {
                GNavi.Core.ApiException apiException = (GNavi.Core.ApiException)e;
                // Split(null) splits on whitespace, so only the first word of the function name is
                // shown; for example "cnc_rdparam 6711" becomes "cnc_rdparam". The diagnostic is
                // cast to uint for the format.
                message.Append(string.Format(Resources.MessageBox_Error_GNavi, apiException.FunctionName.Split(null)[0], (uint)apiException.Diagnostic));
                message.AppendLine();
                message.AppendLine();
                message.Append(TransformMessageIntoOutoutFormat(((Exception)apiException).Message.Trim()));
                // In debug mode the full function name, with its arguments, is added under the
                // normal text.
                if (Debug)
                {
                    message.AppendLine();
                    message.AppendLine();
                    message.Append(TransformMessageIntoOutoutFormat(apiException.FunctionName));
                }
            }
            else if (e is GNavi.Core.AxisMovedException)
            {
                GNavi.Core.AxisMovedException axisMovedException = (GNavi.Core.AxisMovedException)e;
                message.Append(string.Format(Resources.MessageBox_Error_AxisMoved, axisMovedException.SignalName, axisMovedException.AxisName));
            }
            else if (e is GNavi.Core.AxisMovedBeforeReadingException)
            {
                GNavi.Core.AxisMovedBeforeReadingException axisMovedBeforeReadingException = (GNavi.Core.AxisMovedBeforeReadingException)e;
                message.Append(string.Format(Resources.MessageBox_Error_AxisMovedBeforeReading, axisMovedBeforeReadingException.SignalName, axisMovedBeforeReadingException.AxisName));
            }
            else if (e is GNavi.Core.CncException)
            {
                GNavi.Core.CncException cncException = (GNavi.Core.CncException)e;
                // NormalTermination means the call itself succeeded, so the else branch shows the
                // exception's Contents in place of a status code.
                if (cncException.Status != CncStatus.NormalTermination)
                {
                    string status;
                    if (cncException.DetailError != 0)
                    {
                        // The status is shown as its upper-cased enum name followed by its decimal
                        // value ("D" formats an enum as its number), for example
                        // EW_PRGNOTSELECT(n), with the detail error added when it is not zero.
                        status = string.Format("EW_{0}({1:D}):dtailerr({2})", cncException.Status.ToString().ToUpper(), cncException.Status, cncException.DetailError);
                    }
                    else
                    {
                        status = string.Format("EW_{0}({1:D})", cncException.Status.ToString().ToUpper(), cncException.Status);
                    }
                    message.Append(string.Format(Resources.MessageBox_Error_FOCAS, cncException.FunctionName.Split(null)[0], status));
                    message.AppendLine();
                    message.AppendLine();
                    // The explanation key is "value EW_NAME", which must match a key in focas.txt
                    // exactly; if nothing matches, an empty explanation line is still appended.
                    message.Append(TransformMessageIntoOutoutFormat(GetFormatFocas(string.Format("{0:D} EW_{1}", cncException.Status, cncException.Status.ToString().ToUpper()))));
                    if (cncException.DetailError != 0)
                    {
                        message.AppendLine();
                        // A second, more specific key adds the function's first word and the
                        // detail error, for example "n EW_NAME cnc_func dtailerr 3", so focas.txt
                        // can hold function-specific explanations.
                        message.Append(TransformMessageIntoOutoutFormat(GetFormatFocas(string.Format("{0:D} EW_{1} {2} dtailerr {3}", cncException.Status, cncException.Status.ToString().ToUpper(), cncException.FunctionName.Split(null)[0], cncException.DetailError))));
                    }
                }
                else
                {
                    message.Append(string.Format(Resources.MessageBox_Error_FOCAS, cncException.FunctionName.Split(null)[0], cncException.Contents));
                }
                if (Debug)
                {
                    message.AppendLine();
                    message.AppendLine();
                    message.Append(TransformMessageIntoOutoutFormat(cncException.FunctionName));
                }
            }
            else if (e is GNavi.Core.FileDataNotFoundException)
            {
                FileDataNotFoundException fileDataNotFoundException = (GNavi.Core.FileDataNotFoundException)e;
                try
                {
                    // The file path is shown as an absolute path, resolved against the current
                    // directory when it is relative.
                    message.Append(string.Format(Resources.MessageBox_Error_FileDataNotFound, System.IO.Path.GetFullPath(fileDataNotFoundException.FilePath), fileDataNotFoundException.DataName));
                }
                catch (FileDataNotFoundException)
                {
                    message.Append(string.Format(Properties.Resources.MessageBox_Error_FileDataNotFound, System.IO.Path.GetFullPath(fileDataNotFoundException.FilePath), fileDataNotFoundException.DataName));
                }
            }
            else if (e is GNavi.Core.InvalidCncParameterException)
            {
                GNavi.Core.InvalidCncParameterException invalidCncParameterException = (GNavi.Core.InvalidCncParameterException)e;
                // Title is passed as the third format argument, so the product name set by the
                // caller can appear in this text.
                message.Append(string.Format(Resources.MessageBox_Error_InvalidCncParameter, invalidCncParameterException.Number, invalidCncParameterException.Value, Title));
            }
            else if (e is GNavi.Core.InvalidSelectException)
            {
                GNavi.Core.InvalidSelectException invalidSelectException = (GNavi.Core.InvalidSelectException)e;
                message.Append(string.Format(Resources.MessageBox_Error_InvalidSelect, invalidSelectException.Signal, invalidSelectException.Value, invalidSelectException.Selected));
            }
            else if (e is GNavi.Core.FileOpenFailedException)
            {
                GNavi.Core.FileOpenFailedException fileOpenFailedException = (GNavi.Core.FileOpenFailedException)e;
                try
                {
                    // Reuses the file-data-not-found format, with the file's directory in the
                    // first slot and its file name in the second.
                    message.Append(string.Format(Resources.MessageBox_Error_FileDataNotFound, Path.GetDirectoryName(Path.GetFullPath(fileOpenFailedException.FilePath)), Path.GetFileName(fileOpenFailedException.FilePath)));
                }
                catch (FileDataNotFoundException)
                {
                    message.Append(string.Format(Properties.Resources.MessageBox_Error_FileDataNotFound, Path.GetDirectoryName(Path.GetFullPath(fileOpenFailedException.FilePath)), Path.GetFileName(fileOpenFailedException.FilePath)));
                }
            }
            else if (e is GNavi.Core.LicenseKeyNotFoundException)
            {
                message.Append(string.Format(Resources.MessageBox_Error_LicenseKeyNotFound, Title));
            }
            else if (e is GNavi.Core.NoSelectedDataException)
            {
                GNavi.Core.NoSelectedDataException noSelectedDataException = (GNavi.Core.NoSelectedDataException)e;
                message.Append(string.Format(Resources.MessageBox_Error_NoSelectedData, noSelectedDataException.SignalName, noSelectedDataException.NoSelectedName));
            }
            else if (e is GNavi.Core.PmcException)
            {
                GNavi.Core.PmcException pmcException = (GNavi.Core.PmcException)e;
                // Uses the same format and focas.txt key scheme as the CncException branch, but
                // without the NormalTermination and detail-error cases.
                message.Append(string.Format(Resources.MessageBox_Error_FOCAS, pmcException.FunctionName.Split(null)[0], string.Format("EW_{0}({1:D})", pmcException.Status.ToString().ToUpper(), pmcException.Status), (int)pmcException.Status));
                message.AppendLine();
                message.AppendLine();
                message.Append(TransformMessageIntoOutoutFormat(GetFormatFocas(string.Format("{0:D} EW_{1}", pmcException.Status, pmcException.Status.ToString().ToUpper()))));
                if (Debug)
                {
                    message.AppendLine();
                    message.AppendLine();
                    message.Append(TransformMessageIntoOutoutFormat(pmcException.FunctionName));
                }
            }
            else if (e is GNavi.Core.ReferencePositionException)
            {
                message.Append(string.Format(Resources.MessageBox_Error_ReferencePosition, Title));
            }
            else if (e is GNavi.Core.SameAddressExistsException)
            {
                GNavi.Core.SameAddressExistsException sameAddressExistsException = (GNavi.Core.SameAddressExistsException)e;
                message.Append(string.Format(Resources.MessageBox_Error_SameAddressExists, System.IO.Path.GetFullPath(sameAddressExistsException.FilePath), sameAddressExistsException.SignalName, sameAddressExistsException.DataName));
            }
            else if (e is GNavi.Core.SameAxisNumberExistsException)
            {
                GNavi.Core.SameAxisNumberExistsException sameAxisNumberExistsException = (GNavi.Core.SameAxisNumberExistsException)e;
                message.Append(string.Format(Resources.MessageBox_Error_SameAxisNumberExists, System.IO.Path.GetFullPath(sameAxisNumberExistsException.FilePath), sameAxisNumberExistsException.AxisName, sameAxisNumberExistsException.DataName));
            }
            else if (e is GNavi.Core.SameNameExistsException)
            {
                GNavi.Core.SameNameExistsException sameNameExistsException = (GNavi.Core.SameNameExistsException)e;
                // When the exception has no file path, the function name fills the first slot
                // instead.
                message.Append(string.Format(Resources.MessageBox_Error_SameNameExists,
                    !string.IsNullOrEmpty(sameNameExistsException.FilePath) ? System.IO.Path.GetFullPath(sameNameExistsException.FilePath) : sameNameExistsException.FunctionName,
                    sameNameExistsException.Name,
                    sameNameExistsException.Number));
            }
            else if (e is GNavi.Core.SignalChangedException)
            {
                GNavi.Core.SignalChangedException signalChangedException = (GNavi.Core.SignalChangedException)e;
                message.Append(string.Format(Resources.MessageBox_Error_SignalChanged, signalChangedException.ReadingName, signalChangedException.ChangedName));
            }
            else if (e is GNavi.Core.SignalValueOutOfRangeException)
            {
                GNavi.Core.SignalValueOutOfRangeException signalValueOutOfRangeException = (GNavi.Core.SignalValueOutOfRangeException)e;
                message.Append(string.Format(Resources.MessageBox_Error_SignalValueOutOfRange, signalValueOutOfRangeException.SignalName, signalValueOutOfRangeException.MinValue, signalValueOutOfRangeException.MaxValue));
            }
            // 上記以外
            else
            {
                // Builds "Type.Method" from TargetSite when both are available, just "Method" when
                // there is no reflected type, and an empty string when TargetSite is null, for
                // example for an exception that was never thrown.
                string methodName = string.Empty;
                if (e.TargetSite != null)
                {
                    if (e.TargetSite.ReflectedType != null)
                    {
                        methodName = string.Format("{0}.{1}", e.TargetSite.ReflectedType.Name, e.TargetSite.Name);
                    }
                    else
                    {
                        methodName = e.TargetSite.Name;
                    }
                }
                // The exception's short type name goes where an API diagnostic code would
                // otherwise go.
                message.Append(string.Format(Resources.MessageBox_Error_GNavi, methodName, e.GetType().Name));
                message.AppendLine();
                message.AppendLine();
                message.Append(TransformMessageIntoOutoutFormat(e.Message));
            }
            // This debug tail is added for every exception type: the full type name, then the
            // stack trace if there is one.
            if (Debug)
            {
                message.AppendLine();
                message.AppendLine();
                message.AppendFormat("     {0}", e.GetType().FullName);
                if (e.StackTrace != null)
                {
                    message.AppendLine();
                    message.AppendLine();
                    message.Append(TransformMessageIntoOutoutFormat(e.StackTrace));
                }
            }
            return message.ToString();
        }

        /// <summary>
        /// FunctionName GetFormatFocas
        /// </summary>
        public static string GetFormatFocas(string key)
        {
            // Returns the text after the first colon of the first line in focas.txt whose trimmed
            // key equals the given key, or an empty string when the file is missing or no line
            // matches.
            string format = string.Empty;
            // Looks next to the executing assembly, not in the current directory.
            string filePath = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "focas.txt");

            try
            {
                if (File.Exists(filePath))
                {
                    using (StreamReader sr = new StreamReader(filePath, Encoding.Default))
                    {
                        while (!sr.EndOfStream)
                        {
                            string s = sr.ReadLine();
                            // Lines with no colon are skipped, and the key match is exact and
                            // case-sensitive after trimming; for example, the line "5 EW_DATA :
                            // wrong data" gives "wrong data" for the key "5 EW_DATA".
                            if (s.IndexOf(':') != -1 && s.Substring(0, s.IndexOf(':')).Trim() == key)
                            {
                                format = s.Substring(s.IndexOf(':') + 1).Trim();
                                break;
                            }
                        }
                    }
                }
            }
            catch (IOException e)
            {
                // An EndOfStreamException is rethrown as it is; any other I/O failure is reported
                // as a FileOpenFailedException that carries the focas.txt path.
                if (e is EndOfStreamException)
                {
                    throw;
                }
                else
                {
                    throw new FileOpenFailedException(String.Empty, filePath);
                }
            }
            return format;
        }

        /// <summary>
        /// FunctionName TransformMessageIntoOutoutFormat
        /// </summary>
        public static string TransformMessageIntoOutoutFormat(string message)
        {
            // Indents every line of the message by five spaces and trims each one; the '\r' of a
            // "\r\n" ending is trimmed as well. For example, "a\r\n b" becomes "     a", a line
            // break, and "     b". The message must not be null.
            StringBuilder outputFormat = new StringBuilder();
            string[] splitMessage = message.Split(new char[] { '\n' });
            for (int i=0; i<splitMessage.Length; ++i)
            {
                outputFormat.AppendFormat("     {0}", splitMessage[i].Trim());
                // No line break is added after the last piece, so callers control what follows.
                if (i != splitMessage.Length - 1)
                {
                    outputFormat.AppendLine();
                }
            }
            return outputFormat.ToString();
        }

        /// <summary>
        /// WRK停止をすべきかどうか
        /// </summary>
        public static bool GetWRKEnabled(Exception e)
        {
            // Returns false only for the three CNC statuses and three PMC statuses listed below,
            // so no WRK switching happens for those; any other status, any other exception type
            // and null all return true.
            if (e is CncException)
            {
                CncException ce = e as CncException;
                switch (ce.Status)
                {
                    case CncStatus.PositionOverflow:
                    case CncStatus.PrgNotSelect:
                    case CncStatus.MemoryProtected:
                        return false;
                    default:
                        return true;
                }
            }

            if (e is PmcException)
            {
                PmcException pe = e as PmcException;
                switch (pe.Status)
                {
                    case PmcStatus.AddressError:
                    case PmcStatus.DataErorr:
                    case PmcStatus.Overflow:
                        return false;
                    default:
                        return true;
                }
            }

            return true;
        }

        /// <summary>
        /// エラーログファイルに、最後に出力された文字列の直後に文字列を出力する。
        /// </summary>
        public static void AppendErrorLog(string text)
        {
            // The whole read, trim and rewrite runs under the lock so that two threads cannot
            // interleave their rewrites of the file.
            lock (SyncRoot)
            {
                // 既存の過去のErrorLogを読み込む
                List<string> oldErrorLog = new List<string>();
                // Splits the existing file back into entries: a non-empty line that does not start
                // with a space begins a new entry, and indented or empty lines join the current
                // one. Lines before the first entry start are dropped. This works because the
                // message bodies and timestamps written here are indented by
                // TransformMessageIntoOutoutFormat.
                if (File.Exists(ErrorsFilePath))
                {
                    using (StreamReader sr = new StreamReader(ErrorsFilePath, Encoding.Default))
                    {
                        StringBuilder oldError = null;
                        while (!sr.EndOfStream)
                        {
                            string s = sr.ReadLine();
                            if (s.Length != 0 && s[0] != ' ')
                            {
                                if (oldError != null)
                                {
                                    oldErrorLog.Add(oldError.ToString());
                                }
                                oldError = new StringBuilder();
                            }

                            if (oldError != null)
                            {
                                oldError.AppendLine(s);
                            }
                        }

                        // The file ends with an indented timestamp line and no trailing line
                        // break, so the last entry gets two extra line breaks to keep a blank line
                        // before the next entry.
                        if (oldError != null)
                        {
                            oldError.AppendLine();
                            oldError.AppendLine();
                            oldErrorLog.Add(oldError.ToString());
                        }
                    }
                }

                oldErrorLog.Add(text);
                // Drops the oldest entries until no more than ErrorsNumber remain; for example,
                // with a capacity of 3, three old entries plus the new text leave entries 2, 3 and
                // the new one. A capacity of 0 empties the list, so only the timestamp gets
                // written.
                while (ErrorsNumber < oldErrorLog.Count)
                {
                    oldErrorLog.RemoveAt(0);
                }

                // The file is overwritten, not appended to, because the trimmed list replaces its
                // whole content.
                using (StreamWriter writer = new StreamWriter(ErrorsFilePath, false, Encoding.Default))
                {
                    foreach (string s in oldErrorLog)
                    {
                        writer.Write(s);
                    }
                    // The timestamp is taken at write time and stored so that ErrorDateTime
                    // matches the one written to the file.
                    errorDateTime = DateTime.Now;
                    writer.WriteLine();
                    writer.WriteLine();
                    // Only the newest entry is followed by a timestamp here; older entries carry
                    // the timestamps written when they were logged.
                    writer.Write(TransformMessageIntoOutoutFormat(errorDateTime.ToString()));
                }
            }
        }

        /// <summary>
        /// 引数.Textより、メッセージボックスを表示する。
        /// </summary>
        public static void ShowMessageBox(string text, MessageBoxIcon icon, bool WRKEnabled)
        {
            // A default MessageBoxOptions value means no options; right-to-left cultures get right
            // alignment and right-to-left reading.
            MessageBoxOptions messageBoxOption = new MessageBoxOptions();
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                messageBoxOption = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            // 加工進捗表示ジョブを終了させるために、例外が発生した段階で"WRK"スイッチをOFFにする
            if (WRKEnabled && SimulationLoop != null)
            {
                try
                {
                    // Failures while setting WRK are ignored so that the message is still logged
                    // and shown.
                    SimulationLoop.WRKValue = false;
                }
                catch (Exception)
                {
                }
            }

            // The text is logged and journaled before the modal box opens, so the record exists
            // even if the user never closes the box.
            AppendErrorLog(text);

            if (Program.Journal != null && Program.Journal.Enabled)
            {
                Program.Journal.AppendMultiLine(JournalWritePrefix, text);
            }

            // Blocks until the user closes the box, so WRK stays off for the whole time the box is
            // shown.
            MessageBox.Show(text, Title, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, messageBoxOption);

            // Only Error icons set HasError; warnings leave it as it is.
            if (icon == MessageBoxIcon.Error)
            {
                hasError = true;
            }

            // 表示後加工続行。
            if (WRKEnabled && SimulationLoop != null)
            {
                try
                {
                    // WRK is switched back on under the same condition used to switch it off, so
                    // each off is paired with an on.
                    SimulationLoop.WRKValue = true;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 引数.Textより、リトライメッセージボックスを表示する。
        /// </summary>
        public static DialogResult ShowRetryMessageBox(string text, bool WRKEnabled)
        {
            // Does the same steps as ShowMessageBox, but shows Retry and Cancel buttons with an
            // Exclamation icon and returns the user's choice.
            MessageBoxOptions messageBoxOption = new MessageBoxOptions();
            if (System.Windows.Forms.Application.CurrentCulture.TextInfo.IsRightToLeft)
            {
                messageBoxOption = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            // 加工進捗表示ジョブを終了させるために、例外が発生した段階で"WRK"スイッチをOFFにする
            if (WRKEnabled && SimulationLoop != null)
            {
                try
                {
                    SimulationLoop.WRKValue = false;
                }
                catch (Exception)
                {
                }
            }

            AppendErrorLog(text);

            if (Program.Journal != null && Program.Journal.Enabled)
            {
                Program.Journal.AppendMultiLine(JournalWritePrefix, text);
            }

            DialogResult result = MessageBox.Show(text, Title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, messageBoxOption);

            // Only Cancel counts as an error; choosing Retry leaves HasError unchanged.
            if (result == DialogResult.Cancel)
            {
                hasError = true;
            }

            // 表示後加工続行。
            if (WRKEnabled && SimulationLoop != null)
            {
                try
                {
                    SimulationLoop.WRKValue = true;
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// ControllerRetry
        /// </summary>
        /// <param name="e"></param>
        public static bool ControllerRetry(GNaviException e)
        {
            // Returns true only when the user chooses Retry; Cancel, or any other result, returns
            // false.
            if (ShowRetryMessageBox(GetMessage(e), GetWRKEnabled(e)) == DialogResult.Retry)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ControllerWarning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ControllerWarning(object sender, GNaviExceptionEventArgs e)
        {
            if (e.Exception is CncException)
            {
                // Only CncException warnings are shown; any other exception type passed here is
                // ignored. The search text for the special case ends with a space, so it matches
                // only when the function name is followed by more text, such as arguments.
                var cncex = e.Exception as CncException;

                // 加工進捗表示の"cnc_3dchk_getprginfo"でエラーが発生した場合、特別なメッセージを表示する
                if (cncex.FunctionName.Contains("cnc_3dchk_getprginfo ") && cncex.Status == CncStatus.ExceptionOccurs)
                {
                    // 非同期通信中に同期通信を行ったときに発生させる例外
                    ShowMessageBox(Resources.MessageBox_Warning_IllegalTimingOfGetProgramInfo, MessageBoxIcon.Warning, GetWRKEnabled(e.Exception));
                }
                else
                {
                    // Shown with the Warning icon, so a warning never sets HasError.
                    ShowMessageBox(GetMessage(e.Exception), MessageBoxIcon.Warning, GetWRKEnabled(e.Exception));
                }
            }
        }

        #endregion メソッド
    }
}
