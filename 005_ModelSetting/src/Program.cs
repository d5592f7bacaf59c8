/*
 * Starts the application. An optional first argument names a culture, used for both formatting and
 * UI resources, and then the ModelSettingMain instance runs as the main form.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ModelSetting
{
    /// <summary>
    /// ModelSetting's entry point. GNavi passes its culture name as the only argument.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // An unknown culture name makes the CultureInfo constructor throw before any
                // window opens.
                CultureInfo culture = new CultureInfo(args[0]);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(ModelSettingMain.Instance());
        }
    }
}
