/*
 * Keeps DrawObjectWithText entries keyed by display list ID, together with a shared bounding box
 * and a highlight color, for subclasses such as DimensionManager to fill and draw. It offers
 * lookup, visibility, highlight and removal over the text-carrying type, and deletes the GL
 * display list whenever an entry is removed. After the list changes, the parameterless Update3DBox
 * is called, except in RemoveAll, which clears the box directly. Lookups scan linearly and act on
 * every matching ID, except Remove, which stops at the first match.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DrawObjectWithText = GLViewerControl.DrawObjectWithText;
using System.Runtime.InteropServices;

// These classes need manage many data. It is good if manage by kind(polyline, polygon, text, etc) instead of object

namespace GLViewerControl
{
    public partial class TextObjectManager : IDisposable
    {
        protected List<DrawObjectWithText> m_DrawObjects;
        protected Box3D m_3DBox;
        protected Color m_HighlightColor;

        public TextObjectManager()
        {
            m_DrawObjects = new List<DrawObjectWithText>();
            m_3DBox = new Box3D();
            m_HighlightColor = Color.Yellow;
        }

        #region IDisposable メンバ

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion


        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool GetVisible(uint* id)
        {
            // An unknown ID and a hidden object both return false.
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                if (drawObject.m_ID == *id)
                    return drawObject.m_bVisible;
            }
            return false;
        }

        public unsafe void SetVisible(uint* id, bool* bVisible)
        {
            // Every entry with the ID is changed, not just the first.
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                if (drawObject.m_ID == *id)
                {
                    drawObject.m_bVisible = *bVisible;
                }
            }
        }

        //return: true:remove the polygon
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public unsafe bool Remove(uint* id)
        {
            int i = 0;
            // Returning right after RemoveAt means the enumeration never resumes over the changed
            // list.
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                if (*id == drawObject.m_ID)
                {
                    NativeMethods.glDeleteLists(*id, 1);
                    m_DrawObjects.RemoveAt(i);
                    Update3DBox();
                    return true;
                }
                ++i;
            }
            return false;
        }

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public bool RemoveWithoutID(uint id)
        {
            bool bIsExist = false;
            DrawObjectWithText drawObjectWithoutRemoveID = null;
            uint nID;

            // Only the object with id survives, and its display list is kept while every other
            // list is deleted. If id is absent, all entries are removed and false is returned.
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                nID = drawObject.m_ID;
                if (id == nID)
                {
                    drawObjectWithoutRemoveID = drawObject;
                    bIsExist = true;
                }
                else
                {
                    NativeMethods.glDeleteLists(nID, 1);
                }
            }

            m_DrawObjects.Clear();

            if (bIsExist == true)
            {
                m_DrawObjects.Add(drawObjectWithoutRemoveID);
                m_3DBox.Clear();
                Update3DBox();
            }

            return bIsExist;
        }

        public void RemoveAll()
        {
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                NativeMethods.glDeleteLists(drawObject.m_ID, 1);
            }

            // The list is now empty, so the box is cleared directly to match.
            m_DrawObjects.Clear();
            m_3DBox.Clear();
        }

        public unsafe void SetHighlight(uint* id, bool* bHighlight)
        {
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                if (drawObject.m_ID == *id)
                {
                    drawObject.m_bIsHighlight = *bHighlight;
                }
            }
        }

        /// <summary>
        /// Sets or clears the flag on every entry. DimensionManager.Render then draws flagged
        /// entries in m_HighlightColor.
        /// </summary>
        public unsafe void SetAllHighlight(bool* bHighlight)
        {
            foreach (DrawObjectWithText drawObject in m_DrawObjects)
            {
                drawObject.m_bIsHighlight = *bHighlight;
            }
        }

        /// <summary>
        /// Returns the manager's own Box3D reference, so changes made through it affect this
        /// manager.
        /// </summary>
        public void Get3DBox(ref Box3D box)
        {
            box = m_3DBox;
        }
    }
}
