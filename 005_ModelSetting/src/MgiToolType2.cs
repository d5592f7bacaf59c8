/*
 * An embeddable panel that edits seven numbers of a TurningToolWithoutTip record: L1, L2, b, F, h,
 * d and Theta. SetToForm copies the record into the text boxes. GetFromForm parses them back in
 * that same order and stores them, with the MgiType2 body type, only when every field parses. The
 * constructor builds the controls, makes the form a child form, passes its controls and the parent
 * messenger to GrpBoxSetEvent, and then puts focus on txtL1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public class MgiToolType2 : Form, IFormBinderTurningToolWithoutTip
    {
        private PictureBox pctMain;

        private PictureBox pctL1;

        private PictureBox pctL2;

        private PictureBox pctd;

        private PictureBox pctb;

        private PictureBox pcth;

        private Label lblL1;

        private Label lblL2;

        private Label lbld;

        private Label lblb;

        private Label lblh;

        private Label lblF;

        private Label lblTheta;

        private TextBox txtL1;

        private TextBox txtL2;

        private TextBox txtd;

        private TextBox txtb;

        private TextBox txth;

        private PictureBox pctF;

        private PictureBox pctTheta;

        private TextBox txtF;

        private TextBox txtTheta;

        private global::System.ComponentModel.Container components;

        private void DisposeComponents()
        {
            global::System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        /// <summary>
        /// Every text box's Tag holds its matching picture box, for example txtTheta to pctTheta.
        /// Accessible names are cleared before ApplyResources, so any values in the resource file
        /// take effect. pctMain is added last, which puts it behind all the inputs.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(MgiToolType2));
            this.txtd = new global::System.Windows.Forms.TextBox();
            this.pctd = new global::System.Windows.Forms.PictureBox();
            this.lbld = new global::System.Windows.Forms.Label();
            this.txtL2 = new global::System.Windows.Forms.TextBox();
            this.pctL2 = new global::System.Windows.Forms.PictureBox();
            this.lblL2 = new global::System.Windows.Forms.Label();
            this.txtL1 = new global::System.Windows.Forms.TextBox();
            this.pctL1 = new global::System.Windows.Forms.PictureBox();
            this.lblL1 = new global::System.Windows.Forms.Label();
            this.pctMain = new global::System.Windows.Forms.PictureBox();
            this.pctb = new global::System.Windows.Forms.PictureBox();
            this.pcth = new global::System.Windows.Forms.PictureBox();
            this.txtb = new global::System.Windows.Forms.TextBox();
            this.lblb = new global::System.Windows.Forms.Label();
            this.txth = new global::System.Windows.Forms.TextBox();
            this.lblh = new global::System.Windows.Forms.Label();
            this.pctF = new global::System.Windows.Forms.PictureBox();
            this.pctTheta = new global::System.Windows.Forms.PictureBox();
            this.txtF = new global::System.Windows.Forms.TextBox();
            this.lblF = new global::System.Windows.Forms.Label();
            this.txtTheta = new global::System.Windows.Forms.TextBox();
            this.lblTheta = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)this.pctd).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL2).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctMain).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctb).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pcth).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctF).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctTheta).BeginInit();
            this.SuspendLayout();
            this.txtd.AccessibleDescription = null;
            this.txtd.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtd, "txtd");
            ((global::System.Windows.Forms.TextBoxBase)this.txtd).BackgroundImage = null;
            this.txtd.Font = null;
            this.txtd.Name = "txtd";
            this.txtd.Tag = this.pctd;
            this.pctd.AccessibleDescription = null;
            this.pctd.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctd, "pctd");
            this.pctd.BackgroundImage = null;
            this.pctd.Font = null;
            this.pctd.Name = "pctd";
            this.pctd.TabStop = false;
            this.lbld.AccessibleDescription = null;
            this.lbld.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lbld, "lbld");
            this.lbld.Font = null;
            this.lbld.Name = "lbld";
            this.txtL2.AccessibleDescription = null;
            this.txtL2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtL2, "txtL2");
            ((global::System.Windows.Forms.TextBoxBase)this.txtL2).BackgroundImage = null;
            this.txtL2.Font = null;
            this.txtL2.Name = "txtL2";
            this.txtL2.Tag = this.pctL2;
            this.pctL2.AccessibleDescription = null;
            this.pctL2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctL2, "pctL2");
            this.pctL2.BackgroundImage = null;
            this.pctL2.Font = null;
            this.pctL2.Name = "pctL2";
            this.pctL2.TabStop = false;
            this.lblL2.AccessibleDescription = null;
            this.lblL2.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Font = null;
            this.lblL2.Name = "lblL2";
            this.txtL1.AccessibleDescription = null;
            this.txtL1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtL1, "txtL1");
            ((global::System.Windows.Forms.TextBoxBase)this.txtL1).BackgroundImage = null;
            this.txtL1.Font = null;
            this.txtL1.Name = "txtL1";
            this.txtL1.Tag = this.pctL1;
            this.pctL1.AccessibleDescription = null;
            this.pctL1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctL1, "pctL1");
            this.pctL1.BackgroundImage = null;
            this.pctL1.Font = null;
            this.pctL1.Name = "pctL1";
            this.pctL1.TabStop = false;
            this.lblL1.AccessibleDescription = null;
            this.lblL1.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Font = null;
            this.lblL1.Name = "lblL1";
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctMain, "pctMain");
            System.Drawing.Color color = System.Drawing.Color.Transparent;
            this.pctMain.BackColor = color;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            this.pctb.AccessibleDescription = null;
            this.pctb.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctb, "pctb");
            this.pctb.BackgroundImage = null;
            this.pctb.Font = null;
            this.pctb.Name = "pctb";
            this.pctb.TabStop = false;
            this.pcth.AccessibleDescription = null;
            this.pcth.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pcth, "pcth");
            this.pcth.BackgroundImage = null;
            this.pcth.Font = null;
            this.pcth.Name = "pcth";
            this.pcth.TabStop = false;
            this.txtb.AccessibleDescription = null;
            this.txtb.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtb, "txtb");
            ((global::System.Windows.Forms.TextBoxBase)this.txtb).BackgroundImage = null;
            this.txtb.Font = null;
            this.txtb.Name = "txtb";
            this.txtb.Tag = this.pctb;
            this.lblb.AccessibleDescription = null;
            this.lblb.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblb, "lblb");
            this.lblb.Font = null;
            this.lblb.Name = "lblb";
            this.txth.AccessibleDescription = null;
            this.txth.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txth, "txth");
            ((global::System.Windows.Forms.TextBoxBase)this.txth).BackgroundImage = null;
            this.txth.Font = null;
            this.txth.Name = "txth";
            this.txth.Tag = this.pcth;
            this.lblh.AccessibleDescription = null;
            this.lblh.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblh, "lblh");
            this.lblh.Font = null;
            this.lblh.Name = "lblh";
            this.pctF.AccessibleDescription = null;
            this.pctF.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctF, "pctF");
            this.pctF.BackgroundImage = null;
            this.pctF.Font = null;
            this.pctF.Name = "pctF";
            this.pctF.TabStop = false;
            this.pctTheta.AccessibleDescription = null;
            this.pctTheta.AccessibleName = null;
            componentResourceManager.ApplyResources(this.pctTheta, "pctTheta");
            this.pctTheta.BackgroundImage = null;
            this.pctTheta.Font = null;
            this.pctTheta.Name = "pctTheta";
            this.pctTheta.TabStop = false;
            this.txtF.AccessibleDescription = null;
            this.txtF.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtF, "txtF");
            ((global::System.Windows.Forms.TextBoxBase)this.txtF).BackgroundImage = null;
            this.txtF.Font = null;
            this.txtF.Name = "txtF";
            this.txtF.Tag = this.pctF;
            this.lblF.AccessibleDescription = null;
            this.lblF.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblF, "lblF");
            this.lblF.Font = null;
            this.lblF.Name = "lblF";
            this.txtTheta.AccessibleDescription = null;
            this.txtTheta.AccessibleName = null;
            componentResourceManager.ApplyResources(this.txtTheta, "txtTheta");
            ((global::System.Windows.Forms.TextBoxBase)this.txtTheta).BackgroundImage = null;
            this.txtTheta.Font = null;
            this.txtTheta.Name = "txtTheta";
            this.txtTheta.Tag = this.pctTheta;
            this.lblTheta.AccessibleDescription = null;
            this.lblTheta.AccessibleName = null;
            componentResourceManager.ApplyResources(this.lblTheta, "lblTheta");
            this.lblTheta.Font = null;
            this.lblTheta.Name = "lblTheta";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.txtTheta);
            this.Controls.Add(this.lblTheta);
            this.Controls.Add(this.txtF);
            this.Controls.Add(this.lblF);
            this.Controls.Add(this.pctTheta);
            this.Controls.Add(this.pctF);
            this.Controls.Add(this.txth);
            this.Controls.Add(this.lblh);
            this.Controls.Add(this.txtb);
            this.Controls.Add(this.lblb);
            this.Controls.Add(this.pcth);
            this.Controls.Add(this.pctb);
            this.Controls.Add(this.txtd);
            this.Controls.Add(this.lbld);
            this.Controls.Add(this.txtL2);
            this.Controls.Add(this.lblL2);
            this.Controls.Add(this.txtL1);
            this.Controls.Add(this.lblL1);
            this.Controls.Add(this.pctd);
            this.Controls.Add(this.pctL2);
            this.Controls.Add(this.pctL1);
            this.Controls.Add(this.pctMain);
            this.Font = null;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "MgiToolType2";
            ((global::System.ComponentModel.ISupportInitialize)this.pctd).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL2).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctMain).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctb).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pcth).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctF).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctTheta).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only a focused direct child with TabStop set counts. All picture boxes have TabStop
        /// turned off.
        /// </summary>
        public virtual bool IsActiveControl()
        {
            foreach (Control control in this.Controls)
            {
                if (control.TabStop && base.ActiveControl == control)
                {
                    return true;
                }
            }
            return false;
        }

        public MgiToolType2(IDutyMessenger parent)
        {
            InitializeComponent();
            // A child form must stop being top level before a parent control can host it.
            this.TopLevel = false;
            this.GrpBoxSetEvent(parent, this.Controls);
            // This runs after InitializeComponent, because txtL1 is only created there.
            this.ActiveControl = this.txtL1;
        }

        /// <summary>
        /// Fields are written in the order GetFromForm reads them, so a round trip maps each box
        /// back to the same member.
        /// </summary>
        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtb.Text = p.b.ToString();
            this.txtF.Text = p.F.ToString();
            this.txth.Text = p.h.ToString();
            this.txtd.Text = p.d.ToString();
            this.txtTheta.Text = p.Theta.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            // Values arrive in argument order, not designer order, so v[4] is h, v[5] is d and
            // v[6] is Theta.
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth, this.txtd, this.txtTheta))
            {
                return false;
            }
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.MgiType2;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            p.d = v[5];
            p.Theta = v[6];
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    // The finally runs despite the return, so base.Dispose(true) is still called
                    // and base.Dispose(false) is reached only when disposing is false.
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
