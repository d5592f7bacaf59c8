/*
 * Owns a list of DrawObject entries keyed by display list ID, plus a shared bounding box and a
 * highlight color. It offers lookup, visibility, highlight, removal and rendering over those
 * entries. Subclasses add the objects, and after the list changes the parameterless Update3DBox is
 * called. Lookups scan linearly and, except in Remove, act on every entry with a matching ID.
 * Removal also deletes the GL display list, so an ID must not be used after it is removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DrawObject = GLViewerControl.DrawObject;
using System.Runtime.InteropServices;

namespace GLViewerControl
{
    public partial class DrawObjectManager : IDisposable
    {
        protected List<DrawObject> m_DrawObjects;
        protected Box3D m_3DBox;
        protected Color m_HighlightColor;

        public DrawObjectManager()
        {
            m_DrawObjects = new List<DrawObject>();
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
            // Returns false both for a hidden object and for an unknown ID, so the result alone
            // cannot tell them apart.
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                if (drawObject.m_ID == *id)
                    return drawObject.m_bVisible;
            }
            return false;
        }

        public unsafe void SetVisible(uint* id, bool* bVisible)
        {
            // Every entry with the ID is changed, not just the first.
            foreach (DrawObject drawObject in m_DrawObjects)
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
            // Returning right after RemoveAt stops the foreach from resuming over the changed
            // list, so only the first match is removed.
            foreach (DrawObject drawObject in m_DrawObjects)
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
            // Keeps only the object matching id and deletes every other display list. With IDs 3,
            // 5 and 7 and id 5, only 5 remains. With id 9, all three are deleted, the list ends
            // empty and false is returned.
            bool bIsExist = false;
            DrawObject drawObjectWithoutRemoveID = null;
            uint nID;

            foreach (DrawObject drawObject in m_DrawObjects)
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
                // The box is cleared before Update3DBox is called for the one remaining object.
                m_3DBox.Clear();
                Update3DBox();
            }

            return bIsExist;
        }

        public void RemoveAll()
        {
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                NativeMethods.glDeleteLists(drawObject.m_ID, 1);
            }

            m_DrawObjects.Clear();
            m_3DBox.Clear();
        }

        /// <summary>
        /// Replaces the highlight set: all flags are cleared first, then each listed ID is set. An
        /// empty list unhighlights everything, and IDs not present are ignored.
        /// </summary>
        public void SetHighlight(List<uint> id)
        {
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                drawObject.m_bIsHighlight = false;
            }

            foreach (uint uID in id)
            {
                foreach (DrawObject drawObject in m_DrawObjects)
                {
                    if (drawObject.m_ID == uID)
                    {
                        drawObject.m_bIsHighlight = true;
                    }
                }
            }
        }

        public unsafe void SetHighlight(uint* id, bool* bHighlight)
        {
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                if (drawObject.m_ID == *id)
                {
                    drawObject.m_bIsHighlight = *bHighlight;
                }
            }
        }

        public unsafe void SetAllHighlight(bool* bHighlight)
        {
            foreach (DrawObject drawObject in m_DrawObjects)
            {
                drawObject.m_bIsHighlight = *bHighlight;
            }
        }

        /// <summary>
        /// Draws visible objects in list order. A highlighted object uses m_HighlightColor instead
        /// of its own color, set with glColor3ub before its list is replayed.
        /// </summary>
        public void Render()
        {
            foreach (DrawObject drawObject in m_DrawObjects)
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
                NativeMethods.glColor3ub(color.R, color.G, color.B);
                NativeMethods.glCallList(drawObject.m_ID);
             }

        }

        /// <summary>
        /// Hands out the manager's own Box3D instance, not a copy, so Clear or Update3DBox called
        /// on it changes the manager's box.
        /// </summary>
        public void Get3DBox(ref Box3D box)
        {
            box = m_3DBox;
        }

    }

}
