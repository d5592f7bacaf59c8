using System.Windows.Forms;
using ModelSetting.Util;

namespace ModelSetting
{
	public static class FormEvents
	{
		/// <summary>
		/// Wires the inputs inside the controls, group boxes, panels and user controls: entering one shows
		/// its help picture (Tag) in the form's pctMain, changing one marks the parent's data changed (SetDuty).
		/// </summary>
		public static void GrpBoxSetEvent(this Form form, IDutyMessenger parent, Control.ControlCollection controls)
		{
			ImageChanger ic = new ImageChanger(form.Controls.Find("pctMain", true)[0] as PictureBox);
			foreach (Control ctrl in controls)
			{
				if (ctrl is TextBox)
				{
					ctrl.Enter += ic.Do;
					ctrl.TextChanged += parent.SetDuty;
				}
				else if (ctrl is RadioButton)
				{
					ctrl.Enter += ic.Do;
					((RadioButton)ctrl).CheckedChanged += parent.SetDuty;
				}
				else if (ctrl is GroupBox || ctrl is Panel || ctrl is UserControl)
				{
					form.GrpBoxSetEvent(parent, ctrl.Controls);
				}
			}
		}

		/// <summary>
		/// Mono disables every open form when a dialog is shown modally, the forms embedded in the
		/// dialog too (its shown and its hidden pages); this enables those again once it is shown.
		/// </summary>
		public static void EnableSubFormsOnShown(this Form form)
		{
			form.Shown += delegate
			{
				foreach (Form sub in Application.OpenForms)
				{
					if (!sub.TopLevel && (sub.TopLevelControl == null || sub.TopLevelControl == form))
					{
						sub.Enabled = true;
					}
				}
			};
		}
	}
}
