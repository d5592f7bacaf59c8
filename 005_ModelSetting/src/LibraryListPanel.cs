/*
 * Shows one library's entries for any shape type T, in a borderless form that is not top-level and
 * so sits inside another control. The constructor stores the library and its settings, builds the
 * controls, sets the texts, the columns and the kind finder, then fills the list. After that,
 * UpdateFormData refills the list through LibraryListData.Fill when the Find button is pressed or
 * the owner calls it. Column clicks re-sort through whatever LibraryListItemComparer the list
 * holds. The station number reaches the list only on the next refill.
 */
using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// Body of the list panels that have no file of their own (LibraryListForm, LibraryListFormChuck,
	/// LibraryListFormJoe, ChuckLibraryPanel): the same form as LibraryListFormTurningTool and LibraryListFormHolder.
	/// </summary>
	public class LibraryListPanel<T> : Form, ILibraryListPanel where T : Shape
	{
		public ListView list;
		public Button btnFind;
		private TableLayoutPanel table;
		private System.ComponentModel.Container components = null;
		private Library<T> m_pList;
		private string m_sDefaultID;
		private ushort mNumProgram;
		private LibraryListFinder m_finder;
		private Type m_kinds;
		private Func<T, int> m_kind;
		private bool m_station;

		/// <param name="kinds">enum of the kinds the search offers; kind gives an entry's kind</param>
		/// <param name="station">whether the entries are mounted on stations (turret column)</param>
		protected LibraryListPanel(Library<T> pList, string sDefaultID, ushort NumProgram, Type kinds, Func<T, int> kind, bool station)
		{
			m_pList = pList;
			m_sDefaultID = sDefaultID;
			mNumProgram = NumProgram;
			m_kinds = kinds;
			m_kind = kind;
			m_station = station;
			// The fields are set before this block because InitializeGuiText reads m_station and
			// m_kinds, and UpdateFormData needs the finder that InitializeGuiText creates. If any
			// step fails, the half-built form is disposed and the exception is rethrown.
			try
			{
				InitializeComponent();
				this.TopLevel = false;
				InitializeGuiText();
				UpdateFormData();
			}
			catch (Exception)
			{
				base.Dispose(true);
				throw;
			}
		}

		public ListView GetListView()
		{
			return list;
		}

		public System.Collections.IList GetLibrary()
		{
			return m_pList;
		}

		public void ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// If the list's sorter is not a LibraryListItemComparer, a column click does nothing.
			LibraryListItemComparer objComparer = list.ListViewItemSorter as LibraryListItemComparer;
			if (objComparer != null)
			{
				objComparer.SetColumn(e.Column);
				list.Sort();
			}
		}

		private void LibraryList_Load(object sender, EventArgs e)
		{
			// Scrolls a row that was selected before the form loaded into view.
			if (list.SelectedIndices.Count != 0)
			{
				list.EnsureVisible(list.SelectedIndices[0]);
			}
		}

		private void InitializeComponent()
		{
			this.list = new ListView();
			this.table = new TableLayoutPanel();
			this.btnFind = new Button();
			this.table.SuspendLayout();
			this.SuspendLayout();
			this.list.Dock = DockStyle.Fill;
			this.list.FullRowSelect = true;
			this.list.GridLines = true;
			this.list.HideSelection = false;
			this.list.MultiSelect = false;
			this.list.Name = "list";
			this.list.Size = new System.Drawing.Size(295, 50);
			this.list.TabIndex = 0;
			this.list.UseCompatibleStateImageBehavior = false;
			this.list.View = View.Details;
			this.list.ColumnClick += new ColumnClickEventHandler(this.ColumnClick);
			this.table.AutoSize = true;
			this.table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.table.ColumnCount = 1;
			this.table.ColumnStyles.Add(new ColumnStyle());
			this.table.Controls.Add(this.list, 0, 2);
			this.table.Controls.Add(this.btnFind, 0, 1);
			this.table.Dock = DockStyle.Fill;
			this.table.Name = "table";
			this.table.RowCount = 3;
			this.table.RowStyles.Add(new RowStyle());
			this.table.RowStyles.Add(new RowStyle());
			this.table.RowStyles.Add(new RowStyle());
			this.table.TabIndex = 0;
			this.btnFind.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnFind.AutoSize = true;
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(97, 29);
			this.btnFind.TabIndex = 1;
			this.btnFind.Text = "検索(F5)";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new EventHandler(this.btnFind_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 380);
			this.ControlBox = false;
			this.Controls.Add(this.table);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "LibraryList";
			this.Load += new EventHandler(this.LibraryList_Load);
			this.Padding = new Padding(3);
			this.table.ResumeLayout(false);
			this.table.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Texts from the string table, column titles, the kind search above the list and the column sort.
		/// </summary>
		private void InitializeGuiText()
		{
			Util.StringTable.Apply(this);
			LibraryListData.InitializeColumns(list, m_station);
			m_finder = new LibraryListFinder(table, m_kinds);
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			UpdateFormData();
		}

		public void UpdateFormData()
		{
			// Stays null when the entries are not mounted on stations, so Fill gets no station
			// text.
			Func<T, string> station = null;
			if (m_station)
			{
				station = x => LibraryListData.StationText(mNumProgram, x.ID, false);
			}
			LibraryListData.Fill(list, m_pList, m_sDefaultID, m_finder, m_kind, station);
		}

		public bool GetSelectedData(T sp)
		{
			return LibraryListData.GetSelectedData(list, sp);
		}

		/// <summary>
		/// Selects the row whose ID is itemName; a null or empty name leaves the selection as it is.
		/// </summary>
		public void SetSelectedData(T sp, string itemName)
		{
			if (!string.IsNullOrEmpty(itemName))
			{
				LibraryListData.Select(list, itemName);
			}
		}

		public void SetNumProgram(ushort value)
		{
			// The value is only stored here; the station texts change at the next UpdateFormData.
			mNumProgram = value;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
