using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// What the library window asks of the list panel on each of its tabs.
	/// </summary>
	internal interface ILibraryListPanel
	{
		ListView GetListView();
		/// <summary>The listed library itself (shared, not a copy).</summary>
		IList GetLibrary();
		void UpdateFormData();
	}

	/// <summary>
	/// Fills the library list panels and reads the chosen entry back; shared by all of them.
	/// Columns: ID, name and, for what is mounted on turret stations, the stations of the turret.
	/// </summary>
	internal static class LibraryListData
	{
		public static void InitializeColumns(ListView list, bool station)
		{
			list.Columns.Add("ID", 80);
			list.Columns.Add("名称", 160);
			if (station)
			{
				list.Columns.Add("ステーション", 90);
			}
			list.ListViewItemSorter = new LibraryListItemComparer(0);
		}

		/// <summary>
		/// Lists the entries that pass the finder; keeps the selected entry, or selects sDefaultID at first.
		/// </summary>
		public static void Fill<T>(ListView list, Library<T> lib, string sDefaultID, LibraryListFinder finder, Func<T, int> kind, Func<T, string> station) where T : Shape
		{
			string selectID = list.SelectedItems.Count > 0 ? list.SelectedItems[0].Text : sDefaultID;
			list.BeginUpdate();
			list.Items.Clear();
			foreach (T item in lib)
			{
				if (!finder.Match(kind(item)))
				{
					continue;
				}
				ListViewItem row = new ListViewItem(item.ID);
				row.SubItems.Add(item.Name);
				if (station != null)
				{
					row.SubItems.Add(station(item));
				}
				row.Tag = item;
				list.Items.Add(row);
			}
			list.EndUpdate();
			Select(list, selectID);
		}

		public static void Select(ListView list, string id)
		{
			foreach (ListViewItem row in list.Items)
			{
				if (row.Text == id)
				{
					row.Selected = true;
					row.Focused = true;
					row.EnsureVisible();
					return;
				}
			}
		}

		/// <summary>The selected entry itself, or null.</summary>
		public static Shape GetSelectedItem(ListView list)
		{
			return list.SelectedItems.Count > 0 ? list.SelectedItems[0].Tag as Shape : null;
		}

		/// <summary>Copies the selected entry's values into sp; false when nothing is selected.</summary>
		public static bool GetSelectedData<T>(ListView list, T sp) where T : Shape
		{
			T item = GetSelectedItem(list) as T;
			if (item == null)
			{
				return false;
			}
			DocCopy.CopyTo(item, sp);
			return true;
		}

		/// <summary>Numbers of the stations of turret nProgram (0-based) that hold the id as tool or holder.</summary>
		public static string StationText(ushort nProgram, string id, bool holder)
		{
			List<string> numbers = new List<string>();
			if (MachineFile.Turrets != null && nProgram < MachineFile.Turrets.Count)
			{
				foreach (Station station in MachineFile.Turrets[nProgram].Stations)
				{
					if ((holder ? station.HolderID : station.ToolID) == id)
					{
						numbers.Add(station.No.ToString());
					}
				}
			}
			return string.Join(",", numbers);
		}

		/// <summary>A deep copy of an entry of any library.</summary>
		public static Shape Clone(Shape item)
		{
			return (Shape)typeof(DocCopy).GetMethod("Clone").MakeGenericMethod(item.GetType()).Invoke(null, new object[] { item });
		}
	}

	/// <summary>
	/// The search conditions above a list: a main check box "種類" that enables one check box per kind.
	/// While it is on, the search (F5) lists only the entries of the checked kinds.
	/// </summary>
	internal class LibraryListFinder
	{
		private CheckBox m_check;
		private FlowLayoutPanel m_find;

		public LibraryListFinder(TableLayoutPanel table, Type kinds)
		{
			m_find = new FlowLayoutPanel();
			m_find.AutoSize = true;
			m_find.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_find.Dock = DockStyle.Fill;
			m_find.Name = "flowLayoutPanelFind";
			m_check = new CheckBox();
			m_check.Appearance = Appearance.Button;
			m_check.AutoSize = true;
			m_check.MinimumSize = new System.Drawing.Size(70, 26);
			m_check.Name = "checkBoxKind";
			m_check.Text = "種類";
			m_check.CheckedChanged += delegate
			{
				foreach (Control box in m_find.Controls)
				{
					box.Enabled = box == m_check || m_check.Checked;
				}
			};
			m_find.Controls.Add(m_check);
			foreach (object value in Enum.GetValues(kinds))
			{
				CheckBox box = new CheckBox();
				box.Appearance = Appearance.Button;
				box.AutoSize = true;
				box.Enabled = false;
				box.MinimumSize = new System.Drawing.Size(59, 23);
				box.Name = "checkBox" + value;
				box.Tag = (int)value;
				box.Text = value.ToString();
				m_find.Controls.Add(box);
			}
			// The list's width, so that the kinds wrap within it.
			table.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 100F);
			table.Controls.Add(m_find, 0, 0);
		}

		public bool Match(int kind)
		{
			if (!m_check.Checked)
			{
				return true;
			}
			foreach (Control box in m_find.Controls)
			{
				if (box != m_check && ((CheckBox)box).Checked && (int)box.Tag == kind)
				{
					return true;
				}
			}
			return false;
		}
	}
}
