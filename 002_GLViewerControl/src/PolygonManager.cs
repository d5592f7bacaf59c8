using DrawObject = GLViewerControl.DrawObject;
using DrawObjectManager = GLViewerControl.DrawObjectManager;
using System.Runtime.InteropServices;

namespace GLViewerControl
{
    /// <summary>
    /// Shares all behaviour with DrawObjectManager. It only exists to give polygons their own list
    /// and box.
    /// </summary>
    public class PolygonManager : DrawObjectManager
    {
        public PolygonManager()
        {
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
