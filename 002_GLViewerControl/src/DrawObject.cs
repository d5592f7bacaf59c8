/*
 * A drawable item: the name of its OpenGL display list, its color, its own bounding box and its
 * visible and highlight flags. All are public fields that the managers read and write directly.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GLViewerControl
{
    public class DrawObject : IDisposable 
    {
        public uint m_ID;
        public Color m_Color;
        public Box3D m_3DBox;
        public bool m_bVisible;
        public bool m_bIsHighlight;

        public DrawObject()
        {
            // ID 0 means no list yet; the managers assign the glGenLists result.
            m_ID = 0;
            m_3DBox = new Box3D();
            m_Color = Color.Blue;
            m_bVisible = true;
            m_bIsHighlight = false;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

   }
}
