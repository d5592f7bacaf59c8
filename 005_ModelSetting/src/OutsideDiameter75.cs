/*
 * Edits five numeric dimensions of a TurningToolWithoutTip document (L1, L2, b, F and h), with one
 * text box for each. Each text box carries its matching picture box in Tag. The constructor passes
 * all of the form's controls and the parent to GrpBoxSetEvent. SetToForm writes the five values
 * out as text. GetFromForm parses all five together and stores them, with body type
 * OutsideDiameter75, only when the parse succeeds.
 */
namespace ModelSetting
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class OutsideDiameter75 : Form, IFormBinderTurningToolWithoutTip
    {
        private PictureBox pcth;
        private PictureBox pctF;
        private PictureBox pctL2;
        private PictureBox pctL1;
        private TextBox txtL2;
        private TextBox txtL1;
        private Label lblb;
        private Label lblF;
        private TextBox txtb;
        private TextBox txtF;
        private Label lblL2;
        private Label lblL1;
        private PictureBox pctMain;
        private Label lblh;
        private TextBox txth;
        private PictureBox pctb;

        private System.ComponentModel.Container components;
        
        private void ReleaseResources()
        {
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((System.IDisposable)container).Dispose();
            }
        }

        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutsideDiameter75));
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
            this.pcth.AccessibleDescription = null;
            this.pcth.AccessibleName = null;
            resources.ApplyResources(this.pcth, "pcth");
            this.pcth.BackgroundImage = null;
            this.pcth.Font = null;
            this.pcth.Name = "pcth";
            this.pcth.TabStop = false;
            // 
            // pctF
            // 
            this.pctF.AccessibleDescription = null;
            this.pctF.AccessibleName = null;
            resources.ApplyResources(this.pctF, "pctF");
            this.pctF.BackgroundImage = null;
            this.pctF.Font = null;
            this.pctF.Name = "pctF";
            this.pctF.TabStop = false;
            // 
            // pctL2
            // 
            this.pctL2.AccessibleDescription = null;
            this.pctL2.AccessibleName = null;
            resources.ApplyResources(this.pctL2, "pctL2");
            this.pctL2.BackgroundImage = null;
            this.pctL2.Font = null;
            this.pctL2.Name = "pctL2";
            this.pctL2.TabStop = false;
            // 
            // pctL1
            // 
            this.pctL1.AccessibleDescription = null;
            this.pctL1.AccessibleName = null;
            resources.ApplyResources(this.pctL1, "pctL1");
            this.pctL1.BackgroundImage = null;
            this.pctL1.Font = null;
            this.pctL1.Name = "pctL1";
            this.pctL1.TabStop = false;
            // 
            // txtL2
            // 
            this.txtL2.AccessibleDescription = null;
            this.txtL2.AccessibleName = null;
            resources.ApplyResources(this.txtL2, "txtL2");
            this.txtL2.BackgroundImage = null;
            this.txtL2.Font = null;
            this.txtL2.Name = "txtL2";
            this.txtL2.Tag = this.pctL2;
            // 
            // txtL1
            // 
            this.txtL1.AccessibleDescription = null;
            this.txtL1.AccessibleName = null;
            resources.ApplyResources(this.txtL1, "txtL1");
            this.txtL1.BackgroundImage = null;
            this.txtL1.Font = null;
            this.txtL1.Name = "txtL1";
            this.txtL1.Tag = this.pctL1;
            // 
            // lblb
            // 
            this.lblb.AccessibleDescription = null;
            this.lblb.AccessibleName = null;
            resources.ApplyResources(this.lblb, "lblb");
            this.lblb.Font = null;
            this.lblb.Name = "lblb";
            // 
            // lblF
            // 
            this.lblF.AccessibleDescription = null;
            this.lblF.AccessibleName = null;
            resources.ApplyResources(this.lblF, "lblF");
            this.lblF.Font = null;
            this.lblF.Name = "lblF";
            // 
            // txtb
            // 
            this.txtb.AccessibleDescription = null;
            this.txtb.AccessibleName = null;
            resources.ApplyResources(this.txtb, "txtb");
            this.txtb.BackgroundImage = null;
            this.txtb.Font = null;
            this.txtb.Name = "txtb";
            this.txtb.Tag = this.pctb;
            // 
            // pctb
            // 
            this.pctb.AccessibleDescription = null;
            this.pctb.AccessibleName = null;
            resources.ApplyResources(this.pctb, "pctb");
            this.pctb.BackgroundImage = null;
            this.pctb.Font = null;
            this.pctb.Name = "pctb";
            this.pctb.TabStop = false;
            // 
            // txtF
            // 
            this.txtF.AccessibleDescription = null;
            this.txtF.AccessibleName = null;
            resources.ApplyResources(this.txtF, "txtF");
            this.txtF.BackgroundImage = null;
            this.txtF.Font = null;
            this.txtF.Name = "txtF";
            this.txtF.Tag = this.pctF;
            // 
            // lblL2
            // 
            this.lblL2.AccessibleDescription = null;
            this.lblL2.AccessibleName = null;
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.Font = null;
            this.lblL2.Name = "lblL2";
            // 
            // lblL1
            // 
            this.lblL1.AccessibleDescription = null;
            this.lblL1.AccessibleName = null;
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.Font = null;
            this.lblL1.Name = "lblL1";
            // 
            // pctMain
            // 
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            resources.ApplyResources(this.pctMain, "pctMain");
            System.Drawing.Color c = System.Drawing.Color.Transparent;
            this.pctMain.BackColor = c;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // lblh
            // 
            this.lblh.AccessibleDescription = null;
            this.lblh.AccessibleName = null;
            resources.ApplyResources(this.lblh, "lblh");
            this.lblh.Font = null;
            this.lblh.Name = "lblh";
            // 
            // txth
            // 
            this.txth.AccessibleDescription = null;
            this.txth.AccessibleName = null;
            resources.ApplyResources(this.txth, "txth");
            this.txth.BackgroundImage = null;
            this.txth.Font = null;
            this.txth.Name = "txth";
            this.txth.Tag = this.pcth;
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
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
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "OutsideDiameter75";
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
            IEnumerator iterator = this.Controls.GetEnumerator();
            try
            {
                while (iterator.MoveNext())
                {
                    Control c = (Control)iterator.Current;
                    // The picture boxes are set TabStop false and labels default to false, so in
                    // practice only the five text boxes can make this true.
                    if (c.TabStop && (this.ActiveControl == c))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = iterator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return false;
        }

        public OutsideDiameter75(IDutyMessenger parent)
        {
            InitializeComponent();
            // Not top-level, so the form can be placed inside another container.
            this.TopLevel = false;
            this.GrpBoxSetEvent(parent, this.Controls);
            // Focus starts on the L1 field.
            this.ActiveControl = this.txtL1;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // Uses double's default ToString, which formats with the current culture.
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtb.Text = p.b.ToString();
            this.txtF.Text = p.F.ToString();
            this.txth.Text = p.h.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            // The entries in v follow the argument order: v[0] is L1, v[1] L2, v[2] b, v[3] F and
            // v[4] h. For example, texts 40, 25, 20, 10 and 20 give p.L1 = 40, p.b = 20 and p.h =
            // 20.
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
            {
                return false;
            }
            // Overwrites whatever body type p held before.
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter75;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Wrapped in try so that base.Dispose(true) still runs if releasing throws. The
                // finalizer path skips ReleaseResources.
                try
                {
                    ReleaseResources();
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
