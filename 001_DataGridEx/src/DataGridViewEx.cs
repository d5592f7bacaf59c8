using System;
using System.Windows.Forms;

namespace DataGridEx
{
    /// <summary>
    /// DataGridView that hands Enter to its owner through CmdKeyEvent, because the grid would
    /// otherwise consume it (moving to the next row) before KeyDown is raised. A cell being
    /// edited ends its edit first, as on leaving the cell.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public delegate void CmdKeyEventHandler(ref Message msg, Keys keydata);
        public event CmdKeyEventHandler CmdKeyEvent;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if( keyData == Keys.Enter ){
                if( IsCurrentCellInEditMode ){
                    EndEdit();
                }
                CmdKeyEventHandler handler = CmdKeyEvent;
                if( handler != null ){
                    handler(ref msg, keyData);
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
