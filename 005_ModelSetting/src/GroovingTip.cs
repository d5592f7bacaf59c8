/*
 * A borderless, non-top-level form that edits W, R, d and L of a ModelSettingDoc.TurningTip, with
 * one text box each inside a group box. Each text box holds its picture box in Tag. SetToForm
 * fills the boxes from the fields. GetFromForm parses all four through PanelInput.TryGetDoubles
 * and writes the fields only after every parse has succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
	public class GroovingTip : Form, IFormBinderTurningTip
	{
		private GroupBox grpShape;
		private PictureBox pctMain;
		private Label lblW;
		private Label lblR;
		private TextBox txtW;
		private TextBox txtR;
		private Label lbld;
		private TextBox txtd;
		private TextBox txtL;
		private Label lblL;
		private PictureBox pctL;
		private PictureBox pctD;
		private PictureBox pctW;
		private PictureBox pctR;
		private Container components;

		private void DisposeComponents()
		{
			Container container = components;
			if (container != null)
			{
				((IDisposable)container).Dispose();
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GroovingTip));
			grpShape = new GroupBox();
			this.pctL = new PictureBox();
			this.pctD = new PictureBox();
			this.pctW = new PictureBox();
			this.pctR = new PictureBox();
			this.lbld = new Label();
			this.lblL = new Label();
			this.txtd = new TextBox();
			this.txtL = new TextBox();
			this.pctMain = new PictureBox();
			this.lblW = new Label();
			this.lblR = new Label();
			this.txtW = new TextBox();
			this.txtR = new TextBox();
			this.grpShape.SuspendLayout();
			((ISupportInitialize)this.pctL).BeginInit();
			((ISupportInitialize)this.pctD).BeginInit();
			((ISupportInitialize)this.pctW).BeginInit();
			((ISupportInitialize)this.pctR).BeginInit();
			((ISupportInitialize)this.pctMain).BeginInit();
			this.SuspendLayout();
			this.grpShape.AccessibleDescription = null;
			this.grpShape.AccessibleName = null;
			resources.ApplyResources(this.grpShape, "grpShape");
			this.grpShape.BackgroundImage = null;
			this.grpShape.Controls.Add(this.pctL);
			this.grpShape.Controls.Add(this.pctD);
			this.grpShape.Controls.Add(this.pctW);
			this.grpShape.Controls.Add(this.pctR);
			this.grpShape.Controls.Add(this.lbld);
			this.grpShape.Controls.Add(this.lblL);
			this.grpShape.Controls.Add(this.txtd);
			this.grpShape.Controls.Add(this.txtL);
			this.grpShape.Controls.Add(this.pctMain);
			this.grpShape.Controls.Add(this.lblW);
			this.grpShape.Controls.Add(this.lblR);
			this.grpShape.Controls.Add(this.txtW);
			this.grpShape.Controls.Add(this.txtR);
			this.grpShape.Font = null;
			this.grpShape.Name = "grpShape";
			this.grpShape.TabStop = false;
			this.pctL.AccessibleDescription = null;
			this.pctL.AccessibleName = null;
			resources.ApplyResources(this.pctL, "pctL");
			this.pctL.BackgroundImage = null;
			this.pctL.Font = null;
			this.pctL.Name = "pctL";
			this.pctL.TabStop = false;
			this.pctD.AccessibleDescription = null;
			this.pctD.AccessibleName = null;
			resources.ApplyResources(this.pctD, "pctD");
			this.pctD.BackgroundImage = null;
			this.pctD.Font = null;
			this.pctD.Name = "pctD";
			this.pctD.TabStop = false;
			this.pctW.AccessibleDescription = null;
			this.pctW.AccessibleName = null;
			resources.ApplyResources(this.pctW, "pctW");
			this.pctW.BackgroundImage = null;
			this.pctW.Font = null;
			this.pctW.Name = "pctW";
			this.pctW.TabStop = false;
			this.pctR.AccessibleDescription = null;
			this.pctR.AccessibleName = null;
			resources.ApplyResources(this.pctR, "pctR");
			this.pctR.BackgroundImage = null;
			this.pctR.Font = null;
			this.pctR.Name = "pctR";
			this.pctR.TabStop = false;
			this.lbld.AccessibleDescription = null;
			this.lbld.AccessibleName = null;
			resources.ApplyResources(this.lbld, "lbld");
			this.lbld.Font = null;
			this.lbld.Name = "lbld";
			this.lblL.AccessibleDescription = null;
			this.lblL.AccessibleName = null;
			resources.ApplyResources(this.lblL, "lblL");
			this.lblL.Font = null;
			this.lblL.Name = "lblL";
			this.txtd.AccessibleDescription = null;
			this.txtd.AccessibleName = null;
			resources.ApplyResources(this.txtd, "txtd");
			((TextBoxBase)this.txtd).BackgroundImage = null;
			this.txtd.Font = null;
			this.txtd.Name = "txtd";
			this.txtd.Tag = this.pctD;
			this.txtL.AccessibleDescription = null;
			this.txtL.AccessibleName = null;
			resources.ApplyResources(this.txtL, "txtL");
			((TextBoxBase)this.txtL).BackgroundImage = null;
			this.txtL.Font = null;
			this.txtL.Name = "txtL";
			this.txtL.Tag = this.pctL;
			this.pctMain.AccessibleDescription = null;
			this.pctMain.AccessibleName = null;
			resources.ApplyResources(this.pctMain, "pctMain");
			Color clr = Color.Transparent;
			this.pctMain.BackColor = clr;
			this.pctMain.BackgroundImage = null;
			this.pctMain.Font = null;
			this.pctMain.ImageLocation = null;
			this.pctMain.Name = "pctMain";
			this.pctMain.TabStop = false;
			this.lblW.AccessibleDescription = null;
			this.lblW.AccessibleName = null;
			resources.ApplyResources(this.lblW, "lblW");
			this.lblW.Font = null;
			this.lblW.Name = "lblW";
			this.lblR.AccessibleDescription = null;
			this.lblR.AccessibleName = null;
			resources.ApplyResources(this.lblR, "lblR");
			this.lblR.Font = null;
			this.lblR.Name = "lblR";
			this.txtW.AccessibleDescription = null;
			this.txtW.AccessibleName = null;
			resources.ApplyResources(this.txtW, "txtW");
			((TextBoxBase)this.txtW).BackgroundImage = null;
			this.txtW.Font = null;
			this.txtW.Name = "txtW";
			this.txtW.Tag = this.pctW;
			this.txtR.AccessibleDescription = null;
			this.txtR.AccessibleName = null;
			resources.ApplyResources(this.txtR, "txtR");
			((TextBoxBase)this.txtR).BackgroundImage = null;
			this.txtR.Font = null;
			this.txtR.Name = "txtR";
			this.txtR.Tag = this.pctR;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.ControlBox = false;
			this.Controls.Add(this.grpShape);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = null;
			this.Name = "GroovingTip";
			this.grpShape.ResumeLayout(false);
			this.grpShape.PerformLayout();
			((ISupportInitialize)this.pctL).EndInit();
			((ISupportInitialize)this.pctD).EndInit();
			((ISupportInitialize)this.pctW).EndInit();
			((ISupportInitialize)this.pctR).EndInit();
			((ISupportInitialize)this.pctMain).EndInit();
			this.ResumeLayout(false);
		}

		public virtual bool IsActiveControl()
		{
			foreach (Control control in grpShape.Controls)
			{
				if (control.TabStop && ActiveControl == control)
				{
					return true;
				}
			}
			return false;
		}

		public GroovingTip(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			this.GrpBoxSetEvent(parent, this.Controls);
			// Focus starts on txtW, the first box that GetFromForm reads.
			this.ActiveControl = this.txtW;
		}

		public virtual void SetToForm(ModelSettingDoc.TurningTip p)
		{
			this.txtW.Text = p.W.ToString();
			this.txtR.Text = p.R.ToString();
			this.txtd.Text = p.d.ToString();
			this.txtL.Text = p.L.ToString();
		}

		/// <summary>
		/// An empty or non-numeric field is refused and p is left as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.TurningTip p)
		{
			double[] v;
			// v holds the parsed values in argument order, so v[0] to v[3] go to W, R, d and L,
			// and reordering the arguments here would swap fields.
			if (!PanelInput.TryGetDoubles(out v, this.txtW, this.txtR, this.txtd, this.txtL))
			{
				return false;
			}
			p.Type = ModelSettingDoc.TurningTipType.Type.Angle1;
			p.W = v[0];
			p.R = v[1];
			p.d = v[2];
			p.L = v[3];
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally makes sure base.Dispose still runs if disposing the container
					// throws.
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
