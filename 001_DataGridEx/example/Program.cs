/*
 * Builds a form with a DataGridExControl that has one column for each of three cell edit modes and
 * three sample rows, then shows the control's button, double-click and edit events in a status
 * label. Columns are added before rows because each row's cells are built from the grid's columns.
 */
using System;
using System.Windows.Forms;
using DataGridEx;

namespace DataGridExExample
{
    // Shows a DataGridExControl with one column per edit mode; the status line shows its events.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "DataGridEx example", Width = 420, Height = 240 };
            Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
            DataGridExControl grid = new DataGridExControl { Dock = DockStyle.Fill };
            // The fill-docked grid is added before the bottom-docked label. WinForms docks the
            // last-added control first, so the label takes its strip and the grid fills what is
            // left.
            form.Controls.Add(grid);
            form.Controls.Add(status);

            AddColumn(grid, "name", "Name (text)", GridExColumnHeaderInfo.CellEditMode.MODE_TEXT);
            AddColumn(grid, "tool", "Tool (button)", GridExColumnHeaderInfo.CellEditMode.MODE_BUTTON);
            AddColumn(grid, "note", "Note (double-click)", GridExColumnHeaderInfo.CellEditMode.MODE_DBLCLK);
            AddRow(grid, "Face mill", "T01", "D50");
            AddRow(grid, "Drill", "T02", "D8.5");
            AddRow(grid, "End mill", "T03", "D10");

            // Each handler overwrites the label, so it shows only the latest event.
            grid.EditBtnClicked += (s, col, row, text) => status.Text = "Pick button: row " + row + ", " + text;
            grid.CellDblClicked += (s, col, row, text) => status.Text = "Double-click: row " + row + ", " + text;
            grid.CellTextEdit += (s, col, row, text) => status.Text = "Edited: row " + row + ", " + text;
            Application.Run(form);
        }

        static void AddColumn(DataGridExControl grid, string name, string title, GridExColumnHeaderInfo.CellEditMode mode)
        {
            GridExColumnHeaderInfo info = new GridExColumnHeaderInfo { m_sName = name, m_sTitle = title, m_EditMode = mode, m_iWidth = 130 };
            grid.AddColumn(ref info);
        }

        static void AddRow(DataGridExControl grid, params object[] values)
        {
            DataGridViewRow row = new DataGridViewRow();
            // CreateCells makes one cell per column of grdEx and fills the cells in order from the
            // values, so the three strings go into name, tool and note.
            row.CreateCells(grid.grdEx, values);
            bool bFocus = false;
            grid.AddRow(row, ref bFocus);
        }
    }
}
