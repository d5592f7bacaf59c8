namespace ModelSetting
{
    public class OutsideDiameterAngle : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {
        private System.ComponentModel.IContainer components = null; 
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
        private System.Windows.Forms.Label lblTheta;
        private System.Windows.Forms.PictureBox pctTheta;
        private System.Windows.Forms.TextBox txtTheta;
        private System.Windows.Forms.PictureBox pctAngle;
        private System.Windows.Forms.Label lblh;
        private System.Windows.Forms.TextBox txth;
        private System.Windows.Forms.PictureBox pctb;

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected  override void Dispose( bool disposing )
        {
            try	 {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutsideDiameterAngle));
            this.pcth = new System.Windows.Forms.PictureBox();
            this.pctF = new System.Windows.Forms.PictureBox();
            this.pctL2 = new System.Windows.Forms.PictureBox();
            this.pctL1 = new System.Windows.Forms.PictureBox();
            this.txtL2 = new System.Windows.Forms.TextBox();
            this.txtL1 = new System.Windows.Forms.TextBox();
            this.lblb = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.txtb = new System.Windows.Forms.TextBox();
            this.txtF = new System.Windows.Forms.TextBox();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.lblTheta = new System.Windows.Forms.Label();
            this.pctTheta = new System.Windows.Forms.PictureBox();
            this.txtTheta = new System.Windows.Forms.TextBox();
            this.pctAngle = new System.Windows.Forms.PictureBox();
            this.lblh = new System.Windows.Forms.Label();
            this.txth = new System.Windows.Forms.TextBox();
            this.pctb = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTheta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).BeginInit();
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
            this.pctMain.BackColor = System.Drawing.Color.Transparent;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // lblTheta
            // 
            this.lblTheta.AccessibleDescription = null;
            this.lblTheta.AccessibleName = null;
            resources.ApplyResources(this.lblTheta, "lblTheta");
            this.lblTheta.Font = null;
            this.lblTheta.Name = "lblTheta";
            // 
            // pctTheta
            // 
            this.pctTheta.AccessibleDescription = null;
            this.pctTheta.AccessibleName = null;
            resources.ApplyResources(this.pctTheta, "pctTheta");
            this.pctTheta.BackgroundImage = null;
            this.pctTheta.Font = null;
            this.pctTheta.Name = "pctTheta";
            this.pctTheta.TabStop = false;
            // 
            // txtTheta
            // 
            this.txtTheta.AccessibleDescription = null;
            this.txtTheta.AccessibleName = null;
            resources.ApplyResources(this.txtTheta, "txtTheta");
            this.txtTheta.BackgroundImage = null;
            this.txtTheta.Font = null;
            this.txtTheta.Name = "txtTheta";
            this.txtTheta.Tag = this.pctTheta;
            // 
            // pctAngle
            // 
            this.pctAngle.AccessibleDescription = null;
            this.pctAngle.AccessibleName = null;
            resources.ApplyResources(this.pctAngle, "pctAngle");
            this.pctAngle.BackgroundImage = null;
            this.pctAngle.Font = null;
            this.pctAngle.Name = "pctAngle";
            this.pctAngle.TabStop = false;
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
            // OutsideDiameterAngle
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
            this.Controls.Add(this.pctAngle);
            this.Controls.Add(this.txtTheta);
            this.Controls.Add(this.pctTheta);
            this.Controls.Add(this.lblTheta);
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
            this.Name = "OutsideDiameterAngle";
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTheta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public virtual bool IsActiveControl()
        {
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control.TabStop && this.ActiveControl == control)
                    return true;
            }
            return false;
        }

        public OutsideDiameterAngle(IDutyMessenger parent)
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
            this.txtb.Text = p.b.ToString();
            this.txtF.Text = p.F.ToString();
            this.txth.Text = p.h.ToString();
            this.txtTheta.Text = p.Theta.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth, this.txtTheta))
            {
                return false;
            }
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameterAngle;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            p.Theta = v[5];
            return true;
        }
    }
}
