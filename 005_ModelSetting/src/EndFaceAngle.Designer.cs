namespace ModelSetting
{
    partial class EndFaceAngle
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndFaceAngle));
            this.pcth = new System.Windows.Forms.PictureBox();
            this.lblh = new System.Windows.Forms.Label();
            this.txth = new System.Windows.Forms.TextBox();
            this.pctb = new System.Windows.Forms.PictureBox();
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
            this.txttheta = new System.Windows.Forms.TextBox();
            this.lbltheta = new System.Windows.Forms.Label();
            this.pcttheta = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcttheta)).BeginInit();
            this.SuspendLayout();
            // 
            // pcth
            // 
            resources.ApplyResources(this.pcth, "pcth");
            this.pcth.Name = "pcth";
            this.pcth.TabStop = false;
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
            // pctb
            // 
            resources.ApplyResources(this.pctb, "pctb");
            this.pctb.Name = "pctb";
            this.pctb.TabStop = false;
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
            this.pctMain.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pctMain, "pctMain");
            this.pctMain.Name = "pctMain";
            this.pctMain.TabStop = false;
            // 
            // txttheta
            // 
            resources.ApplyResources(this.txttheta, "txttheta");
            this.txttheta.Name = "txttheta";
            this.txttheta.Tag = this.pcttheta;
            // 
            // lbltheta
            // 
            resources.ApplyResources(this.lbltheta, "lbltheta");
            this.lbltheta.Name = "lbltheta";
            // 
            // pcttheta
            // 
            resources.ApplyResources(this.pcttheta, "pcttheta");
            this.pcttheta.Name = "pcttheta";
            this.pcttheta.TabStop = false;
            // 
            // EndFaceAngle
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pcttheta);
            this.Controls.Add(this.lbltheta);
            this.Controls.Add(this.txttheta);
            this.Controls.Add(this.pcth);
            this.Controls.Add(this.lblh);
            this.Controls.Add(this.txth);
            this.Controls.Add(this.pctb);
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
            this.Name = "EndFaceAngle";
            ((System.ComponentModel.ISupportInitialize)(this.pcth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcttheta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pcth;
        private System.Windows.Forms.Label lblh;
        private System.Windows.Forms.TextBox txth;
        private System.Windows.Forms.PictureBox pctb;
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
        private System.Windows.Forms.TextBox txttheta;
        private System.Windows.Forms.Label lbltheta;
        private System.Windows.Forms.PictureBox pcttheta;
    }
}
