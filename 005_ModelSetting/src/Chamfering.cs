/*
 * Edits the dimensions of a chamfering cutter in a borderless child form with six text boxes, each
 * tagged with its own picture box. SetToForm copies a Cutter's values into the boxes. GetFromForm
 * parses them through PanelInput.TryGetDoubles and, only when that succeeds, writes them back and
 * sets the type to Chamfering. Leaving either diameter box copies its text into the other box when
 * that one is blank or zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ModelSetting {
	public class Chamfering : Form, IFormBinderCutter {
		/// <summary>
		/// The finally block makes base.Dispose(true) run even if releasing the designer container
		/// throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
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


		private GroupBox grpShape;
		private PictureBox pctMain;
		private Label lblLC;
		private Label lblL;
		private Label lblD;
		private Label lblAlpha;
		private Label lblDs;
		private TextBox txtSmallD;
		private TextBox txtL;
		private TextBox txtD;
		private TextBox txtAlpha;
		private TextBox txtDs;
		private Label lblSmallD;
		private TextBox txtLC;
		private PictureBox pctDs;
		private PictureBox pctSmallD;
		private PictureBox pctLC;
		private PictureBox pctL;
		private PictureBox pctD;
		private PictureBox pctA;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private void DisposeComponents() {
			System.ComponentModel.Container container = components;
			if (container != null) {
				((IDisposable)container).Dispose();
			}
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chamfering));
			this.grpShape = new System.Windows.Forms.GroupBox();
			this.pctSmallD = new System.Windows.Forms.PictureBox();
			this.pctLC = new System.Windows.Forms.PictureBox();
			this.pctL = new System.Windows.Forms.PictureBox();
			this.pctD = new System.Windows.Forms.PictureBox();
			this.pctA = new System.Windows.Forms.PictureBox();
			this.pctDs = new System.Windows.Forms.PictureBox();
			this.lblSmallD = new System.Windows.Forms.Label();
			this.txtLC = new System.Windows.Forms.TextBox();
			this.lblLC = new System.Windows.Forms.Label();
			this.lblL = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.lblAlpha = new System.Windows.Forms.Label();
			this.lblDs = new System.Windows.Forms.Label();
			this.txtSmallD = new System.Windows.Forms.TextBox();
			this.txtL = new System.Windows.Forms.TextBox();
			this.txtD = new System.Windows.Forms.TextBox();
			this.txtAlpha = new System.Windows.Forms.TextBox();
			this.txtDs = new System.Windows.Forms.TextBox();
			this.pctMain = new System.Windows.Forms.PictureBox();
			this.grpShape.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctDs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
			this.SuspendLayout();
			// 
			// grpShape
			// 
			this.grpShape.AccessibleDescription = null;
			this.grpShape.AccessibleName = null;
			resources.ApplyResources(this.grpShape, "grpShape");
			this.grpShape.BackgroundImage = null;
			this.grpShape.Controls.Add(this.pctSmallD);
			this.grpShape.Controls.Add(this.pctLC);
			this.grpShape.Controls.Add(this.pctL);
			this.grpShape.Controls.Add(this.pctD);
			this.grpShape.Controls.Add(this.pctA);
			this.grpShape.Controls.Add(this.pctDs);
			this.grpShape.Controls.Add(this.lblSmallD);
			this.grpShape.Controls.Add(this.txtLC);
			this.grpShape.Controls.Add(this.lblLC);
			this.grpShape.Controls.Add(this.lblL);
			this.grpShape.Controls.Add(this.lblD);
			this.grpShape.Controls.Add(this.lblAlpha);
			this.grpShape.Controls.Add(this.lblDs);
			this.grpShape.Controls.Add(this.txtSmallD);
			this.grpShape.Controls.Add(this.txtL);
			this.grpShape.Controls.Add(this.txtD);
			this.grpShape.Controls.Add(this.txtAlpha);
			this.grpShape.Controls.Add(this.txtDs);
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
			// pctA
			// 
			this.pctA.AccessibleDescription = null;
			this.pctA.AccessibleName = null;
			resources.ApplyResources(this.pctA, "pctA");
			this.pctA.BackgroundImage = null;
			this.pctA.Font = null;
			this.pctA.Name = "pctA";
			this.pctA.TabStop = false;
			// 
			// pctDs
			// 
			this.pctDs.AccessibleDescription = null;
			this.pctDs.AccessibleName = null;
			resources.ApplyResources(this.pctDs, "pctDs");
			this.pctDs.BackgroundImage = null;
			this.pctDs.Font = null;
			this.pctDs.Name = "pctDs";
			this.pctDs.TabStop = false;
			// 
			// lblSmallD
			// 
			this.lblSmallD.AccessibleDescription = null;
			this.lblSmallD.AccessibleName = null;
			resources.ApplyResources(this.lblSmallD, "lblSmallD");
			this.lblSmallD.Font = null;
			this.lblSmallD.Name = "lblSmallD";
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
			// lblD
			// 
			this.lblD.AccessibleDescription = null;
			this.lblD.AccessibleName = null;
			resources.ApplyResources(this.lblD, "lblD");
			this.lblD.Font = null;
			this.lblD.Name = "lblD";
			// 
			// lblAlpha
			// 
			this.lblAlpha.AccessibleDescription = null;
			this.lblAlpha.AccessibleName = null;
			resources.ApplyResources(this.lblAlpha, "lblAlpha");
			this.lblAlpha.Font = null;
			this.lblAlpha.Name = "lblAlpha";
			// 
			// lblDs
			// 
			this.lblDs.AccessibleDescription = null;
			this.lblDs.AccessibleName = null;
			resources.ApplyResources(this.lblDs, "lblDs");
			this.lblDs.Font = null;
			this.lblDs.Name = "lblDs";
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
			// txtD
			// 
			this.txtD.AccessibleDescription = null;
			this.txtD.AccessibleName = null;
			resources.ApplyResources(this.txtD, "txtD");
			this.txtD.BackgroundImage = null;
			this.txtD.Font = null;
			this.txtD.Name = "txtD";
			this.txtD.Tag = this.pctD;
			// 
			// txtAlpha
			// 
			this.txtAlpha.AccessibleDescription = null;
			this.txtAlpha.AccessibleName = null;
			resources.ApplyResources(this.txtAlpha, "txtAlpha");
			this.txtAlpha.BackgroundImage = null;
			this.txtAlpha.Font = null;
			this.txtAlpha.Name = "txtAlpha";
			this.txtAlpha.Tag = this.pctA;
			// 
			// txtDs
			// 
			this.txtDs.AccessibleDescription = null;
			this.txtDs.AccessibleName = null;
			resources.ApplyResources(this.txtDs, "txtDs");
			this.txtDs.BackgroundImage = null;
			this.txtDs.Font = null;
			this.txtDs.Name = "txtDs";
			this.txtDs.Tag = this.pctDs;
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
			// Chamfering
			// 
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
			this.Name = "Chamfering";
			this.grpShape.ResumeLayout(false);
			this.grpShape.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctDs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
			this.ResumeLayout(false);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsActiveControl() {
			// Only direct children of grpShape are checked, and picture boxes have TabStop false,
			// so they never count as active.
			foreach (object obj in this.grpShape.Controls) {
				Control control = (Control)obj;
				if (control.TabStop && this.ActiveControl == control) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Example: leaving txtD at "20" with txtSmallD blank first sets txtSmallD to "0", which
		/// parses as zero, so it becomes "20".
		/// </summary>
		private void Chamfering_TextLeave(object sender, EventArgs e) {
			TextBox textBox = sender as TextBox;
			if (textBox == this.txtD) {
				if (this.txtSmallD.Text.Length == 0) {
					this.txtSmallD.Text = "0";
				}
				double num = 0.0;
				if (double.TryParse(this.txtSmallD.Text, out num) && num == 0.0) {
					this.txtSmallD.Text = this.txtD.Text;
					return;
				}
			}
			else if (textBox == this.txtSmallD) {
				if (this.txtD.Text.Length == 0) {
					this.txtD.Text = "0";
				}
				double num2 = 0.0;
				if (double.TryParse(this.txtD.Text, out num2) && num2 == 0.0) {
					this.txtD.Text = this.txtSmallD.Text;
					return;
				}
			}
		}

		public Chamfering()
		{
			InitializeComponent();
			// With TopLevel false the form can be hosted inside another control.
			this.TopLevel = false;
			this.txtD.Leave += new System.EventHandler(this.Chamfering_TextLeave);
			this.txtSmallD.Leave += new System.EventHandler(this.Chamfering_TextLeave);
		}

		public virtual void SetToForm(ModelSettingDoc.Cutter p)
		{
			this.txtD.Text = p.LargeD.ToString();
			this.txtSmallD.Text = p.SmallD.ToString();
			this.txtL.Text = p.L.ToString();
			this.txtLC.Text = p.LC.ToString();
			this.txtAlpha.Text = p.Alpha.ToString();
			this.txtDs.Text = p.Ds.ToString();
		}

		public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
		{
			double[] v;
			// Values come back in argument order, so v[0] through v[5] map to the boxes in this
			// order.
			if (!PanelInput.TryGetDoubles(out v, this.txtD, this.txtSmallD, this.txtL, this.txtLC, this.txtAlpha, this.txtDs))
			{
				return false;
			}
			p.Type = ModelSettingDoc.Cutter.CutterType.Chamfering;
			p.LargeD = v[0];
			p.SmallD = v[1];
			p.L = v[2];
			p.LC = v[3];
			p.Alpha = v[4];
			p.Ds = v[5];
			return true;
		}
	}
}
