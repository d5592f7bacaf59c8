/*
 * A borderless, non-top-level form that edits the s and L values of a ModelSettingDoc.TurningTip
 * in two text boxes inside one group box. Each text box holds its matching picture box in Tag.
 * SetToForm copies the fields into the boxes. GetFromForm parses both boxes through
 * PanelInput.TryGetDoubles before it writes anything back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
	public class ButtonTip : Form, IFormBinderTurningTip
	{
		private GroupBox grpShape;
		private PictureBox pctL;
		private Label lbls;
		private Label lblL;
		private TextBox txts;
		private TextBox txtL;
		private PictureBox pctMain;
		private PictureBox pcts;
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ButtonTip));
			grpShape = new GroupBox();
			this.pcts = new PictureBox();
			this.pctMain = new PictureBox();
			this.pctL = new PictureBox();
			this.lbls = new Label();
			this.lblL = new Label();
			this.txts = new TextBox();
			this.txtL = new TextBox();
			this.grpShape.SuspendLayout();
			((ISupportInitialize)this.pcts).BeginInit();
			((ISupportInitialize)this.pctMain).BeginInit();
			((ISupportInitialize)this.pctL).BeginInit();
			this.SuspendLayout();
			this.grpShape.AccessibleDescription = null;
			this.grpShape.AccessibleName = null;
			resources.ApplyResources(this.grpShape, "grpShape");
			this.grpShape.BackgroundImage = null;
			this.grpShape.Controls.Add(this.pcts);
			this.grpShape.Controls.Add(this.pctMain);
			this.grpShape.Controls.Add(this.pctL);
			this.grpShape.Controls.Add(this.lbls);
			this.grpShape.Controls.Add(this.lblL);
			this.grpShape.Controls.Add(this.txts);
			this.grpShape.Controls.Add(this.txtL);
			this.grpShape.Font = null;
			this.grpShape.Name = "grpShape";
			this.grpShape.TabStop = false;
			this.pcts.AccessibleDescription = null;
			this.pcts.AccessibleName = null;
			resources.ApplyResources(this.pcts, "pcts");
			this.pcts.BackgroundImage = null;
			this.pcts.Font = null;
			this.pcts.Name = "pcts";
			this.pcts.TabStop = false;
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
			this.pctL.AccessibleDescription = null;
			this.pctL.AccessibleName = null;
			resources.ApplyResources(this.pctL, "pctL");
			this.pctL.BackgroundImage = null;
			this.pctL.Font = null;
			this.pctL.Name = "pctL";
			this.pctL.TabStop = false;
			this.lbls.AccessibleDescription = null;
			this.lbls.AccessibleName = null;
			resources.ApplyResources(this.lbls, "lbls");
			this.lbls.Font = null;
			this.lbls.Name = "lbls";
			this.lblL.AccessibleDescription = null;
			this.lblL.AccessibleName = null;
			resources.ApplyResources(this.lblL, "lblL");
			this.lblL.Font = null;
			this.lblL.Name = "lblL";
			this.txts.AccessibleDescription = null;
			this.txts.AccessibleName = null;
			resources.ApplyResources(this.txts, "txts");
			((TextBoxBase)this.txts).BackgroundImage = null;
			this.txts.Font = null;
			this.txts.Name = "txts";
			this.txts.Tag = this.pcts;
			this.txtL.AccessibleDescription = null;
			this.txtL.AccessibleName = null;
			resources.ApplyResources(this.txtL, "txtL");
			((TextBoxBase)this.txtL).BackgroundImage = null;
			this.txtL.Font = null;
			this.txtL.Name = "txtL";
			this.txtL.Tag = this.pctL;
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
			this.Name = "ButtonTip";
			this.grpShape.ResumeLayout(false);
			this.grpShape.PerformLayout();
			((ISupportInitialize)this.pcts).EndInit();
			((ISupportInitialize)this.pctMain).EndInit();
			((ISupportInitialize)this.pctL).EndInit();
			this.ResumeLayout(false);
		}

		public virtual bool IsActiveControl()
		{
			// Only direct children of grpShape are checked, and the group box and picture boxes
			// have TabStop off, so a focused picture box never counts.
			foreach (Control control in grpShape.Controls)
			{
				if (control.TabStop && ActiveControl == control)
				{
					return true;
				}
			}
			return false;
		}

		public ButtonTip(IDutyMessenger parent)
		{
			InitializeComponent();
			// Turned off so the form can sit inside another control instead of opening as its own
			// window.
			this.TopLevel = false;
			this.GrpBoxSetEvent(parent, this.Controls);
			this.ActiveControl = this.txts;
		}

		public virtual void SetToForm(ModelSettingDoc.TurningTip p)
		{
			this.txts.Text = p.s.ToString();
			this.txtL.Text = p.L.ToString();
		}

		/// <summary>
		/// An empty or non-numeric field is refused and p is left as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.TurningTip p)
		{
			double[] v;
			if (!PanelInput.TryGetDoubles(out v, this.txts, this.txtL))
			{
				return false;
			}
			p.Type = ModelSettingDoc.TurningTipType.Type.Round1;
			p.s = v[0];
			p.L = v[1];
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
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
