/*
 * Edits a bar stopper's L and D values in a borderless form that is embedded in a host page. Edits
 * in either text box reach the parent's SetDuty. SetToForm fills the boxes from an entry, and
 * GetFromForm parses them back, setting the type only when both values parse. After layout, any
 * control whose text is "INVISIBLE" is hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ModelSetting
{
	/// <summary>
	/// KW Assy用エンドストッパーの長さ/直径ガイド
	/// </summary>
	public partial class BarStopper : System.Windows.Forms.Form, IFormBinderOtherTool
	{
		private System.Windows.Forms.PictureBox pctL;
		private System.Windows.Forms.PictureBox pctD;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.Label lblL;
		private System.Windows.Forms.TextBox txtD;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.PictureBox pct;
		private System.Windows.Forms.GroupBox grpShape;

		private System.ComponentModel.Container components = null;

		#region 部品の初期化
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarStopper));
            this.pctL = new System.Windows.Forms.PictureBox();
            this.pctD = new System.Windows.Forms.PictureBox();
            this.txtL = new System.Windows.Forms.TextBox();
            this.lblL = new System.Windows.Forms.Label();
            this.txtD = new System.Windows.Forms.TextBox();
            this.lblD = new System.Windows.Forms.Label();
            this.pct = new System.Windows.Forms.PictureBox();
            this.grpShape = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct)).BeginInit();
            this.SuspendLayout();
            // 
            // pctL
            // 
            this.pctL.Image = ((System.Drawing.Image)(resources.GetObject("pctL.Image")));
            this.pctL.ImageLocation = "";
            this.pctL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pctL.Location = new System.Drawing.Point(323, 304);
            this.pctL.Name = "pctL";
            this.pctL.Size = new System.Drawing.Size(50, 50);
            this.pctL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctL.TabIndex = 114;
            this.pctL.TabStop = false;
            this.pctL.Visible = false;
            // 
            // pctD
            // 
            this.pctD.Image = ((System.Drawing.Image)(resources.GetObject("pctD.Image")));
            this.pctD.ImageLocation = "";
            this.pctD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pctD.Location = new System.Drawing.Point(267, 304);
            this.pctD.Name = "pctD";
            this.pctD.Size = new System.Drawing.Size(50, 50);
            this.pctD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctD.TabIndex = 113;
            this.pctD.TabStop = false;
            this.pctD.Visible = false;
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(321, 270);
            this.txtL.Name = "txtL";
            this.txtL.Size = new System.Drawing.Size(52, 19);
            this.txtL.TabIndex = 109;
            this.txtL.Tag = this.pctL;
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblL.Location = new System.Drawing.Point(270, 273);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(39, 12);
            this.lblL.TabIndex = 112;
            this.lblL.Text = "L:(mm)";
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(321, 245);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(52, 19);
            this.txtD.TabIndex = 108;
            this.txtD.Tag = this.pctD;
            // 
            // lblD
            // 
            this.lblD.AutoSize = true;
            this.lblD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblD.Location = new System.Drawing.Point(270, 248);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(41, 12);
            this.lblD.TabIndex = 111;
            this.lblD.Text = "D:(mm)";
            // 
            // pct
            // 
            this.pct.Image = ((System.Drawing.Image)(resources.GetObject("pct.Image")));
            this.pct.ImageLocation = "";
            this.pct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pct.Location = new System.Drawing.Point(12, 23);
            this.pct.Name = "pct";
            this.pct.Size = new System.Drawing.Size(361, 206);
            this.pct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pct.TabIndex = 110;
            this.pct.TabStop = false;
            // 
            // grpShape
            // 
            this.grpShape.Location = new System.Drawing.Point(2, 5);
            this.grpShape.Name = "grpShape";
            this.grpShape.Size = new System.Drawing.Size(401, 452);
            this.grpShape.TabIndex = 115;
            this.grpShape.TabStop = false;
            this.grpShape.Text = "形状";
            // 
            // BarStopper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 460);
            this.ControlBox = false;
            this.Controls.Add(this.pct);
            this.Controls.Add(this.pctL);
            this.Controls.Add(this.pctD);
            this.Controls.Add(this.txtD);
            this.Controls.Add(this.txtL);
            this.Controls.Add(this.lblL);
            this.Controls.Add(this.lblD);
            this.Controls.Add(this.grpShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BarStopper";
            this.Text = "BarStopper";
            ((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region 後処理
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (this.components != null)
                {
                    this.components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion

		#region データ受け渡し

		private void CtrlVisible(Control ctrl)
		{

			if(ctrl.Text == "INVISIBLE" )
			{
				if(ctrl == this.lblL)
				{
					this.txtL.Visible = false;
				}
				
				if(ctrl == this.lblD)
				{
					this.txtD.Visible = false;
				}
				
			}
		}

		/// <summary>
		/// Hides each control in the group box whose own text is "INVISIBLE" and the inputs they label.
		/// </summary>
		private void GrpBoxVisible(GroupBox grp)
		{
			foreach (Control ctrl in grp.Controls)
			{
				if (ctrl.Text == "INVISIBLE")
					ctrl.Visible = false;
				CtrlVisible(ctrl);
			}
		}

		/// <summary>
		/// KW Assyバージョン切り替え時に備え、整理しておく
		/// </summary>
		private void CtrlVisible()
		{
			// This loop walks only the form's direct children, so a label found here is hidden
			// without its text box. Pairing a label with its text box happens only inside
			// grpShape, below.
			foreach(Control ctrl in this.Controls)
			{
				if(ctrl.Text == "INVISIBLE" )
				{
					ctrl.Visible = false;
				}
			}

			GrpBoxVisible(this.grpShape);

		}

		#endregion

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public virtual bool IsActiveControl()
		{
			// The fields sit on the form itself; grpShape only frames them.
			foreach (Control ctrl in this.Controls)
			{
				// Picture boxes and grpShape have TabStop false, so they never count as the active
				// field.
				if ((ctrl.TabStop) && (this.ActiveControl == ctrl))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Bar stopper panel (L, D) hosted by the other-tool page; changes mark parent's editor.
		/// </summary>
		public BarStopper(IDutyMessenger parent)
		{
			InitializeComponent();
			// A form must not be top-level to be added as a child control of the host page.
			this.TopLevel = false;
			this.txtL.TextChanged += parent.SetDuty;
			this.txtD.TextChanged += parent.SetDuty;
			CtrlVisible();
		}

		public virtual void SetToForm(ModelSettingDoc.OtherTool p)
		{
			// TextChanged is already wired, so these assignments call parent.SetDuty whenever the
			// text differs.
			this.txtL.Text = p.L.ToString();
			this.txtD.Text = p.D.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.OtherTool p)
		{
			double[] v;
			// Values come back in argument order: v[0] is L and v[1] is D.
			if (!PanelInput.TryGetDoubles(out v, this.txtL, this.txtD))
			{
				return false;
			}
			p.Type = ModelSettingDoc.OtherTool.OtherToolType.BarStopper;
			p.L = v[0];
			p.D = v[1];
			return true;
		}
	}
}
