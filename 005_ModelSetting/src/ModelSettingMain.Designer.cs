namespace ModelSetting
{
    partial class ModelSettingMain
    {
         

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSettingMain));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLibHolder = new System.Windows.Forms.Button();
            this.grpToolset = new System.Windows.Forms.GroupBox();
            this.pctToolSet = new System.Windows.Forms.PictureBox();
            this.btnToolSet = new System.Windows.Forms.Button();
            this.grpWorkset = new System.Windows.Forms.GroupBox();
            this.pctWorkSet = new System.Windows.Forms.PictureBox();
            this.btnWorkSet = new System.Windows.Forms.Button();
            this.grpLibrary = new System.Windows.Forms.GroupBox();
            this.pctLibQuill = new System.Windows.Forms.PictureBox();
            this.pctLibJoe = new System.Windows.Forms.PictureBox();
            this.pctLibWork = new System.Windows.Forms.PictureBox();
            this.btnLibQuill = new System.Windows.Forms.Button();
            this.pctLibChuck = new System.Windows.Forms.PictureBox();
            this.btnLibJoe = new System.Windows.Forms.Button();
            this.btnLibTool = new System.Windows.Forms.Button();
            this.btnLibChuck = new System.Windows.Forms.Button();
            this.btnLibWork = new System.Windows.Forms.Button();
            this.pctLibHolder = new System.Windows.Forms.PictureBox();
            this.pctLibTool = new System.Windows.Forms.PictureBox();
            this.lblMachine = new System.Windows.Forms.Label();
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtMachine = new System.Windows.Forms.TextBox();
            this.LicenseChecker = new System.Windows.Forms.Timer(this.components);
            this.txtDataName = new System.Windows.Forms.TextBox();
            this.lblDataName = new System.Windows.Forms.Label();
            this.grpToolset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctToolSet)).BeginInit();
            this.grpWorkset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctWorkSet)).BeginInit();
            this.grpLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibQuill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibJoe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibWork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibChuck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibTool)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLibHolder
            // 
            resources.ApplyResources(this.btnLibHolder, "btnLibHolder");
            this.btnLibHolder.Name = "btnLibHolder";
            this.btnLibHolder.UseVisualStyleBackColor = true;
            this.btnLibHolder.Click += new System.EventHandler(this.btnLibHolder_Click);
            // 
            // grpToolset
            // 
            this.grpToolset.Controls.Add(this.pctToolSet);
            this.grpToolset.Controls.Add(this.btnToolSet);
            resources.ApplyResources(this.grpToolset, "grpToolset");
            this.grpToolset.Name = "grpToolset";
            this.grpToolset.TabStop = false;
            // 
            // pctToolSet
            // 
            resources.ApplyResources(this.pctToolSet, "pctToolSet");
            this.pctToolSet.Name = "pctToolSet";
            this.pctToolSet.TabStop = false;
            // 
            // btnToolSet
            // 
            resources.ApplyResources(this.btnToolSet, "btnToolSet");
            this.btnToolSet.Name = "btnToolSet";
            this.btnToolSet.UseVisualStyleBackColor = true;
            this.btnToolSet.Click += new System.EventHandler(this.btnToolSet_Click);
            // 
            // grpWorkset
            // 
            this.grpWorkset.Controls.Add(this.pctWorkSet);
            this.grpWorkset.Controls.Add(this.btnWorkSet);
            resources.ApplyResources(this.grpWorkset, "grpWorkset");
            this.grpWorkset.Name = "grpWorkset";
            this.grpWorkset.TabStop = false;
            // 
            // pctWorkSet
            // 
            resources.ApplyResources(this.pctWorkSet, "pctWorkSet");
            this.pctWorkSet.Name = "pctWorkSet";
            this.pctWorkSet.TabStop = false;
            // 
            // btnWorkSet
            // 
            resources.ApplyResources(this.btnWorkSet, "btnWorkSet");
            this.btnWorkSet.Name = "btnWorkSet";
            this.btnWorkSet.UseVisualStyleBackColor = true;
            this.btnWorkSet.Click += new System.EventHandler(this.btnWorkSet_Click);
            // 
            // grpLibrary
            // 
            this.grpLibrary.Controls.Add(this.pctLibQuill);
            this.grpLibrary.Controls.Add(this.pctLibJoe);
            this.grpLibrary.Controls.Add(this.pctLibWork);
            this.grpLibrary.Controls.Add(this.btnLibQuill);
            this.grpLibrary.Controls.Add(this.pctLibChuck);
            this.grpLibrary.Controls.Add(this.btnLibJoe);
            this.grpLibrary.Controls.Add(this.btnLibHolder);
            this.grpLibrary.Controls.Add(this.btnLibTool);
            this.grpLibrary.Controls.Add(this.btnLibChuck);
            this.grpLibrary.Controls.Add(this.btnLibWork);
            this.grpLibrary.Controls.Add(this.pctLibHolder);
            this.grpLibrary.Controls.Add(this.pctLibTool);
            resources.ApplyResources(this.grpLibrary, "grpLibrary");
            this.grpLibrary.Name = "grpLibrary";
            this.grpLibrary.TabStop = false;
            // 
            // pctLibQuill
            // 
            resources.ApplyResources(this.pctLibQuill, "pctLibQuill");
            this.pctLibQuill.Name = "pctLibQuill";
            this.pctLibQuill.TabStop = false;
            // 
            // pctLibJoe
            // 
            resources.ApplyResources(this.pctLibJoe, "pctLibJoe");
            this.pctLibJoe.Name = "pctLibJoe";
            this.pctLibJoe.TabStop = false;
            // 
            // pctLibWork
            // 
            resources.ApplyResources(this.pctLibWork, "pctLibWork");
            this.pctLibWork.Name = "pctLibWork";
            this.pctLibWork.TabStop = false;
            // 
            // btnLibQuill
            // 
            resources.ApplyResources(this.btnLibQuill, "btnLibQuill");
            this.btnLibQuill.Name = "btnLibQuill";
            this.btnLibQuill.UseVisualStyleBackColor = true;
            this.btnLibQuill.Click += new System.EventHandler(this.btnLibQuill_Click);
            // 
            // pctLibChuck
            // 
            resources.ApplyResources(this.pctLibChuck, "pctLibChuck");
            this.pctLibChuck.Name = "pctLibChuck";
            this.pctLibChuck.TabStop = false;
            // 
            // btnLibJoe
            // 
            resources.ApplyResources(this.btnLibJoe, "btnLibJoe");
            this.btnLibJoe.Name = "btnLibJoe";
            this.btnLibJoe.UseVisualStyleBackColor = true;
            this.btnLibJoe.Click += new System.EventHandler(this.btnLibJoe_Click);
            // 
            // btnLibTool
            // 
            resources.ApplyResources(this.btnLibTool, "btnLibTool");
            this.btnLibTool.Name = "btnLibTool";
            this.btnLibTool.UseVisualStyleBackColor = true;
            this.btnLibTool.Click += new System.EventHandler(this.btnLibTool_Click);
            // 
            // btnLibChuck
            // 
            resources.ApplyResources(this.btnLibChuck, "btnLibChuck");
            this.btnLibChuck.Name = "btnLibChuck";
            this.btnLibChuck.UseVisualStyleBackColor = true;
            this.btnLibChuck.Click += new System.EventHandler(this.btnLibChuck_Click);
            // 
            // btnLibWork
            // 
            resources.ApplyResources(this.btnLibWork, "btnLibWork");
            this.btnLibWork.Name = "btnLibWork";
            this.btnLibWork.UseVisualStyleBackColor = true;
            this.btnLibWork.Click += new System.EventHandler(this.btnLibWork_Click);
            // 
            // pctLibHolder
            // 
            resources.ApplyResources(this.pctLibHolder, "pctLibHolder");
            this.pctLibHolder.Name = "pctLibHolder";
            this.pctLibHolder.TabStop = false;
            // 
            // pctLibTool
            // 
            resources.ApplyResources(this.pctLibTool, "pctLibTool");
            this.pctLibTool.Name = "pctLibTool";
            this.pctLibTool.TabStop = false;
            // 
            // lblMachine
            // 
            resources.ApplyResources(this.lblMachine, "lblMachine");
            this.lblMachine.Name = "lblMachine";
            // 
            // btnSaveExit
            // 
            resources.ApplyResources(this.btnSaveExit, "btnSaveExit");
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtMachine
            // 
            resources.ApplyResources(this.txtMachine, "txtMachine");
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.ReadOnly = true;
            this.txtMachine.TabStop = false;
            // 
            // LicenseChecker
            // 
            this.LicenseChecker.Enabled = true;
            this.LicenseChecker.Interval = 30000;
            this.LicenseChecker.Tick += new System.EventHandler(this.LicenseChecker_Tick);
            // 
            // txtDataName
            // 
            resources.ApplyResources(this.txtDataName, "txtDataName");
            this.txtDataName.Name = "txtDataName";
            this.txtDataName.ReadOnly = true;
            this.txtDataName.TabStop = false;
            // 
            // lblDataName
            // 
            resources.ApplyResources(this.lblDataName, "lblDataName");
            this.lblDataName.Name = "lblDataName";
            // 
            // ModelSettingMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtDataName);
            this.Controls.Add(this.lblDataName);
            this.Controls.Add(this.txtMachine);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSaveExit);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.grpToolset);
            this.Controls.Add(this.grpWorkset);
            this.Controls.Add(this.grpLibrary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ModelSettingMain";
            this.Load += new System.EventHandler(this.ModelSettingMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModelSettingMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModelSettingMain_KeyDown);
            this.grpToolset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctToolSet)).EndInit();
            this.grpWorkset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctWorkSet)).EndInit();
            this.grpLibrary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLibQuill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibJoe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibWork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibChuck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctLibTool)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpToolset;
        private System.Windows.Forms.GroupBox grpWorkset;
        private System.Windows.Forms.GroupBox grpLibrary;
        private System.Windows.Forms.PictureBox pctWorkSet;
        private System.Windows.Forms.PictureBox pctLibHolder;
        private System.Windows.Forms.PictureBox pctLibTool;
        private System.Windows.Forms.PictureBox pctLibJoe;
        private System.Windows.Forms.PictureBox pctLibWork;
        private System.Windows.Forms.PictureBox pctLibChuck;
        private System.Windows.Forms.Button btnWorkSet;
        private System.Windows.Forms.Button btnToolSet;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnLibHolder;
        private System.Windows.Forms.Button btnLibJoe;
        private System.Windows.Forms.Button btnLibTool;
        private System.Windows.Forms.Button btnLibChuck;
        private System.Windows.Forms.Button btnLibWork;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Timer LicenseChecker;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMachine;
        private System.Windows.Forms.PictureBox pctToolSet;
        private System.Windows.Forms.PictureBox pctLibQuill;
        private System.Windows.Forms.Button btnLibQuill;
        private System.Windows.Forms.TextBox txtDataName;
        private System.Windows.Forms.Label lblDataName;
        private System.Windows.Forms.TextBox txtMachine;
    }
}
