using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GNavi.Core
{
	public sealed partial class Utilities
	{
		/// <summary>
		/// Closes the open message boxes (modal dialogs) captioned title, except owner itself.
		/// </summary>
		public static void CloseMessageBox(string title, IntPtr owner)
		{
			List<Form> boxes = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				if (form.Modal && form.Text == title && form.Handle != owner)
					boxes.Add(form);
			}
			foreach (Form box in boxes)
				box.BeginInvoke(new MethodInvoker(box.Close));
		}
	}
}
