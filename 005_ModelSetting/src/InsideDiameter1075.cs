/*
 * An embeddable panel that edits four numbers of a TurningToolWithoutTip record: L1, L2, d and F.
 * SetToForm copies the record into the text boxes. GetFromForm parses them back in the same order
 * and stores them, with the InsideDiameter1075 body type, only when all four parse. The
 * constructor builds the controls, makes the form a child form, hands its controls and the parent
 * messenger to GrpBoxSetEvent, then focuses txtL1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public class InsideDiameter1075 : Form, IFormBinderTurningToolWithoutTip
    {
        private PictureBox pctMain;

        private TextBox txtL2;

        private TextBox txtL1;

        private Label lbld;

        private Label lblF;

        private TextBox txtd;

        private TextBox txtF;

        private Label lblL2;

        private Label lblL1;

        private PictureBox pctd;

        private PictureBox pctL1;

        private PictureBox pctL2;

        private PictureBox pctF;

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
        /// Each text box's Tag holds its matching picture box, such as txtL1 to pctL1. pctMain is
        /// added last, so it sits at the back of the z-order behind the inputs.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(InsideDiameter1075));
            this.pctMain = new global::System.Windows.Forms.PictureBox();
            this.txtL2 = new global::System.Windows.Forms.TextBox();
            this.pctL2 = new global::System.Windows.Forms.PictureBox();
            this.txtL1 = new global::System.Windows.Forms.TextBox();
            this.pctL1 = new global::System.Windows.Forms.PictureBox();
            this.lbld = new global::System.Windows.Forms.Label();
            this.lblF = new global::System.Windows.Forms.Label();
            this.txtd = new global::System.Windows.Forms.TextBox();
            this.pctd = new global::System.Windows.Forms.PictureBox();
            this.txtF = new global::System.Windows.Forms.TextBox();
            this.pctF = new global::System.Windows.Forms.PictureBox();
            this.lblL2 = new global::System.Windows.Forms.Label();
            this.lblL1 = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)this.pctMain).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL2).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctd).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctF).BeginInit();
            this.SuspendLayout();
            System.Drawing.Color color = System.Drawing.Color.Transparent;
            this.pctMain.BackColor = color;
            componentResourceManager.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            componentResourceManager.ApplyResources(this.txtL2, "txtL2");
            this.txtL2.Name = "txtL2";
            this.txtL2.Tag = this.pctL2;
            componentResourceManager.ApplyResources(this.pctL2, "pctL2");
            this.pctL2.Name = "pctL2";
            this.pctL2.TabStop = false;
            componentResourceManager.ApplyResources(this.txtL1, "txtL1");
            this.txtL1.Name = "txtL1";
            this.txtL1.Tag = this.pctL1;
            componentResourceManager.ApplyResources(this.pctL1, "pctL1");
            this.pctL1.Name = "pctL1";
            this.pctL1.TabStop = false;
            componentResourceManager.ApplyResources(this.lbld, "lbld");
            this.lbld.Name = "lbld";
            componentResourceManager.ApplyResources(this.lblF, "lblF");
            this.lblF.Name = "lblF";
            componentResourceManager.ApplyResources(this.txtd, "txtd");
            this.txtd.Name = "txtd";
            this.txtd.Tag = this.pctd;
            componentResourceManager.ApplyResources(this.pctd, "pctd");
            this.pctd.Name = "pctd";
            this.pctd.TabStop = false;
            componentResourceManager.ApplyResources(this.txtF, "txtF");
            this.txtF.Name = "txtF";
            this.txtF.Tag = this.pctF;
            componentResourceManager.ApplyResources(this.pctF, "pctF");
            this.pctF.Name = "pctF";
            this.pctF.TabStop = false;
            componentResourceManager.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Name = "lblL2";
            componentResourceManager.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Name = "lblL1";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pctd);
            this.Controls.Add(this.pctL1);
            this.Controls.Add(this.pctL2);
            this.Controls.Add(this.pctF);
            this.Controls.Add(this.txtL2);
            this.Controls.Add(this.txtL1);
            this.Controls.Add(this.lbld);
            this.Controls.Add(this.lblF);
            this.Controls.Add(this.txtd);
            this.Controls.Add(this.txtF);
            this.Controls.Add(this.lblL2);
            this.Controls.Add(this.lblL1);
            this.Controls.Add(this.pctMain);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InsideDiameter1075";
            ((global::System.ComponentModel.ISupportInitialize)this.pctMain).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL2).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctL1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctd).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.pctF).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Returns true only when the focused control is a direct child with TabStop set. The
        /// picture boxes have TabStop off, so focus on them never counts.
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

        public InsideDiameter1075(IDutyMessenger parent)
        {
            InitializeComponent();
            // The form must not be top level, or it cannot be placed inside another control's
            // Controls collection.
            this.TopLevel = false;
            this.GrpBoxSetEvent(parent, this.Controls);
            // This has to run after InitializeComponent, because txtL1 does not exist until then.
            this.ActiveControl = this.txtL1;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtd.Text = p.d.ToString();
            this.txtF.Text = p.F.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            // Values come back in argument order, so v[2] is d and v[3] is F.
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtd, this.txtF))
            {
                return false;
            }
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.InsideDiameter1075;
            p.L1 = v[0];
            p.L2 = v[1];
            p.d = v[2];
            p.F = v[3];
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
                    // This runs even though the try returns, so the base form is disposed exactly
                    // once in either branch.
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
