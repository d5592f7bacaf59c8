/*
 * Tests GLViewer by drawing into a 300 by 300 viewer and sampling the screen for the exact colours
 * given to each shape. Geometry is built in the unmanaged buffer pts: slots 0 to 3 hold the
 * square's corners, slots 4 and 5 the line's ends, and the Polyline header starts at slot 6. Has
 * refreshes the viewer, pumps messages, then copies a screen rectangle and looks for a match. The
 * pixel positions assume the XY view set in the constructor, with the centre near (149,149).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Base.Polygon;
using GLViewerControl;
using Xunit;

// GLViewer on a form under Xvfb; what it draws is read back from the screen.
public unsafe class GLViewerTests : IDisposable
{
	class MouseViewer : GLViewer
	{
		/// <summary>
		/// Presses, moves once and releases along the centre row, so the move is x1 - x0 pixels
		/// horizontally.
		/// </summary>
		public void Drag(MouseButtons button, int x0, int x1)
		{
			OnMouseDown(new MouseEventArgs(button, 1, x0, 149, 0));
			OnMouseMove(new MouseEventArgs(button, 0, x1, 149, 0));
			OnMouseUp(new MouseEventArgs(button, 1, x1, 149, 0));
		}

		/// <summary>
		/// A delta of 120 is one wheel notch.
		/// </summary>
		public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 149, 149, delta)); }
	}

	readonly Form form = new Form { ClientSize = new Size(320, 320) };
	/// <summary>
	/// Pan, Rotate and Zoom must be on for the mouse test to change the view.
	/// </summary>
	readonly MouseViewer viewer = new MouseViewer { Location = Point.Empty, Size = new Size(300, 300), Pan = true, Rotate = true, Zoom = true };
	readonly Coordinate* pts = (Coordinate*)System.Runtime.InteropServices.Marshal.AllocHGlobal(8 * sizeof(Coordinate));

	public GLViewerTests()
	{
		form.Controls.Add(viewer);
		form.Show();
		viewer.DefaultViewDirectin = ViewDirection.XY;
		Application.DoEvents();
	}

	public void Dispose()
	{
		form.Dispose();
		System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)pts);
	}

	// Square of half-size 5 around (cx, cy) in the plane z = 0 (or y = 0 when upright).
	uint AddSquare(double cx, double cy, bool upright = false)
	{
		double[] u = { -5, 5, 5, -5 }, v = { -5, -5, 5, 5 };
		for (int i = 0; i < 4; i++)
			pts[i] = upright ? new Coordinate { x = cx + u[i], z = cy + v[i] } : new Coordinate { x = cx + u[i], y = cy + v[i] };
		// The normal is +z even for an upright square.
		var facets = new List<Facet> { new Facet { m_Normal = new Coordinate { z = 1 }, m_iCount = 4, m_pPoints = pts } };
		return viewer.AddPolygonDummy(facets, Color.Magenta);
	}

	Polyline* Line(double x0, double y0, double x1, double y1)
	{
		pts[4] = new Coordinate { x = x0, y = y0 };
		pts[5] = new Coordinate { x = x1, y = y1 };
		// The Polyline is written into the buffer's bytes from slot 6 on and points at slots 4 and
		// 5.
		Polyline* line = (Polyline*)(pts + 6);
		line->m_iCount = 2;
		line->m_pPoints = pts + 4;
		return line;
	}

	// Whether any pixel of the rectangle on screen has the colour (the view centre is near 149,149).
	bool Has(Color c, int x, int y, int w = 1, int h = 1)
	{
		viewer.Refresh();
		Application.DoEvents();
		using (var bmp = new Bitmap(w, h))
		{
			using (var g = Graphics.FromImage(bmp))
				g.CopyFromScreen(viewer.PointToScreen(new Point(x, y)), Point.Empty, bmp.Size);
			for (int i = 0; i < w; i++)
				for (int j = 0; j < h; j++)
					if (bmp.GetPixel(i, j).ToArgb() == c.ToArgb())
						return true;
			return false;
		}
	}

	[Fact]
	public void DrawsHidesHighlightsAndRemovesGeometryById()
	{
		uint polygon = AddSquare(0, 0);
		uint polyline = viewer.AddPolylineBase(Line(-12, 10, 12, 10), Color.Cyan);
		uint dimension = viewer.AddDimension(Line(-5, -10, 5, -10), new Coordinate { y = -12 }, "10", Color.White, 0);
		viewer.ShowAxis = true;
		bool off = false, on = true;

		// The cyan line at y = 10 shows about 100 px above the centre, so one unit is roughly 10
		// px; the square then spans about 97 to 201 px on both axes, which puts (130,170) inside
		// it.
		Assert.True(Has(Color.Magenta, 130, 170));
		Assert.True(Has(Color.Cyan, 149, 45, 1, 10));
		Assert.True(Has(Color.White, 149, 244, 1, 10));
		Assert.True(Has(Color.White, 149, 256, 14, 14));     // label "10"
		// The square ends near 201 px, so the strip from 205 to 245 px sees only the axis.
		Assert.True(Has(Color.Red, 205, 145, 40, 10));       // X axis beyond the square

		// The visibility setters take pointers to the id and the flag, hence the locals off and
		// on.
		viewer.SetPolygonVisible(&polygon, &off);
		viewer.SetPolylineVisible(&polyline, &off);
		Assert.False(viewer.GetPolygonVisible(&polygon));
		Assert.False(Has(Color.Magenta, 120, 120, 60, 60));
		Assert.False(Has(Color.Cyan, 149, 45, 1, 10));

		viewer.SetPolygonVisible(&polygon, &on);
		viewer.SetHighlightPolygons(new List<uint> { polygon });
		Assert.True(Has(Color.Yellow, 130, 170));

		Assert.True(viewer.RemoveDimension(&dimension));
		// Removing the same id a second time returns false.
		Assert.False(viewer.RemoveDimension(&dimension));
		Assert.False(Has(Color.White, 100, 240, 100, 40));

		viewer.ClearWithoutID(polyline);
		viewer.SetPolylineVisible(&polyline, &on);
		// After ClearWithoutID, no yellow remains where the square was, but the polyline whose id
		// was passed can still be shown in cyan.
		Assert.False(Has(Color.Yellow, 120, 120, 60, 60));
		Assert.True(Has(Color.Cyan, 149, 45, 1, 10));
	}

	[Fact]
	public void PresetViewsAndAutoFitBringUprightSquareIntoView()
	{
		AddSquare(100, 50, true);
		viewer.DefaultViewDirectin = ViewDirection.FrontView;
		// The upright square is at x = 100, outside the front view until AutoFit is turned on.
		Assert.False(Has(Color.Magenta, 0, 0, 298, 298));

		viewer.AutoFit = true;
		Assert.True(Has(Color.Magenta, 149, 149));
		Assert.True(Has(Color.Magenta, 149, 120));

		// The XY view looks down z, so a square in the XZ plane is seen edge-on and no longer
		// covers a point 29 px above the centre.
		viewer.DefaultViewDirectin = ViewDirection.XY;       // seen edge-on from above
		Assert.False(Has(Color.Magenta, 149, 120));
	}

	[Fact]
	public void MouseRotatesZoomsAndPans()
	{
		AddSquare(0, 0);
		// (179,149) is 30 px right of the centre, inside the square.
		Assert.True(Has(Color.Magenta, 179, 149));

		// After rotating about the vertical axis, the square is narrowed horizontally, so it still
		// covers 30 px below the centre but no longer 30 px to the right.
		viewer.Drag(MouseButtons.Left, 149, 400);            // rotate about the vertical axis
		Assert.False(Has(Color.Magenta, 179, 149));
		Assert.True(Has(Color.Magenta, 149, 179));

		for (int i = 0; i < 6; i++)
			viewer.Wheel(120);
		// Six notches of zoom widen it enough to cover (179,149) again.
		Assert.True(Has(Color.Magenta, 179, 149));

		// Dragging the right button 50 px left pans the square from the centre to x = 99.
		viewer.Drag(MouseButtons.Right, 149, 99);
		Assert.True(Has(Color.Magenta, 99, 149));
		Assert.False(Has(Color.Magenta, 149, 149));
	}

	[Fact]
	public void AnotherViewersDirectionChangeLeavesTheAxesAlone()
	{
		var other = new GLViewer { Location = new Point(300, 0), Size = new Size(20, 20), ShowAxis = true };
		form.Controls.Add(other);
		// The second viewer draws once with its own axes before this viewer's red X axis is
		// checked.
		other.Refresh();
		viewer.ShowAxis = true;
		Assert.True(Has(Color.Red, 205, 145, 40, 10));
		other.DefaultViewDirectin = ViewDirection.FrontView;
		Assert.True(Has(Color.Red, 205, 145, 40, 10));
	}
}
