/*
 * Tests the F6 to F10 buttons by starting the real program through GNaviRun, with ini overrides
 * where they are needed. The tests drive buttons, private handlers and fields through reflection.
 * F6 starts a child process and reloads the machine file when that process ends. F7 switches cut
 * mode, and F8 is called while cut mode is on. F9 opens a dialog that a timer answers, because the
 * handler does not return while the dialog is open. F10 runs the program named in the ini. Work
 * that happens off the calling code is awaited with bounded loops of short sleeps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Gui;
using Xunit;

// F6-F10 from the path a click takes after the licence check.
public class FunctionKeyTests
{
    private static ToolStripButton Button(MainForm form, int key)
    {
        // Each button is a private field named by its key number; for example, key 6 reads
        // functionKeyF6ToolStripButton.
        return GNaviRun.Field<ToolStripButton>(form, "functionKeyF" + key + "ToolStripButton");
    }

    [Fact]
    public void ModelIsShownWithModelSettingBesideGNaviAndCutModeOnlyInManualModeWithEcm()
    {
        GNaviRun.Start(form =>
        {
            // The sample sets MEE and the offline CNC is not in Auto mode, so MEE is on; the build
            // puts ModelSetting.exe beside GNavi.
            Assert.True(form.SimulationLoop.MEEValue);
            Assert.True(Button(form, 6).Enabled);
            Assert.NotEqual("", Button(form, 6).Text);
            // ECM is set, but the offline CNC is in no operation mode.
            Assert.Equal(OperationMode.None, form.SimulationLoop.OperationMode);
            Assert.False(Button(form, 7).Enabled);
            Assert.Equal("", Button(form, 7).Text);
        }, "Relay/ECM/BYTE G102.1");
    }

    [Fact]
    public void ModelStartsModelSettingWithTheCultureAndReloadsTheMachineFileItSavedOnExit()
    {
        GNaviRun.Start(form =>
        {
            string machine = form.SimulationLoop.Ini.Gnv.FilePath;
            // Setting Checked turns MES on and starts the child process, whose handle is then read
            // from the form's private field.
            Button(form, 6).Checked = true;
            Assert.True(form.SimulationLoop.MESValue);
            System.Diagnostics.Process model = GNaviRun.Field<System.Diagnostics.Process>(form, "modelProcess");
            try
            {
                // The sample Gnvi.ini sets ja-JP; Mono runs "mono .../ModelSetting.exe ja-JP" once it has exec'd.
                string commandLine = "";
                // Up to 250 polls of 20 ms, about 5 s, wait until the child process has exec'd and
                // its command line names the program.
                for (int i = 0; i < 250 && !commandLine.Contains("ModelSetting.exe"); i++)
                {
                    Thread.Sleep(20);
                    // The /proc cmdline file holds the arguments, each ended by a NUL byte, which
                    // is why the expected tail contains "\0".
                    commandLine = File.ReadAllText("/proc/" + model.Id + "/cmdline");
                }
                Assert.EndsWith("ModelSetting.exe\0ja-JP\0", commandLine);
                // ModelSetting saves the machine file (new time stamp) with the stock renamed, then exits.
                File.WriteAllText(machine, File.ReadAllText(machine).Replace("<name>WORK</name>", "<name>BAR</name>"));
            }
            finally
            {
                // Killing ends the process as its own exit would; it sits in finally so the child
                // never outlives a failed assertion.
                model.Kill();
            }
            // The end of the process is handled through the UI message loop, so messages are
            // pumped for up to 1000 × 20 ms until F6 unchecks.
            for (int i = 0; i < 1000 && Button(form, 6).Checked; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(Button(form, 6).Checked);
            Assert.False(form.SimulationLoop.MESValue);
            // The first stock list from the reloaded machine file must hold only the renamed
            // stock.
            Assert.Equal("BAR", Assert.Single(form.SimulationLoop.GetSpindleStocks()[0]));
        });
    }

    [Fact]
    public void CutModeFollowsF7AndInitializeWaitsUntilTheLoopHasRewound()
    {
        GNaviRun.Start(form =>
        {
            Button(form, 7).Checked = true;
            Assert.True(form.SimulationLoop.CutMode);
            // F8 is called with cut mode still on; RewindRequested being false once the call
            // returns shows that the handler waited for the loop.
            GNaviRun.Call(form, "functionKeyF8ToolStripButton_Click", form, EventArgs.Empty);
            Assert.False(form.SimulationLoop.RewindRequested);
            Button(form, 7).Checked = false;
            Assert.False(form.SimulationLoop.CutMode);
        });
    }

    [Fact]
    public void WorkViewChangesTheLatheViewTypeAndSavesTheStockToSaveWork()
    {
        // Set inside the timer callback. It stays null if the dialog never reached the save step,
        // and the later NotNull then fails.
        string saved = null;
        string iniPath = GNaviRun.Start(form =>
        {
            System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer();
            dialogTimer.Interval = 50;
            // The F9 handler does not return until the dialog closes, so the dialog is driven from
            // this timer, which ticks inside the dialog's message loop.
            dialogTimer.Tick += delegate
            {
                WorkViewForm dialog = Application.OpenForms.OfType<WorkViewForm>().FirstOrDefault();
                // The dialog's Load pumps messages until the loop has listed the stocks.
                if (dialog == null || GNaviRun.Field<ListBox>(dialog, "mainSpindleListBox").Items.Count == 0)
                {
                    return;
                }
                dialogTimer.Stop();
                // Half is picked here; after the dialog closes, the loop's LatheViewType and the
                // ini must both report it.
                GNaviRun.Field<ComboBox>(dialog, "latheViewTypeComboBox").SelectedItem = LatheViewType.Half;
                ListBox stocks = GNaviRun.Field<ListBox>(dialog, "mainSpindleListBox");
                stocks.SelectedItem = "WORK";
                GNaviRun.Field<Button>(dialog, "saveButton").PerformClick();
                // SaveWork is set to ".", so WORK.stl lands in the working directory; GetFullPath
                // resolves it while that is still the test's scratch folder.
                saved = Path.GetFullPath("WORK.stl");
                dialog.Close();
            };
            dialogTimer.Start();
            GNaviRun.Call(form, "functionKeyF9ToolStripButton_Click", form, EventArgs.Empty);
            dialogTimer.Dispose();
            Assert.Equal(LatheViewType.Half, form.SimulationLoop.LatheViewType);
        }, "Directory/SaveWork/.");

        Assert.NotNull(saved);
        // An ASCII STL file opens with "solid" followed by the solid's name, here the stock's
        // name.
        Assert.StartsWith("solid WORK", File.ReadAllText(saved));
        // Format "D" gives the enum's integer value, which is how the ini stores latheviewtype.
        Assert.Equal(LatheViewType.Half.ToString("D"), GNaviRun.Get(iniPath, "GNV", "latheviewtype"));
    }

    [Fact]
    public void CustomIsShownWhenSetAndRunsTheProgram()
    {
        string dir = Path.Combine(Path.GetTempPath(), "GNavi.Tests");
        Directory.CreateDirectory(dir);
        string script = Path.Combine(dir, "custom.sh");
        string ran = Path.Combine(dir, "custom.ran");
        File.Delete(ran);
        // The script only creates the marker file, so the file's existence proves the custom
        // program ran.
        File.WriteAllText(script, "#!/bin/sh\ntouch \"" + ran + "\"\n");
        // WaitForExit makes sure the script is executable before GNavi tries to start it.
        System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();

        GNaviRun.Start(form =>
        {
            Assert.True(Button(form, 10).Enabled);
            Assert.NotEqual("", Button(form, 10).Text);
            GNaviRun.Call(form, "functionKeyF10ToolStripButton_Click", form, EventArgs.Empty);
            // The program runs on its own, so up to 100 polls of 20 ms give it about 2 s to create
            // the marker.
            for (int i = 0; i < 100 && !File.Exists(ran); i++)
            {
                Thread.Sleep(20);
            }
        }, "GNV/custom/" + script);

        // Checked again after Start has returned and GNavi has closed, so a failure shows up here
        // even if the polling ran out.
        Assert.True(File.Exists(ran));
    }
}
