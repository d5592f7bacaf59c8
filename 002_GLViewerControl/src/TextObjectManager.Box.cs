using DrawObjectWithText = GLViewerControl.DrawObjectWithText;

namespace GLViewerControl
{
    public partial class TextObjectManager
    {
        /// <summary>
        /// Rebuilds the manager's box from the boxes of all objects.
        /// </summary>
        public void Update3DBox()
        {
            m_3DBox.Clear();
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
                m_3DBox.Update3DBox(drawObject.m_3DBox);
        }
    }
}
