/*
 * Hosts one of two body-shape sub-forms for a TurningToolWithoutTip document inside an embedded
 * form, chosen by the radios radType1 and radType2. Each radio's Tag holds its own sub-form, and
 * checking a radio calls both the switcher's ShowSubForm and the parent's SetDuty. SetToForm
 * selects the radio that matches the document's body type and then passes the document to the
 * switcher's current sub-form. GetFromForm, and the second half of IsActiveControl, also defer to
 * that current sub-form.
 */
namespace ModelSetting
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class MgiTool : Form, IFormBinderTurningToolWithoutTip
    {
        public System.Windows.Forms.GroupBox grpShape;
        private Panel pnl;
        private Label label4;
        public RadioButton radType2;
        public RadioButton radType1;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Bound to pnl in the constructor. Its GetSubForm result is the target of SetToForm,
        /// GetFromForm and the sub-form check in IsActiveControl.
        /// </summary>
        public SubFormSwitcherTurningToolWithoutTip m_SubFormManager;
        
        private void ReleaseResources()
        {
            // Runs before the components container is disposed, and only on the managed disposal
            // path.
            Module1.ResetControlVisibility(this.Controls);
            System.ComponentModel.Container container = components;
            if (container != null)
            {
                ((System.IDisposable)container).Dispose();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MgiTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radType2 = new System.Windows.Forms.RadioButton();
            this.radType1 = new System.Windows.Forms.RadioButton();
            this.pnl = new System.Windows.Forms.Panel();
            this.grpShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.label4);
            this.grpShape.Controls.Add(this.radType2);
            this.grpShape.Controls.Add(this.radType1);
            this.grpShape.Controls.Add(this.pnl);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // radType2
            // 
            this.radType2.AccessibleDescription = null;
            this.radType2.AccessibleName = null;
            resources.ApplyResources(this.radType2, "radType2");
            this.radType2.BackgroundImage = null;
            this.radType2.Font = null;
            this.radType2.Name = "radType2";
            this.radType2.TabStop = true;
            this.radType2.UseVisualStyleBackColor = true;
            // 
            // radType1
            // 
            this.radType1.AccessibleDescription = null;
            this.radType1.AccessibleName = null;
            resources.ApplyResources(this.radType1, "radType1");
            this.radType1.BackgroundImage = null;
            this.radType1.Font = null;
            this.radType1.Name = "radType1";
            this.radType1.TabStop = true;
            this.radType1.UseVisualStyleBackColor = true;
            // 
            // pnl
            // 
            this.pnl.AccessibleDescription = null;
            this.pnl.AccessibleName = null;
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.BackgroundImage = null;
            this.pnl.Font = null;
            this.pnl.Name = "pnl";
            // 
            // $this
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
            this.Name = "MgiTool";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            this.ResumeLayout(false);
        }
        
        public void TipChanged(ModelSettingDoc.TurningTipType.Type type)
        {
            // Only radType1's sub-form receives the tip type. While radType2 is checked, the
            // change goes nowhere.
            bool selected = true;
            if (this.radType1.Checked == selected)
            {
                ((MgiToolType1)this.radType1.Tag).ChangeTip(type);
            }
        }

        public virtual bool IsActiveControl()
        {
            IEnumerator iterator = this.grpShape.Controls.GetEnumerator();
            try
            {
                while (iterator.MoveNext())
                {
                    Control c = (Control)iterator.Current;
                    // grpShape's label4 and pnl do not have TabStop set, so only the two radios
                    // can match here.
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
            // No radio has focus, so the answer comes from the switcher's current sub-form.
            if ((!this.m_SubFormManager.GetSubForm().IsActiveControl()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each shape radio carries its panel in Tag and shows it in pnl when checked.
        /// </summary>
        public MgiTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // Not top-level, so the form can be placed inside another container as a child
            // control.
            this.TopLevel = false;
            this.m_SubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnl);
            this.radType1.Tag = new MgiToolType1(parent);
            this.radType2.Tag = new MgiToolType2(parent);
            foreach (Control ctrl in this.grpShape.Controls)
            {
                RadioButton rad = ctrl as RadioButton;
                if (rad != null)
                {
                    // CheckedChanged fires on both the radio losing its check and the one gaining
                    // it, so both handlers run twice per switch.
                    rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
                    rad.CheckedChanged += parent.SetDuty;
                }
            }
            // Set after the handlers are attached, so the initial choice also reaches ShowSubForm
            // and SetDuty.
            this.radType1.Checked = true;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            switch (p.Type)
            {
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.MgiType2:
                    this.radType2.Checked = true;
                    break;
                // Any body type other than MgiType2 falls to radType1. Setting Checked to the
                // value it already has raises no CheckedChanged, so the shown sub-form is left as
                // it is.
                default:
                    this.radType1.Checked = true;
                    break;
            }
            // Runs after the radio is set, so the CheckedChanged handlers have already run before
            // the sub-form is fetched.
            this.m_SubFormManager.GetSubForm().SetToForm(p);
        }

        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // Returns whatever the current sub-form reports; false means that sub-form refused its
            // input.
            return this.m_SubFormManager.GetSubForm().GetFromForm(p);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally makes sure base.Dispose(true) still runs if releasing throws.
                // The finalizer path (disposing false) skips ReleaseResources entirely.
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
