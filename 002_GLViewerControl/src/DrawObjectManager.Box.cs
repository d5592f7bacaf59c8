using DrawObject = GLViewerControl.DrawObject;

namespace GLViewerControl
{
    public partial class DrawObjectManager
    {
        /// <summary>
        /// Rebuilds the manager's box from the boxes of all objects.
        /// </summary>
        public void Update3DBox()
        {
            m_3DBox.Clear();
            foreach (DrawObject drawObject in m_DrawObjects)
                m_3DBox.Update3DBox(drawObject.m_3DBox);
        }
    }
}
