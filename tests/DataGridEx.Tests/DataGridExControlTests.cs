/*
 * Drives a DataGridExControl on a shown form and checks which cell events it raises. The
 * constructor adds a text, a button and a double-click column, adds two rows, and hooks the three
 * events so each one appends "kind column row text" to events. xUnit builds a fresh instance for
 * each test and disposes it afterwards, so every test starts with the same rows and no events.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DataGridEx;
using Xunit;
using Mode = DataGridEx.GridExColumnHeaderInfo.CellEditMode;

public class DataGridExControlTests : IDisposable
{
	readonly Form form = new Form();
	readonly DataGridExControl grid = new DataGridExControl { Dock = DockStyle.Fill };
	readonly List<string> events = new List<string>();

	public DataGridExControlTests()
	{
		form.Controls.Add(grid);
		// Showing the form creates the window handles that the key messages in the tests are built
		// on.
		form.Show();
		AddColumn("name", Mode.MODE_TEXT);
		AddColumn("tool", Mode.MODE_BUTTON);
		AddColumn("note", Mode.MODE_DBLCLK);
		// Row 0 leaves the double-click cell null, while row 1 gives "memo", which the
		// double-click test expects.
		AddRow("a", "T1", null);
		AddRow("b", "T2", "memo");
		grid.EditBtnClicked += (s, col, row, text) => events.Add("button " + col.m_sName + " " + row + " " + text);
		grid.CellDblClicked += (s, col, row, text) => events.Add("dblclick " + col.m_sName + " " + row + " " + text);
		grid.CellTextEdit += (s, col, row, text) => events.Add("edit " + col.m_sName + " " + row + " " + text);
		Application.DoEvents();
	}

	public void Dispose() { form.Dispose(); }

	void AddColumn(string name, Mode mode)
	{
		var info = new GridExColumnHeaderInfo { m_sName = name, m_sTitle = name.ToUpper(), m_EditMode = mode, m_iWidth = 80 };
		grid.AddColumn(ref info);
	}

	void AddRow(params object[] values)
	{
		var row = new DataGridViewRow();
		row.CreateCells(grid.grdEx, values);
		bool focus = false;
		grid.AddRow(row, ref focus);
	}

	[Fact]
	public void OnlyTextColumnsAreEditedAndReportTheNewText()
	{
		grid.grdEx.CurrentCell = grid.grdEx[1, 0];
		// Column 1 is the button column, so BeginEdit must refuse there and succeed only in the
		// text column.
		Assert.False(grid.grdEx.BeginEdit(true));

		grid.grdEx.CurrentCell = grid.grdEx[0, 1];
		Assert.True(grid.grdEx.BeginEdit(true));
		grid.grdEx.EditingControl.Text = "c";
		// Enter ends the edit and stays in the row.
		var msg = Message.Create(grid.grdEx.EditingControl.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
		// PreProcessMessage returning true means the grid handled Enter itself, so it neither
		// moves to row 2 nor reports more than the one edit.
		Assert.True(grid.grdEx.EditingControl.PreProcessMessage(ref msg));

		Assert.False(grid.grdEx.IsCurrentCellInEditMode);
		Assert.Equal("c", grid.grdEx[0, 1].Value);
		Assert.Equal(1, grid.grdEx.CurrentCell.RowIndex);
		Assert.Equal(new[] { "edit name 1 c" }, events);
	}

	[Fact]
	public void PickButtonAndDoubleClickRaiseTheirEvents()
	{
		grid.grdEx.CurrentCell = grid.grdEx[1, 1];
		Button pick = (Button)grid.Controls["btnEdit"];
		Assert.True(pick.Visible);
		// With row 1's button cell current, the btnEdit button is shown, and clicking it reports
		// that cell's text T2.
		pick.PerformClick();

		grid.grdEx.CurrentCell = grid.grdEx[2, 1];
		Assert.False(pick.Visible);
		// OnCellDoubleClick is protected, so it is called by reflection with column 2 and row 1.
		typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(grid.grdEx, new object[] { new DataGridViewCellEventArgs(2, 1) });

		Assert.Equal(new[] { "button tool 1 T2", "dblclick note 1 memo" }, events);
	}

	[Fact]
	public void EnterRunsTheColumnActionAndMovesRight()
	{
		grid.grdEx.CurrentCell = grid.grdEx[1, 0];
		var msg = Message.Create(grid.grdEx.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
		Assert.True(grid.grdEx.PreProcessMessage(ref msg));

		Assert.Equal(new[] { "button tool 0 T1" }, events);
		// Enter on the grid runs the button column's action for row 0 and then selects the next
		// cell to the right, column 2, in the same row.
		Assert.True(grid.grdEx[2, 0].Selected);
		Assert.Equal(0, grid.grdEx.CurrentCell.RowIndex);
	}

	[Fact]
	public void IndexEqualToCountIsPastTheEnd()
	{
		// There are 3 columns and 2 rows, so each index here equals its count and gives -1 rather
		// than throwing.
		Assert.Equal(-1, grid.SearchRawFromText(3, "a"));
		Assert.Equal(-1, grid.SearchColFromText(2, "a"));
		grid.SetColumnHeaderText("X", 3);
		var row = new DataGridViewRow();
		row.CreateCells(grid.grdEx, "z", "z", "z");
		// Index 2 equals the row count, so nothing is replaced or appended and row 1 keeps "b".
		grid.ReplaceRow(row, 2);
		Assert.Equal(2, grid.GetMaxRowCount());
		Assert.Equal("b", grid.grdEx[0, 1].Value);
	}
}
