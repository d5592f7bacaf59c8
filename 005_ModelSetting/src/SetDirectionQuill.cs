/*
 * Shows two side-by-side image buttons for picking a direction on a given view plane, offering
 * only the numbers 1 and 3. The constructor stores the plane and current number and focuses a
 * button chosen from that number modulo 4. A click or key 1 or 2 stores that button's number,
 * accepts and closes, while Escape closes without accepting. The caller then reads IsOK,
 * GetDirectionNo and GetPlane.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ModelSetting
{
	public class SetDirectionQuill : Form
	{
		private Button btnDirection2;
		private Button btnDirection1;

		private int m_iDirectionNo;
		private ModelSettingDoc.Station.VIEW_PLANE m_plane;
		private bool m_isOK;

		private Container components;

		public SetDirectionQuill(ModelSettingDoc.Station.VIEW_PLANE plane,int iDirectionNo)
		{
			bool succeeded = false;
			try {
				m_plane = plane;
				m_iDirectionNo = iDirectionNo;

				InitializeComponent();

				m_isOK = false;
				// Remainders 0 or 1 mod 4 focus btnDirection1 and 2 or 3 focus btnDirection2; for
				// example 9 focuses btnDirection1 and 14 focuses btnDirection2.
				switch(iDirectionNo)
				{
				case 0:
				case 4:
				case 8:
				case 12:
					base.ActiveControl = btnDirection1;
					break;
				case 1:
				case 5:
				case 9:
				case 13:
					base.ActiveControl = btnDirection1;
					break;
				case 2:
				case 6:
				case 10:
				case 14:
					base.ActiveControl = btnDirection2;
					break;
				case 3:
				case 7:
				case 11:
				case 15:
					base.ActiveControl = btnDirection2;
					break;
				default:
					break;
				}
				succeeded = true;
			}
			finally {
				if (!succeeded) {
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (components != null) {
				components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(SetDirectionQuill));
			btnDirection2 = new Button();
			btnDirection1 = new Button();
			SuspendLayout();
			btnDirection2.AutoSize = true;
			btnDirection2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection2.Image = (Image)resourceManager.GetObject("btnDirection2.Image");
			btnDirection2.ImeMode = ImeMode.NoControl;
			Point point = btnDirection2.Location = new Point(99, 0);
			btnDirection2.Name = "btnDirection2";
			Size size = btnDirection2.Size = new Size(96, 96);
			btnDirection2.TabIndex = 8;
			btnDirection2.UseVisualStyleBackColor = true;
			btnDirection2.Click += new EventHandler(btnDirection2_Click);
			btnDirection1.AutoSize = true;
			btnDirection1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection1.Image = (Image)resourceManager.GetObject("btnDirection1.Image");
			btnDirection1.ImeMode = ImeMode.NoControl;
			Point point2 = btnDirection1.Location = new Point(2, 0);
			btnDirection1.Name = "btnDirection1";
			Size size2 = btnDirection1.Size = new Size(96, 96);
			btnDirection1.TabIndex = 9;
			btnDirection1.UseVisualStyleBackColor = true;
			btnDirection1.Click += new EventHandler(btnDirection1_Click);
			SizeF sizeF = (System.Drawing.SizeF)(AutoScaleDimensions = new SizeF(6f, 12f));
			AutoScaleMode = AutoScaleMode.Font;
			Size size3 = ClientSize = new Size(196, 98);
			ControlBox = false;
			Controls.Add(btnDirection2);
			Controls.Add(btnDirection1);
			FormBorderStyle = FormBorderStyle.None;
			KeyPreview = true;
			Point point3 = Location = new Point(100, 100);
			Name = "SetDirectionQuill";
			StartPosition = FormStartPosition.Manual;
			Text = "SetDirectionQuill";
			base.KeyDown += new KeyEventHandler(SetDirectionQuill_KeyDown);
			ResumeLayout(false);
			PerformLayout();
		}

		private void btnDirection1_Click(object sender,EventArgs e)
		{
			// The buttons return 1 and 3 rather than 0 and 1, so an accepted result is never 0 or
			// 2.
			m_iDirectionNo = 1;
			m_isOK = true;
			Close();
		}

		private void btnDirection2_Click(object sender,EventArgs e)
		{
			m_iDirectionNo = 3;
			m_isOK = true;
			Close();
		}

		public ModelSettingDoc.Station.VIEW_PLANE GetPlane()
		{
			return m_plane;
		}

		public int GetDirectionNo()
		{
			return m_iDirectionNo;
		}

		public bool IsOK()
		{
			return m_isOK;
		}

		private void SetDirectionQuill_KeyDown(object sender,KeyEventArgs e)
		{
			bool enabled = true;
			// Escape leaves m_isOK false and m_iDirectionNo at the constructor's value.
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
			else {
				switch (e.KeyCode) {
				case Keys.D1:
				case Keys.NumPad1:
					if (btnDirection1.Enabled == enabled) {
							btnDirection1.PerformClick();
					}
					break;
				case Keys.D2:
				case Keys.NumPad2:
					if (btnDirection2.Enabled == enabled) {
							btnDirection2.PerformClick();
					}
					break;
				default:
					break;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					DisposeComponents();
				}
				finally {
					base.Dispose(true);
				}
			}
			else {
				base.Dispose(false);
			}
		}
	}
}
