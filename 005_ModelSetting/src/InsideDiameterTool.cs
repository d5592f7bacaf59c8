/*
 * Lets the user choose among four inside-diameter tool shapes, each a radio in pnlAngle whose Tag
 * holds a sub form built with the parent. A SubFormSwitcherTurningToolWithoutTip over pnl is told
 * of every radio change, and so is the parent's SetDuty. Values pass through this form: SetToForm
 * picks the radio for p.Type and then passes p to the switcher's current sub form, while
 * GetFromForm returns that sub form's result. Focus checks cover the radios first and then defer
 * to the sub form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public class InsideDiameterTool : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {
        #region コンポーネント定義

        /// <summary>
        /// The try/finally makes base.Dispose run even if the visibility reset or the container
        /// disposal throws; the finalizer path skips both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        private void DisposeComponents()
        {
            Module1.ResetControlVisibility(this.Controls);
            System.ComponentModel.Container components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// grpShape holds pnl and pnlAngle, and pnlAngle holds the four radios and the label. The
        /// "107.5" string given to rad1075.Tag here is overwritten by an InsideDiameter1075
        /// instance in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSetting.InsideDiameterTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.pnl = new System.Windows.Forms.Panel();
            this.pnlAngle = new System.Windows.Forms.Panel();
            this.rad90b = new System.Windows.Forms.RadioButton();
            this.rad90a = new System.Windows.Forms.RadioButton();
            this.radAngle = new System.Windows.Forms.RadioButton();
            this.rad1075 = new System.Windows.Forms.RadioButton();
            this.lblBladeAngle = new System.Windows.Forms.Label();
            this.grpShape.SuspendLayout();
            this.pnlAngle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.Controls.Add(this.pnl);
            this.grpShape.Controls.Add(this.pnlAngle);
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // pnl
            // 
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Name = "pnl";
            // 
            // pnlAngle
            // 
            this.pnlAngle.Controls.Add(this.rad90b);
            this.pnlAngle.Controls.Add(this.rad90a);
            this.pnlAngle.Controls.Add(this.radAngle);
            this.pnlAngle.Controls.Add(this.rad1075);
            this.pnlAngle.Controls.Add(this.lblBladeAngle);
            resources.ApplyResources(this.pnlAngle, "pnlAngle");
            this.pnlAngle.Name = "pnlAngle";
            // 
            // rad90b
            // 
            resources.ApplyResources(this.rad90b, "rad90b");
            this.rad90b.Name = "rad90b";
            this.rad90b.TabStop = true;
            this.rad90b.UseVisualStyleBackColor = true;
            // 
            // rad90a
            // 
            resources.ApplyResources(this.rad90a, "rad90a");
            this.rad90a.Name = "rad90a";
            this.rad90a.TabStop = true;
            this.rad90a.UseVisualStyleBackColor = true;
            // 
            // radAngle
            // 
            resources.ApplyResources(this.radAngle, "radAngle");
            this.radAngle.Name = "radAngle";
            this.radAngle.UseVisualStyleBackColor = true;
            // 
            // rad1075
            // 
            resources.ApplyResources(this.rad1075, "rad1075");
            this.rad1075.Name = "rad1075";
            this.rad1075.Tag = "107.5";
            this.rad1075.UseVisualStyleBackColor = true;
            // 
            // lblBladeAngle
            // 
            resources.ApplyResources(this.lblBladeAngle, "lblBladeAngle");
            this.lblBladeAngle.Name = "lblBladeAngle";
            // 
            // InsideDiameterTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.grpShape);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InsideDiameterTool";
            this.grpShape.ResumeLayout(false);
            this.pnlAngle.ResumeLayout(false);
            this.pnlAngle.PerformLayout();
            this.ResumeLayout(false);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            System.Collections.IEnumerator enumerator = pnlAngle.Controls.GetEnumerator();
            System.Windows.Forms.Control control = default(System.Windows.Forms.Control);
            try
            {
                while (enumerator.MoveNext())
                {
                    control = (System.Windows.Forms.Control)enumerator.Current;
                    // TabStop is read from the enumerated child, not from ActiveControl, so a null
                    // ActiveControl simply fails ReferenceEquals. Only direct children of pnlAngle
                    // are compared, which leaves focus inside pnl to the sub form check below.
                    if (control.TabStop && ReferenceEquals(ActiveControl, control))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                System.IDisposable disposable = enumerator as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Reached when no radio here is active; the answer then comes from the sub form the
            // switcher currently holds.
            return m_SubFormManager.GetSubForm().IsActiveControl();
        }

        /// <summary>
        /// Each shape radio carries its panel in Tag and shows it in pnl when checked.
        /// </summary>
        public InsideDiameterTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // A Form must be non-top-level before it can be placed inside another control.
            this.TopLevel = false;
            this.m_SubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnl);
            this.rad90a.Tag = new InsideDiameter90a(parent);
            this.rad90b.Tag = new InsideDiameter90b(parent);
            this.radAngle.Tag = new InsideDiameterAngle(parent);
            this.rad1075.Tag = new InsideDiameter1075(parent);
            // Every RadioButton child of pnlAngle gets both handlers, and the label is skipped by
            // the as-cast. A radio added to pnlAngle in the designer is wired here automatically
            // but still needs its own sub form set in Tag above.
            foreach (Control ctrl in this.pnlAngle.Controls)
            {
                RadioButton rad = ctrl as RadioButton;
                if (rad != null)
                {
                    rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
                    rad.CheckedChanged += parent.SetDuty;
                }
            }
            // Checked last, after wiring, so rad90a's change reaches the switcher and SetDuty for
            // the initial shape.
            this.rad90a.Checked = true;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // For example, p.Type InsideDiameter1075 checks rad1075. InsideDiameter90a, and any
            // Type not listed such as an outside-diameter type, lands on rad90a. A radio that is
            // already checked raises no CheckedChanged.
            switch (p.Type)
            {
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.InsideDiameter90b:
                    this.rad90b.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.InsideDiameterAngle:
                    this.radAngle.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.InsideDiameter1075:
                    this.rad1075.Checked = true;
                    break;
                default:
                    this.rad90a.Checked = true;
                    break;
            }
            // Placed after the switch so p goes to the sub form that is current once the new radio
            // is checked.
            this.m_SubFormManager.GetSubForm().SetToForm(p);
        }

        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // Nothing on p is set here; success or failure is whatever the current sub form
            // reports.
            return this.m_SubFormManager.GetSubForm().GetFromForm(p);
        }

        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Label lblBladeAngle;
        public System.Windows.Forms.Panel pnlAngle;
        public System.Windows.Forms.RadioButton radAngle;
        public System.Windows.Forms.RadioButton rad1075;
        public System.Windows.Forms.RadioButton rad90b;
        public System.Windows.Forms.RadioButton rad90a;
        private System.Windows.Forms.Panel pnl;
        private System.ComponentModel.Container components;
        public ModelSetting.SubFormSwitcherTurningToolWithoutTip m_SubFormManager;
        #endregion
    }
}
