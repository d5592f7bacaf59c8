/*
 * Embeds a borderless child form for the five-value inside-diameter 90b body, with no position
 * choice. SetToForm fills the five text boxes from a TurningToolWithoutTip. GetFromForm parses
 * them together, tags the body type and writes the values back; p.W and p.Position are never
 * touched here.
 */
namespace ModelSetting
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public class InsideDiameter90b : Form, IFormBinderTurningToolWithoutTip
	{
		private PictureBox pctMain;
		
		private TextBox txtb;
		
		private Label lblb;
		
		private TextBox txtL2;
		
		private TextBox txtL1;
		
		private Label lbld;
		
		private Label lblF;
		
		private TextBox txtd;
		
		private TextBox txtF;
		
		private Label lblL2;
		
		private Label lblL1;
		
		private PictureBox pctd;
		
		private PictureBox pctF;
		
		private PictureBox pctL2;
		
		private PictureBox pctL1;
		
		private PictureBox pctb;
		
		private Container components;
		
		/// <summary>
		/// components is disposed only when it is non-null; Dispose(true) calls this before
		/// releasing the form itself.
		/// </summary>
		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}
		
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(InsideDiameter90b));
			this.pctMain = new PictureBox();
			this.txtb = new TextBox();
			this.pctb = new PictureBox();
			this.lblb = new Label();
			this.txtL2 = new TextBox();
			this.pctL2 = new PictureBox();
			this.txtL1 = new TextBox();
			this.pctL1 = new PictureBox();
			this.lbld = new Label();
			this.lblF = new Label();
			this.txtd = new TextBox();
			this.pctd = new PictureBox();
			this.txtF = new TextBox();
			this.pctF = new PictureBox();
			this.lblL2 = new Label();
			this.lblL1 = new Label();
			((System.ComponentModel.ISupportInitialize)this.pctMain).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pctb).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pctL2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pctL1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pctd).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pctF).BeginInit();
			this.SuspendLayout();
			Color transparent = Color.Transparent;
			this.pctMain.BackColor = transparent;
			resources.ApplyResources(this.pctMain, "pctMain");
			this.pctMain.Name = "pctMain";
			this.pctMain.TabStop = false;
			resources.ApplyResources(this.txtb, "txtb");
			this.txtb.Name = "txtb";
			this.txtb.Tag = this.pctb;
			resources.ApplyResources(this.pctb, "pctb");
			this.pctb.Name = "pctb";
			this.pctb.TabStop = false;
			resources.ApplyResources(this.lblb, "lblb");
			this.lblb.Name = "lblb";
			resources.ApplyResources(this.txtL2, "txtL2");
			this.txtL2.Name = "txtL2";
			this.txtL2.Tag = this.pctL2;
			resources.ApplyResources(this.pctL2, "pctL2");
			this.pctL2.Name = "pctL2";
			this.pctL2.TabStop = false;
			resources.ApplyResources(this.txtL1, "txtL1");
			this.txtL1.Name = "txtL1";
			this.txtL1.Tag = this.pctL1;
			resources.ApplyResources(this.pctL1, "pctL1");
			this.pctL1.Name = "pctL1";
			this.pctL1.TabStop = false;
			resources.ApplyResources(this.lbld, "lbld");
			this.lbld.Name = "lbld";
			resources.ApplyResources(this.lblF, "lblF");
			this.lblF.Name = "lblF";
			resources.ApplyResources(this.txtd, "txtd");
			this.txtd.Name = "txtd";
			this.txtd.Tag = this.pctd;
			resources.ApplyResources(this.pctd, "pctd");
			this.pctd.Name = "pctd";
			this.pctd.TabStop = false;
			resources.ApplyResources(this.txtF, "txtF");
			this.txtF.Name = "txtF";
			this.txtF.Tag = this.pctF;
			resources.ApplyResources(this.pctF, "pctF");
			this.pctF.Name = "pctF";
			this.pctF.TabStop = false;
			resources.ApplyResources(this.lblL2, "lblL2");
			this.lblL2.Name = "lblL2";
			resources.ApplyResources(this.lblL1, "lblL1");
			this.lblL1.Name = "lblL1";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.pctd);
			this.Controls.Add(this.pctF);
			this.Controls.Add(this.pctL2);
			this.Controls.Add(this.pctL1);
			this.Controls.Add(this.pctb);
			this.Controls.Add(this.txtb);
			this.Controls.Add(this.lblb);
			this.Controls.Add(this.txtL2);
			this.Controls.Add(this.txtL1);
			this.Controls.Add(this.lbld);
			this.Controls.Add(this.lblF);
			this.Controls.Add(this.txtd);
			this.Controls.Add(this.txtF);
			this.Controls.Add(this.lblL2);
			this.Controls.Add(this.lblL1);
			this.Controls.Add(this.pctMain);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "InsideDiameter90b";
			((System.ComponentModel.ISupportInitialize)this.pctMain).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pctb).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pctL2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pctL1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pctd).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pctF).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// True only when the focused control is a direct child with TabStop set; every picture box
		/// here has TabStop false.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			IEnumerator enumerator = this.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Control control = (Control)enumerator.Current;
					if (control.TabStop && this.ActiveControl == control)
					{
						return true;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			return false;
		}

		public InsideDiameter90b(IDutyMessenger parent)
		{
			InitializeComponent();
			this.TopLevel = false;
			this.GrpBoxSetEvent(parent, this.Controls);
			this.ActiveControl = this.txtL1;
		}

		public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			this.txtL1.Text = p.L1.ToString();
			this.txtL2.Text = p.L2.ToString();
			this.txtd.Text = p.d.ToString();
			this.txtF.Text = p.F.ToString();
			this.txtb.Text = p.b.ToString();
		}

		/// <summary>
		/// An empty or non-numeric field is refused and p is left as it was.
		/// </summary>
		public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
		{
			double[] v;
			// Boxes are passed in the same order the values are read back, so txtb becomes v[4].
			if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtd, this.txtF, this.txtb))
			{
				return false;
			}
			p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.InsideDiameter90b;
			p.L1 = v[0];
			p.L2 = v[1];
			p.d = v[2];
			p.F = v[3];
			p.b = v[4];
			return true;
		}
		
		/// <summary>
		/// The finally block makes sure base.Dispose(true) runs even when disposing components
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
