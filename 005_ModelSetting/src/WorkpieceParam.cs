/*
 * Embeds, as a non-top-level form, four shape radio buttons whose Tag each holds a
 * WorkpieceShapeParam page. Checking one makes the SubFormSwitcherWorkpiece show that page in the
 * panel and then calls the parent's SetDuty. SetToForm loads the workpiece into all four pages and
 * checks the button for its shape, and GetFromForm reads back through the page currently shown.
 */
#pragma warning disable 1591

namespace ModelSetting
{
    class WorkpieceParam : System.Windows.Forms.Form, IFormBinderWorkpiece
    {
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton radCylinder;
        private System.Windows.Forms.RadioButton radPrism;
        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.RadioButton radCylinderPipe;
        private System.Windows.Forms.RadioButton radPrismPipe;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        // サブフォームマネージャ
        private SubFormSwitcherWorkpiece m_SubFormManager;    

        /// <summary>
        /// InitializeComponent must run first because it creates the panel handed to the switcher,
        /// and the switcher must exist before SetShapePage binds its ShowSubForm.
        /// </summary>
        public WorkpieceParam(IDutyMessenger parent)
        {
            InitializeComponent();
            this.TopLevel = false;

            // One parameter page per shape, shown in the panel by its radio button
            this.m_SubFormManager = new SubFormSwitcherWorkpiece(this.panel);
            SetShapePage(this.radCylinder, new WorkpieceShapeParam(parent, ModelSettingDoc.Workpiece.WorkpieceShape.Cylinder), parent);
            SetShapePage(this.radPrism, new WorkpieceShapeParam(parent, ModelSettingDoc.Workpiece.WorkpieceShape.Prism), parent);
            SetShapePage(this.radCylinderPipe, new WorkpieceShapeParam(parent, ModelSettingDoc.Workpiece.WorkpieceShape.CylinderPipe), parent);
            SetShapePage(this.radPrismPipe, new WorkpieceShapeParam(parent, ModelSettingDoc.Workpiece.WorkpieceShape.PrismPipe), parent);
        }

        private void SetShapePage(System.Windows.Forms.RadioButton rad, WorkpieceShapeParam page, IDutyMessenger parent)
        {
            // SetToForm casts this Tag to IFormBinderWorkpiece, so each page object must implement
            // it.
            rad.Tag = page;
            // Handlers run in the order added, so the page switch happens before SetDuty.
            // CheckedChanged fires for the button being unchecked as well as for the one being
            // checked.
            rad.CheckedChanged += new System.EventHandler(this.m_SubFormManager.ShowSubForm);
            rad.CheckedChanged += new System.EventHandler(parent.SetDuty);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Utilの一時使用コントロールのクリア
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(WorkpieceParam));
            this.panel = new System.Windows.Forms.Panel();
            this.radCylinder = new System.Windows.Forms.RadioButton();
            this.radPrism = new System.Windows.Forms.RadioButton();
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.radCylinderPipe = new System.Windows.Forms.RadioButton();
            this.radPrismPipe = new System.Windows.Forms.RadioButton();
            this.grpShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // radCylinder
            // 
            resources.ApplyResources(this.radCylinder, "radCylinder");
            this.radCylinder.Name = "radCylinder";
            this.radCylinder.UseVisualStyleBackColor = true;
            // 
            // radPrism
            // 
            resources.ApplyResources(this.radPrism, "radPrism");
            this.radPrism.Name = "radPrism";
            this.radPrism.UseVisualStyleBackColor = true;
            // 
            // grpShape
            // 
            this.grpShape.Controls.Add(this.panel);
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // radCylinderPipe
            // 
            resources.ApplyResources(this.radCylinderPipe, "radCylinderPipe");
            this.radCylinderPipe.Name = "radCylinderPipe";
            this.radCylinderPipe.UseVisualStyleBackColor = true;
            // 
            // radPrismPipe
            // 
            resources.ApplyResources(this.radPrismPipe, "radPrismPipe");
            this.radPrismPipe.Name = "radPrismPipe";
            this.radPrismPipe.UseVisualStyleBackColor = true;
            // 
            // WorkpieceParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.radPrismPipe);
            this.Controls.Add(this.radCylinderPipe);
            this.Controls.Add(this.grpShape);
            this.Controls.Add(this.radCylinder);
            this.Controls.Add(this.radPrism);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WorkpieceParam";
            this.grpShape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region IFormBinderWorkpiece メンバ            
        public virtual void SetToForm(ModelSettingDoc.Workpiece p)
        {
            // Every shape page shows the values; the radio of the workpiece's shape brings its page up.
            System.Windows.Forms.RadioButton[] rads = { radCylinder, radPrism, radCylinderPipe, radPrismPipe };
            foreach (System.Windows.Forms.RadioButton rad in rads)
            {
                ((IFormBinderWorkpiece)rad.Tag).SetToForm(p);
            }
            // The numeric value of p.Kind indexes rads, so the shapes' values must follow the
            // array order; a value of 2 checks radCylinderPipe, and a value outside 0 to 3 throws
            // IndexOutOfRangeException. If that button is already checked, no CheckedChanged is
            // raised.
            rads[(int)p.Kind].Checked = true;
        }

        //----------------------------------
        public virtual bool GetFromForm(ModelSettingDoc.Workpiece p)
        //----------------------------------
        {
            IFormBinderWorkpiece subForm = this.m_SubFormManager.GetSubForm();
            // With no page shown yet, false is returned and p is left untouched.
            if (subForm != null)
            {
                return subForm.GetFromForm(p);
            }
            return false;
        }

        public virtual bool IsActiveControl()
        {
            // Only direct children are checked; grpShape has TabStop false, so focus on a control
            // inside the shown page does not count.
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl.TabStop == true)
                {
                    if (this.ActiveControl == ctrl) return true;
                }
            }
            return false;
        }

        #endregion
    }
}
