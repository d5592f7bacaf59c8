using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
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
    public void FunctionKeyClickShowsTheLicenceMessageLogsItAndClosesGNavi()
    {
        string errors = null;
        GNaviRun.Start(form =>
        {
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
