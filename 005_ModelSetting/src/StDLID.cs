/*
 * Holds a station index with eight part IDs, where zero means no part, and collects the set IDs
 * into a caller's list. Dispose does no work here; derived classes can override Dispose(bool).
 */
using System;
using System.Collections.Generic;

namespace ModelSetting {
    public class StDLID : IDisposable {

        public StDLID (uint iSTIndex) {
            m_iSTIndex = iSTIndex;
            m_HolderID = 0;
            m_BushID = 0;
            m_ExtensionID = 0;
            m_CutterID = 0;
            m_ShankHolderID = 0;
            m_TipID = 0;
            m_ToolID = 0;
            m_OtherToolID = 0;
        }

        public uint m_iSTIndex;
        public uint m_HolderID;
        public uint m_BushID;
        public uint m_ExtensionID;
        public uint m_CutterID;
        public uint m_ShankHolderID;
        public uint m_TipID;
        public uint m_ToolID;
        public uint m_OtherToolID;

        /// <summary>
        /// Appends each non-zero ID in the fixed order holder, bush, extension, cutter, shank
        /// holder, tip, tool, other tool. The list is neither cleared nor de-duplicated, so with
        /// holder 5 and cutter 9 set it gains 5 then 9 after any existing entries. A null list only
        /// fails once a non-zero ID is reached.
        /// </summary>
        public void GetValidID (List<uint> dspid) {
            uint dValue;
            dValue = m_HolderID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_BushID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_ExtensionID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_CutterID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_ShankHolderID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_TipID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_ToolID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
            dValue = m_OtherToolID;
            if (dValue != 0) {
                dspid.Add (dValue);
            }
        }

        protected virtual void Dispose(bool disposing) {
        }

        #region IDisposable メンバ

        public void Dispose () {
            this.Dispose (true);
            GC.SuppressFinalize (this);
        }

        #endregion
    }
}
