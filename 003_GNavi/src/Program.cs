/*
 * Program entry. It quits if another instance holds ownership. It installs the error handlers,
 * then loads Gnvi.ini from the executable's directory into the message box settings, culture,
 * journals and an Ini. It runs MainForm with controller and simulator factories while the minimum
 * timer period is held. The debug journal is disposed when the window closes, even after an
 * exception.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Gui;

namespace GNavi
{
    /// <summary>
    /// GNavi のエントリポイントです。
    /// </summary>
    public static class Program
    {
        // Start-up keys of Gnvi.ini that only the program reads
        private const string DebugSection = "Debug";

        /// <summary>
        /// デバッグ用ジャーナルを取得します。無効の場合は null です。
        /// </summary>
        public static GNavi.Core.Journals.Debug.Log Journal { get; private set; }

        /// <summary>
        /// アプリケーションのカルチャ（Gnvi.ini の [GUI] Language）を取得します。
        /// </summary>
        public static CultureInfo ApplicationLocale { get; private set; } = CultureInfo.CurrentCulture;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Ownership is held until this using ends, which is after Application.Run returns.
            using (SingleInstanceApplication singleInstance = new SingleInstanceApplication("GNavi"))
            {
                // Another GNavi is running: this one ends at once.
                if (!singleInstance.GetOwnership())
                {
                    return;
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The handlers are installed before the ini is read, so loading errors reach them.
                AppDomain.CurrentDomain.UnhandledException += GNaviMessageBox.OnUnhandledException;
                Application.ThreadException += GNaviMessageBox.OnThreadException;

                // CodeBase is a URI; LocalPath turns it into a file path, and Gnvi.ini is looked
                // up beside the assembly.
                string iniFilePath = Path.Combine(
                    Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "Gnvi.ini");
                using (Ini ini = LoadIni(iniFilePath))
                using (MinimumTimerResolution timerResolution = new MinimumTimerResolution())
                {
                    // The raised timer resolution spans the whole message loop.
                    timerResolution.BeginMinimumPeriod();
                    Run(ini);
                    timerResolution.EndPeriod();
                }
            }
        }

        /// <summary>
        /// Gnvi.ini を読み込み、メッセージボックス、カルチャ、ジャーナルを設定します。
        /// </summary>
        /// <param name="iniFilePath">Gnvi.ini のパス。</param>
        /// <returns>全セクションを読み込んだ設定情報。</returns>
        public static Ini LoadIni(string iniFilePath)
        {
            // The message box settings come first, so a loading error is shown and logged as set.
            string title = IniGui.GetMainWindow_Text(iniFilePath);
            // An empty or null title falls back to "GNavi".
            GNaviMessageBox.Title = string.IsNullOrEmpty(title) ? "GNavi" : title;
            string logDirectory = IniDirectory.GetLog(iniFilePath);
            GNaviMessageBox.ErrorsFilePath = Path.Combine(logDirectory, "Errors.log");
            GNaviMessageBox.ErrorsNumber = MachineSettings.GetErrors(iniFilePath);
            // The CultureInfo constructor throws for a name it does not know.
            ApplicationLocale = new CultureInfo(IniGui.GetLanguage(iniFilePath));

            // [Debug] journal / animationlog: 1 writes Journal.log / AnimationLog.csv in [Directory] log.
            Journal = (Ini.GetIniFileString(iniFilePath, DebugSection, "journal", false, "0") != "0")
                ? new GNavi.Core.Journals.Debug.Log(Path.Combine(logDirectory, "Journal.log")) : null;
            // Any value other than "0" turns the log on; otherwise the static is set to null, and
            // Run uses that to switch animation logging.
            JournalData.AnimationLog = (Ini.GetIniFileString(iniFilePath, DebugSection, "animationlog", false, "0") != "0")
                ? new GNavi.Core.Journals.Animation.Log() : null;

            Ini ini = new Ini();
            // FilePath is set before the sections load, and CreateController later reads extra
            // keys through it.
            ini.FilePath = iniFilePath;
            ini.Gnv.LoadIniFile(iniFilePath);
            ini.Relay.LoadIniFile(iniFilePath);
            ini.Directory.LoadIniFile(iniFilePath);
            ini.Gui.LoadIniFile(iniFilePath);
            ini.View.LoadIniFile(iniFilePath);
            ini.Time.LoadIniFile(iniFilePath);
            return ini;
        }

        /// <summary>
        /// 設定情報のコントローラとシミュレータでメインウィンドウを実行し、終了後にジャーナルを閉じます。
        /// </summary>
        /// <param name="ini">読み込み済みの設定情報。</param>
        public static void Run(Ini ini)
        {
            try
            {
                // The two factories are passed as delegates; MainForm decides when to call them.
                MainForm mainForm = new MainForm(ini, CreateController, CreateSimulator);
                mainForm.SimulationLoop.AnimationLogEnabled = JournalData.AnimationLog != null;
                Application.Run(mainForm);
            }
            finally
            {
                // Journal is nulled after disposal, so later reads see it as disabled.
                if (Journal != null)
                {
                    Journal.Dispose();
                    Journal = null;
                }
            }
        }

        // [GNV] controller: cnc (live CNC, the default), offline (no CNC) or journal (plays back [GNV] journal).
        private static IController CreateController(Ini ini)
        {
            // Any value other than "offline" or "journal", including "cnc", creates the live
            // Controller. The journal case reads its path from a second key in the same section.
            switch (Ini.GetIniFileString(ini.FilePath, MachineSettings.Section, "controller", false, "cnc"))
            {
                case "offline":
                    return new DummyController(ini, GNaviMessageBox.ControllerRetry);
                case "journal":
                    return new JournalController(ini, Ini.GetIniFileString(ini.FilePath, MachineSettings.Section, "journal"), GNaviMessageBox.ControllerRetry);
                default:
                    return new Controller(ini, GNaviMessageBox.ControllerRetry);
            }
        }

        private static ISimulator CreateSimulator(IController controller, Ini ini)
        {
            // The journal is read at call time, so it is null when the [Debug] journal key is "0".
            return new Simulator(controller, ini, Journal);
        }
    }
}
