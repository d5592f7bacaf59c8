/*
 * Hosts one of three profile-angle sub-forms for a TurningToolWithoutTip document inside an
 * embedded form, chosen by radio buttons. radAngle0 carries a ProfileTool0, while radAngle60 and
 * radAngle625 each carry a ProfileTool625, built with 60 and 625 respectively. Checking a radio
 * calls the switcher's ShowSubForm and the parent's SetDuty. SetToForm selects the radio from the
 * body type before handing the document on. GetFromForm and IsActiveControl defer to the current
 * sub-form.
 */
namespace ModelSetting
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProfileTool : Form, IFormBinderTurningToolWithoutTip
    {
        public System.Windows.Forms.GroupBox grpShape;
        private Panel pnl;
        public RadioButton radAngle0;
        public RadioButton radAngle625;
        private Label label4;
        public RadioButton radAngle60;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Bound to pnl in the constructor. Its GetSubForm result receives SetToForm, GetFromForm
        /// and the focus check.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.radAngle60 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.radAngle0 = new System.Windows.Forms.RadioButton();
            this.radAngle625 = new System.Windows.Forms.RadioButton();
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
            this.grpShape.Controls.Add(this.radAngle60);
            this.grpShape.Controls.Add(this.label4);
            this.grpShape.Controls.Add(this.radAngle0);
            this.grpShape.Controls.Add(this.radAngle625);
            this.grpShape.Controls.Add(this.pnl);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // radAngle60
            // 
            this.radAngle60.AccessibleDescription = null;
            this.radAngle60.AccessibleName = null;
            resources.ApplyResources(this.radAngle60, "radAngle60");
            this.radAngle60.BackgroundImage = null;
            this.radAngle60.Font = null;
            this.radAngle60.Name = "radAngle60";
            this.radAngle60.TabStop = true;
            this.radAngle60.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // radAngle0
            // 
            this.radAngle0.AccessibleDescription = null;
            this.radAngle0.AccessibleName = null;
            resources.ApplyResources(this.radAngle0, "radAngle0");
            this.radAngle0.BackgroundImage = null;
            this.radAngle0.Font = null;
            this.radAngle0.Name = "radAngle0";
            this.radAngle0.TabStop = true;
            this.radAngle0.UseVisualStyleBackColor = true;
            // 
            // radAngle625
            // 
            this.radAngle625.AccessibleDescription = null;
            this.radAngle625.AccessibleName = null;
            resources.ApplyResources(this.radAngle625, "radAngle625");
            this.radAngle625.BackgroundImage = null;
            this.radAngle625.Font = null;
            this.radAngle625.Name = "radAngle625";
            this.radAngle625.TabStop = true;
            this.radAngle625.UseVisualStyleBackColor = true;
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
            this.Name = "ProfileTool";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            this.ResumeLayout(false);
        }

        public virtual bool IsActiveControl()
        {
            IEnumerator iterator = this.grpShape.Controls.GetEnumerator();
            try
            {
                while (iterator.MoveNext())
                {
                    Control c = (Control)iterator.Current;
                    // label4 and pnl do not have TabStop set, so only the three radios can match
                    // here.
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
        public ProfileTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // Not top-level, so the form can be placed inside another container.
            this.TopLevel = false;
            this.m_SubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnl);
            this.radAngle0.Tag = new ProfileTool0(parent);
            // The two angled choices share one sub-form class, each instance created with its own
            // number.
            this.radAngle60.Tag = new ProfileTool625(parent, 60);
            this.radAngle625.Tag = new ProfileTool625(parent, 625);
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
            this.radAngle0.Checked = true;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            switch (p.Type)
            {
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.Profile60:
                    this.radAngle60.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.Profile625:
                    this.radAngle625.Checked = true;
                    break;
                // Any body type other than Profile60 or Profile625 falls to radAngle0. Re-checking
                // a radio that is already checked raises no CheckedChanged.
                default:
                    this.radAngle0.Checked = true;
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
