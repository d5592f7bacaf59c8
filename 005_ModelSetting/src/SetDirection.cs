/*
 * Shows a borderless dialog of sixteen direction buttons in two groups of eight, with a front/back
 * radio pair choosing which group can be used. The caller passes a view plane and a starting
 * direction number; the constructor focuses the matching button and checks the radio for its
 * group. Checking that radio runs ChangeEnableButton through RadioButton_CheckedChanged, which
 * enables one group and disables the other. A click on an enabled button, or the matching digit
 * key, stores that button's direction number, marks the result as accepted and closes the form.
 * After closing, the caller reads IsOK, GetDirectionNo and GetPlane; Escape closes with IsOK still
 * false.
 */
using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
    public partial class SetDirection : Form
    {
        /// <summary>
        /// Front group: btnDirection1 to btnDirection8 return directions 0 to 7. Back group:
        /// btnDirection9 to btnDirection16 return 8 to 15. The key handler looks these buttons up
        /// by Name, so the names must keep the "btnDirection" plus number pattern.
        /// </summary>
        private System.Windows.Forms.Button btnDirection16;
        private System.Windows.Forms.Button btnDirection1;
        private System.Windows.Forms.Button btnDirection2;
        private System.Windows.Forms.Button btnDirection3;
        private System.Windows.Forms.Button btnDirection4;
        private System.Windows.Forms.Button btnDirection5;
        private System.Windows.Forms.Button btnDirection6;
        private System.Windows.Forms.Button btnDirection7;
        private System.Windows.Forms.Button btnDirection8;
        private System.Windows.Forms.Button btnDirection9;
        private System.Windows.Forms.Button btnDirection10;
        private System.Windows.Forms.Button btnDirection11;
        private System.Windows.Forms.Button btnDirection12;
        private System.Windows.Forms.Button btnDirection13;
        private System.Windows.Forms.Button btnDirection14;
        private System.Windows.Forms.Button btnDirection15;
        /// <summary>
        /// Whichever of these two is checked decides the enabled group in ChangeEnableButton and
        /// the offset that the digit keys add.
        /// </summary>
        private System.Windows.Forms.RadioButton radFront;
        private System.Windows.Forms.RadioButton radBack;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Starts as the caller's value and is overwritten with 0 to 15 by a button click; Escape
        /// leaves the starting value in place.
        /// </summary>
        private int m_iDirectionNo;
        /// <summary>
        /// Held only to be handed back through GetPlane.
        /// </summary>
        private Station.VIEW_PLANE m_plane;
        /// <summary>
        /// Set to true only in a button click handler, so a false value after Close means the
        /// dialog was dismissed without a choice.
        /// </summary>
        private bool m_isOK;

        /// <summary>
        /// ChangeEnableButton narrows a group to two buttons for ZPlus, ZMinus, XPlus and XMinus;
        /// None, YPlus and YMinus fall to its default case and leave all eight enabled.
        /// </summary>
        public enum RestrictType
        {
            None,
            ZPlus,
            ZMinus,
            YPlus,
            YMinus,
            XPlus,
            XMinus,
        }

        /// <summary>
        /// Set to None in the constructor; ChangeEnableButton reads it every time the group
        /// changes.
        /// </summary>
        private RestrictType m_restrictType;

        /// <summary>
        /// An iDirectionNo of 0 to 7 selects the front group, and anything else selects the back
        /// group. For example, 10 gives 10 - 8 = 2, which focuses btnDirection11 and checks
        /// radBack. Values below 0 or above 15 match no case, so no button is focused, but radBack
        /// is still checked.
        /// </summary>
        public SetDirection(Station.VIEW_PLANE plane, int iDirectionNo)
        {
            m_iDirectionNo = iDirectionNo;
            m_plane = plane;
            // Stays false unless every step in the try block completes; the finally block uses it
            // to dispose the half-built form before the exception leaves the constructor.
            bool returnValue = false;

            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, because the controls reached through this are
                // created there.
                InitializeGuiText();

                m_isOK = false;
                m_restrictType = SetDirection.RestrictType.None;

                // Subscribed after m_restrictType is set and before either radio is checked below.
                // That order lets setting Checked run ChangeEnableButton, so the initial enable
                // states match the starting group.
                this.radFront.CheckedChanged += RadioButton_CheckedChanged;
                this.radBack.CheckedChanged += RadioButton_CheckedChanged;

                if (iDirectionNo >= 0 && iDirectionNo <= 7)
                {
                    switch (iDirectionNo)
                    {
                        case 0:
                            this.ActiveControl = this.btnDirection1;
                            break;

                        case 1:
                            this.ActiveControl = this.btnDirection2;
                            break;

                        case 2:
                            this.ActiveControl = this.btnDirection3;
                            break;

                        case 3:
                            this.ActiveControl = this.btnDirection4;
                            break;

                        case 4:
                            this.ActiveControl = this.btnDirection5;
                            break;

                        case 5:
                            this.ActiveControl = this.btnDirection6;
                            break;

                        case 6:
                            this.ActiveControl = this.btnDirection7;
                            break;

                        case 7:
                            this.ActiveControl = this.btnDirection8;
                            break;
                    }

                    this.radFront.Checked = true;
                }
                else
                {
                    switch (iDirectionNo - 8)
                    {
                        case 0:
                            this.ActiveControl = this.btnDirection9;
                            break;

                        case 1:
                            this.ActiveControl = this.btnDirection10;
                            break;

                        case 2:
                            this.ActiveControl = this.btnDirection11;
                            break;

                        case 3:
                            this.ActiveControl = this.btnDirection12;
                            break;

                        case 4:
                            this.ActiveControl = this.btnDirection13;
                            break;

                        case 5:
                            this.ActiveControl = this.btnDirection14;
                            break;

                        case 6:
                            this.ActiveControl = this.btnDirection15;
                            break;

                        case 7:
                            this.ActiveControl = this.btnDirection16;
                            break;
                    }

                    this.radBack.Checked = true;
                }
                // Reached only when nothing above threw.
                returnValue = true;
            }
            finally
            {
                // On failure the base form is disposed directly, and the exception then continues
                // to the caller.
                if (returnValue == false)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeSelf()
        {
            // There is nothing to release when no component container exists.
            if (components != null)
            {
                components.Dispose();
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        //  Windows Form Designer generated code
        ///////////////////////////////////////////////////////////////////////////////
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDirection));
            this.btnDirection16 = new System.Windows.Forms.Button();
            this.btnDirection12 = new System.Windows.Forms.Button();
            this.btnDirection8 = new System.Windows.Forms.Button();
            this.btnDirection4 = new System.Windows.Forms.Button();
            this.btnDirection15 = new System.Windows.Forms.Button();
            this.btnDirection11 = new System.Windows.Forms.Button();
            this.btnDirection7 = new System.Windows.Forms.Button();
            this.btnDirection3 = new System.Windows.Forms.Button();
            this.btnDirection14 = new System.Windows.Forms.Button();
            this.btnDirection10 = new System.Windows.Forms.Button();
            this.btnDirection6 = new System.Windows.Forms.Button();
            this.btnDirection2 = new System.Windows.Forms.Button();
            this.btnDirection13 = new System.Windows.Forms.Button();
            this.btnDirection9 = new System.Windows.Forms.Button();
            this.btnDirection5 = new System.Windows.Forms.Button();
            this.btnDirection1 = new System.Windows.Forms.Button();
            this.radFront = new System.Windows.Forms.RadioButton();
            this.radBack = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnDirection16
            // 
            resources.ApplyResources(this.btnDirection16, "btnDirection16");
            this.btnDirection16.Name = "btnDirection16";
            this.btnDirection16.UseVisualStyleBackColor = true;
            this.btnDirection16.Click += new System.EventHandler(this.btnDirection16_Click);
            // 
            // btnDirection12
            // 
            resources.ApplyResources(this.btnDirection12, "btnDirection12");
            this.btnDirection12.Name = "btnDirection12";
            this.btnDirection12.UseVisualStyleBackColor = true;
            this.btnDirection12.Click += new System.EventHandler(this.btnDirection12_Click);
            // 
            // btnDirection8
            // 
            resources.ApplyResources(this.btnDirection8, "btnDirection8");
            this.btnDirection8.Name = "btnDirection8";
            this.btnDirection8.UseVisualStyleBackColor = true;
            this.btnDirection8.Click += new System.EventHandler(this.btnDirection8_Click);
            // 
            // btnDirection4
            // 
            resources.ApplyResources(this.btnDirection4, "btnDirection4");
            this.btnDirection4.Name = "btnDirection4";
            this.btnDirection4.UseVisualStyleBackColor = true;
            this.btnDirection4.Click += new System.EventHandler(this.btnDirection4_Click);
            // 
            // btnDirection15
            // 
            resources.ApplyResources(this.btnDirection15, "btnDirection15");
            this.btnDirection15.Name = "btnDirection15";
            this.btnDirection15.UseVisualStyleBackColor = true;
            this.btnDirection15.Click += new System.EventHandler(this.btnDirection15_Click);
            // 
            // btnDirection11
            // 
            resources.ApplyResources(this.btnDirection11, "btnDirection11");
            this.btnDirection11.Name = "btnDirection11";
            this.btnDirection11.UseVisualStyleBackColor = true;
            this.btnDirection11.Click += new System.EventHandler(this.btnDirection11_Click);
            // 
            // btnDirection7
            // 
            resources.ApplyResources(this.btnDirection7, "btnDirection7");
            this.btnDirection7.Name = "btnDirection7";
            this.btnDirection7.UseVisualStyleBackColor = true;
            this.btnDirection7.Click += new System.EventHandler(this.btnDirection7_Click);
            // 
            // btnDirection3
            // 
            resources.ApplyResources(this.btnDirection3, "btnDirection3");
            this.btnDirection3.Name = "btnDirection3";
            this.btnDirection3.UseVisualStyleBackColor = true;
            this.btnDirection3.Click += new System.EventHandler(this.btnDirection3_Click);
            // 
            // btnDirection14
            // 
            resources.ApplyResources(this.btnDirection14, "btnDirection14");
            this.btnDirection14.Name = "btnDirection14";
            this.btnDirection14.UseVisualStyleBackColor = true;
            this.btnDirection14.Click += new System.EventHandler(this.btnDirection14_Click);
            // 
            // btnDirection10
            // 
            resources.ApplyResources(this.btnDirection10, "btnDirection10");
            this.btnDirection10.Name = "btnDirection10";
            this.btnDirection10.UseVisualStyleBackColor = true;
            this.btnDirection10.Click += new System.EventHandler(this.btnDirection10_Click);
            // 
            // btnDirection6
            // 
            resources.ApplyResources(this.btnDirection6, "btnDirection6");
            this.btnDirection6.Name = "btnDirection6";
            this.btnDirection6.UseVisualStyleBackColor = true;
            this.btnDirection6.Click += new System.EventHandler(this.btnDirection6_Click);
            // 
            // btnDirection2
            // 
            resources.ApplyResources(this.btnDirection2, "btnDirection2");
            this.btnDirection2.Name = "btnDirection2";
            this.btnDirection2.UseVisualStyleBackColor = true;
            this.btnDirection2.Click += new System.EventHandler(this.btnDirection2_Click);
            // 
            // btnDirection13
            // 
            resources.ApplyResources(this.btnDirection13, "btnDirection13");
            this.btnDirection13.Name = "btnDirection13";
            this.btnDirection13.UseVisualStyleBackColor = true;
            this.btnDirection13.Click += new System.EventHandler(this.btnDirection13_Click);
            // 
            // btnDirection9
            // 
            resources.ApplyResources(this.btnDirection9, "btnDirection9");
            this.btnDirection9.Name = "btnDirection9";
            this.btnDirection9.UseVisualStyleBackColor = true;
            this.btnDirection9.Click += new System.EventHandler(this.btnDirection9_Click);
            // 
            // btnDirection5
            // 
            resources.ApplyResources(this.btnDirection5, "btnDirection5");
            this.btnDirection5.Name = "btnDirection5";
            this.btnDirection5.UseVisualStyleBackColor = true;
            this.btnDirection5.Click += new System.EventHandler(this.btnDirection5_Click);
            // 
            // btnDirection1
            // 
            resources.ApplyResources(this.btnDirection1, "btnDirection1");
            this.btnDirection1.Name = "btnDirection1";
            this.btnDirection1.UseVisualStyleBackColor = true;
            this.btnDirection1.Click += new System.EventHandler(this.btnDirection1_Click);
            // 
            // radFront
            // 
            resources.ApplyResources(this.radFront, "radFront");
            this.radFront.Name = "radFront";
            this.radFront.TabStop = true;
            this.radFront.UseVisualStyleBackColor = true;
            // 
            // radBack
            // 
            resources.ApplyResources(this.radBack, "radBack");
            this.radBack.Name = "radBack";
            this.radBack.TabStop = true;
            this.radBack.UseVisualStyleBackColor = true;
            // 
            // SetDirection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.radBack);
            this.Controls.Add(this.radFront);
            this.Controls.Add(this.btnDirection16);
            this.Controls.Add(this.btnDirection12);
            this.Controls.Add(this.btnDirection8);
            this.Controls.Add(this.btnDirection4);
            this.Controls.Add(this.btnDirection15);
            this.Controls.Add(this.btnDirection11);
            this.Controls.Add(this.btnDirection7);
            this.Controls.Add(this.btnDirection3);
            this.Controls.Add(this.btnDirection14);
            this.Controls.Add(this.btnDirection10);
            this.Controls.Add(this.btnDirection6);
            this.Controls.Add(this.btnDirection2);
            this.Controls.Add(this.btnDirection13);
            this.Controls.Add(this.btnDirection9);
            this.Controls.Add(this.btnDirection5);
            this.Controls.Add(this.btnDirection1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SetDirection";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDirection_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Each click handler maps its button to a 0-based direction, one less than the number in
        /// its name, then marks the choice accepted and closes the form.
        /// </summary>
        private void btnDirection1_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 0;
            m_isOK = true;
            Close();
        }

        private void btnDirection2_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 1;
            m_isOK = true;
            Close();
        }

        private void btnDirection3_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 2;
            m_isOK = true;
            Close();
        }

        private void btnDirection4_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 3;
            m_isOK = true;
            Close();
        }

        private void btnDirection5_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 4;
            m_isOK = true;
            Close();
        }

        private void btnDirection6_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 5;
            m_isOK = true;
            Close();
        }

        private void btnDirection7_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 6;
            m_isOK = true;
            Close();
        }

        private void btnDirection8_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 7;
            m_isOK = true;
            Close();
        }

        /// <summary>
        /// This is the first button of the back group, returning 8; the key handler reaches it with
        /// key 1 while radBack is checked.
        /// </summary>
        private void btnDirection9_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 8;
            m_isOK = true;
            Close();
        }

        private void btnDirection10_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 9;
            m_isOK = true;
            Close();
        }

        private void btnDirection11_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 10;
            m_isOK = true;
            Close();
        }

        private void btnDirection12_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 11;
            m_isOK = true;
            Close();
        }

        private void btnDirection13_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 12;
            m_isOK = true;
            Close();
        }

        private void btnDirection14_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 13;
            m_isOK = true;
            Close();
        }

        private void btnDirection15_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 14;
            m_isOK = true;
            Close();
        }

        private void btnDirection16_Click(object sender, EventArgs e)
        {
            m_iDirectionNo = 15;
            m_isOK = true;
            Close();
        }

        /// <summary>
        /// Returns the plane given to the constructor, unchanged.
        /// </summary>
        public Station.VIEW_PLANE GetPlane()
        {
            return m_plane;
        }

        /// <summary>
        /// This is a real choice only when IsOK is true; otherwise it is still the starting value
        /// passed to the constructor.
        /// </summary>
        public int GetDirectionNo()
        {
            return m_iDirectionNo;
        }

        public bool IsOK()
        {
            return m_isOK;
        }

        /// <summary>
        /// Enables the buttons of the checked radio's group, limited by m_restrictType, and
        /// disables all eight of the other group, so only one group can be clicked or reached by
        /// digit keys. Under a restriction, just two buttons stay enabled, and focus moves to the
        /// first of them unless the current direction is already one of the two. With no
        /// restriction, focus moves to the group's first button only when the current direction
        /// lies outside the group; for example, starting at 10 and pressing F1 focuses
        /// btnDirection1.
        /// </summary>
        private void ChangeEnableButton()
        {
            if (this.radFront.Checked)
            {
                switch (m_restrictType)
                {
                    // ZPlus leaves directions 3 and 7 (btnDirection4 and btnDirection8); focus
                    // stays where it is when one of those is already current.
                    case RestrictType.ZPlus:
                        this.btnDirection1.Enabled = false;
                        this.btnDirection2.Enabled = false;
                        this.btnDirection3.Enabled = false;
                        this.btnDirection4.Enabled = true;
                        this.btnDirection5.Enabled = false;
                        this.btnDirection6.Enabled = false;
                        this.btnDirection7.Enabled = false;
                        this.btnDirection8.Enabled = true;

                        switch (m_iDirectionNo)
                        {
                            case 3:
                            case 7:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection4;
                                break;
                        }
                        break;

                    // ZMinus leaves directions 1 and 5.
                    case RestrictType.ZMinus:
                        this.btnDirection1.Enabled = false;
                        this.btnDirection2.Enabled = true;
                        this.btnDirection3.Enabled = false;
                        this.btnDirection4.Enabled = false;
                        this.btnDirection5.Enabled = false;
                        this.btnDirection6.Enabled = true;
                        this.btnDirection7.Enabled = false;
                        this.btnDirection8.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 1:
                            case 5:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection2;
                                break;
                        }
                        break;

                    // XPlus leaves directions 2 and 6.
                    case RestrictType.XPlus:
                        this.btnDirection1.Enabled = false;
                        this.btnDirection2.Enabled = false;
                        this.btnDirection3.Enabled = true;
                        this.btnDirection4.Enabled = false;
                        this.btnDirection5.Enabled = false;
                        this.btnDirection6.Enabled = false;
                        this.btnDirection7.Enabled = true;
                        this.btnDirection8.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 2:
                            case 6:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection3;
                                break;
                        }
                        break;

                    // XMinus leaves directions 0 and 4.
                    case RestrictType.XMinus:
                        this.btnDirection1.Enabled = true;
                        this.btnDirection2.Enabled = false;
                        this.btnDirection3.Enabled = false;
                        this.btnDirection4.Enabled = false;
                        this.btnDirection5.Enabled = true;
                        this.btnDirection6.Enabled = false;
                        this.btnDirection7.Enabled = false;
                        this.btnDirection8.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 0:
                            case 4:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection1;
                                break;
                        }
                        break;

                    // None, YPlus and YMinus end up here.
                    default:
                        this.btnDirection1.Enabled = true;
                        this.btnDirection2.Enabled = true;
                        this.btnDirection3.Enabled = true;
                        this.btnDirection4.Enabled = true;
                        this.btnDirection5.Enabled = true;
                        this.btnDirection6.Enabled = true;
                        this.btnDirection7.Enabled = true;
                        this.btnDirection8.Enabled = true;

                        switch (m_iDirectionNo)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection1;
                                break;
                        }
                        break;
                }

                // The back group is always disabled while the front radio is checked.
                this.btnDirection9.Enabled = false;
                this.btnDirection10.Enabled = false;
                this.btnDirection11.Enabled = false;
                this.btnDirection12.Enabled = false;
                this.btnDirection13.Enabled = false;
                this.btnDirection14.Enabled = false;
                this.btnDirection15.Enabled = false;
                this.btnDirection16.Enabled = false;
            }
            else
            {
                // Mirrors the front branch with every direction shifted by 8; for example, ZPlus
                // leaves 11 and 15.
                switch (m_restrictType)
                {
                    case RestrictType.ZPlus:
                        this.btnDirection9.Enabled = false;
                        this.btnDirection10.Enabled = false;
                        this.btnDirection11.Enabled = false;
                        this.btnDirection12.Enabled = true;
                        this.btnDirection13.Enabled = false;
                        this.btnDirection14.Enabled = false;
                        this.btnDirection15.Enabled = false;
                        this.btnDirection16.Enabled = true;

                        switch (m_iDirectionNo)
                        {
                            case 11:
                            case 15:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection12;
                                break;
                        }
                        break;

                    case RestrictType.ZMinus:
                        this.btnDirection9.Enabled = false;
                        this.btnDirection10.Enabled = true;
                        this.btnDirection11.Enabled = false;
                        this.btnDirection12.Enabled = false;
                        this.btnDirection13.Enabled = false;
                        this.btnDirection14.Enabled = true;
                        this.btnDirection15.Enabled = false;
                        this.btnDirection16.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 9:
                            case 13:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection10;
                                break;
                        }
                        break;

                    case RestrictType.XPlus:
                        this.btnDirection9.Enabled = false;
                        this.btnDirection10.Enabled = false;
                        this.btnDirection11.Enabled = true;
                        this.btnDirection12.Enabled = false;
                        this.btnDirection13.Enabled = false;
                        this.btnDirection14.Enabled = false;
                        this.btnDirection15.Enabled = true;
                        this.btnDirection16.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 10:
                            case 14:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection11;
                                break;
                        }
                        break;

                    case RestrictType.XMinus:
                        this.btnDirection9.Enabled = true;
                        this.btnDirection10.Enabled = false;
                        this.btnDirection11.Enabled = false;
                        this.btnDirection12.Enabled = false;
                        this.btnDirection13.Enabled = true;
                        this.btnDirection14.Enabled = false;
                        this.btnDirection15.Enabled = false;
                        this.btnDirection16.Enabled = false;

                        switch (m_iDirectionNo)
                        {
                            case 8:
                            case 12:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection9;
                                break;
                        }
                        break;

                    // With no restriction, focus moves to btnDirection9 only when the current
                    // direction is outside 8 to 15.
                    default:
                        this.btnDirection9.Enabled = true;
                        this.btnDirection10.Enabled = true;
                        this.btnDirection11.Enabled = true;
                        this.btnDirection12.Enabled = true;
                        this.btnDirection13.Enabled = true;
                        this.btnDirection14.Enabled = true;
                        this.btnDirection15.Enabled = true;
                        this.btnDirection16.Enabled = true;

                        switch (m_iDirectionNo)
                        {
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                            case 15:
                                break;

                            default:
                                this.ActiveControl = this.btnDirection9;
                                break;
                        }
                        break;
                }

                // The front group is always disabled while the back radio is checked.
                this.btnDirection1.Enabled = false;
                this.btnDirection2.Enabled = false;
                this.btnDirection3.Enabled = false;
                this.btnDirection4.Enabled = false;
                this.btnDirection5.Enabled = false;
                this.btnDirection6.Enabled = false;
                this.btnDirection7.Enabled = false;
                this.btnDirection8.Enabled = false;
            }
        }

        /// <summary>
        /// Runs for a change on either radio; ChangeEnableButton reads radFront.Checked itself, so
        /// the sender is not needed.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ChangeEnableButton();
        }

        // GUIの外部化（テキスト）
        private void InitializeGuiText()
        {
            Util.StringTable.Apply(this);
        }

        /// <summary>
        /// Esc closes without a choice; F1/F2 switch the group; 1 to 8 click that button of the
        /// checked group when it is enabled.
        /// </summary>
        private void SetDirection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                SetKeyAction("radFront");
            }
            else if (e.KeyCode == Keys.F2)
            {
                SetKeyAction("radBack");
            }
            else
            {
                // D1 to D8 and NumPad1 to NumPad8 are each runs of consecutive Keys values, so
                // subtracting the first key gives 0 to 7. Any other key, including 9 and 0, gives
                // -1 and is ignored.
                int number = (e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D8) ? e.KeyCode - Keys.D1
                    : (e.KeyCode >= Keys.NumPad1 && e.KeyCode <= Keys.NumPad8) ? e.KeyCode - Keys.NumPad1 : -1;
                if (number >= 0)
                {
                    // Adds 9 for the back group or 1 for the front group to build the button name.
                    // For example, NumPad3 with radBack checked gives 2 + 9 = 11, which selects
                    // btnDirection11 and direction 10.
                    Button button = Controls["btnDirection" + (number + (radBack.Checked ? 9 : 1))] as Button;
                    // The Enabled check keeps keys within the limits that ChangeEnableButton
                    // applied.
                    if (button != null && button.Enabled)
                    {
                        button.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Checks the named radio and unchecks the other before clicking it; any other string does
        /// nothing. The Checked changes raise CheckedChanged, which refreshes which buttons are
        /// enabled.
        /// </summary>
        private void SetKeyAction(string strKeyCode)
        {
            if (strKeyCode == "radFront")
            {
                this.radFront.Checked = true;
                this.radBack.Checked = false;
                this.radFront.PerformClick();
            }
            else if (strKeyCode == "radBack")
            {
                this.radFront.Checked = false;
                this.radBack.Checked = true;
                this.radBack.PerformClick();
            }
        }

        /// <summary>
        /// DisposeSelf runs inside try so that base.Dispose(true) still runs if it throws. When
        /// disposing is false, the component container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeSelf();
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
