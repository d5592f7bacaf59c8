namespace ModelSetting
{
    partial class MillingTurningToolSettingMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MillingTurningToolSettingMain));
            this.tabTool = new System.Windows.Forms.TabControl();
            this.tabPageMilling = new System.Windows.Forms.TabPage();
            this.tabPageTurning = new System.Windows.Forms.TabPage();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveLib = new System.Windows.Forms.Button();
            this.btnSelectLib = new System.Windows.Forms.Button();
            this.btnCopyLib = new System.Windows.Forms.Button();
            this.tabPageOther = new System.Windows.Forms.TabPage();
            this.tabTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabTool
            // 
            this.tabTool.Controls.Add(this.tabPageMilling);
            this.tabTool.Controls.Add(this.tabPageTurning);
            this.tabTool.Controls.Add(this.tabPageOther);
            resources.ApplyResources(this.tabTool, "tabTool");
            this.tabTool.Name = "tabTool";
            this.tabTool.SelectedIndex = 0;
            this.tabTool.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabTool_Selecting);
            // 
            // tabPageMilling
            // 
            resources.ApplyResources(this.tabPageMilling, "tabPageMilling");
            this.tabPageMilling.Name = "tabPageMilling";
            this.tabPageMilling.UseVisualStyleBackColor = true;
            this.tabPageMilling.Leave += new System.EventHandler(this.tabPageMilling_Leave);
            this.tabPageMilling.Enter += new System.EventHandler(this.tabPageMilling_Enter);
            // 
            // tabPageTurning
            // 
            resources.ApplyResources(this.tabPageTurning, "tabPageTurning");
            this.tabPageTurning.Name = "tabPageTurning";
            this.tabPageTurning.UseVisualStyleBackColor = true;
            this.tabPageTurning.Leave += new System.EventHandler(this.tabPageTurning_Leave);
            this.tabPageTurning.Enter += new System.EventHandler(this.tabPageTurning_Enter);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSaveLib
            // 
            resources.ApplyResources(this.btnSaveLib, "btnSaveLib");
            this.btnSaveLib.Name = "btnSaveLib";
            this.btnSaveLib.UseVisualStyleBackColor = true;
            this.btnSaveLib.Click += new System.EventHandler(this.btnSaveLib_Click);
            // 
            // btnSelectLib
            // 
            resources.ApplyResources(this.btnSelectLib, "btnSelectLib");
            this.btnSelectLib.Name = "btnSelectLib";
            this.btnSelectLib.UseVisualStyleBackColor = true;
            this.btnSelectLib.Click += new System.EventHandler(this.btnSelectLib_Click);
            // 
            // btnCopyLib
            // 
            resources.ApplyResources(this.btnCopyLib, "btnCopyLib");
            this.btnCopyLib.Name = "btnCopyLib";
            this.btnCopyLib.UseVisualStyleBackColor = true;
            this.btnCopyLib.Click += new System.EventHandler(this.btnCopyLib_Click);
            // 
            // tabPageOther
            // 
            resources.ApplyResources(this.tabPageOther, "tabPageOther");
            this.tabPageOther.Name = "tabPageOther";
            this.tabPageOther.UseVisualStyleBackColor = true;
            this.tabPageOther.Leave += new System.EventHandler(this.tabPageOther_Leave);
            this.tabPageOther.Enter += new System.EventHandler(this.tabPageOther_Enter);
            // 
            // MillingTurningToolSettingMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopyLib);
            this.Controls.Add(this.btnSelectLib);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSaveLib);
            this.Controls.Add(this.tabTool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MillingTurningToolSettingMain";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MillingTurningToolSettingMain_KeyDown);
            this.tabTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabTool;
        private System.Windows.Forms.TabPage tabPageMilling;
        private System.Windows.Forms.TabPage tabPageTurning;
        private System.Windows.Forms.TabPage tabPageOther;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSaveLib;
        private System.Windows.Forms.Button btnSelectLib;
        private System.Windows.Forms.Button btnCopyLib;
    }
}
