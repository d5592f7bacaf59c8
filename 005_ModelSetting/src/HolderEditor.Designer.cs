namespace ModelSetting
{
    partial class HolderEditor
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Module1.DisposeControls(this.Controls);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HolderEditor));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelectLib = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSaveLib = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.radioSTL = new System.Windows.Forms.RadioButton();
            this.radioBox = new System.Windows.Forms.RadioButton();
            this.btnCopyLib = new System.Windows.Forms.Button();
            this.radioMill = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelectLib
            // 
            this.btnSelectLib.AccessibleDescription = null;
            this.btnSelectLib.AccessibleName = null;
            resources.ApplyResources(this.btnSelectLib, "btnSelectLib");
            this.btnSelectLib.BackgroundImage = null;
            this.btnSelectLib.Font = null;
            this.btnSelectLib.Name = "btnSelectLib";
            this.btnSelectLib.UseVisualStyleBackColor = true;
            this.btnSelectLib.Click += new System.EventHandler(this.btnSelectLib_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSaveLib
            // 
            this.btnSaveLib.AccessibleDescription = null;
            this.btnSaveLib.AccessibleName = null;
            resources.ApplyResources(this.btnSaveLib, "btnSaveLib");
            this.btnSaveLib.BackgroundImage = null;
            this.btnSaveLib.Font = null;
            this.btnSaveLib.Name = "btnSaveLib";
            this.btnSaveLib.UseVisualStyleBackColor = true;
            this.btnSaveLib.Click += new System.EventHandler(this.btnSaveLib_Click);
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Font = null;
            this.panel.Name = "panel";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // radioSTL
            // 
            this.radioSTL.AccessibleDescription = null;
            this.radioSTL.AccessibleName = null;
            resources.ApplyResources(this.radioSTL, "radioSTL");
            this.radioSTL.BackgroundImage = null;
            this.radioSTL.Font = null;
            this.radioSTL.Name = "radioSTL";
            this.radioSTL.TabStop = true;
            this.radioSTL.UseVisualStyleBackColor = true;
            // 
            // radioBox
            // 
            this.radioBox.AccessibleDescription = null;
            this.radioBox.AccessibleName = null;
            resources.ApplyResources(this.radioBox, "radioBox");
            this.radioBox.BackgroundImage = null;
            this.radioBox.Font = null;
            this.radioBox.Name = "radioBox";
            this.radioBox.TabStop = true;
            this.radioBox.UseVisualStyleBackColor = true;
            // 
            // btnCopyLib
            // 
            this.btnCopyLib.AccessibleDescription = null;
            this.btnCopyLib.AccessibleName = null;
            resources.ApplyResources(this.btnCopyLib, "btnCopyLib");
            this.btnCopyLib.BackgroundImage = null;
            this.btnCopyLib.Font = null;
            this.btnCopyLib.Name = "btnCopyLib";
            this.btnCopyLib.UseVisualStyleBackColor = true;
            this.btnCopyLib.Click += new System.EventHandler(this.btnCopyLib_Click);
            // 
            // radioMill
            // 
            this.radioMill.AccessibleDescription = null;
            this.radioMill.AccessibleName = null;
            resources.ApplyResources(this.radioMill, "radioMill");
            this.radioMill.BackgroundImage = null;
            this.radioMill.Font = null;
            this.radioMill.Name = "radioMill";
            this.radioMill.TabStop = true;
            this.radioMill.UseVisualStyleBackColor = true;
            // 
            // HolderEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.radioMill);
            this.Controls.Add(this.btnCopyLib);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioSTL);
            this.Controls.Add(this.radioBox);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelectLib);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSaveLib);
            this.Controls.Add(this.panel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HolderEditor";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HolderEditor_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSelectLib;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSaveLib;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioSTL;
        private System.Windows.Forms.RadioButton radioBox;
        private System.Windows.Forms.Button btnCopyLib;
        private System.Windows.Forms.RadioButton radioMill;
    }
}
