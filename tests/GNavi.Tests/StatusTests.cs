using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GNavi;
using GNavi.Core;
using GNavi.Gui;
using Xunit;

public class StatusTests
{
    [Fact]
    public void StatusBarShowsTheOfflineCncState()
    {
        GNaviRun.Start(form =>
        {
            Assert.Equal(OperationMode.None, form.SimulationLoop.OperationMode);
            Assert.Equal(InterferenceCheckState.Disabled, form.SimulationLoop.InterferenceCheckState);
            Assert.Equal("モードなし", GNaviRun.Field<ToolStripLabel>(form, "operationModeToolStripLabel").Text);
            Assert.Equal("干渉チェック無効", GNaviRun.Field<ToolStripLabel>(form, "interferenceCheckToolStripLabel").Text);
            // Initialized: no "waiting for the PMC" message.
            Assert.Equal("", GNaviRun.Field<ToolStripLabel>(form, "statusMessageToolStripLabel").Text);
        });
    }

    [Fact]
    public unsafe void StatusMessageFollowsTheFeedAxisDirectionSafeDistanceAndClashStop()
    {
        GNaviRun.Start(form =>
        {
            gnsim.Simulator* native = GNaviRun.Field<Simulator>(form.SimulationLoop, "simulator").Native;
            sbyte* name = (sbyte*)Marshal.StringToHGlobalAnsi("X");
            native->feedAxisName.assign(name);
            Marshal.FreeHGlobal((IntPtr)name);
            Assert.Equal("X : 干渉なし", AutomaticStatus(form.SimulationLoop, native));
            native->noDirection = false;
            native->feedDirection = -1;
            native->limit2Enabled = true;
            native->feedAxisFigure = 3;
            native->feedSafeDistance = 1.5;
            Assert.Equal("X -1.500 : 干渉までの距離", AutomaticStatus(form.SimulationLoop, native));
            native->clashStop = true;
            Assert.Equal("X - : 干渉停止", AutomaticStatus(form.SimulationLoop, native));
        });
    }

    // The status text in automatic operation. The loop thread sets the mode back from the CNC
    // (not connected) every few ms, so the check is repeated until it ran in automatic mode.
    static unsafe string AutomaticStatus(SimulationLoop loop, gnsim.Simulator* native)
    {
        for (int i = 0; i < 100; i++)
        {
            native->operationMode = OperationMode.Automatic;
            GNaviRun.Call(loop, "CheckStatusMessage");
            if (loop.StatusMessage != "")
            {
                return loop.StatusMessage;
            }
        }
        return "";
    }

    [Fact]
    public void FunctionKeyClickShowsTheLicenceMessageLogsItAndClosesGNavi()
    {
        string errors = null;
        SimulationLoop loop = null;
        GNaviRun.Start(form =>
        {
            loop = form.SimulationLoop;
            // F4 pressed on the keyboard (a mouse click takes the ToolStrip's ItemClicked path).
            GNaviRun.Call(form, "OnKeyDown", new KeyEventArgs(Keys.F4));
            // The message is appended to Errors.log before the box shows.
            for (int i = 0; i < 250 && !File.Exists("Errors.log"); i++)
            {
                Thread.Sleep(20);
            }
            errors = Path.GetFullPath("Errors.log");
            Thread.Sleep(200);
            // The user presses OK on the message; then GNavi closes itself.
            GNavi.Core.Utilities.CloseMessageBox(GNaviMessageBox.Title, form.Handle);
            GNaviRun.KeepOpen = true;
        });

        Assert.Contains("GNavi のライセンスキーが見つかりません。", File.ReadAllText(errors));
        // The loop has ended: asking it for the stocks returns instead of waiting for it.
        Assert.True(Task.Run(() => loop.GetSpindleStocks()).Wait(5000));
    }

    [Fact]
    public void DebugJournalAndAnimationLogAreWrittenWhenTheIniTurnsThemOn()
    {
        string iniPath = GNaviRun.Start(form => { }, "Debug/journal/1", "Debug/animationlog/1");

        string dir = Path.GetDirectoryName(iniPath);
        Assert.Contains("#GN_METHOD MainForm_Shown", File.ReadAllText(Path.Combine(dir, "Journal.log")));
        Assert.Contains("#GN_TIME SAMPLING BEGIN", File.ReadAllText(Path.Combine(dir, "Journal.log")));
        Assert.True(new FileInfo(Path.Combine(dir, "AnimationLog.csv")).Length > 0);
        Assert.Null(GNavi.Program.Journal);
    }
}
