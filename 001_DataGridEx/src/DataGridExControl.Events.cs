/*
 * Defines the per-column descriptor that drives the grid control's behavior, and the control's
 * public events together with protected raise helpers. The control looks up a descriptor by column
 * index and reads its edit mode to decide whether a cell may be edited, shows the overlay button
 * or reacts to double-clicks. Each raise_ method copies the event's delegate into a local before
 * the null check, so a handler removed between the check and the call does not lead to invoking
 * null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DataGridEx
{
    public class GridExColumnHeaderInfo : IDisposable
    {
    	#region 列挙型

        /// <summary>
        /// The control compares against these values: only MODE_TEXT lets in-cell editing start,
        /// MODE_BUTTON and MODE_BUTTON_DBLCLK show the overlay button, and the three DBLCLK modes
        /// raise CellDblClicked on double-click or Enter.
        /// </summary>
        public enum CellEditMode
        {
            MODE_INVALID = 0,		    // モードなし
            MODE_TEXT,				    // 編集モード
            MODE_TEXT_DBLCLK,		    // 編集&ダブルクリック
            MODE_BUTTON,			    // ボタン
            MODE_BUTTON_DBLCLK,		    // ボタン＆ダブルクリック
            MODE_DBLCLK,			    // ダブルクリック
            MODE_UNKNOWN			    // 不明
        };

    	#endregion

        /// <summary>
        /// AddColumn overwrites this with the grid's column count at the moment of adding, so a
        /// value set by the caller is not kept; the control also uses it as the hashtable key.
        /// </summary>
        public int m_iColIndex;
        public string m_sName;
        public string m_sTitle;
        public CellEditMode m_EditMode;
        /// <summary>
        /// Applied as the grid column's width when the column is added.
        /// </summary>
        public int m_iWidth;

        public GridExColumnHeaderInfo()
        {
        }

        #region Implementation of Interface

        public void Dispose()
    	{
            // No resources are held here; the virtual overload gives derived classes a place to
            // release theirs.
            Dispose(true);

            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);		
    	}

    	#endregion

        #region プライベート関数

        protected virtual void Dispose(bool disposing)
        {
        }


        #endregion
    }


    public partial class DataGridExControl : UserControl
    {
        public delegate void EventTestHandler(Object sender);
        [Category("Appearance")]
        [Browsable(true)]
        public event EventTestHandler EventTest;
        /// <summary>
        /// colInfo is the descriptor of the current column, iRow the current row index and sText
        /// the cell text, with "" for an empty cell.
        /// </summary>
        public delegate void BtnClickEventHandler(Object sender, GridExColumnHeaderInfo colInfo, int iRow,  string sText);
        [Browsable(true)]
        [Category("GRIDEX")]
        public event BtnClickEventHandler EditBtnClicked;
        /// <summary>
        /// The control raises this on a change of current row, always with sText set to "".
        /// </summary>
        public delegate void CellClickEventHandler(Object sender, GridExColumnHeaderInfo colInfo, int iRow,  string sText);
        [Browsable(true)]
        [Category("GRIDEX")]
        public event CellClickEventHandler CellClicked;
        public delegate void CellDblClickEventHandler(Object sender, GridExColumnHeaderInfo colInfo, int iRow,  string sText);
        [Category("GRIDEX")]
        [Browsable(true)]
        public event CellDblClickEventHandler CellDblClicked;
        public delegate void CellTextEditEventHandler(Object sender, GridExColumnHeaderInfo colInfo, int iRow,  string sText);
        [Browsable(true)]
        [Category("GRIDEX")]
        public event CellTextEditEventHandler CellTextEdit;
        /// <summary>
        /// iCol is the current cell's column index, or -1 when no cell is selected.
        /// </summary>
        public delegate void CellKeyDownEventHandler(Object sender, GridExColumnHeaderInfo colInfo, Keys keyType, int iCol);
        [Browsable(true)]
        [Category("GRIDEX")]
        public event CellKeyDownEventHandler CellKeyDown;

        protected void raise_EventTest(Object sender)
        {
            // The local copy keeps the null check and the call on the same delegate even if
            // handlers change in between.
            EventTestHandler handler = EventTest;
            if( handler != null ){
                handler(sender);
            }
        }

        protected void raise_EditBtnClicked(Object sender, GridExColumnHeaderInfo colInfo, int iRow, string sText)
        {
            BtnClickEventHandler handler = EditBtnClicked;
            if( handler != null ){
                handler(sender, colInfo, iRow, sText);
            }
        }

        protected void raise_CellClicked(Object sender, GridExColumnHeaderInfo colInfo, int iRow, string sText)
        {
            CellClickEventHandler handler = CellClicked;
            if( handler != null ){
                handler(sender, colInfo, iRow, sText);
            }
        }

        protected void raise_CellDblClicked(Object sender, GridExColumnHeaderInfo colInfo, int iRow, string sText)
        {
            CellDblClickEventHandler handler = CellDblClicked;
            if( handler != null ){
                handler(sender, colInfo, iRow, sText);
            }
        }

        protected void raise_CellTextEdit(Object sender, GridExColumnHeaderInfo colInfo, int iRow, string sText)
        {
            CellTextEditEventHandler handler = CellTextEdit;
            if( handler != null ){
                handler(sender, colInfo, iRow, sText);
            }
        }

        protected void raise_CellKeyDown(Object sender, GridExColumnHeaderInfo colInfo, Keys keyType, int iCol)
        {
            CellKeyDownEventHandler handler = CellKeyDown;
            if( handler != null ){
                handler(sender, colInfo, keyType, iCol);
            }
        }
    }
}
