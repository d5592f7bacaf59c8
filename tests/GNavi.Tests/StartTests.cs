/*
 * Starts GNavi, checks that the main window's only child is the view form, resizes the window, and
 * then reads the size, border and state that closing wrote to the GUI section.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartsDrawsTheViewAndClosingSavesTheWindowLayout()
    {
        string iniPath = GNaviRun.Start(form =>
        {
            Assert.IsType<GNavi.Gui.ViewForm>(Assert.Single(form.MdiChildren));
            // The user resizes the window before closing it.
            form.Size = new Size(900, 640);
        });

        Assert.Equal("900, 640", GNaviRun.Get(iniPath, "GUI", "MainWindow_Size"));
        Assert.Equal("Sizable", GNaviRun.Get(iniPath, "GUI", "MainWindow_Border"));
        Assert.Equal("Normal", GNaviRun.Get(iniPath, "GUI", "MainWindow_State"));
    }
}
