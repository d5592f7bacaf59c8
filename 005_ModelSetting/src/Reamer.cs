/*
 * Edits the four dimensions of a reamer-type cutter in a borderless form whose controls all sit in
 * one group box. SetToForm fills the text boxes from a ModelSettingDoc.Cutter, and GetFromForm
 * parses them back and marks the cutter as a reamer only when all four values parse. While the
 * user edits, leaving either diameter box copies its text into the other diameter box when that
 * box is empty or zero.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace ModelSetting
{
	/// <summary>
	/// Summary description for Reamer.
	/// </summary>
	public class Reamer : System.Windows.Forms.Form, IFormBinderCutter
	{
		private System.Windows.Forms.PictureBox pctMain;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox grpShape;
		private System.Windows.Forms.TextBox txtSmallD;
		private System.Windows.Forms.PictureBox pctLC;
		private System.Windows.Forms.PictureBox pctD;
		private System.Windows.Forms.TextBox txtL;
		private System.Windows.Forms.TextBox txtLC;
		private System.Windows.Forms.TextBox txtLargeD;
		private System.Windows.Forms.Label lblLC;
		private System.Windows.Forms.Label lblL;
		private System.Windows.Forms.Label lblSmallD;
		private System.Windows.Forms.Label lblLargeD;
		private System.Windows.Forms.PictureBox pctSmallD;
		private System.Windows.Forms.PictureBox pctL;

		public Reamer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The handlers are attached after InitializeComponent because that is where the text
			// boxes are created. L and LC get no handler.
			this.txtLargeD.Leave += new System.EventHandler(this.Reamer_TextLeave);
			this.txtSmallD.Leave += new System.EventHandler(this.Reamer_TextLeave);
		}

		/// <summary>
		/// Leave handler for the two diameter boxes: when the other diameter is empty or zero it
		/// takes this box's text, so both end up equal. The constructor attaches it.
		/// </summary>
		private void Reamer_TextLeave(object sender, System.EventArgs e)
		{
			TextBox txtCheck = sender as TextBox;
			TextBox txtLargeD = this.txtLargeD;
			TextBox txtSmallD = this.txtSmallD;

			if(txtCheck == txtLargeD)
			{
				// An empty partner is first set to "0" so that it parses and falls into the zero
				// case below. Example: leaving txtLargeD with "12" while txtSmallD is empty gives
				// "0", then "12". If txtLargeD is also empty, txtSmallD ends up empty again.
				if(txtSmallD.Text.Length == 0)
					txtSmallD.Text = "0";

				double pdTemp = 0.0;

				// Partner text that does not parse, such as "abc", or that holds a nonzero value
				// such as "5", is left unchanged.
				if(Double.TryParse(txtSmallD.Text, out pdTemp) == true)
				{
					if(pdTemp == 0)
						txtSmallD.Text = txtLargeD.Text;
				}
			}
			else if(txtCheck == txtSmallD)
			{
				if(txtLargeD.Text.Length == 0)
					txtLargeD.Text = "0";

				double dTemp = 0.0;

				if(Double.TryParse(txtLargeD.Text, out dTemp) == true)
				{
					if(dTemp == 0)
						txtLargeD.Text = txtSmallD.Text;
				}
			}			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reamer));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pctSmallD = new System.Windows.Forms.PictureBox();
            this.pctL = new System.Windows.Forms.PictureBox();
            this.pctD = new System.Windows.Forms.PictureBox();
            this.pctLC = new System.Windows.Forms.PictureBox();
            this.lblLC = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.lblSmallD = new System.Windows.Forms.Label();
            this.lblLargeD = new System.Windows.Forms.Label();
            this.txtLC = new System.Windows.Forms.TextBox();
            this.txtL = new System.Windows.Forms.TextBox();
            this.txtSmallD = new System.Windows.Forms.TextBox();
            this.txtLargeD = new System.Windows.Forms.TextBox();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.grpShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            base.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.pctSmallD);
            this.grpShape.Controls.Add(this.pctL);
            this.grpShape.Controls.Add(this.pctD);
            this.grpShape.Controls.Add(this.pctLC);
            this.grpShape.Controls.Add(this.lblLC);
            this.grpShape.Controls.Add(this.lblL);
            this.grpShape.Controls.Add(this.lblSmallD);
            this.grpShape.Controls.Add(this.lblLargeD);
            this.grpShape.Controls.Add(this.txtLC);
            this.grpShape.Controls.Add(this.txtL);
            this.grpShape.Controls.Add(this.txtSmallD);
            this.grpShape.Controls.Add(this.txtLargeD);
            this.grpShape.Controls.Add(this.pctMain);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pctSmallD
            // 
            this.pctSmallD.AccessibleDescription = null;
            this.pctSmallD.AccessibleName = null;
            resources.ApplyResources(this.pctSmallD, "pctSmallD");
            this.pctSmallD.BackgroundImage = null;
            this.pctSmallD.Font = null;
            this.pctSmallD.Name = "pctSmallD";
            this.pctSmallD.TabStop = false;
            // 
            // pctL
            // 
            this.pctL.AccessibleDescription = null;
            this.pctL.AccessibleName = null;
            resources.ApplyResources(this.pctL, "pctL");
            this.pctL.BackgroundImage = null;
            this.pctL.Font = null;
            this.pctL.Name = "pctL";
            this.pctL.TabStop = false;
            // 
            // pctD
            // 
            this.pctD.AccessibleDescription = null;
            this.pctD.AccessibleName = null;
            resources.ApplyResources(this.pctD, "pctD");
            this.pctD.BackgroundImage = null;
            this.pctD.Font = null;
            this.pctD.Name = "pctD";
            this.pctD.TabStop = false;
            // 
            // pctLC
            // 
            this.pctLC.AccessibleDescription = null;
            this.pctLC.AccessibleName = null;
            resources.ApplyResources(this.pctLC, "pctLC");
            this.pctLC.BackgroundImage = null;
            this.pctLC.Font = null;
            this.pctLC.Name = "pctLC";
            this.pctLC.TabStop = false;
            // 
            // lblLC
            // 
            this.lblLC.AccessibleDescription = null;
            this.lblLC.AccessibleName = null;
            resources.ApplyResources(this.lblLC, "lblLC");
            this.lblLC.Font = null;
            this.lblLC.Name = "lblLC";
            // 
            // lblL
            // 
            this.lblL.AccessibleDescription = null;
            this.lblL.AccessibleName = null;
            resources.ApplyResources(this.lblL, "lblL");
            this.lblL.Font = null;
            this.lblL.Name = "lblL";
            // 
            // lblSmallD
            // 
            this.lblSmallD.AccessibleDescription = null;
            this.lblSmallD.AccessibleName = null;
            resources.ApplyResources(this.lblSmallD, "lblSmallD");
            this.lblSmallD.Font = null;
            this.lblSmallD.Name = "lblSmallD";
            // 
            // lblLargeD
            // 
            this.lblLargeD.AccessibleDescription = null;
            this.lblLargeD.AccessibleName = null;
            resources.ApplyResources(this.lblLargeD, "lblLargeD");
            this.lblLargeD.Font = null;
            this.lblLargeD.Name = "lblLargeD";
            // 
            // txtLC
            // 
            this.txtLC.AccessibleDescription = null;
            this.txtLC.AccessibleName = null;
            resources.ApplyResources(this.txtLC, "txtLC");
            this.txtLC.BackgroundImage = null;
            this.txtLC.Font = null;
            this.txtLC.Name = "txtLC";
            this.txtLC.Tag = this.pctLC;
            // 
            // txtL
            // 
            this.txtL.AccessibleDescription = null;
            this.txtL.AccessibleName = null;
            resources.ApplyResources(this.txtL, "txtL");
            this.txtL.BackgroundImage = null;
            this.txtL.Font = null;
            this.txtL.Name = "txtL";
            this.txtL.Tag = this.pctL;
            // 
            // txtSmallD
            // 
            this.txtSmallD.AccessibleDescription = null;
            this.txtSmallD.AccessibleName = null;
            resources.ApplyResources(this.txtSmallD, "txtSmallD");
            this.txtSmallD.BackgroundImage = null;
            this.txtSmallD.Font = null;
            this.txtSmallD.Name = "txtSmallD";
            this.txtSmallD.Tag = this.pctSmallD;
            // 
            // txtLargeD
            // 
            this.txtLargeD.AccessibleDescription = null;
            this.txtLargeD.AccessibleName = null;
            resources.ApplyResources(this.txtLargeD, "txtLargeD");
            this.txtLargeD.BackgroundImage = null;
            this.txtLargeD.Font = null;
            this.txtLargeD.Name = "txtLargeD";
            this.txtLargeD.Tag = this.pctD;
            // 
            // pctMain
            // 
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.BackColor = System.Drawing.Color.Transparent;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // Reamer
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            base.Controls.Add(this.grpShape);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "Reamer";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            base.ResumeLayout(false);

		}
		#endregion

		public virtual bool IsActiveControl()
		{
			IEnumerator enumerator = this.grpShape.Controls.GetEnumerator();

			try
			{
				while (enumerator.MoveNext())
				{
					Control relatedControl = (Control) enumerator.Current;

					// The picture boxes and the group box set TabStop to false, so in practice
					// only the text boxes can match.
					if (relatedControl.TabStop && this.ActiveControl == relatedControl)
					{													
						return true;
					}
				}
			}
			finally
			{
				IDisposable disposer = enumerator as IDisposable;

				if (disposer != null)
				{
					disposer.Dispose(); 
				} 
			}
			return false;
		}

		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.txtLargeD.Text = p.LargeD.ToString();
			this.txtSmallD.Text = p.SmallD.ToString();
			this.txtL.Text = p.L.ToString();
			this.txtLC.Text = p.LC.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			double[] v;
			// The values come back in argument order, so v[0] is LargeD and v[3] is LC. When
			// parsing fails, the method returns before p is changed.
			if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtSmallD, this.txtL, this.txtLC))
			{
				return false;
			}
			p.Type = ModelSettingDoc.Cutter.CutterType.Reamer;
			p.LargeD = v[0];
			p.SmallD = v[1];
			p.L = v[2];
			p.LC = v[3];
			return true;
		}
	}
}
