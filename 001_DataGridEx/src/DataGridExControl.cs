/*
 * Wraps a DataGridView-derived grid in a user control that remembers the current cell and drives
 * per-column behavior from descriptors held in a hashtable keyed by column index. Columns must be
 * added through AddColumn so that the hashtable and the grid columns stay aligned, and
 * RemoveAllColumn clears both together. grdEx_CellEnter records the entered column and row, places
 * the overlay button over button-mode cells and raises CellClicked on a row change. The click,
 * double-click, button and end-edit handlers act only when the grid's current row equals the
 * recorded row. Keys reach grdEx_KeyDown both from the grid's KeyDown event and through its
 * CmdKeyEvent.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace DataGridEx
{
    public partial class DataGridExControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Column of the last entered cell, -1 before any entry and after RemoveAllColumn; because
        /// it is the hashtable key, an index with no descriptor makes every lookup return null and
        /// the handlers skip their work.
        /// </summary>
        private int m_iColIndex;
        /// <summary>
        /// Row of the last entered cell; -1 initially and after RemoveAllRows, so the next cell
        /// entry on any row counts as a row change.
        /// </summary>
        private int m_iRowIndex;
        /// <summary>
        /// Set by a column header click and cleared at the end of the next CellEnter that finds a
        /// descriptor, so the cell entry that follows a header-click sort does not raise
        /// CellClicked even though the row index may differ.
        /// </summary>
        private bool m_bIsSorting;
        /// <summary>
        /// Column index to GridExColumnHeaderInfo; the Hashtable indexer returns null for a missing
        /// key, which the lookups below rely on.
        /// </summary>
        private Hashtable m_ColInfo;

        public DataGridExControl()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            m_iColIndex = -1;
            m_iRowIndex = -1;
            m_ColInfo = new Hashtable();
            m_bIsSorting = false;
            // Keys that the grid passes through its command-key hook are turned into the same
            // handling as ordinary KeyDown.
            grdEx.CmdKeyEvent += new DataGridViewEx.CmdKeyEventHandler(this.grdEx_CmdKeyEventHandler);
        }

        #region パブリック関数

        /// <summary>
        /// ヘッダに新しい列を追加
        /// </summary>
        public void AddColumn(ref GridExColumnHeaderInfo hdrInfo)
        {
            // Read before Columns.Add, so it equals the new column's position: with 3 columns
            // present the new one gets index 3.
            hdrInfo.m_iColIndex = grdEx.ColumnCount;

            grdEx.Columns.Add(hdrInfo.m_sName, hdrInfo.m_sTitle);
            grdEx.Columns[hdrInfo.m_iColIndex].Width = hdrInfo.m_iWidth;
            // Hashtable.Add throws on a duplicate key, so one index can hold only one descriptor;
            // after RemoveAllColumn indices start again at 0.
            m_ColInfo.Add(hdrInfo.m_iColIndex, hdrInfo);
        }
        /// <summary>
        /// 行追加
        /// </summary>
        public void AddEmptyRow(ref bool bFocus)
        {
            // Column 0 is used when nothing is selected; otherwise the new row is selected in the
            // current cell's column.
            int iColumn = 0;
            if( grdEx.SelectedCells.Count>0 ){
                iColumn = grdEx.CurrentCell.ColumnIndex;
            }

            grdEx.Rows.Add();

            if( bFocus==(true) ){
                int iRow = grdEx.Rows.Count-1;
                grdEx[iColumn, iRow].Selected = true;
            }
        }
        /// <summary>
        /// 行追加
        /// </summary>
        public void AddRow(DataGridViewRow row, ref bool bFocus)
        {
            if( grdEx.SelectedCells.Count>0 ){
                int iColumn = grdEx.CurrentCell.ColumnIndex;
            }
            // The row is always appended at the end of the grid.
            grdEx.Rows.Add(row);

            if( bFocus == ( true ) ){
                int iRow = grdEx.Rows.Count - 1;
                // Column 0 of the new row is selected, but editing starts only if the last entered
                // column is MODE_TEXT; BeginEdit(true) selects all of the cell's text.
                grdEx[0, iRow].Selected = true;
                GridExColumnHeaderInfo colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

                if( colInfo != null ){
                    if( colInfo.m_EditMode == GridExColumnHeaderInfo.CellEditMode.MODE_TEXT ){
                        grdEx.BeginEdit(true);

                    }
                }
            }
        }
        /// <summary>
        /// 行挿入
        /// </summary>
        public void InsertRow(DataGridViewRow row, ref bool bFocus)
        {
            // With no rows the grid has no current cell to insert after, so the row is appended
            // through AddRow.
            if( grdEx.Rows.Count <= 0 ){
                AddRow(row, ref bFocus);
                return;
            }

            GridExColumnHeaderInfo colInfo;

            // The row goes directly below the current one: current row 4 gives a new row at index
            // 5.
            int iRow = grdEx.CurrentCell.RowIndex+1;

            grdEx.Rows.Insert(iRow, row);

            if( bFocus==(true) ){
                grdEx[0, iRow].Selected = true;
                colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

                if( colInfo != null ){
                    if( colInfo.m_EditMode == GridExColumnHeaderInfo.CellEditMode.MODE_TEXT ){
                        grdEx.BeginEdit(true);
                    }
                }
            }
        }
        /// <summary>
        /// 全て行削除
        /// </summary>
        public void RemoveAllRows()
        {
            grdEx.Rows.Clear();
            // Resetting makes the next cell entry count as a row change and raise CellClicked.
            m_iRowIndex = -1;
        }
        /// <summary>
        /// 全列削除
        /// </summary>
        public void RemoveAllColumn()
        {
            grdEx.Columns.Clear();
            m_ColInfo.Clear();
            // Until a cell is entered again, descriptor lookups find nothing and the handlers do
            // nothing.
            m_iColIndex = -1;
        }
        /// <summary>
        /// カレント行のコピー
        /// </summary>
        public void CopyCurrentRow()
        {
            if( grdEx.SelectedCells.Count>0 ){
                int iColumn = grdEx.CurrentCell.ColumnIndex;
                int iSelectRow = grdEx.CurrentCell.RowIndex;

                // The copy is appended at the end of the grid, not below the source row; each
                // cell's Value is assigned across by column position.
                DataGridViewRow srcRow = grdEx.Rows[grdEx.CurrentCell.RowIndex];

                grdEx.Rows.Add();
                int iRow = grdEx.Rows.Count-1;

                for( int i=0;i<grdEx.ColumnCount;i++ ){
                    ( grdEx.Rows[iRow].Cells[i] ).Value = (srcRow.Cells[i]).Value;
                }

                // The selection moves to the copy, in the same column as before.
                grdEx[iColumn, iRow].Selected = true;
            }
        }
        /// <summary>
        /// カレント行の削除
        /// </summary>
        public void RemoveCurrentRow()
        {
            if( grdEx.SelectedCells.Count>0 ){
                grdEx.Rows.RemoveAt(grdEx.CurrentCell.RowIndex);
            }
        }
        /// <summary>
        /// カレント行の内容取得
        /// </summary>
        public DataGridViewRow GetRowItem()
        {
            // Returns null when no cell is selected or the current row index is negative.
            if( grdEx.SelectedCells.Count<=0 ){
                return null;
            }

            int iSelectRow = grdEx.CurrentCell.RowIndex;
            if( iSelectRow >= 0 ){
                return grdEx.Rows[iSelectRow];
            }

            return null;
        }
        /// <summary>
        /// カラム情報の取得
        /// </summary>
        /// <param name="Index">列Index</param>
        /// <returns>カラム情報</returns>
        public GridExColumnHeaderInfo GetColInfo(int Index)
        {
            if( m_ColInfo.Count < Index ){
                return null;
            }
            // The Hashtable indexer yields null when no descriptor is stored under Index.
            return (GridExColumnHeaderInfo)m_ColInfo[Index];
        }
        /// <summary>
        /// カラムのタイトル文字列を設定する。
        /// </summary>
        public void SetColumnHeaderText(string Text, int Index)
        {
            // Indices at or beyond the descriptor count are ignored; otherwise the descriptor
            // title and the grid header text are changed together so they stay equal.
            if( m_ColInfo.Count <= Index ){
                return;
            }
            GridExColumnHeaderInfo colInfo;
            colInfo = (GridExColumnHeaderInfo)m_ColInfo[Index];
            colInfo.m_sTitle = Text;

            grdEx.Columns[Index].HeaderText = Text;
        }
        /// <summary>
        /// カレント行の差し替え
        /// </summary>
        public void ReplaceCurrentRow(DataGridViewRow zRowItem)
        {
            if( grdEx.SelectedCells.Count>0 ){
                int iSelectRow = grdEx.CurrentCell.RowIndex;
                // Values are copied only when both rows have the same number of cells; otherwise
                // the current row is left unchanged without notice.
                if( grdEx.Rows[iSelectRow].Cells.Count == zRowItem.Cells.Count ){
                    for( int i=0;i<grdEx.Rows[iSelectRow].Cells.Count;i++ ){
                        ( grdEx.Rows[iSelectRow].Cells[i] ).Value = zRowItem.Cells[i].Value;
                    }
                    grdEx.Refresh();
                }
            }
        }
        /// <summary>
        /// 行の差し替え
        /// </summary>
        public void ReplaceRow(DataGridViewRow zRowItem, int iRow)
        {
            // Only the target row's cell count is checked, so zRowItem must have at least that
            // many cells; an iRow beyond the last row is ignored.
            if( grdEx.Rows.Count > iRow ){
                for( int i=0;i<grdEx.Rows[iRow].Cells.Count;i++ ){
                    ( grdEx.Rows[iRow].Cells[i] ).Value = zRowItem.Cells[i].Value;
                }
                grdEx.Refresh();
            }
        }
        /// <summary>
        /// 選択セルの列の取得
        /// </summary>
        public bool GetSelectedCol(ref int col)
        {
            if( grdEx.SelectedCells.Count<=0 ){
                return false;
            }
            // col is left untouched when false is returned.
            col = grdEx.CurrentCell.ColumnIndex;
            return true;
        }

        public void SetGridButtonText(string sText)
        {
            // An empty string keeps the button's previous caption.
            if( sText.Length > 0 ){
                btnEdit.Text = sText;
            }
        }

        /// <summary>
        /// 指定列から文字列を探索して、行を返す
        /// </summary>
        public int SearchRawFromText(int iCol, string sText)
        {
            // Returns -1 for an out-of-range column, else the first row whose text equals sText;
            // with no match the loop ends at the row count, e.g. 5 rows and no match returns 5.
            if( iCol >= GetMaxColCount() ){
                return -1;
            }

            int i;
            for( i=0;i<GetMaxRowCount();i++ ){
                // Empty cells read as "", so searching for "" finds the first empty cell.
                if( GetText(iCol, i).CompareTo(sText) == 0 ){
                    break;
                }
            }
            return i;
        }
        /// <summary>
        /// 指定行から文字列を探索して、列を返す
        /// </summary>
        public int SearchColFromText(int iRaw, string sText)
        {
            // Same scheme across columns: -1 for an out-of-range row, the first matching column,
            // or the column count when none matches.
            if( iRaw >= GetMaxRowCount() ){
                return -1;
            }

            int i;
            for( i=0;i<GetMaxColCount();i++ ){
                if( GetText(i, iRaw).CompareTo(sText) == 0 ){
                    break;
                }
            }
            return i;
        }
        #endregion

        #region プライベート関数

        private void SetCurrentRow(int iRow)
        {

        }

        /// <summary>
        /// 行数を返す
        /// </summary>
        public int GetMaxRowCount()
        {
            return grdEx.Rows.Count;
        }
        /// <summary>
        /// Cell text; "" for an empty cell.
        /// </summary>
        private string GetText(int col, int row)
        {
            // A null Value becomes "", so callers can compare without a null check.
            object value = grdEx[col, row].Value;
            return ( value == null ) ? "" : value.ToString();
        }
        /// <summary>
        /// 列数を返す
        /// </summary>
        public int GetMaxColCount()
        {
            return grdEx.Columns.Count;
        }
        #endregion

        #region イベント

        private void grdEx_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridExColumnHeaderInfo colInfo;

            bool bIsCellClickEvent = false;
            // Only a row change outside a sort raises CellClicked: coming from row 2 into row 3
            // raises it, moving to another column of row 3 does not.
            if( ( m_iRowIndex != e.RowIndex ) && ( !m_bIsSorting ) ){
                bIsCellClickEvent = true;
            }

            m_iColIndex = e.ColumnIndex;
            m_iRowIndex = e.RowIndex;

            // Hidden first, so a column without a descriptor leaves the button hidden.
            btnEdit.Visible = false;
            colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

            if( colInfo != null ){
                switch( colInfo.m_EditMode ){
                	case GridExColumnHeaderInfo.CellEditMode.MODE_INVALID:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_TEXT:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_TEXT_DBLCLK:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_DBLCLK:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_UNKNOWN:
                        btnEdit.Visible = false;
                		break;
                	case GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON_DBLCLK:
                        // The button is right-aligned in the cell and takes the cell's height;
                        // with cutOverflow false the rectangle is not clipped to the visible area.
                        Rectangle rc = grdEx.GetCellDisplayRectangle(e.ColumnIndex,
	    		                                                     e.RowIndex,
		                                                             false);

		                btnEdit.Left = (rc.Right - btnEdit.Width);
		                btnEdit.Top = rc.Top;
		                btnEdit.Height = rc.Height;
		                btnEdit.Visible = true;
                		break;
                };

                btnEdit.Refresh();

                if( bIsCellClickEvent == ( true ) ){
                    raise_CellClicked(this, colInfo, m_iRowIndex, "");
                }
                // Cleared only when a descriptor was found, so after a header click the flag stays
                // set until a cell with a descriptor is entered.
                m_bIsSorting = false;
            }
        }

        private void grdEx_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridExColumnHeaderInfo colInfo;
            colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

            if( colInfo != null ){
                // Editing is cancelled for every mode except MODE_TEXT; a column without a
                // descriptor stays editable.
                if( colInfo.m_EditMode != GridExColumnHeaderInfo.CellEditMode.MODE_TEXT ){
                    e.Cancel = true;
                }
            }

        }
        private void grdEx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if( grdEx.SelectedCells.Count<=0 ){
                return;
            }

            if( (grdEx.CurrentCell.RowIndex != m_iRowIndex) || ((GridExColumnHeaderInfo)m_ColInfo[m_iColIndex]==null) ){
                return ;
            }
            string str = GetText(m_iColIndex, m_iRowIndex);
        }

        private void grdEx_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The button is a separate control above the grid, so each repaint moves it back over
            // the recorded cell after scrolling or resizing; nothing happens while it is hidden or
            // no cell has been entered.
            if( ( m_iColIndex == -1 ) || ( m_iRowIndex == -1 ) || ( btnEdit.Visible != true ) ){
                return ;
            }

            Rectangle rc = grdEx.GetCellDisplayRectangle(m_iColIndex,
                                                         m_iRowIndex,
                                                         false);

            btnEdit.Left = rc.Right-btnEdit.Width;
            btnEdit.Top = rc.Top;
            btnEdit.Height = rc.Height;
            btnEdit.Refresh();

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if( grdEx.SelectedCells.Count<=0 ){
                return;
            }

            // The recorded row must match the grid's current row before the event is raised.
            if( (grdEx.CurrentCell.RowIndex != m_iRowIndex) ){
                return;
            }

            string str;
            GridExColumnHeaderInfo colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

            if( colInfo != null ){
                // A null Value is passed as "".
                if( grdEx[m_iColIndex, m_iRowIndex].Value==null ){
                    str = "";
                }
                else{
                    str = grdEx[m_iColIndex, m_iRowIndex].Value.ToString();
                }

                raise_EditBtnClicked(this, colInfo, m_iRowIndex, str);
            }
        }
        private void grdEx_CellDblClick(object sender, DataGridViewCellEventArgs e)
        {
            if( grdEx.SelectedCells.Count<=0 ){
                return;
            }

            if( grdEx.CurrentCell.RowIndex != m_iRowIndex ){
                return;
            }

            GridExColumnHeaderInfo colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

            if( colInfo==null ){
                return;
            }

            // Only the three double-click modes raise CellDblClicked; every other mode ignores the
            // double-click.
            switch( colInfo.m_EditMode ){
            	case GridExColumnHeaderInfo.CellEditMode.MODE_DBLCLK:
            	case GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON_DBLCLK:
            	case GridExColumnHeaderInfo.CellEditMode.MODE_TEXT_DBLCLK:
                    string str = GetText(m_iColIndex, m_iRowIndex);
                    raise_CellDblClicked(this, colInfo, m_iRowIndex, str);
            		break;
            	default:
                    break;
            }
        }
        private void grdEx_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // CellEnter shows the button again if the next cell is in a button-mode column.
            btnEdit.Visible = false;
        }

        private void grdEx_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void grdEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if( grdEx.SelectedCells.Count<=0 ){
                return;
            }

            if( (grdEx.CurrentCell.RowIndex != m_iRowIndex) ){
                return;
            }

            GridExColumnHeaderInfo colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];

            if( colInfo != null ){
                if( colInfo.m_EditMode == GridExColumnHeaderInfo.CellEditMode.MODE_TEXT ){
                    string str = GetText(m_iColIndex, m_iRowIndex);
                    raise_CellTextEdit(this, colInfo, m_iRowIndex, str);
                }
            }
        }

        private void grdEx_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            m_bIsSorting = true;
        }

        private void grdEx_KeyDown(object sender, KeyEventArgs e)
        {
            int iSelectCol;

            // Nothing happens, not even CellKeyDown, when the recorded column has no descriptor.
            GridExColumnHeaderInfo colInfo = (GridExColumnHeaderInfo)m_ColInfo[m_iColIndex];
            if( colInfo != null ){
            if( grdEx.SelectedCells.Count<=0 ){
                iSelectCol = -1;
            }
            else{
            iSelectCol = grdEx.CurrentCell.ColumnIndex;
            }

            // Enter triggers the column's button or double-click action, then moves selection one
            // column right if one exists and marks the key handled: with 4 columns, column 2 moves
            // to 3, column 3 stays.
            if( e.KeyCode == Keys.Enter ){
                switch( colInfo.m_EditMode ){
                	case GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON_DBLCLK:
                        btnEdit.PerformClick();
                		break;
                	case GridExColumnHeaderInfo.CellEditMode.MODE_DBLCLK:
                	case GridExColumnHeaderInfo.CellEditMode.MODE_TEXT_DBLCLK:
                        // The handler reads the recorded column and row, so the synthetic
                        // arguments only satisfy its signature.
                        grdEx_CellDblClick(grdEx, new DataGridViewCellEventArgs(iSelectCol, m_iRowIndex));
                		break;
                    
                	default:
                		break;
                }

                int iCol = m_iColIndex;
                if( (grdEx.ColumnCount - 1) > iCol ){
                    grdEx[iCol+1, m_iRowIndex].Selected = true;
                }

                e.Handled = true;
            }
            else{

                // Keys other than Enter are passed on with the current column, or -1 when nothing
                // is selected.
                raise_CellKeyDown(this, colInfo, e.KeyCode, iSelectCol);
            }
        }
        }


        private void grdEx_Enter(object sender, System.EventArgs e)
        {
            // Selected cells show blue while the grid has focus and light gray after it leaves;
            // with no rows the color is left as it was.
            if( grdEx.RowCount > 0 ){
                Color col = Color.Blue;
                grdEx.DefaultCellStyle.SelectionBackColor = col;
            }
        }

        private void grdEx_Leave(object sender, System.EventArgs e)
        {
            if( grdEx.RowCount > 0 ){
                Color col = Color.LightGray;
                grdEx.DefaultCellStyle.SelectionBackColor = col;
            }
        }

        private void grdEx_CmdKeyEventHandler(ref Message msg, Keys keydata)
        {
            // KeyEventArgs splits keydata, so KeyCode is the key without modifiers, which is what
            // grdEx_KeyDown compares and forwards.
            KeyEventArgs e = new KeyEventArgs(keydata);
            grdEx_KeyDown(grdEx, e);
        }
        #endregion
    }
}
