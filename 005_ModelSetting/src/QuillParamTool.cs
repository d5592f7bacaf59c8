/*
 * Edits the five quill dimensions D1, D2, L, A and Alpha of an OtherTool record as text boxes on a
 * borderless child form. The constructor seeds every box with "0". On Load, the boxes are wired to
 * the messenger. SetToForm copies a record into the boxes. GetFromForm parses the boxes back and
 * writes the record only if all five parse. IsActiveControl tells a host whether one of these
 * fields currently holds focus.
 */
#define DEBUG

namespace ModelSetting
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;





	public partial class QuillParamTool : System.Windows.Forms.Form, IFormBinderOtherTool
	{
		private System.Windows.Forms.PictureBox pctD2;
		private System.Windows.Forms.PictureBox pctAlpha;
		private System.Windows.Forms.PictureBox pctA;
		private System.Windows.Forms.PictureBox pctL;
		private System.Windows.Forms.PictureBox pctD1;
		private System.Windows.Forms.PictureBox pctOrg;
		private System.Windows.Forms.PictureBox pctMain;
		private System.Windows.Forms.GroupBox grpShape;
		private System.Windows.Forms.TextBox txtAlpha;
		private System.Windows.Forms.TextBox txtA;
		private System.Windows.Forms.Label lblAlpha;
		private System.Windows.Forms.Label lblA;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.Label lblL;
		private System.Windows.Forms.TextBox txtD2;
		private System.Windows.Forms.TextBox txtD1;
		private System.Windows.Forms.Label lblD2;
		private System.Windows.Forms.Label lblD1;
		private System.ComponentModel.Container components = null;
		private IDutyMessenger m_frmMessenger;

		public QuillParamTool(IDutyMessenger parent)
		{
			//初期化

			try
			{
				InitializeComponent();

				txtD1.Text = "0";
				txtD2.Text = "0";
				txtL.Text = "0";
				txtA.Text = "0";
				txtAlpha.Text = "0";

				// TopLevel must be false so a host can add this form to a panel's Controls;
				// WinForms refuses a top-level form as a child control.
				TopLevel = false;
				m_frmMessenger = parent;
			}
			catch
			{
				// Releases the controls InitializeComponent already created before the exception
				// propagates.
				Dispose();
				throw;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuillParamTool));
			this.pctD2 = new System.Windows.Forms.PictureBox();
			this.pctAlpha = new System.Windows.Forms.PictureBox();
			this.pctA = new System.Windows.Forms.PictureBox();
			this.pctL = new System.Windows.Forms.PictureBox();
			this.pctD1 = new System.Windows.Forms.PictureBox();
			this.pctOrg = new System.Windows.Forms.PictureBox();
			this.pctMain = new System.Windows.Forms.PictureBox();
			this.grpShape = new System.Windows.Forms.GroupBox();
			this.txtAlpha = new System.Windows.Forms.TextBox();
			this.txtA = new System.Windows.Forms.TextBox();
			this.lblAlpha = new System.Windows.Forms.Label();
			this.lblA = new System.Windows.Forms.Label();
			this.txtL = new System.Windows.Forms.TextBox();
			this.lblL = new System.Windows.Forms.Label();
			this.txtD2 = new System.Windows.Forms.TextBox();
			this.txtD1 = new System.Windows.Forms.TextBox();
			this.lblD2 = new System.Windows.Forms.Label();
			this.lblD1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pctD2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctAlpha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctOrg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
			this.grpShape.SuspendLayout();
			this.SuspendLayout();
			// 
			// pctD2
			// 
			this.pctD2.Image = ((System.Drawing.Image)(resources.GetObject("pctD2.Image")));
			this.pctD2.ImageLocation = "";
			this.pctD2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctD2.Location = new System.Drawing.Point(124, 295);
			this.pctD2.Name = "pctD2";
			this.pctD2.Size = new System.Drawing.Size(50, 50);
			this.pctD2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctD2.TabIndex = 57;
			this.pctD2.TabStop = false;
			this.pctD2.Visible = false;
			// 
			// pctAlpha
			// 
			this.pctAlpha.Image = ((System.Drawing.Image)(resources.GetObject("pctAlpha.Image")));
			this.pctAlpha.ImageLocation = "";
			this.pctAlpha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctAlpha.Location = new System.Drawing.Point(124, 361);
			this.pctAlpha.Name = "pctAlpha";
			this.pctAlpha.Size = new System.Drawing.Size(50, 50);
			this.pctAlpha.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctAlpha.TabIndex = 55;
			this.pctAlpha.TabStop = false;
			this.pctAlpha.Visible = false;
			// 
			// pctA
			// 
			this.pctA.Image = ((System.Drawing.Image)(resources.GetObject("pctA.Image")));
			this.pctA.ImageLocation = "";
			this.pctA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctA.Location = new System.Drawing.Point(68, 361);
			this.pctA.Name = "pctA";
			this.pctA.Size = new System.Drawing.Size(50, 50);
			this.pctA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctA.TabIndex = 56;
			this.pctA.TabStop = false;
			this.pctA.Visible = false;
			// 
			// pctL
			// 
			this.pctL.Image = ((System.Drawing.Image)(resources.GetObject("pctL.Image")));
			this.pctL.ImageLocation = "";
			this.pctL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctL.Location = new System.Drawing.Point(12, 361);
			this.pctL.Name = "pctL";
			this.pctL.Size = new System.Drawing.Size(50, 50);
			this.pctL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctL.TabIndex = 54;
			this.pctL.TabStop = false;
			this.pctL.Visible = false;
			// 
			// pctD1
			// 
			this.pctD1.Image = ((System.Drawing.Image)(resources.GetObject("pctD1.Image")));
			this.pctD1.ImageLocation = "";
			this.pctD1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctD1.Location = new System.Drawing.Point(68, 295);
			this.pctD1.Name = "pctD1";
			this.pctD1.Size = new System.Drawing.Size(50, 50);
			this.pctD1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctD1.TabIndex = 53;
			this.pctD1.TabStop = false;
			this.pctD1.Visible = false;
			// 
			// pctOrg
			// 
			this.pctOrg.Image = ((System.Drawing.Image)(resources.GetObject("pctOrg.Image")));
			this.pctOrg.ImageLocation = "";
			this.pctOrg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctOrg.Location = new System.Drawing.Point(12, 295);
			this.pctOrg.Name = "pctOrg";
			this.pctOrg.Size = new System.Drawing.Size(50, 50);
			this.pctOrg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctOrg.TabIndex = 52;
			this.pctOrg.TabStop = false;
			this.pctOrg.Visible = false;
			// 
			// pctMain
			// 
			this.pctMain.BackColor = System.Drawing.Color.White;
			this.pctMain.Image = ((System.Drawing.Image)(resources.GetObject("pctMain.Image")));
			this.pctMain.ImageLocation = "";
			this.pctMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pctMain.Location = new System.Drawing.Point(8, 18);
			this.pctMain.Name = "pctMain";
			this.pctMain.Size = new System.Drawing.Size(340, 265);
			this.pctMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctMain.TabIndex = 51;
			this.pctMain.TabStop = false;
			// 
			// grpShape
			// 
			this.grpShape.Controls.Add(this.pctMain);
			this.grpShape.Location = new System.Drawing.Point(4, 2);
			this.grpShape.Name = "grpShape";
			this.grpShape.Size = new System.Drawing.Size(366, 428);
			this.grpShape.TabIndex = 116;
			this.grpShape.TabStop = false;
			this.grpShape.Text = "形状";
			// 
			// txtAlpha
			// 
			this.txtAlpha.Location = new System.Drawing.Point(269, 399);
			this.txtAlpha.Name = "txtAlpha";
			this.txtAlpha.Size = new System.Drawing.Size(91, 19);
			this.txtAlpha.TabIndex = 4;
			this.txtAlpha.Tag = this.pctAlpha;
			// 
			// txtA
			// 
			this.txtA.Location = new System.Drawing.Point(269, 373);
			this.txtA.Name = "txtA";
			this.txtA.Size = new System.Drawing.Size(91, 19);
			this.txtA.TabIndex = 3;
			this.txtA.Tag = this.pctA;
			// 
			// lblAlpha
			// 
			this.lblAlpha.AutoSize = true;
			this.lblAlpha.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblAlpha.Location = new System.Drawing.Point(182, 402);
			this.lblAlpha.Name = "lblAlpha";
			this.lblAlpha.Size = new System.Drawing.Size(71, 12);
			this.lblAlpha.TabIndex = 58;
			this.lblAlpha.Text = "先端角（α）：";
			// 
			// lblA
			// 
			this.lblA.AutoSize = true;
			this.lblA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblA.Location = new System.Drawing.Point(181, 376);
			this.lblA.Name = "lblA";
			this.lblA.Size = new System.Drawing.Size(87, 12);
			this.lblA.TabIndex = 56;
			this.lblA.Text = "先端部長さ（A）：";
			// 
			// txtL
			// 
			this.txtL.Location = new System.Drawing.Point(269, 347);
			this.txtL.Name = "txtL";
			this.txtL.Size = new System.Drawing.Size(91, 19);
			this.txtL.TabIndex = 2;
			this.txtL.Tag = this.pctL;
			// 
			// lblL
			// 
			this.lblL.AutoSize = true;
			this.lblL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblL.Location = new System.Drawing.Point(182, 350);
			this.lblL.Name = "lblL";
			this.lblL.Size = new System.Drawing.Size(76, 12);
			this.lblL.TabIndex = 57;
			this.lblL.Text = "クイル長さ（L）：";
			// 
			// txtD2
			// 
			this.txtD2.Location = new System.Drawing.Point(269, 321);
			this.txtD2.Name = "txtD2";
			this.txtD2.Size = new System.Drawing.Size(91, 19);
			this.txtD2.TabIndex = 1;
			this.txtD2.Tag = this.pctD2;
			// 
			// txtD1
			// 
			this.txtD1.Location = new System.Drawing.Point(269, 295);
			this.txtD1.Name = "txtD1";
			this.txtD1.Size = new System.Drawing.Size(91, 19);
			this.txtD1.TabIndex = 0;
			this.txtD1.Tag = this.pctD1;
			// 
			// lblD2
			// 
			this.lblD2.AutoSize = true;
			this.lblD2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD2.Location = new System.Drawing.Point(182, 324);
			this.lblD2.Name = "lblD2";
			this.lblD2.Size = new System.Drawing.Size(77, 12);
			this.lblD2.TabIndex = 53;
			this.lblD2.Text = "先端部径（d）：";
			// 
			// lblD1
			// 
			this.lblD1.AutoSize = true;
			this.lblD1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD1.Location = new System.Drawing.Point(182, 298);
			this.lblD1.Name = "lblD1";
			this.lblD1.Size = new System.Drawing.Size(70, 12);
			this.lblD1.TabIndex = 52;
			this.lblD1.Text = "クイル径（D）：";
			// 
			// QuillParamTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 435);
			this.ControlBox = false;
			this.Controls.Add(this.txtAlpha);
			this.Controls.Add(this.pctD2);
			this.Controls.Add(this.txtA);
			this.Controls.Add(this.pctAlpha);
			this.Controls.Add(this.lblAlpha);
			this.Controls.Add(this.pctA);
			this.Controls.Add(this.lblA);
			this.Controls.Add(this.pctL);
			this.Controls.Add(this.txtL);
			this.Controls.Add(this.pctD1);
			this.Controls.Add(this.lblL);
			this.Controls.Add(this.pctOrg);
			this.Controls.Add(this.txtD2);
			this.Controls.Add(this.txtD1);
			this.Controls.Add(this.lblD2);
			this.Controls.Add(this.lblD1);
			this.Controls.Add(this.grpShape);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "QuillParamTool";
			this.Text = "QuillParamTool";
			this.Load += new System.EventHandler(this.QuillParamTool_Load);
			((System.ComponentModel.ISupportInitialize)(this.pctD2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctAlpha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctOrg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
			this.grpShape.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region panel change

		//check if Active control in this form.
		public virtual bool IsActiveControl()
		{
			// Only direct children are checked, and of those only the five text boxes have
			// TabStop, so true means a dimension field has focus.
			foreach(Control control in this.Controls)
			{
				if(control.TabStop && this.ActiveControl == control)
					return true;
			}
			return false;
		}
		#endregion

		// Entering a field shows its picture; a change marks the editor.
		private void QuillParamTool_Load(object sender, EventArgs e)
		{
			// With no messenger, the fields still edit normally but no events are wired.
			if (m_frmMessenger != null)
			{
				this.GrpBoxSetEvent(m_frmMessenger, this.Controls);
			}
		}

		public virtual void SetToForm(ModelSettingDoc.OtherTool p)
		{
			txtD1.Text = p.D1.ToString();
			txtD2.Text = p.D2.ToString();
			txtL.Text = p.L.ToString();
			txtA.Text = p.A.ToString();
			txtAlpha.Text = p.Alpha.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.OtherTool p)
		{
			double[] v;
			// v holds values in argument order, v[0] being D1 and v[4] Alpha; on failure p is left
			// untouched.
			if (!PanelInput.TryGetDoubles(out v, txtD1, txtD2, txtL, txtA, txtAlpha))
			{
				return false;
			}
			// Type is set to Quill whatever it was before, so saving through this form makes the
			// record a quill.
			p.Type = ModelSettingDoc.OtherTool.OtherToolType.Quill;
			p.D1 = v[0];
			p.D2 = v[1];
			p.L = v[2];
			p.A = v[3];
			p.Alpha = v[4];
			return true;
		}
	}
}
