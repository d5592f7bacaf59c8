using DrawObject = GLViewerControl.DrawObject;

namespace GLViewerControl
{
    public partial class DrawObjectManager
    {
        /// <summary>
        /// Rebuilds the manager's box from the boxes of all objects.
        /// </summary>
        public unsafe void Update3DBox()
        {
            double x, y, z;
            m_3DBox.Clear();
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                if (drawObject.m_3DBox.GetMin(&x, &y, &z))
                    m_3DBox.Update3DBox(x, y, z);
                if (drawObject.m_3DBox.GetMax(&x, &y, &z))
                    m_3DBox.Update3DBox(x, y, z);
            }
        }
    }
}
