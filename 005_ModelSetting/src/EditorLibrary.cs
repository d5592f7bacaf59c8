using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
	/// <summary>
	/// What the single-item editors share: saving and copying the shown item into its library, and
	/// their common shortcut keys.
	/// </summary>
	internal static class EditorLibrary
	{
		/// <summary>
		/// Stores a copy of the item in the library, replacing the entry with the same ID.
		/// </summary>
		internal static void Save<T>(Library<T> library, T item) where T : Shape
		{
			int index = library.FindIndex(x => x.ID == item.ID);
			if (index < 0)
			{
				library.Add(DocCopy.Clone(item));
			}
			else
			{
				library[index] = DocCopy.Clone(item);
			}
		}

		/// <summary>
		/// Asks for a new ID (CopyLibrary, which refuses an ID already in the library) and adds a
		/// copy of the item under it. True when the copy was added.
		/// </summary>
		internal static bool Copy<T>(IWin32Window owner, Library<T> library, T item, ushort numProgram, CopyLibrary.LibraryType libType) where T : Shape
		{
			CopyLibrary dialog = new CopyLibrary(numProgram, libType);
			try
			{
				dialog.SetIDText(item.ID);
				dialog.ShowDialog(owner);
				if (!dialog.IsOK())
				{
					return false;
				}
				T copy = DocCopy.Clone(item);
				copy.ID = dialog.GetIDText();
				library.Add(copy);
				return true;
			}
			finally
			{
				dialog.Dispose();
			}
		}

		/// <summary>
		/// Keys common to the editors, as the control names their SetKeyAction takes.
		/// </summary>
		internal static string GetKeyAction(Keys key)
		{
			switch (key)
			{
				case Keys.Escape: return "btnClose";
				case Keys.F12: return "btnOK";
				case Keys.F11: return "btnCopyLib";
				default: return "";
			}
		}

		/// <summary>
		/// The spindle radios show the spindle the editor was opened for (pattern 1 main, 2 sub);
		/// they are hidden for a library item (pattern 0).
		/// </summary>
		internal static void ShowSpindle(Label label, RadioButton main, RadioButton sub, int pattern)
		{
			main.Checked = pattern == 1;
			sub.Checked = pattern == 2;
			main.Enabled = false;
			sub.Enabled = false;
			label.Visible = pattern > 0;
			main.Visible = pattern > 0;
			sub.Visible = pattern > 0;
		}

		/// <summary>
		/// Index of the shape radio (parameter, profile, STL) for an item defined so.
		/// </summary>
		internal static int GetShapeIndex(Shape.ShapeDefinition definition)
		{
			switch (definition)
			{
				case Shape.ShapeDefinition.PARAMETER: return 0;
				case Shape.ShapeDefinition.STL: return 2;
				default: return 1;
			}
		}
	}
}
