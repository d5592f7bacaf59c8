/*
 * Provides an embedded panel for a third tool body type that has only five dimension fields, L1,
 * L2, b, F and h, each paired through Tag with a picture box. The constructor builds the controls,
 * embeds the form by clearing TopLevel, passes the controls to GrpBoxSetEvent and focuses L1.
 * SetToForm fills the boxes, and GetFromForm parses them back and records this body type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ModelSetting
{
	public class OutsideDiameter93 : Form, IFormBinderTurningToolWithoutTip
	{
		private System.Windows.Forms.PictureBox pcth;
		private System.Windows.Forms.PictureBox pctF;
		private System.Windows.Forms.PictureBox pctL2;
		private System.Windows.Forms.PictureBox pctL1;
		private System.Windows.Forms.TextBox txtL2;
		private System.Windows.Forms.TextBox txtL1;
		private System.Windows.Forms.Label lblb;
		private System.Windows.Forms.Label lblF;
		private System.Windows.Forms.TextBox txtb;
		private System.Windows.Forms.TextBox txtF;
		private System.Windows.Forms.Label lblL2;
		private System.Windows.Forms.Label lblL1;
		private System.Windows.Forms.PictureBox pctMain;
		private System.Windows.Forms.Label lblh;
		private System.Windows.Forms.TextBox txth;
		private System.Windows.Forms.PictureBox pctb;
		private System.ComponentModel.Container components;

		protected void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutsideDiameter93));
			this.pcth = new System.Windows.Forms.PictureBox();
			this.pctF = new System.Windows.Forms.PictureBox();
			this.pctL2 = new System.Windows.Forms.PictureBox();
			this.pctL1 = new System.Windows.Forms.PictureBox();
			this.txtL2 = new System.Windows.Forms.TextBox();
			this.txtL1 = new System.Windows.Forms.TextBox();
			this.lblb = new System.Windows.Forms.Label();
			this.lblF = new System.Windows.Forms.Label();
			this.txtb = new System.Windows.Forms.TextBox();
			this.pctb = new System.Windows.Forms.PictureBox();
			this.txtF = new System.Windows.Forms.TextBox();
			this.lblL2 = new System.Windows.Forms.Label();
			this.lblL1 = new System.Windows.Forms.Label();
			this.pctMain = new System.Windows.Forms.PictureBox();
			this.lblh = new System.Windows.Forms.Label();
			this.txth = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pcth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
			this.SuspendLayout();
			// 
			// pcth
			// 
			resources.ApplyResources(this.pcth, "pcth");
			this.pcth.Name = "pcth";
			this.pcth.TabStop = false;
			// 
			// pctF
			// 
			resources.ApplyResources(this.pctF, "pctF");
			this.pctF.Name = "pctF";
			this.pctF.TabStop = false;
			// 
			// pctL2
			// 
			resources.ApplyResources(this.pctL2, "pctL2");
			this.pctL2.Name = "pctL2";
			this.pctL2.TabStop = false;
			// 
			// pctL1
			// 
			resources.ApplyResources(this.pctL1, "pctL1");
			this.pctL1.Name = "pctL1";
			this.pctL1.TabStop = false;
			// 
			// txtL2
			// 
			resources.ApplyResources(this.txtL2, "txtL2");
			this.txtL2.Name = "txtL2";
			this.txtL2.Tag = this.pctL2;
			// 
			// txtL1
			// 
			resources.ApplyResources(this.txtL1, "txtL1");
			this.txtL1.Name = "txtL1";
			this.txtL1.Tag = this.pctL1;
			// 
			// lblb
			// 
			resources.ApplyResources(this.lblb, "lblb");
			this.lblb.Name = "lblb";
			// 
			// lblF
			// 
			resources.ApplyResources(this.lblF, "lblF");
			this.lblF.Name = "lblF";
			// 
			// txtb
			// 
			resources.ApplyResources(this.txtb, "txtb");
			this.txtb.Name = "txtb";
			this.txtb.Tag = this.pctb;
			// 
			// pctb
			// 
			resources.ApplyResources(this.pctb, "pctb");
			this.pctb.Name = "pctb";
			this.pctb.TabStop = false;
			// 
			// txtF
			// 
			resources.ApplyResources(this.txtF, "txtF");
			this.txtF.Name = "txtF";
			this.txtF.Tag = this.pctF;
			// 
			// lblL2
			// 
			resources.ApplyResources(this.lblL2, "lblL2");
			this.lblL2.Name = "lblL2";
			// 
			// lblL1
			// 
			resources.ApplyResources(this.lblL1, "lblL1");
			this.lblL1.Name = "lblL1";
			// 
			// pctMain
			// 
			this.pctMain.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pctMain, "pctMain");
			this.pctMain.Name = "pctMain";
			this.pctMain.TabStop = false;
			// 
			// lblh
			// 
			resources.ApplyResources(this.lblh, "lblh");
			this.lblh.Name = "lblh";
			// 
			// txth
			// 
			resources.ApplyResources(this.txth, "txth");
			this.txth.Name = "txth";
			this.txth.Tag = this.pcth;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.pctb);
			this.Controls.Add(this.lblh);
			this.Controls.Add(this.txth);
			this.Controls.Add(this.pcth);
			this.Controls.Add(this.pctF);
			this.Controls.Add(this.pctL2);
			this.Controls.Add(this.pctL1);
			this.Controls.Add(this.txtL2);
			this.Controls.Add(this.txtL1);
			this.Controls.Add(this.lblb);
			this.Controls.Add(this.lblF);
			this.Controls.Add(this.txtb);
			this.Controls.Add(this.txtF);
			this.Controls.Add(this.lblL2);
			this.Controls.Add(this.lblL1);
			this.Controls.Add(this.pctMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "OutsideDiameter93";
			((System.ComponentModel.ISupportInitialize)(this.pcth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public virtual bool IsActiveControl()
		{
			foreach (Control ctrl in this.Controls)
			{
				// Only tab-stop children are considered, so focus on a picture box returns false.
				if (ctrl.TabStop && this.ActiveControl == ctrl)
				{
					return true;
				}
			}
			return false;
		}

		public OutsideDiameter93(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			// The controls are created first so that this call receives them.
			this.GrpBoxSetEvent(parent, this.Controls);
			this.ActiveControl = this.txtL1;
		}

		public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			this.txtL1.Text = p.L1.ToString();
			this.txtL2.Text = p.L2.ToString();
			this.txtb.Text = p.b.ToString();
			this.txtF.Text = p.F.ToString();
			// This body type has no d field, so p.d is neither shown nor changed here.
			this.txth.Text = p.h.ToString();
		}

		/// <summary>
		/// An empty or non-numeric field is refused and p is left as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			double[] v;
			// Five boxes give five values: v[0] through v[4] map to L1, L2, b, F and h in that
			// order.
			if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
			{
				return false;
			}
			// Type is assigned only once all five fields have parsed.
			p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter93;
			p.L1 = v[0];
			p.L2 = v[1];
			p.b = v[2];
			p.F = v[3];
			p.h = v[4];
			return true;
		}
		
		private void DisposeInternal()
		{
			System.ComponentModel.Container components = this.components;
			if (components != null)
			{
				((System.IDisposable)(components)).Dispose();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeInternal();
				}
				finally
				{
					// The base form is still disposed even if releasing the container throws.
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
