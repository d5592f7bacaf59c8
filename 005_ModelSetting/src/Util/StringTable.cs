using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace ModelSetting.Util
{
	/// <summary>
	/// The GUI texts of the string table (a .resx file at StringTablePath, relative to the program's folder).
	/// An entry "Form.Control" replaces that control's text, an entry "Form" the form's caption.
	/// </summary>
	public static class StringTable
	{
		/// <summary>
		/// The table's texts; empty when the file is missing.
		/// </summary>
		public static Dictionary<string, string> Read()
		{
			Dictionary<string, string> table = new Dictionary<string, string>();
			string path = Path.Combine(Path.GetDirectoryName(typeof(StringTable).Assembly.Location), StringTablePath.Instance().GetPath());
			if (!File.Exists(path))
				return table;
			using (ResXResourceReader reader = new ResXResourceReader(path))
			{
				foreach (DictionaryEntry entry in reader)
				{
					if (entry.Value is string)
						table[(string)entry.Key] = (string)entry.Value;
				}
			}
			return table;
		}

		/// <summary>
		/// Sets the texts of the form and of every control inside it that the table names.
		/// </summary>
		public static void Apply(Form form)
		{
			Dictionary<string, string> table = Read();
			string text;
			if (table.TryGetValue(form.Name, out text))
				form.Text = text;
			Apply(table, form.Name, form.Controls);
		}

		static void Apply(Dictionary<string, string> table, string formName, Control.ControlCollection controls)
		{
			string text;
			foreach (Control ctrl in controls)
			{
				if (table.TryGetValue(formName + "." + ctrl.Name, out text))
					ctrl.Text = text;
				if (!(ctrl is Form))
					Apply(table, formName, ctrl.Controls);
			}
		}
	}
}
