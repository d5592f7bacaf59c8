using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Parameter page of a library item: its ID (read only), its name and one number field per
	/// dimension, each dimension being the double property of that name. Base of the workpiece
	/// shape pages and the chuck parameter page.
	/// </summary>
	public class ShapeParamForm : Form
	{
		protected TextBox txtID;
		protected TextBox txtName;
		private TextBox[] txtValues;
		private string[] m_Names;

		protected ShapeParamForm(IDutyMessenger parent, string idLabel, string nameLabel, params string[] names)
		{
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(320, 30 + 26 * (names.Length + 2));
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.TopLevel = false;

			this.txtID = AddRow(idLabel, 0);
			this.txtID.ReadOnly = true;
			this.txtID.TabStop = false;
			this.txtName = AddRow(nameLabel, 1);
			this.txtName.TextChanged += parent.SetDuty;
			this.m_Names = names;
			this.txtValues = new TextBox[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				this.txtValues[i] = AddRow(names[i] + "：", i + 2);
				this.txtValues[i].Name = "txt" + names[i];
				this.txtValues[i].TextChanged += parent.SetDuty;
			}
		}

		private TextBox AddRow(string label, int row)
		{
			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Location = new Point(12, 16 + 26 * row);
			lbl.Text = label;
			TextBox txt = new TextBox();
			txt.Location = new Point(115, 13 + 26 * row);
			txt.Size = new Size(172, 19);
			txt.TabIndex = row;
			this.Controls.Add(lbl);
			this.Controls.Add(txt);
			return txt;
		}

		protected void ShowValues(ModelSettingDoc.Shape p)
		{
			this.txtID.Text = p.ID;
			this.txtName.Text = p.Name;
			for (int i = 0; i < m_Names.Length; i++)
			{
				this.txtValues[i].Text = Dimension(p, i).GetValue(p).ToString();
			}
		}

		/// <summary>
		/// Writes name and dimensions as a parameter shape; false, with p unchanged, on a bad entry.
		/// </summary>
		protected bool ReadValues(ModelSettingDoc.Shape p)
		{
			double[] v;
			if (!Module1.ValidateNoQuote(this.txtName) || !PanelInput.TryGetDoubles(out v, this.txtValues))
			{
				return false;
			}
			p.Name = this.txtName.Text;
			p.Definition = ModelSettingDoc.Shape.ShapeDefinition.PARAMETER;
			for (int i = 0; i < m_Names.Length; i++)
			{
				Dimension(p, i).SetValue(p, v[i]);
			}
			return true;
		}

		private PropertyInfo Dimension(ModelSettingDoc.Shape p, int i)
		{
			return p.GetType().GetProperty(m_Names[i]);
		}

		public virtual bool IsActiveControl()
		{
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl.TabStop && this.ActiveControl == ctrl)
				{
					return true;
				}
			}
			return false;
		}
	}
}
