namespace ModelSetting
{
    public class ProfileTool625 : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.PictureBox pct625Main;
        private System.Windows.Forms.PictureBox pct60Main;
        private System.Windows.Forms.PictureBox pct625L1;
        private System.Windows.Forms.PictureBox pct625L2;
        private System.Windows.Forms.PictureBox pct625F;
        private System.Windows.Forms.PictureBox pct625h;
        private System.Windows.Forms.PictureBox pct625b;
        private System.Windows.Forms.PictureBox pct60L1;
        private System.Windows.Forms.PictureBox pct60L2;
        private System.Windows.Forms.PictureBox pct60F;
        private System.Windows.Forms.PictureBox pct60b;
        private System.Windows.Forms.PictureBox pct60h;
        private System.Windows.Forms.Label lblL2;
        private System.Windows.Forms.Label lblL1;
        private System.Windows.Forms.Label lblb;
        private System.Windows.Forms.Label lblF;
        private System.Windows.Forms.Label lblh;
        private System.Windows.Forms.TextBox txtb;
        private System.Windows.Forms.TextBox txtF;
        private System.Windows.Forms.TextBox txth;
        private System.Windows.Forms.TextBox txtL1;
        private System.Windows.Forms.TextBox txtL2;
        private System.ComponentModel.Container components = null;
        private ushort mToolType;

        protected override void Dispose(bool disposing)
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileTool625));
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblb = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.txtb = new System.Windows.Forms.TextBox();
            this.pct625b = new System.Windows.Forms.PictureBox();
            this.txtF = new System.Windows.Forms.TextBox();
            this.pct625F = new System.Windows.Forms.PictureBox();
            this.lblh = new System.Windows.Forms.Label();
            this.txth = new System.Windows.Forms.TextBox();
            this.pct625h = new System.Windows.Forms.PictureBox();
            this.txtL1 = new System.Windows.Forms.TextBox();
            this.pct625L1 = new System.Windows.Forms.PictureBox();
            this.txtL2 = new System.Windows.Forms.TextBox();
            this.pct625L2 = new System.Windows.Forms.PictureBox();
            this.pct625Main = new System.Windows.Forms.PictureBox();
            this.pct60L1 = new System.Windows.Forms.PictureBox();
            this.pct60L2 = new System.Windows.Forms.PictureBox();
            this.pct60F = new System.Windows.Forms.PictureBox();
            this.pct60b = new System.Windows.Forms.PictureBox();
            this.pct60h = new System.Windows.Forms.PictureBox();
            this.pct60Main = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60F)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60b)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60h)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60Main)).BeginInit();
            this.SuspendLayout();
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
            this.txtb.Tag = this.pct625b;
         
            // 
            // pct625b
            // 
            this.pct625b.AccessibleDescription = null;
            this.pct625b.AccessibleName = null;
            resources.ApplyResources(this.pct625b, "pct625b");
            this.pct625b.BackgroundImage = null;
            this.pct625b.Font = null;
            this.pct625b.Name = "pct625b";
            this.pct625b.TabStop = false;
            // 
            // txtF
            // 
            this.txtF.AccessibleDescription = null;
            this.txtF.AccessibleName = null;
            resources.ApplyResources(this.txtF, "txtF");
            this.txtF.BackgroundImage = null;
            this.txtF.Font = null;
            this.txtF.Name = "txtF";
            this.txtF.Tag = this.pct625F;
        
            // 
            // pct625F
            // 
            this.pct625F.AccessibleDescription = null;
            this.pct625F.AccessibleName = null;
            resources.ApplyResources(this.pct625F, "pct625F");
            this.pct625F.BackgroundImage = null;
            this.pct625F.Font = null;
            this.pct625F.Name = "pct625F";
            this.pct625F.TabStop = false;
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
            this.txth.Tag = this.pct625h;
            // 
            // pct625h
            // 
            this.pct625h.AccessibleDescription = null;
            this.pct625h.AccessibleName = null;
            resources.ApplyResources(this.pct625h, "pct625h");
            this.pct625h.BackgroundImage = null;
            this.pct625h.Font = null;
            this.pct625h.Name = "pct625h";
            this.pct625h.TabStop = false;
            // 
            // txtL1
            // 
            this.txtL1.AccessibleDescription = null;
            this.txtL1.AccessibleName = null;
            resources.ApplyResources(this.txtL1, "txtL1");
            this.txtL1.BackgroundImage = null;
            this.txtL1.Font = null;
            this.txtL1.Name = "txtL1";
            this.txtL1.Tag = this.pct625L1;
        
            // 
            // pct625L1
            // 
            this.pct625L1.AccessibleDescription = null;
            this.pct625L1.AccessibleName = null;
            resources.ApplyResources(this.pct625L1, "pct625L1");
            this.pct625L1.BackgroundImage = null;
            this.pct625L1.Font = null;
            this.pct625L1.Name = "pct625L1";
            this.pct625L1.TabStop = false;
            // 
            // txtL2
            // 
            this.txtL2.AccessibleDescription = null;
            this.txtL2.AccessibleName = null;
            resources.ApplyResources(this.txtL2, "txtL2");
            this.txtL2.BackgroundImage = null;
            this.txtL2.Font = null;
            this.txtL2.Name = "txtL2";
            this.txtL2.Tag = this.pct625L2;
            // 
            // pct625L2
            // 
            this.pct625L2.AccessibleDescription = null;
            this.pct625L2.AccessibleName = null;
            resources.ApplyResources(this.pct625L2, "pct625L2");
            this.pct625L2.BackgroundImage = null;
            this.pct625L2.Font = null;
            this.pct625L2.Name = "pct625L2";
            this.pct625L2.TabStop = false;
            // 
            // pct625Main
            // 
            this.pct625Main.AccessibleDescription = null;
            this.pct625Main.AccessibleName = null;
            resources.ApplyResources(this.pct625Main, "pct625Main");
            this.pct625Main.BackgroundImage = null;
            this.pct625Main.Font = null;
            this.pct625Main.ImageLocation = null;
            this.pct625Main.Name = "pct625Main";
            this.pct625Main.TabStop = false;
            // 
            // pct60L1
            // 
            this.pct60L1.AccessibleDescription = null;
            this.pct60L1.AccessibleName = null;
            resources.ApplyResources(this.pct60L1, "pct60L1");
            this.pct60L1.BackgroundImage = null;
            this.pct60L1.Font = null;
            this.pct60L1.ImageLocation = null;
            this.pct60L1.Name = "pct60L1";
            this.pct60L1.TabStop = false;
            // 
            // pct60L2
            // 
            this.pct60L2.AccessibleDescription = null;
            this.pct60L2.AccessibleName = null;
            resources.ApplyResources(this.pct60L2, "pct60L2");
            this.pct60L2.BackgroundImage = null;
            this.pct60L2.Font = null;
            this.pct60L2.ImageLocation = null;
            this.pct60L2.Name = "pct60L2";
            this.pct60L2.TabStop = false;
            // 
            // pct60F
            // 
            this.pct60F.AccessibleDescription = null;
            this.pct60F.AccessibleName = null;
            resources.ApplyResources(this.pct60F, "pct60F");
            this.pct60F.BackgroundImage = null;
            this.pct60F.Font = null;
            this.pct60F.ImageLocation = null;
            this.pct60F.Name = "pct60F";
            this.pct60F.TabStop = false;
            // 
            // pct60b
            // 
            this.pct60b.AccessibleDescription = null;
            this.pct60b.AccessibleName = null;
            resources.ApplyResources(this.pct60b, "pct60b");
            this.pct60b.BackgroundImage = null;
            this.pct60b.Font = null;
            this.pct60b.ImageLocation = null;
            this.pct60b.Name = "pct60b";
            this.pct60b.TabStop = false;
            // 
            // pct60h
            // 
            this.pct60h.AccessibleDescription = null;
            this.pct60h.AccessibleName = null;
            resources.ApplyResources(this.pct60h, "pct60h");
            this.pct60h.BackgroundImage = null;
            this.pct60h.Font = null;
            this.pct60h.ImageLocation = null;
            this.pct60h.Name = "pct60h";
            this.pct60h.TabStop = false;
            // 
            // pct60Main
            // 
            this.pct60Main.AccessibleDescription = null;
            this.pct60Main.AccessibleName = null;
            resources.ApplyResources(this.pct60Main, "pct60Main");
            this.pct60Main.BackgroundImage = null;
            this.pct60Main.Font = null;
            this.pct60Main.ImageLocation = null;
            this.pct60Main.Name = "pct60Main";
            this.pct60Main.TabStop = false;
            // 
            // ProfileTool625
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.pct60Main);
            this.Controls.Add(this.pct60h);
            this.Controls.Add(this.pct60b);
            this.Controls.Add(this.pct60F);
            this.Controls.Add(this.pct60L2);
            this.Controls.Add(this.pct60L1);
            this.Controls.Add(this.pct625Main);
            this.Controls.Add(this.pct625b);
            this.Controls.Add(this.pct625h);
            this.Controls.Add(this.pct625F);
            this.Controls.Add(this.pct625L2);
            this.Controls.Add(this.pct625L1);
            this.Controls.Add(this.txtL2);
            this.Controls.Add(this.txtL1);
            this.Controls.Add(this.lblh);
            this.Controls.Add(this.txth);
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
            this.Name = "ProfileTool625";
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct625Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60F)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60b)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60Main)).EndInit();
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

        /// <summary>
        /// One panel serves the 60 and 62.5 degree tools (toolType 60 or 625); the 60 tool shows its own pictures.
        /// </summary>
        public ProfileTool625(IDutyMessenger parent, ushort toolType)
        {
            InitializeComponent();
            this.TopLevel = false;
            this.mToolType = toolType;
            if (toolType == 60)
            {
                this.txtb.Tag = this.pct60b;
                this.txtF.Tag = this.pct60F;
                this.txth.Tag = this.pct60h;
                this.txtL1.Tag = this.pct60L1;
                this.txtL2.Tag = this.pct60L2;
                this.pctMain.Image = this.pct60Main.Image;
            }
            else
            {
                this.pctMain.Image = this.pct625Main.Image;
            }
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
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
            {
                return false;
            }
            p.Type = this.mToolType == 60 ? ModelSettingDoc.TurningToolWithoutTip.BodyType.Profile60 : ModelSettingDoc.TurningToolWithoutTip.BodyType.Profile625;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            return true;
        }
        
    }
}
