using System;
using System.Windows.Forms;

namespace DataGridEx
{
    /// <summary>
    /// DataGridView that hands Enter to its owner through CmdKeyEvent, because the grid would
    /// otherwise consume it (moving to the next row) before KeyDown is raised.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public delegate void CmdKeyEventHandler(ref Message msg, Keys keydata);
        public event CmdKeyEventHandler CmdKeyEvent;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if( keyData == Keys.Enter ){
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
