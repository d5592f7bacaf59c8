/*
 * A DrawObject that also carries a label string and its 3D anchor point, which DimensionManager
 * uses to place bitmap text. The anchor starts at the origin, and the text stays null until set.
 */
using DrawObject = GLViewerControl.DrawObject;
using System.Runtime.InteropServices;

namespace GLViewerControl
{
    public class DrawObjectWithText : DrawObject
    {
        public string m_sText;
        public Coordinate m_TextPos;

        public DrawObjectWithText()
        {
            m_TextPos.x = 0;
            m_TextPos.y = 0;
            m_TextPos.z = 0;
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
