/*
 * Shows a borderless 2×2 grid of four image buttons from which the user picks a direction number 0
 * to 3 for a given view plane. The constructor records the plane and current number, then focuses
 * the button matching that number modulo 4. A click, or key 1 to 4, stores the button's number,
 * marks the result accepted and closes the form. Escape closes it without accepting. Once it
 * closes, the caller reads IsOK, GetDirectionNo and GetPlane.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ModelSetting
{
	public class SetDirectionBarStopper : Form
	{
		private Button btnDirection4;
		private Button btnDirection3;
		private Button btnDirection2;
		private Button btnDirection1;

		/// <summary>
		/// Starts as the caller's number and is replaced by 0 to 3 only when a button is chosen, so
		/// after Escape it still holds the original value.
		/// </summary>
		private int m_iDirectionNo;
		private ModelSettingDoc.Station.VIEW_PLANE m_plane;
		private bool m_isOK;

		private Container components;

		public SetDirectionBarStopper(ModelSettingDoc.Station.VIEW_PLANE plane,int iDirectionNo)
		{
			m_iDirectionNo = iDirectionNo;
			m_plane = plane;

			bool succeeded = false;
			try {
				InitializeComponent();

				m_isOK = false;
				// For 0 to 15 only the remainder mod 4 decides the focus, so 6 focuses
				// btnDirection3; a number outside 0 to 15 leaves the default focus.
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
					base.ActiveControl = btnDirection2;
					break;
				case 2:
				case 6:
				case 10:
				case 14:
					base.ActiveControl = btnDirection3;
					break;
				case 3:
				case 7:
				case 11:
				case 15:
					base.ActiveControl = btnDirection4;
					break;
				default:
					break;
				}
				succeeded = true;
			}
			finally {
				// Disposes the half-built form if setup throws, before the exception leaves the
				// constructor.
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
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(SetDirectionBarStopper));
			btnDirection4 = new Button();
			btnDirection3 = new Button();
			btnDirection2 = new Button();
			btnDirection1 = new Button();
			SuspendLayout();
			btnDirection4.AutoSize = true;
			btnDirection4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection4.Image = (Image)resourceManager.GetObject("btnDirection4.Image");
			btnDirection4.ImeMode = ImeMode.NoControl;
			Point point = btnDirection4.Location = new Point(101, 99);
			btnDirection4.Name = "btnDirection4";
			Size size = btnDirection4.Size = new Size(96, 96);
			btnDirection4.TabIndex = 4;
			btnDirection4.UseVisualStyleBackColor = true;
			btnDirection4.Click += new EventHandler(btnDirection4_Click);
			btnDirection3.AutoSize = true;
			btnDirection3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection3.Image = (Image)resourceManager.GetObject("btnDirection3.Image");
			btnDirection3.ImeMode = ImeMode.NoControl;
			Point point2 = btnDirection3.Location = new Point(4, 98);
			btnDirection3.Name = "btnDirection3";
			Size size2 = btnDirection3.Size = new Size(96, 96);
			btnDirection3.TabIndex = 5;
			btnDirection3.UseVisualStyleBackColor = true;
			btnDirection3.Click += new EventHandler(btnDirection3_Click);
			btnDirection2.AutoSize = true;
			btnDirection2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection2.Image = (Image)resourceManager.GetObject("btnDirection2.Image");
			btnDirection2.ImeMode = ImeMode.NoControl;
			Point point3 = btnDirection2.Location = new Point(101, 1);
			btnDirection2.Name = "btnDirection2";
			Size size3 = btnDirection2.Size = new Size(96, 96);
			btnDirection2.TabIndex = 6;
			btnDirection2.UseVisualStyleBackColor = true;
			btnDirection2.Click += new EventHandler(btnDirection2_Click);
			btnDirection1.AutoSize = true;
			btnDirection1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnDirection1.Image = (Image)resourceManager.GetObject("btnDirection1.Image");
			btnDirection1.ImeMode = ImeMode.NoControl;
			Point point4 = btnDirection1.Location = new Point(4, 1);
			btnDirection1.Name = "btnDirection1";
			Size size4 = btnDirection1.Size = new Size(96, 96);
			btnDirection1.TabIndex = 7;
			btnDirection1.UseVisualStyleBackColor = true;
			btnDirection1.Click += new EventHandler(btnDirection1_Click);
			SizeF sizeF = (System.Drawing.SizeF)(AutoScaleDimensions = new SizeF(6f, 12f));
			AutoScaleMode = AutoScaleMode.Font;
			Size size5 = ClientSize = new Size(196, 197);
			ControlBox = false;
			Controls.Add(btnDirection4);
			Controls.Add(btnDirection3);
			Controls.Add(btnDirection2);
			Controls.Add(btnDirection1);
			FormBorderStyle = FormBorderStyle.None;
			KeyPreview = true;
			Point point5 = Location = new Point(100, 100);
			Name = "SetDirectionBarStopper";
			StartPosition = FormStartPosition.Manual;
			base.KeyDown += new KeyEventHandler(SetDirectionBarStopper_KeyDown);
			ResumeLayout(false);
			PerformLayout();
		}

		private void btnDirection1_Click(object sender,EventArgs e)
		{
			m_iDirectionNo = 0;
			m_isOK = true;
			Close();
		}

		private void btnDirection2_Click(object sender,EventArgs e)
		{
			m_iDirectionNo = 1;
			m_isOK = true;
			Close();
		}

		private void btnDirection3_Click(object sender,EventArgs e)
		{
			m_iDirectionNo = 2;
			m_isOK = true;
			Close();
		}

		private void btnDirection4_Click(object sender,EventArgs e)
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

		private void SetDirectionBarStopper_KeyDown(object sender,KeyEventArgs e)
		{
			bool enabled = true;
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
			else {
				// KeyPreview lets the form see these keys even while a button has focus; a
				// disabled button ignores its key.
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
				case Keys.D3:
				case Keys.NumPad3:
					if (btnDirection3.Enabled == enabled) {
						btnDirection3.PerformClick();
					}
					break;
				case Keys.D4:
				case Keys.NumPad4:
					if (btnDirection4.Enabled == enabled) {
						btnDirection4.PerformClick();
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
