/*
 * Edits a two-step shank holder in a borderless form that is not top-level. It has text boxes for
 * the steps' L1/D1 and L2/D2 and for the base's L4/D4, and each box holds its picture box in its
 * Tag. SetToForm fills the boxes from a ShankHolder. GetFromForm parses them back, sets Steps to
 * 2, and stores L4 and D4 as the holder's L and D.
 */
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Step sub-form with 2 shank step(s) L1/D1.. before the base section L4/D4, shown inside the holder panel.
	/// </summary>
	public class MillingHolderStep2 : System.Windows.Forms.Form , IFormBinderShankHolder
	{
		private System.Windows.Forms.PictureBox pct;
		private System.Windows.Forms.PictureBox pctL1;
		private System.Windows.Forms.PictureBox pctD1;
		private System.Windows.Forms.TextBox txtL1;
		private System.Windows.Forms.Label lblL1;
		private System.Windows.Forms.TextBox txtD1;
		private System.Windows.Forms.Label lblD1;
		private System.Windows.Forms.PictureBox pctL2;
		private System.Windows.Forms.PictureBox pctD2;
		private System.Windows.Forms.TextBox txtL2;
		private System.Windows.Forms.Label lblL2;
		private System.Windows.Forms.TextBox txtD2;
		private System.Windows.Forms.Label lblD2;
		private System.Windows.Forms.PictureBox pctL4;
		private System.Windows.Forms.PictureBox pctD4;
		private System.Windows.Forms.TextBox txtL4;
		private System.Windows.Forms.Label lblL4;
		private System.Windows.Forms.TextBox txtD4;
		private System.Windows.Forms.Label lblD4;
		private System.ComponentModel.IContainer components;

		public MillingHolderStep2()
		{
			InitializeComponent();
			this.TopLevel = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MillingHolderStep2));
			this.pct = new System.Windows.Forms.PictureBox();
			this.pctL1 = new System.Windows.Forms.PictureBox();
			this.pctD1 = new System.Windows.Forms.PictureBox();
			this.txtL1 = new System.Windows.Forms.TextBox();
			this.lblL1 = new System.Windows.Forms.Label();
			this.txtD1 = new System.Windows.Forms.TextBox();
			this.lblD1 = new System.Windows.Forms.Label();
			this.pctL2 = new System.Windows.Forms.PictureBox();
			this.pctD2 = new System.Windows.Forms.PictureBox();
			this.txtL2 = new System.Windows.Forms.TextBox();
			this.lblL2 = new System.Windows.Forms.Label();
			this.txtD2 = new System.Windows.Forms.TextBox();
			this.lblD2 = new System.Windows.Forms.Label();
			this.pctL4 = new System.Windows.Forms.PictureBox();
			this.pctD4 = new System.Windows.Forms.PictureBox();
			this.txtL4 = new System.Windows.Forms.TextBox();
			this.lblL4 = new System.Windows.Forms.Label();
			this.txtD4 = new System.Windows.Forms.TextBox();
			this.lblD4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			resources.ApplyResources(this.pct, "pct");
			this.pct.Name = "pct";
			this.pct.TabStop = false;
			resources.ApplyResources(this.pctL1, "pctL1");
			this.pctL1.Name = "pctL1";
			this.pctL1.TabStop = false;
			resources.ApplyResources(this.txtL1, "txtL1");
			this.txtL1.Name = "txtL1";
			this.txtL1.Tag = this.pctL1;
			resources.ApplyResources(this.lblL1, "lblL1");
			this.lblL1.Name = "lblL1";
			resources.ApplyResources(this.pctD1, "pctD1");
			this.pctD1.Name = "pctD1";
			this.pctD1.TabStop = false;
			resources.ApplyResources(this.txtD1, "txtD1");
			this.txtD1.Name = "txtD1";
			this.txtD1.Tag = this.pctD1;
			resources.ApplyResources(this.lblD1, "lblD1");
			this.lblD1.Name = "lblD1";
			resources.ApplyResources(this.pctL2, "pctL2");
			this.pctL2.Name = "pctL2";
			this.pctL2.TabStop = false;
			resources.ApplyResources(this.txtL2, "txtL2");
			this.txtL2.Name = "txtL2";
			this.txtL2.Tag = this.pctL2;
			resources.ApplyResources(this.lblL2, "lblL2");
			this.lblL2.Name = "lblL2";
			resources.ApplyResources(this.pctD2, "pctD2");
			this.pctD2.Name = "pctD2";
			this.pctD2.TabStop = false;
			resources.ApplyResources(this.txtD2, "txtD2");
			this.txtD2.Name = "txtD2";
			this.txtD2.Tag = this.pctD2;
			resources.ApplyResources(this.lblD2, "lblD2");
			this.lblD2.Name = "lblD2";
			resources.ApplyResources(this.pctL4, "pctL4");
			this.pctL4.Name = "pctL4";
			this.pctL4.TabStop = false;
			resources.ApplyResources(this.txtL4, "txtL4");
			this.txtL4.Name = "txtL4";
			this.txtL4.Tag = this.pctL4;
			resources.ApplyResources(this.lblL4, "lblL4");
			this.lblL4.Name = "lblL4";
			resources.ApplyResources(this.pctD4, "pctD4");
			this.pctD4.Name = "pctD4";
			this.pctD4.TabStop = false;
			resources.ApplyResources(this.txtD4, "txtD4");
			this.txtD4.Name = "txtD4";
			this.txtD4.Tag = this.pctD4;
			resources.ApplyResources(this.lblD4, "lblD4");
			this.lblD4.Name = "lblD4";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.pctL1);
			this.Controls.Add(this.txtL1);
			this.Controls.Add(this.lblL1);
			this.Controls.Add(this.pctD1);
			this.Controls.Add(this.txtD1);
			this.Controls.Add(this.lblD1);
			this.Controls.Add(this.pctL2);
			this.Controls.Add(this.txtL2);
			this.Controls.Add(this.lblL2);
			this.Controls.Add(this.pctD2);
			this.Controls.Add(this.txtD2);
			this.Controls.Add(this.lblD2);
			this.Controls.Add(this.pctL4);
			this.Controls.Add(this.txtL4);
			this.Controls.Add(this.lblL4);
			this.Controls.Add(this.pctD4);
			this.Controls.Add(this.txtD4);
			this.Controls.Add(this.lblD4);
			this.Controls.Add(this.pct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MillingHolderStep2";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public virtual bool IsActiveControl()
		{
			// Only direct children that take tab stops count, so a focused picture box gives
			// false.
			foreach( Control ctrl in this.Controls )
			{
				if( ctrl.TabStop && this.ActiveControl == ctrl )
				{
					return true;
				}
			}
			return false;
		}

		public virtual void SetToForm(ModelSettingDoc.ShankHolder p)
		{
			this.txtD1.Text = p.D1.ToString();
			this.txtD2.Text = p.D2.ToString();
			this.txtD4.Text = p.D.ToString();
			this.txtL1.Text = p.L1.ToString();
			this.txtL2.Text = p.L2.ToString();
			this.txtL4.Text = p.L.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.ShankHolder p)
		{
			double[] v;
			// Nothing is written unless all six boxes parse. v then holds D1, D2, D4, L1, L2, L4
			// in that order; for example, v[2] is the base diameter D.
			if (!PanelInput.TryGetDoubles(out v, this.txtD1, this.txtD2, this.txtD4, this.txtL1, this.txtL2, this.txtL4))
			{
				return false;
			}
			p.Steps = 2;
			p.D1 = v[0];
			p.D2 = v[1];
			p.D = v[2];
			p.L1 = v[3];
			p.L2 = v[4];
			p.L = v[5];
			return true;
		}
	}
}
