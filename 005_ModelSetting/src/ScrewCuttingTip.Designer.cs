namespace ModelSetting
{
    partial class ScrewCuttingTip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrewCuttingTip));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pctAMain = new System.Windows.Forms.PictureBox();
            this.pct55Main = new System.Windows.Forms.PictureBox();
            this.pct60Main = new System.Windows.Forms.PictureBox();
            this.pctAA = new System.Windows.Forms.PictureBox();
            this.pctAD = new System.Windows.Forms.PictureBox();
            this.pctAS = new System.Windows.Forms.PictureBox();
            this.pctAL = new System.Windows.Forms.PictureBox();
            this.pctAR = new System.Windows.Forms.PictureBox();
            this.pct55D = new System.Windows.Forms.PictureBox();
            this.pct55S = new System.Windows.Forms.PictureBox();
            this.pct55L = new System.Windows.Forms.PictureBox();
            this.pct55R = new System.Windows.Forms.PictureBox();
            this.pnlAngle = new System.Windows.Forms.Panel();
            this.radAngle = new System.Windows.Forms.RadioButton();
            this.rad60 = new System.Windows.Forms.RadioButton();
            this.rad55 = new System.Windows.Forms.RadioButton();
            this.lblAngle = new System.Windows.Forms.Label();
            this.txta = new System.Windows.Forms.TextBox();
            this.lbla = new System.Windows.Forms.Label();
            this.pct60L = new System.Windows.Forms.PictureBox();
            this.pct60D = new System.Windows.Forms.PictureBox();
            this.pct60S = new System.Windows.Forms.PictureBox();
            this.pct60R = new System.Windows.Forms.PictureBox();
            this.lbld = new System.Windows.Forms.Label();
            this.txtd = new System.Windows.Forms.TextBox();
            this.lblL = new System.Windows.Forms.Label();
            this.txtL = new System.Windows.Forms.TextBox();
            this.pctMain = new System.Windows.Forms.PictureBox();
            this.lbls = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.txts = new System.Windows.Forms.TextBox();
            this.txtR = new System.Windows.Forms.TextBox();
            this.grpShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55R)).BeginInit();
            this.pnlAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.pctAMain);
            this.grpShape.Controls.Add(this.pct55Main);
            this.grpShape.Controls.Add(this.pct60Main);
            this.grpShape.Controls.Add(this.pctAA);
            this.grpShape.Controls.Add(this.pctAD);
            this.grpShape.Controls.Add(this.pctAS);
            this.grpShape.Controls.Add(this.pctAL);
            this.grpShape.Controls.Add(this.pctAR);
            this.grpShape.Controls.Add(this.pct55D);
            this.grpShape.Controls.Add(this.pct55S);
            this.grpShape.Controls.Add(this.pct55L);
            this.grpShape.Controls.Add(this.pct55R);
            this.grpShape.Controls.Add(this.pnlAngle);
            this.grpShape.Controls.Add(this.txta);
            this.grpShape.Controls.Add(this.lbla);
            this.grpShape.Controls.Add(this.pct60L);
            this.grpShape.Controls.Add(this.pct60D);
            this.grpShape.Controls.Add(this.pct60S);
            this.grpShape.Controls.Add(this.pct60R);
            this.grpShape.Controls.Add(this.lbld);
            this.grpShape.Controls.Add(this.txtd);
            this.grpShape.Controls.Add(this.lblL);
            this.grpShape.Controls.Add(this.txtL);
            this.grpShape.Controls.Add(this.pctMain);
            this.grpShape.Controls.Add(this.lbls);
            this.grpShape.Controls.Add(this.lblR);
            this.grpShape.Controls.Add(this.txts);
            this.grpShape.Controls.Add(this.txtR);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pctAMain
            // 
            this.pctAMain.AccessibleDescription = null;
            this.pctAMain.AccessibleName = null;
            resources.ApplyResources(this.pctAMain, "pctAMain");
            this.pctAMain.BackgroundImage = null;
            this.pctAMain.Font = null;
            this.pctAMain.ImageLocation = null;
            this.pctAMain.Name = "pctAMain";
            this.pctAMain.TabStop = false;
            // 
            // pct55Main
            // 
            this.pct55Main.AccessibleDescription = null;
            this.pct55Main.AccessibleName = null;
            resources.ApplyResources(this.pct55Main, "pct55Main");
            this.pct55Main.BackgroundImage = null;
            this.pct55Main.Font = null;
            this.pct55Main.ImageLocation = null;
            this.pct55Main.Name = "pct55Main";
            this.pct55Main.TabStop = false;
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
            // pctAA
            // 
            this.pctAA.AccessibleDescription = null;
            this.pctAA.AccessibleName = null;
            resources.ApplyResources(this.pctAA, "pctAA");
            this.pctAA.BackgroundImage = null;
            this.pctAA.Font = null;
            this.pctAA.ImageLocation = null;
            this.pctAA.Name = "pctAA";
            this.pctAA.TabStop = false;
            // 
            // pctAD
            // 
            this.pctAD.AccessibleDescription = null;
            this.pctAD.AccessibleName = null;
            resources.ApplyResources(this.pctAD, "pctAD");
            this.pctAD.BackgroundImage = null;
            this.pctAD.Font = null;
            this.pctAD.ImageLocation = null;
            this.pctAD.Name = "pctAD";
            this.pctAD.TabStop = false;
            // 
            // pctAS
            // 
            this.pctAS.AccessibleDescription = null;
            this.pctAS.AccessibleName = null;
            resources.ApplyResources(this.pctAS, "pctAS");
            this.pctAS.BackgroundImage = null;
            this.pctAS.Font = null;
            this.pctAS.ImageLocation = null;
            this.pctAS.Name = "pctAS";
            this.pctAS.TabStop = false;
            // 
            // pctAL
            // 
            this.pctAL.AccessibleDescription = null;
            this.pctAL.AccessibleName = null;
            resources.ApplyResources(this.pctAL, "pctAL");
            this.pctAL.BackgroundImage = null;
            this.pctAL.Font = null;
            this.pctAL.ImageLocation = null;
            this.pctAL.Name = "pctAL";
            this.pctAL.TabStop = false;
            // 
            // pctAR
            // 
            this.pctAR.AccessibleDescription = null;
            this.pctAR.AccessibleName = null;
            resources.ApplyResources(this.pctAR, "pctAR");
            this.pctAR.BackgroundImage = null;
            this.pctAR.Font = null;
            this.pctAR.ImageLocation = null;
            this.pctAR.Name = "pctAR";
            this.pctAR.TabStop = false;
            // 
            // pct55D
            // 
            this.pct55D.AccessibleDescription = null;
            this.pct55D.AccessibleName = null;
            resources.ApplyResources(this.pct55D, "pct55D");
            this.pct55D.BackgroundImage = null;
            this.pct55D.Font = null;
            this.pct55D.ImageLocation = null;
            this.pct55D.Name = "pct55D";
            this.pct55D.TabStop = false;
            // 
            // pct55S
            // 
            this.pct55S.AccessibleDescription = null;
            this.pct55S.AccessibleName = null;
            resources.ApplyResources(this.pct55S, "pct55S");
            this.pct55S.BackgroundImage = null;
            this.pct55S.Font = null;
            this.pct55S.ImageLocation = null;
            this.pct55S.Name = "pct55S";
            this.pct55S.TabStop = false;
            // 
            // pct55L
            // 
            this.pct55L.AccessibleDescription = null;
            this.pct55L.AccessibleName = null;
            resources.ApplyResources(this.pct55L, "pct55L");
            this.pct55L.BackgroundImage = null;
            this.pct55L.Font = null;
            this.pct55L.ImageLocation = null;
            this.pct55L.Name = "pct55L";
            this.pct55L.TabStop = false;
            // 
            // pct55R
            // 
            this.pct55R.AccessibleDescription = null;
            this.pct55R.AccessibleName = null;
            resources.ApplyResources(this.pct55R, "pct55R");
            this.pct55R.BackgroundImage = null;
            this.pct55R.Font = null;
            this.pct55R.ImageLocation = null;
            this.pct55R.Name = "pct55R";
            this.pct55R.TabStop = false;
            // 
            // pnlAngle
            // 
            this.pnlAngle.AccessibleDescription = null;
            this.pnlAngle.AccessibleName = null;
            resources.ApplyResources(this.pnlAngle, "pnlAngle");
            this.pnlAngle.BackgroundImage = null;
            this.pnlAngle.Controls.Add(this.radAngle);
            this.pnlAngle.Controls.Add(this.rad60);
            this.pnlAngle.Controls.Add(this.rad55);
            this.pnlAngle.Controls.Add(this.lblAngle);
            this.pnlAngle.Font = null;
            this.pnlAngle.Name = "pnlAngle";
            // 
            // radAngle
            // 
            this.radAngle.AccessibleDescription = null;
            this.radAngle.AccessibleName = null;
            resources.ApplyResources(this.radAngle, "radAngle");
            this.radAngle.BackgroundImage = null;
            this.radAngle.Font = null;
            this.radAngle.Name = "radAngle";
            this.radAngle.TabStop = true;
            this.radAngle.UseVisualStyleBackColor = true;
            // 
            // rad60
            // 
            this.rad60.AccessibleDescription = null;
            this.rad60.AccessibleName = null;
            resources.ApplyResources(this.rad60, "rad60");
            this.rad60.BackgroundImage = null;
            this.rad60.Font = null;
            this.rad60.Name = "rad60";
            this.rad60.TabStop = true;
            this.rad60.Tag = "60";
            this.rad60.UseVisualStyleBackColor = true;
            // 
            // rad55
            // 
            this.rad55.AccessibleDescription = null;
            this.rad55.AccessibleName = null;
            resources.ApplyResources(this.rad55, "rad55");
            this.rad55.BackgroundImage = null;
            this.rad55.Font = null;
            this.rad55.Name = "rad55";
            this.rad55.TabStop = true;
            this.rad55.Tag = "55";
            this.rad55.UseVisualStyleBackColor = true;
            // 
            // lblAngle
            // 
            this.lblAngle.AccessibleDescription = null;
            this.lblAngle.AccessibleName = null;
            resources.ApplyResources(this.lblAngle, "lblAngle");
            this.lblAngle.Font = null;
            this.lblAngle.Name = "lblAngle";
            // 
            // txta
            // 
            this.txta.AccessibleDescription = null;
            this.txta.AccessibleName = null;
            resources.ApplyResources(this.txta, "txta");
            this.txta.BackgroundImage = null;
            this.txta.Font = null;
            this.txta.Name = "txta";
            // 
            // lbla
            // 
            this.lbla.AccessibleDescription = null;
            this.lbla.AccessibleName = null;
            resources.ApplyResources(this.lbla, "lbla");
            this.lbla.Font = null;
            this.lbla.Name = "lbla";
            // 
            // pct60L
            // 
            this.pct60L.AccessibleDescription = null;
            this.pct60L.AccessibleName = null;
            resources.ApplyResources(this.pct60L, "pct60L");
            this.pct60L.BackgroundImage = null;
            this.pct60L.Font = null;
            this.pct60L.Name = "pct60L";
            this.pct60L.TabStop = false;
            this.pct60L.Click += new System.EventHandler(this.pctL_Click);
            // 
            // pct60D
            // 
            this.pct60D.AccessibleDescription = null;
            this.pct60D.AccessibleName = null;
            resources.ApplyResources(this.pct60D, "pct60D");
            this.pct60D.BackgroundImage = null;
            this.pct60D.Font = null;
            this.pct60D.Name = "pct60D";
            this.pct60D.TabStop = false;
            // 
            // pct60S
            // 
            this.pct60S.AccessibleDescription = null;
            this.pct60S.AccessibleName = null;
            resources.ApplyResources(this.pct60S, "pct60S");
            this.pct60S.BackgroundImage = null;
            this.pct60S.Font = null;
            this.pct60S.Name = "pct60S";
            this.pct60S.TabStop = false;
            // 
            // pct60R
            // 
            this.pct60R.AccessibleDescription = null;
            this.pct60R.AccessibleName = null;
            resources.ApplyResources(this.pct60R, "pct60R");
            this.pct60R.BackgroundImage = null;
            this.pct60R.Font = null;
            this.pct60R.Name = "pct60R";
            this.pct60R.TabStop = false;
            // 
            // lbld
            // 
            this.lbld.AccessibleDescription = null;
            this.lbld.AccessibleName = null;
            resources.ApplyResources(this.lbld, "lbld");
            this.lbld.Font = null;
            this.lbld.Name = "lbld";
            // 
            // txtd
            // 
            this.txtd.AccessibleDescription = null;
            this.txtd.AccessibleName = null;
            resources.ApplyResources(this.txtd, "txtd");
            this.txtd.BackgroundImage = null;
            this.txtd.Font = null;
            this.txtd.Name = "txtd";
            this.txtd.Tag = this.pct60D;
            // 
            // lblL
            // 
            this.lblL.AccessibleDescription = null;
            this.lblL.AccessibleName = null;
            resources.ApplyResources(this.lblL, "lblL");
            this.lblL.Font = null;
            this.lblL.Name = "lblL";
            // 
            // txtL
            // 
            this.txtL.AccessibleDescription = null;
            this.txtL.AccessibleName = null;
            resources.ApplyResources(this.txtL, "txtL");
            this.txtL.BackgroundImage = null;
            this.txtL.Font = null;
            this.txtL.Name = "txtL";
            this.txtL.Tag = this.pct60L;
            // 
            // pctMain
            // 
            this.pctMain.AccessibleDescription = null;
            this.pctMain.AccessibleName = null;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.BackColor = System.Drawing.Color.Transparent;
            this.pctMain.BackgroundImage = null;
            this.pctMain.Font = null;
            this.pctMain.ImageLocation = null;
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // lbls
            // 
            this.lbls.AccessibleDescription = null;
            this.lbls.AccessibleName = null;
            resources.ApplyResources(this.lbls, "lbls");
            this.lbls.Font = null;
            this.lbls.Name = "lbls";
            // 
            // lblR
            // 
            this.lblR.AccessibleDescription = null;
            this.lblR.AccessibleName = null;
            resources.ApplyResources(this.lblR, "lblR");
            this.lblR.Font = null;
            this.lblR.Name = "lblR";
            // 
            // txts
            // 
            this.txts.AccessibleDescription = null;
            this.txts.AccessibleName = null;
            resources.ApplyResources(this.txts, "txts");
            this.txts.BackgroundImage = null;
            this.txts.Font = null;
            this.txts.Name = "txts";
            this.txts.Tag = this.pct60S;
            // 
            // txtR
            // 
            this.txtR.AccessibleDescription = null;
            this.txtR.AccessibleName = null;
            resources.ApplyResources(this.txtR, "txtR");
            this.txtR.BackgroundImage = null;
            this.txtR.Font = null;
            this.txtR.Name = "txtR";
            this.txtR.Tag = this.pct60R;
            // 
            // ScrewCuttingTip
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
            this.Name = "ScrewCuttingTip";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctAMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct55R)).EndInit();
            this.pnlAngle.ResumeLayout(false);
            this.pnlAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pct60L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pct60R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.TextBox txtR;
        private System.Windows.Forms.Label lbls;
        private System.Windows.Forms.TextBox txts;
        private System.Windows.Forms.Label lbld;
        private System.Windows.Forms.TextBox txtd;
        private System.Windows.Forms.PictureBox pct60L;
        private System.Windows.Forms.PictureBox pct60D;
        private System.Windows.Forms.PictureBox pct60S;
        private System.Windows.Forms.PictureBox pct60R;
        private System.Windows.Forms.Label lbla;
        private System.Windows.Forms.TextBox txta;
        public System.Windows.Forms.Panel pnlAngle;
        private System.Windows.Forms.Label lblAngle;
        private System.Windows.Forms.RadioButton radAngle;
        public System.Windows.Forms.RadioButton rad60;
        public System.Windows.Forms.RadioButton rad55;
        private System.Windows.Forms.PictureBox pct55L;
        private System.Windows.Forms.PictureBox pct55R;
        private System.Windows.Forms.PictureBox pctAR;
        private System.Windows.Forms.PictureBox pct55D;
        private System.Windows.Forms.PictureBox pct55S;
        private System.Windows.Forms.PictureBox pctAA;
        private System.Windows.Forms.PictureBox pctAD;
        private System.Windows.Forms.PictureBox pctAS;
        private System.Windows.Forms.PictureBox pctAL;
        private System.Windows.Forms.PictureBox pct60Main;
        private System.Windows.Forms.PictureBox pct55Main;
        private System.Windows.Forms.PictureBox pctAMain;
    }
}
