/*
 * Lets the user choose among seven outside-diameter tool shapes. The radios sit directly in
 * grpShape beside pnl, and each radio's Tag holds a sub form built with the parent. The
 * constructor builds a SubFormSwitcherTurningToolWithoutTip over pnl, subscribes it and the
 * parent's SetDuty to every radio's CheckedChanged, checks rad90a, and then hides controls whose
 * text is "INVISIBLE". SetToForm selects the radio for p.Type before handing p to the switcher's
 * current sub form, and GetFromForm returns that sub form's result. IsActiveControl checks the
 * radios and then defers to the sub form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting
{
    public partial class OutsideDiameterTool : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    {	
        #region コンポーネント定義

        /// <summary>
        /// Managed cleanup runs inside try, so base.Dispose still runs if the visibility reset or
        /// container disposal throws; the finalizer path calls only base.Dispose.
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
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// The radios, label4 and pnl are all direct children of grpShape, which is why the
        /// constructor walks grpShape.Controls to wire them. The "1" given to radAngle.Tag here is
        /// replaced in the constructor by an OutsideDiameterAngle instance.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSetting.OutsideDiameterTool));
            this.grpShape = new System.Windows.Forms.GroupBox();
            this.rad90d = new System.Windows.Forms.RadioButton();
            this.pnl = new System.Windows.Forms.Panel();
            this.rad90c = new System.Windows.Forms.RadioButton();
            this.rad90b = new System.Windows.Forms.RadioButton();
            this.rad90a = new System.Windows.Forms.RadioButton();
            this.radAngle = new System.Windows.Forms.RadioButton();
            this.rad93 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rad75 = new System.Windows.Forms.RadioButton();
            this.grpShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpShape
            // 
            this.grpShape.AccessibleDescription = null;
            this.grpShape.AccessibleName = null;
            resources.ApplyResources(this.grpShape, "grpShape");
            this.grpShape.BackgroundImage = null;
            this.grpShape.Controls.Add(this.rad90d);
            this.grpShape.Controls.Add(this.pnl);
            this.grpShape.Controls.Add(this.rad90c);
            this.grpShape.Controls.Add(this.rad90b);
            this.grpShape.Controls.Add(this.rad90a);
            this.grpShape.Controls.Add(this.radAngle);
            this.grpShape.Controls.Add(this.rad93);
            this.grpShape.Controls.Add(this.label4);
            this.grpShape.Controls.Add(this.rad75);
            this.grpShape.Font = null;
            this.grpShape.Name = "grpShape";
            this.grpShape.TabStop = false;
            // 
            // rad90d
            // 
            this.rad90d.AccessibleDescription = null;
            this.rad90d.AccessibleName = null;
            resources.ApplyResources(this.rad90d, "rad90d");
            this.rad90d.BackgroundImage = null;
            this.rad90d.Font = null;
            this.rad90d.Name = "rad90d";
            this.rad90d.TabStop = true;
            this.rad90d.UseVisualStyleBackColor = true;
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
            // rad90c
            // 
            this.rad90c.AccessibleDescription = null;
            this.rad90c.AccessibleName = null;
            resources.ApplyResources(this.rad90c, "rad90c");
            this.rad90c.BackgroundImage = null;
            this.rad90c.Font = null;
            this.rad90c.Name = "rad90c";
            this.rad90c.TabStop = true;
            this.rad90c.UseVisualStyleBackColor = true;
            // 
            // rad90b
            // 
            this.rad90b.AccessibleDescription = null;
            this.rad90b.AccessibleName = null;
            resources.ApplyResources(this.rad90b, "rad90b");
            this.rad90b.BackgroundImage = null;
            this.rad90b.Font = null;
            this.rad90b.Name = "rad90b";
            this.rad90b.TabStop = true;
            this.rad90b.UseVisualStyleBackColor = true;
            // 
            // rad90a
            // 
            this.rad90a.AccessibleDescription = null;
            this.rad90a.AccessibleName = null;
            resources.ApplyResources(this.rad90a, "rad90a");
            this.rad90a.BackgroundImage = null;
            this.rad90a.Font = null;
            this.rad90a.Name = "rad90a";
            this.rad90a.TabStop = true;
            this.rad90a.UseVisualStyleBackColor = true;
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
            this.radAngle.Tag = "1";
            this.radAngle.UseVisualStyleBackColor = true;
            // 
            // rad93
            // 
            this.rad93.AccessibleDescription = null;
            this.rad93.AccessibleName = null;
            resources.ApplyResources(this.rad93, "rad93");
            this.rad93.BackgroundImage = null;
            this.rad93.Font = null;
            this.rad93.Name = "rad93";
            this.rad93.TabStop = true;
            this.rad93.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // rad75
            // 
            this.rad75.AccessibleDescription = null;
            this.rad75.AccessibleName = null;
            resources.ApplyResources(this.rad75, "rad75");
            this.rad75.BackgroundImage = null;
            this.rad75.Font = null;
            this.rad75.Name = "rad75";
            this.rad75.TabStop = true;
            this.rad75.UseVisualStyleBackColor = true;
            // 
            // OutsideDiameterTool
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
            this.Name = "OutsideDiameterTool";
            this.grpShape.ResumeLayout(false);
            this.grpShape.PerformLayout();
            this.ResumeLayout(false);
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            IEnumerator enumerator = grpShape.Controls.GetEnumerator();
            Control control = default(Control);
            try
            {
                while (enumerator.MoveNext())
                {
                    control = (Control)enumerator.Current;
                    // Only direct children of grpShape are compared. Since pnl is matched only by
                    // reference, a control focused inside it does not match here and falls through
                    // to the sub form. A null ActiveControl simply fails ReferenceEquals.
                    if (control.TabStop && ReferenceEquals(ActiveControl, control))
                    {
                        return true;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Asks the switcher's current sub form when no direct child of grpShape holds focus.
            return m_SubFormManager.GetSubForm().IsActiveControl();
        }

        /// <summary>
        /// Each shape radio carries its panel in Tag and shows it in pnl when checked.
        /// </summary>
        public OutsideDiameterTool(IDutyMessenger parent)
        {
            InitializeComponent();
            // A Form must be non-top-level before it can be placed inside another control.
            this.TopLevel = false;
            this.m_SubFormManager = new SubFormSwitcherTurningToolWithoutTip(this.pnl);
            this.rad90a.Tag = new OutsideDiameter90a(parent);
            this.rad90b.Tag = new OutsideDiameter90b(parent);
            this.rad90c.Tag = new OutsideDiameter90c(parent);
            this.rad90d.Tag = new OutsideDiameter90d(parent);
            this.rad93.Tag = new OutsideDiameter93(parent);
            this.rad75.Tag = new OutsideDiameter75(parent);
            this.radAngle.Tag = new OutsideDiameterAngle(parent);
            // The loop visits all children of grpShape; the as-cast skips pnl and label4, so
            // exactly the seven radios get both handlers, switcher first and SetDuty second.
            foreach (Control ctrl in this.grpShape.Controls)
            {
                RadioButton rad = ctrl as RadioButton;
                if (rad != null)
                {
                    rad.CheckedChanged += this.m_SubFormManager.ShowSubForm;
                    rad.CheckedChanged += parent.SetDuty;
                }
            }
            // Checked after wiring so the initial shape reaches both handlers.
            this.rad90a.Checked = true;
            // Runs last, after the handlers for the initial selection have already fired.
            CtrlVisible();
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // For example, p.Type OutsideDiameter93 checks rad93, while OutsideDiameter90a and
            // every unlisted Type fall to rad90a. If the target radio is already checked, no event
            // fires and the current sub form stays.
            switch (p.Type)
            {
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter90b:
                    this.rad90b.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter90c:
                    this.rad90c.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter90d:
                    this.rad90d.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter93:
                    this.rad93.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameter75:
                    this.rad75.Checked = true;
                    break;
                case ModelSettingDoc.TurningToolWithoutTip.BodyType.OutsideDiameterAngle:
                    this.radAngle.Checked = true;
                    break;
                default:
                    this.rad90a.Checked = true;
                    break;
            }
            // Placed after the switch so p goes to the sub form that is current after the new
            // selection.
            this.m_SubFormManager.GetSubForm().SetToForm(p);
        }

        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            // This form sets nothing on p itself and returns exactly what the current sub form
            // returns.
            return this.m_SubFormManager.GetSubForm().GetFromForm(p);
        }

        /// <summary>
        /// Hides each control in the group box whose own text is "INVISIBLE".
        /// </summary>
        private void GrpBoxVisible(GroupBox grp)
        {
            // Only direct children of grp are checked, and the text match is exact and
            // case-sensitive, so "invisible" would not hide a control.
            foreach (Control ctrl in grp.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }
        }

        /// <summary>
        /// Hides each control in the panel whose own text is "INVISIBLE".
        /// </summary>
        private void PanelVisible(Panel pnl)
        {
            // Looks at immediate children only; controls nested deeper inside pnl are not visited.
            foreach (Control ctrl in pnl.Controls)
            {
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }
        }

        /// <summary>
        /// Hides controls whose Text is exactly "INVISIBLE" on three levels: the form's own
        /// children, grpShape's children, and pnl's children. Nothing deeper is searched, and
        /// hiding a control on one level does not stop its children from being checked on the next.
        /// </summary>
        private void CtrlVisible()
        {
            IEnumerator enumerator = this.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Control current = (Control)enumerator.Current;
                    // Non-matching controls are skipped; grpShape itself is only hidden if its own
                    // text matches, while its children are handled by GrpBoxVisible below.
                    if (current.Text != "INVISIBLE")
                    {
                        continue;
                    }
                    current.Visible = false;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this.GrpBoxVisible(this.grpShape);
            this.PanelVisible(this.pnl);
        }

        public System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.Panel pnl;
        public System.Windows.Forms.RadioButton rad93;
        public System.Windows.Forms.RadioButton rad75;
        public System.Windows.Forms.RadioButton rad90c;
        public System.Windows.Forms.RadioButton rad90b;
        public System.Windows.Forms.RadioButton rad90a;
        public System.Windows.Forms.RadioButton rad90d;
        public System.Windows.Forms.RadioButton radAngle;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.IContainer components;
        public ModelSetting.SubFormSwitcherTurningToolWithoutTip m_SubFormManager;
        #endregion
    }
}
