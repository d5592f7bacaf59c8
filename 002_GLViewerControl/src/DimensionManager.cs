/*
 * Stores dimension annotations, each a compiled line-strip display list plus a text label, and
 * draws them with OpenGL. AddDimension compiles the strip through PolylineManager.CompileLineStrip
 * and grows the object's box by the strip and by a cube around the label. Render replays each
 * visible strip in its own color or the highlight color. It then draws the label with bitmap-font
 * display lists at a raster position built from the label point, the view direction and the view
 * center. SetViewInfo supplies that direction and center, so it has to be called before Render
 * whenever the view changes.
 */
using System;
using System.Drawing;
using TextObjectManager = GLViewerControl.TextObjectManager;
using DrawObjectWithText = GLViewerControl.DrawObjectWithText;
using System.Runtime.InteropServices;
using Base.Polygon;

namespace GLViewerControl
{
    public class DimensionManager : TextObjectManager
    {
        /// <summary>
        /// Base of the font bitmap display lists. Each byte b of a label is drawn by list
        /// m_FontBmpListID + b through glListBase and glCallLists, so "AB" calls lists base+65 and
        /// base+66.
        /// </summary>
        uint m_FontBmpListID;
        /// <summary>
        /// Set only by SetViewInfo and read by Render for every label.
        /// </summary>
        Coordinate m_ViewCenter;
        ViewDirection m_ViewDirection;

        public DimensionManager(uint idFontBmp)
        {
            m_FontBmpListID = idFontBmp;
        }

        /// <summary>
        /// Compiles the dimension line strip and keeps the label at pntStr. margin leaves room
        /// around the label in the bounding box. Returns the display list ID, or 0.
        /// </summary>
        public unsafe uint AddDimension(Polyline* cods, Coordinate pntStr, string sStr, Color color, double margin)
        {
            // Display list 0 is never a valid name, so a 0 from glGenLists means failure and is
            // passed on to the caller. Nothing is compiled or added in that case.
            uint id = NativeMethods.glGenLists(1);
            if (id == 0)
            {
                return 0;
            }

            DrawObjectWithText drawObject = new DrawObjectWithText();
            PolylineManager.CompileLineStrip(id, cods, drawObject.m_3DBox);

            // Widening by the label point plus and minus margin on each axis keeps the label
            // inside the box. A label at (10,0,0) with margin 2 adds the corners (8,-2,-2) and
            // (12,2,2).
            drawObject.m_3DBox.Update3DBox(pntStr.x - margin, pntStr.y - margin, pntStr.z - margin);
            drawObject.m_3DBox.Update3DBox(pntStr.x + margin, pntStr.y + margin, pntStr.z + margin);

            drawObject.m_ID = id;
            drawObject.m_Color = color;
            drawObject.m_sText = sStr;
            drawObject.m_TextPos = pntStr;
            m_DrawObjects.Add(drawObject);
            Update3DBox();

            return id;
        }

        unsafe public void Render()
        {
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                if (drawObject.m_bVisible == false) continue;

                Color color = new Color();
                if (drawObject.m_bIsHighlight == true)
                {
                    color = m_HighlightColor;
                }
                else
                {
                    color = drawObject.m_Color;
                }
                // The color is set before glCallList because the strip compiled by
                // CompileLineStrip holds no color of its own. The raster color used for the text
                // is also taken from it at glRasterPos.
                NativeMethods.glColor3ub(color.R, color.G, color.B);
                NativeMethods.glCallList(drawObject.m_ID);

                // Push, LoadIdentity and Pop give the label its own modelview, so the strip's
                // transform does not move the text. The fixed translation along -z applies before
                // the raster position is set.
                NativeMethods.glPushMatrix();
                NativeMethods.glLoadIdentity();
                NativeMethods.glTranslatef(0, 0, -5000.0f);
                NativeMethods.glListBase(m_FontBmpListID);

                Coordinate cBmpPos = new Coordinate();
                // Maps the label point into view axes by swapping and negating components. With
                // Y_X_PLANE, (1,2,3) becomes (2,1,-3). The isometric views and any other value put
                // the label at the origin.
                switch (m_ViewDirection)
                {
                    case ViewDirection.Z_X_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.z;
                        cBmpPos.y = drawObject.m_TextPos.x;
                        cBmpPos.z = drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.Z_Y_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.z;
                        cBmpPos.y = drawObject.m_TextPos.y;
                        cBmpPos.z = drawObject.m_TextPos.x;
                        break;
                    case ViewDirection.Z_MINUS_X_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.z;
                        cBmpPos.y = -drawObject.m_TextPos.x;
                        cBmpPos.z = -drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.MINUS_Z_X_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.z;
                        cBmpPos.y = drawObject.m_TextPos.x;
                        cBmpPos.z = -drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.MINUS_Z_MINUS_X_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.z;
                        cBmpPos.y = -drawObject.m_TextPos.x;
                        cBmpPos.z = drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.Y_X_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.y;
                        cBmpPos.y = drawObject.m_TextPos.x;
                        cBmpPos.z = -drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.Y_Z_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.y;
                        cBmpPos.y = drawObject.m_TextPos.z;
                        cBmpPos.z = drawObject.m_TextPos.x;
                        break;
                    case ViewDirection.Y_MINUS_X_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.y;
                        cBmpPos.y = -drawObject.m_TextPos.x;
                        cBmpPos.z = drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.MINUS_Y_X_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.y;
                        cBmpPos.y = drawObject.m_TextPos.x;
                        cBmpPos.z = drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.MINUS_Y_MINUS_X_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.y;
                        cBmpPos.y = -drawObject.m_TextPos.x;
                        cBmpPos.z = -drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.X_Y_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.x;
                        cBmpPos.y = drawObject.m_TextPos.y;
                        cBmpPos.z = drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.X_Z_PLANE:
                        cBmpPos.x = drawObject.m_TextPos.x;
                        cBmpPos.y = drawObject.m_TextPos.z;
                        cBmpPos.z = -drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.MINUS_X_Y_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.x;
                        cBmpPos.y = drawObject.m_TextPos.y;
                        cBmpPos.z = drawObject.m_TextPos.z;
                        break;
                    case ViewDirection.MINUS_X_Z_PLANE:
                        cBmpPos.x = -drawObject.m_TextPos.x;
                        cBmpPos.y = drawObject.m_TextPos.z;
                        cBmpPos.z = -drawObject.m_TextPos.y;
                        break;
                    case ViewDirection.ISOMETRIC_1:
                    case ViewDirection.ISOMETRIC_2:
                    default:
                        cBmpPos.x = 0;
                        cBmpPos.y = 0;
                        cBmpPos.z = 0;
                        break;
                }

                Coordinate cObjCenter = new Coordinate();
                // The view center is subtracted so the label sits relative to it. With center
                // (0.5,0,0), the example above is rastered at (1.5,1,-3).
                cObjCenter.x = cBmpPos.x - m_ViewCenter.x;
                cObjCenter.y = cBmpPos.y - m_ViewCenter.y;
                double d = cBmpPos.z - m_ViewCenter.z;
                cObjCenter.z = d;
                NativeMethods.glRasterPos3d(cObjCenter.x, cObjCenter.y, d);

                // The label is copied to unmanaged ANSI bytes because glCallLists reads one
                // unsigned byte per list name. The count passed is the .NET string length, and the
                // buffer is freed right after the call.
                IntPtr mystr = Marshal.StringToHGlobalAnsi(drawObject.m_sText);
                NativeMethods.glCallLists(drawObject.m_sText.Length, NativeMethods.GL_UNSIGNED_BYTE, mystr.ToPointer());
                Marshal.FreeHGlobal(mystr);

                NativeMethods.glPopMatrix();

            }

        }

        /// <summary>
        /// Copies the center component by component and stores the direction. Both are used only at
        /// the next Render.
        /// </summary>
        public void SetViewInfo(Coordinate center, ViewDirection direction)
        {
            m_ViewDirection = direction;
            m_ViewCenter.x = center.x;
            m_ViewCenter.y = center.y;
            m_ViewCenter.z = center.z;
        }

        /// <summary>
        /// Both branches end in base.Dispose with the same flag, and this class adds nothing of its
        /// own to release.
        /// </summary>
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
