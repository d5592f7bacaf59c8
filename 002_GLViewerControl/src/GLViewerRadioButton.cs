/*
 * A radio button that keeps the arrow keys for itself, checks itself on Return when focused, and
 * stays a tab stop after being unchecked.
 */
using System;
using System.Windows.Forms;

namespace GLViewerControl
{
	public class GLViewerRadioButton: RadioButton
	{
		public GLViewerRadioButton()
		{
			this.TabStop = true;
			this.CheckedChanged += new System.EventHandler(this.GLViewerRadioButton_CheckedChanged);
		}
		private void GLViewerRadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (!this.Checked)
			{
				this.TabStop = true;
			}
		}
		protected override bool IsInputKey(Keys keyData)
		{
			// Left through Down covers the four arrow keys in the Keys enum.
			if (Keys.Left <= keyData && keyData <= Keys.Down)
			{
				return true;
			}
			if ((Keys.Return == keyData && this.Focused))
			{
				this.Checked = true;
			}
			return base.IsInputKey(keyData);
		}
	}
}
