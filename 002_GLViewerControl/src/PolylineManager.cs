/*
 * Compiles line geometry into OpenGL display lists and registers each as a DrawObject.
 * AddPolyLineDummy draws a managed coordinate list as GL_LINES, and AddPolyLineBase draws native
 * points as one strip. CompileLineStrip is the shared static step, which DimensionManager also
 * uses. Each add returns the new list ID, or 0 if glGenLists failed.
 */
using System.Collections.Generic;
using System.Drawing;
using DrawObject = GLViewerControl.DrawObject;
using DrawObjectManager = GLViewerControl.DrawObjectManager;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Base.Polygon;

namespace GLViewerControl
{
    public class PolylineManager : DrawObjectManager
    {
        public PolylineManager()
        {
        }

        public uint AddPolyLineDummy(List<Coordinate> cods, Color color)
        {
            DrawObject drawObject;
            uint id = NativeMethods.glGenLists(1);

            if (id == 0)
            {
                Debug.Assert(true, "cant make new display list");
                return 0;
            }

            NativeMethods.glNewList(id, NativeMethods.GL_COMPILE);
            // GL_LINES pairs consecutive points into separate segments: four points give p0–p1 and
            // p2–p3, and OpenGL drops an odd last point. Every point still widens the box. An
            // empty list compiles an empty display list and leaves the object's box empty.
            NativeMethods.glBegin(NativeMethods.GL_LINES);

            drawObject = new DrawObject();
            foreach (Coordinate cord in cods)
            {
                NativeMethods.glVertex3d(cord.x, cord.y, cord.z);
                drawObject.m_3DBox.Update3DBox(cord.x, cord.y, cord.z);
            }
            NativeMethods.glEnd();
            NativeMethods.glEndList();

            drawObject.m_ID = id;
            drawObject.m_Color = color;
            drawObject.m_bVisible = true;
            drawObject.m_bIsHighlight = false;

            m_DrawObjects.Add(drawObject);
            Update3DBox();

            return id;
        }

        /// <summary>
        /// The native points are drawn as one line strip. Returns the display list ID, or 0.
        /// </summary>
        public unsafe uint AddPolyLineBase(Polyline* cods, Color color)
        {
            uint id = NativeMethods.glGenLists(1);
            if (id == 0)
            {
                return 0;
            }

            DrawObject drawObject = new DrawObject();
            // The strip is compiled and the object's box widened before the object joins the list,
            // so Update3DBox sees its full extent.
            CompileLineStrip(id, cods, drawObject.m_3DBox);

            drawObject.m_ID = id;
            drawObject.m_Color = color;
            m_DrawObjects.Add(drawObject);
            Update3DBox();

            return id;
        }

        /// <summary>
        /// Compiles the native points as one line strip into list id and widens box by them.
        /// </summary>
        internal static unsafe void CompileLineStrip(uint id, Polyline* cods, Box3D box)
        {
            // id must already come from glGenLists. GL_LINE_STRIP joins the m_iCount points in
            // order, so n points give n−1 segments and fewer than two draw nothing. box is widened
            // by every point, whatever it already holds.
            NativeMethods.glNewList(id, NativeMethods.GL_COMPILE);
            NativeMethods.glBegin(NativeMethods.GL_LINE_STRIP);
            for (int i = 0; i < cods->m_iCount; i++)
            {
                Coordinate cord = cods->m_pPoints[i];
                NativeMethods.glVertex3d(cord.x, cord.y, cord.z);
                box.Update3DBox(cord.x, cord.y, cord.z);
            }
            NativeMethods.glEnd();
            NativeMethods.glEndList();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
            if (!bDisposing)
            {
                base.Dispose(false);
                return;
            }

            try
            {
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }

}
