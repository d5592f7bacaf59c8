/*
 * Edits a twist drill's diameter D, length L, flute length LC and point angle α as an embedded
 * panel. SetToForm writes the four values into the text boxes, and GetFromForm parses them back
 * and marks the Cutter as a twist drill. Each text box's Tag holds the picture box with its help
 * image.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Twist drill panel (cutter radio Tag 0): diameter D, length L, flute length LC and point angle α.
	/// </summary>
	public class TwistDrill : System.Windows.Forms.Form, IFormBinderCutter
	{
		private System.Windows.Forms.PictureBox pctMain;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox grpShape;
		private System.Windows.Forms.TextBox txtLargeD;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.TextBox txtLC;
		private System.Windows.Forms.TextBox txtAlpha;
		private System.Windows.Forms.Label lblLargeD;
		private System.Windows.Forms.Label lblL;
		private System.Windows.Forms.Label lblLC;
		private System.Windows.Forms.Label lblAlpha;
		private System.Windows.Forms.PictureBox pctD;
		private System.Windows.Forms.PictureBox pctL;
		private System.Windows.Forms.PictureBox pctLC;
		private System.Windows.Forms.PictureBox pctA;

		public TwistDrill()
		{
			InitializeComponent();
			this.TopLevel = false;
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
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwistDrill));
			this.grpShape = new System.Windows.Forms.GroupBox();
			this.pctD = new System.Windows.Forms.PictureBox();
			this.pctL = new System.Windows.Forms.PictureBox();
			this.pctLC = new System.Windows.Forms.PictureBox();
			this.pctA = new System.Windows.Forms.PictureBox();
			this.lblLargeD = new System.Windows.Forms.Label();
			this.lblL = new System.Windows.Forms.Label();
			this.lblLC = new System.Windows.Forms.Label();
			this.lblAlpha = new System.Windows.Forms.Label();
			this.txtLargeD = new System.Windows.Forms.TextBox();
			this.txtL = new System.Windows.Forms.TextBox();
			this.txtLC = new System.Windows.Forms.TextBox();
			this.txtAlpha = new System.Windows.Forms.TextBox();
			this.pctMain = new System.Windows.Forms.PictureBox();
			this.grpShape.SuspendLayout();
			this.SuspendLayout();
			this.grpShape.Controls.Add(this.pctD);
			this.grpShape.Controls.Add(this.pctL);
			this.grpShape.Controls.Add(this.pctLC);
			this.grpShape.Controls.Add(this.pctA);
			this.grpShape.Controls.Add(this.lblLargeD);
			this.grpShape.Controls.Add(this.lblL);
			this.grpShape.Controls.Add(this.lblLC);
			this.grpShape.Controls.Add(this.lblAlpha);
			this.grpShape.Controls.Add(this.txtLargeD);
			this.grpShape.Controls.Add(this.txtL);
			this.grpShape.Controls.Add(this.txtLC);
			this.grpShape.Controls.Add(this.txtAlpha);
			this.grpShape.Controls.Add(this.pctMain);
			resources.ApplyResources(this.grpShape, "grpShape");
			this.grpShape.Name = "grpShape";
			this.grpShape.TabStop = false;
			resources.ApplyResources(this.pctD, "pctD");
			this.pctD.Name = "pctD";
			this.pctD.TabStop = false;
			resources.ApplyResources(this.pctL, "pctL");
			this.pctL.Name = "pctL";
			this.pctL.TabStop = false;
			resources.ApplyResources(this.pctLC, "pctLC");
			this.pctLC.Name = "pctLC";
			this.pctLC.TabStop = false;
			resources.ApplyResources(this.pctA, "pctA");
			this.pctA.Name = "pctA";
			this.pctA.TabStop = false;
			resources.ApplyResources(this.lblLargeD, "lblLargeD");
			this.lblLargeD.Name = "lblLargeD";
			resources.ApplyResources(this.lblL, "lblL");
			this.lblL.Name = "lblL";
			resources.ApplyResources(this.lblLC, "lblLC");
			this.lblLC.Name = "lblLC";
			resources.ApplyResources(this.lblAlpha, "lblAlpha");
			this.lblAlpha.Name = "lblAlpha";
			resources.ApplyResources(this.txtLargeD, "txtLargeD");
			this.txtLargeD.Name = "txtLargeD";
			this.txtLargeD.Tag = this.pctD;
			resources.ApplyResources(this.txtL, "txtL");
			this.txtL.Name = "txtL";
			this.txtL.Tag = this.pctL;
			resources.ApplyResources(this.txtLC, "txtLC");
			this.txtLC.Name = "txtLC";
			this.txtLC.Tag = this.pctLC;
			resources.ApplyResources(this.txtAlpha, "txtAlpha");
			this.txtAlpha.Name = "txtAlpha";
			this.txtAlpha.Tag = this.pctA;
			resources.ApplyResources(this.pctMain, "pctMain");
			this.pctMain.BackColor = System.Drawing.Color.Transparent;
			this.pctMain.Name = "pctMain";
			this.pctMain.TabStop = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.grpShape);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TwistDrill";
			this.grpShape.ResumeLayout(false);
			this.grpShape.PerformLayout();
			this.ResumeLayout(false);
		}

		public virtual bool IsActiveControl()
		{
			foreach (Control ctrl in this.grpShape.Controls)
			{
				// Only controls placed directly in grpShape count; the picture boxes have TabStop
				// switched off, so they never qualify.
				if (ctrl.TabStop && this.ActiveControl == ctrl)
				{
					return true;
				}
			}
			return false;
		}

		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.txtLargeD.Text = p.LargeD.ToString();
			this.txtL.Text = p.L.ToString();
			this.txtLC.Text = p.LC.ToString();
			this.txtAlpha.Text = p.Alpha.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			double[] v;
			// All four boxes are parsed first, in this order, so v[0..3] map to D, L, LC and α; a
			// bad entry returns false before any field of p is written.
			if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtL, this.txtLC, this.txtAlpha))
			{
				return false;
			}
			p.Type = ModelSettingDoc.Cutter.CutterType.TwistDrill;
			p.LargeD = v[0];
			p.L = v[1];
			p.LC = v[2];
			p.Alpha = v[3];
			return true;
		}
	}
}
