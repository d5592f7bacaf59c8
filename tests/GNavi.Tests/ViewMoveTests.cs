/*
 * Tests camera moves by keyboard and mouse, reading the loop's pinhole before and after each step.
 * Key checks a function-key button and then sends the key to the form. Drag and Release call the
 * view's private mouse handlers, and Drag also sets the screen cursor to the end point. Each step
 * is compared with the one before it, so the order of steps matters.
 */
using System.Drawing;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Gui;
using Xunit;

// F1-F5 and mouse drags in the view window; each starts behind the licence check (the
// button's checked state or its click handler, as the click path sets them).
public class ViewMoveTests
{
    /// <summary>
    /// Runs the move first and then reads the pinhole; the caller keeps the earlier pinhole to
    /// compare against.
    /// </summary>
    private static Pinhole After(MainForm form, System.Action move)
    {
        move();
        return form.SimulationLoop.GetPinhole();
    }

    private static void Key(MainForm form, string button, Keys key)
    {
        // Which button is checked decides what the arrow key does, so it is set before the key
        // arrives.
        GNaviRun.Field<ToolStripButton>(form, button).Checked = true;
        GNaviRun.Call(form, "OnKeyDown", new KeyEventArgs(key));
    }

    private static void Drag(ViewForm view, Point from, Point to)
    {
        GNaviRun.Call(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
        Cursor.Position = view.PointToScreen(to);
        GNaviRun.Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
    }

    private static void Release(ViewForm view, Point to)
    {
        GNaviRun.Call(view, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
    }

    [Fact]
    public void ArrowKeysTrackOrbitAndZoomFitAimsAtTheWorkAndClosingSavesTheCamera()
    {
        string iniPath = GNaviRun.Start(form =>
        {
            Pinhole start = form.SimulationLoop.GetPinhole();
            Pinhole tracked = After(form, () => Key(form, "functionKeyF1ToolStripButton", Keys.Left));
            Assert.NotEqual(start.To, tracked.To);
            Pinhole orbited = After(form, () => Key(form, "functionKeyF2ToolStripButton", Keys.Up));
            Assert.NotEqual(tracked.Up, orbited.Up);
            // Orbit turns the camera about the target, so To stays the same while Up changes.
            Assert.Equal(tracked.To, orbited.To);
            Pinhole zoomed = After(form, () => Key(form, "functionKeyF3ToolStripButton", Keys.Up));
            Assert.True(zoomed.Fov < orbited.Fov);
            Pinhole fitted = After(form, () => GNaviRun.Call(form, "functionKeyF4ToolStripButton_Click", form, System.EventArgs.Empty));
            Assert.NotEqual(zoomed.To, fitted.To);
            Assert.NotEqual(zoomed.Fov, fitted.Fov);
        });

        // The sample starts the camera at "300, -300, 300" with Up "0, 0, 1", so different values
        // after closing show that the moved camera was saved.
        Assert.NotEqual("300, -300, 300", GNaviRun.Get(iniPath, "View", "From"));
        Assert.NotEqual("0, 0, 1", GNaviRun.Get(iniPath, "View", "Up"));
    }

    [Fact]
    public void MouseDragsMoveTheCameraAndTheZoomRectangleZoomsToItsFrame()
    {
        GNaviRun.Start(form =>
        {
            ViewForm view = (ViewForm)form.MdiChildren[0];
            Pinhole start = form.SimulationLoop.GetPinhole();
            // MoveType decides what a left drag does, so it is set before each drag.
            view.MoveType = ViewMoveType.Track;
            Pinhole tracked = After(form, () => { Drag(view, new Point(100, 100), new Point(140, 100)); Release(view, new Point(140, 100)); });
            Assert.NotEqual(start.To, tracked.To);
            view.MoveType = ViewMoveType.Orbit;
            Pinhole orbited = After(form, () => { Drag(view, new Point(100, 100), new Point(100, 160)); Release(view, new Point(100, 160)); });
            Assert.NotEqual(tracked.From, orbited.From);
            view.MoveType = ViewMoveType.Zoom;
            Pinhole zoomed = After(form, () => { Drag(view, new Point(100, 200), new Point(100, 150)); Release(view, new Point(100, 150)); });
            Assert.True(zoomed.Fov < orbited.Fov);

            // F5: the frame follows the drag and the release zooms to it.
            GNaviRun.Field<ToolStripButton>(form, "functionKeyF5ToolStripButton").Checked = true;
            // The frame spans from (100, 100) to (200, 150), so its size is 200 − 100 = 100 by 150
            // − 100 = 50.
            Drag(view, new Point(100, 100), new Point(200, 150));
            Assert.True(form.SimulationLoop.ZoomRectangleEnabled);
            Assert.Equal(new Size(100, 50), form.SimulationLoop.ZoomRectangle.Size);
            Pinhole framed = After(form, () => Release(view, new Point(200, 150)));
            // The release zooms to the frame and then clears it back to Rectangle.Empty.
            Assert.Equal(Rectangle.Empty, form.SimulationLoop.ZoomRectangle);
            Assert.True(framed.Fov < zoomed.Fov);
            Assert.NotEqual(zoomed.To, framed.To);
        });
    }
}
