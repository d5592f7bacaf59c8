/*
 * Each start gets its own temp folder under GNavi.Tests, so ini edits and logs from one test never
 * reach another. The settings are written into the ini copy, and then the real message loop runs
 * with a 50 ms timer that waits for the view to be drawn. The job runs inside that timer's tick.
 * An exception from the job is stored and rethrown once the loop ends, and the working directory
 * is restored in any case. Field and Call let tests reach private fields and methods by
 * reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using GNavi;
using GNavi.Core;
using GNavi.Gui;
using Xunit;

// Starts GNavi as Program.Main does (LoadIni, then Run) on a copy of the shipped Gnvi.ini and
// Machine.xml with the given settings, runs the job once the view is registered and drawn, then
// closes the main window. Returns the path of the ini copy.
internal static class GNaviRun
{
    // Set by a job that leaves GNavi to close itself.
    public static bool KeepOpen;

    public static string Start(Action<MainForm> job, params string[] settings)
    {
        // Reset on each start so a KeepOpen set by an earlier job does not carry over.
        KeepOpen = false;
        string exeDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        string dir = Path.Combine(Path.GetTempPath(), "GNavi.Tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string iniPath = Path.Combine(dir, "Gnvi.ini");
        File.Copy(Path.Combine(exeDir, "Machine.xml"), Path.Combine(dir, "Machine.xml"));
        File.Copy(Path.Combine(exeDir, "Gnvi.ini"), iniPath);
        // Each setting is "section/key/value".
        foreach (string setting in settings)
        {
            // The split limit of 3 keeps further slashes in the value; for example,
            // "GNV/custom//tmp/x.sh" gives section GNV, key custom and value "/tmp/x.sh".
            string[] part = setting.Split(new char[] { '/' }, 3);
            Ini.SetIniFileString(iniPath, part[0], part[1], part[2]);
        }

        string currentDirectory = Environment.CurrentDirectory;
        // Relative paths in the ini and the files that tests look for, such as Errors.log, resolve
        // against this folder.
        Environment.CurrentDirectory = dir;
        Exception error = null;
        try
        {
            using (Ini ini = Program.LoadIni(iniPath))
            using (Timer timer = new Timer())
            {
                // One deadline serves two phases: 30 s for the first drawing, then, after a
                // KeepOpen job, it is reset to now and GNavi gets 30 more seconds to close.
                DateTime deadline = DateTime.Now.AddSeconds(30);
                timer.Interval = 50;
                bool jobDone = false;
                timer.Tick += delegate
                {
                    MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                    // A job that leaves GNavi to close itself gets 30 seconds for it.
                    if (jobDone)
                    {
                        if (form != null && DateTime.Now > deadline.AddSeconds(30))
                        {
                            timer.Stop();
                            error = new Exception("GNavi did not close");
                            form.Close();
                        }
                        return;
                    }
                    // Keeps waiting until the form exists and the second view has a nonzero
                    // execute time; once the deadline passes it goes on, and the assertion below
                    // fails.
                    if (form == null || (form.SimulationLoop.SecondViewExecuteTime == 0 && DateTime.Now < deadline))
                    {
                        return;
                    }
                    timer.Stop();
                    try
                    {
                        Assert.NotEqual(0.0, form.SimulationLoop.SecondViewExecuteTime);
                        job(form);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    // KeepOpen is read after the job, because the job is what sets it; any error
                    // closes the form at once.
                    jobDone = KeepOpen && error == null;
                    if (jobDone)
                    {
                        deadline = DateTime.Now;
                        timer.Start();
                    }
                    else
                    {
                        // Closing the main form ends Program.Run, after which the using blocks
                        // dispose the timer and the ini.
                        form.Close();
                    }
                };
                timer.Start();
                Program.Run(ini);
            }
        }
        finally
        {
            Environment.CurrentDirectory = currentDirectory;
        }
        if (error != null)
        {
            // Rethrown after Run has returned, with its original stack trace, so the test fails at
            // the real point of the error.
            ExceptionDispatchInfo.Capture(error).Throw();
        }
        return iniPath;
    }

    public static string Get(string iniPath, string section, string key)
    {
        return Ini.GetIniFileString(iniPath, section, key, false, "");
    }

    public static T Field<T>(object target, string name)
    {
        // Only fields declared on the object's own type are found; unlike Call, base classes are
        // not searched.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    public static void Call(object target, string name, params object[] args)
    {
        Type type = target.GetType();
        // Walks up the base classes until one declares the private method, so inherited handlers
        // such as OnKeyDown are reached; if none declares it, type becomes null and the lookup
        // throws.
        while (type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null)
        {
            type = type.BaseType;
        }
        type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(target, args);
    }
}
