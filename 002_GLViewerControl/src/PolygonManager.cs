/*
 * Compiles surface geometry into OpenGL display lists and registers each as a DrawObject in the
 * inherited list. AddPolygonDummy draws each facet as a GL_POLYGON with the facet's stored normal.
 * AddPolygonBase and AddPolygonBaseWithout3DBox read native triangle data through AddTris, which
 * computes one normal per triangle. Both paths end in AddObject. A return of 0 means glGenLists
 * failed and nothing was compiled or added.
 */
using DrawObject = GLViewerControl.DrawObject;
using DrawObjectManager = GLViewerControl.DrawObjectManager;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using Base.Polygon;

namespace GLViewerControl
{
    public class PolygonManager : DrawObjectManager
    {
        public PolygonManager()
        {
        }

        /// <summary>
        /// One GL_POLYGON per facet with its normal. Returns the display list ID, or 0.
        /// </summary>
        public unsafe uint AddPolygonDummy(List<Facet> facets, Color color)
        {
            uint id = NativeMethods.glGenLists(1);
            if (id == 0)
            {
                return 0;
            }

            DrawObject drawObject = new DrawObject();
            NativeMethods.glNewList(id, NativeMethods.GL_COMPILE);
            foreach (Facet facet in facets)
            {
                NativeMethods.glBegin(NativeMethods.GL_POLYGON);
                NativeMethods.glNormal3d(facet.m_Normal.x, facet.m_Normal.y, facet.m_Normal.z);
                // m_iCount vertices are read from m_pPoints, and each one widens the object's own
                // box.
                for (int i = 0; i < facet.m_iCount; i++)
                {
                    Coordinate cord = facet.m_pPoints[i];
                    NativeMethods.glVertex3d(cord.x, cord.y, cord.z);
                    drawObject.m_3DBox.Update3DBox(cord.x, cord.y, cord.z);
                }
                NativeMethods.glEnd();
            }
            NativeMethods.glEndList();

            return AddObject(drawObject, id, color);
        }

        public unsafe uint AddPolygonBase(Tris* pTris, Color color)
        {
            return AddTris(pTris, color, true);
        }

        /// <summary>
        /// As AddPolygonBase, but the triangles do not count in the bounding box.
        /// </summary>
        public unsafe uint AddPolygonBaseWithout3DBox(Tris* pTris, Color color)
        {
            return AddTris(pTris, color, false);
        }

        unsafe uint AddTris(Tris* pTris, Color color, bool bUpdate3DBox)
        {
            uint id = NativeMethods.glGenLists(1);
            if (id == 0)
            {
                return 0;
            }

            DrawObject drawObject = new DrawObject();
            NativeMethods.glNewList(id, NativeMethods.GL_COMPILE);
            NativeMethods.glBegin(NativeMethods.GL_TRIANGLES);
            // m_iCount is a triangle count, so 3*m_iCount points are read, three per triangle, and
            // m_pPoints must hold that many.
            for (int i = 0; i < pTris->m_iCount * 3; i++)
            {
                Coordinate cord = pTris->m_pPoints[i];
                // At the first vertex of each triangle, the cross product (b−a)×(c−a) is set as
                // the normal for all three vertices. For a=(0,0,0), b=(1,0,0), c=(0,1,0) it is
                // (0,0,1). It is not scaled to unit length; its length is twice the triangle area.
                if (i % 3 == 0)
                {
                    // Normal of the triangle from its three points
                    Coordinate b = pTris->m_pPoints[i + 1], c = pTris->m_pPoints[i + 2];
                    NativeMethods.glNormal3d((b.y - cord.y) * (c.z - cord.z) - (b.z - cord.z) * (c.y - cord.y),
                                             (b.z - cord.z) * (c.x - cord.x) - (b.x - cord.x) * (c.z - cord.z),
                                             (b.x - cord.x) * (c.y - cord.y) - (b.y - cord.y) * (c.x - cord.x));
                }
                NativeMethods.glVertex3d(cord.x, cord.y, cord.z);
                // With bUpdate3DBox false, the object's box stays empty, and an empty Box3D adds
                // nothing when merged into another.
                if (bUpdate3DBox)
                {
                    drawObject.m_3DBox.Update3DBox(cord.x, cord.y, cord.z);
                }
            }
            NativeMethods.glEnd();
            NativeMethods.glEndList();

            return AddObject(drawObject, id, color);
        }

        /// <summary>
        /// Shared tail of both add paths. Update3DBox is called after the append so that it sees
        /// the new object.
        /// </summary>
        uint AddObject(DrawObject drawObject, uint id, Color color)
        {
            drawObject.m_ID = id;
            drawObject.m_Color = color;
            m_DrawObjects.Add(drawObject);
            Update3DBox();
            return id;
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
