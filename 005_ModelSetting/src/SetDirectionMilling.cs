/*
 * Shows a borderless four-button direction picker that returns a direction number from 0 to 3. The
 * constructor takes a view plane and a starting number, and for 0 to 15 it focuses the button
 * whose index equals that number modulo 4. Clicking a button, or pressing 1 to 4 on the top row or
 * the keypad, stores the button's number, marks the choice accepted and closes the form. Escape
 * closes with IsOK still false. After closing, the caller reads IsOK, GetDirectionNo and GetPlane.
 */
using System;
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
    public class SetDirectionMilling : Form
    {
        /// <summary>
        /// btnDirection1 to btnDirection4 return directions 0 to 3.
        /// </summary>
        private System.Windows.Forms.Button btnDirection4;
        private System.Windows.Forms.Button btnDirection3;
        private System.Windows.Forms.Button btnDirection2;
        private System.Windows.Forms.Button btnDirection1;

        /// <summary>
        /// Starts as the caller's value, which may be as high as 15; a click replaces it with 0 to
        /// 3.
        /// </summary>
        private int m_iDirectionNo;
        private Station.VIEW_PLANE m_plane;
        /// <summary>
        /// Set to true only by a button click, so false after Close means no choice was made.
        /// </summary>
        private bool m_isOK;

        /// <summary>
        /// Same layout as SetDirection.RestrictType. ChangeEnableButton handles ZPlus, ZMinus,
        /// XPlus and XMinus and treats the other values as unrestricted.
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
        /// Set to None in the constructor and read by ChangeEnableButton.
        /// </summary>
        private RestrictType m_restrictType;
        private System.ComponentModel.Container components;

        /// <summary>
        /// The switch groups every fourth value; for example, 9 focuses btnDirection2 because 9 mod
        /// 4 = 1. Values outside 0 to 15 focus nothing. There is no front/back group here, and no
        /// text externalization step runs.
        /// </summary>
        public SetDirectionMilling(Station.VIEW_PLANE plane, int iDirectionNo)
        {
            m_iDirectionNo = iDirectionNo;
            m_plane = plane;
            // Left false if InitializeComponent throws, so the finally block disposes the base
            // form before the exception propagates.
            bool returnValue = false;

            try
            {
                InitializeComponent();

                m_isOK = false;
                m_restrictType = SetDirectionMilling.RestrictType.None;

                switch (iDirectionNo)
                {
                    case 0:
                    case 4:
                    case 8:
                    case 12:
                        this.ActiveControl = this.btnDirection1;
                        break;

                    case 1:
                    case 5:
                    case 9:
                    case 13:
                        this.ActiveControl = this.btnDirection2;
                        break;

                    case 2:
                    case 6:
                    case 10:
                    case 14:
                        this.ActiveControl = this.btnDirection3;
                        break;

                    case 3:
                    case 7:
                    case 11:
                    case 15:
                        this.ActiveControl = this.btnDirection4;
                        break;

                    default:
                        break;
                }

                returnValue = true;
            }
            finally
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDirectionMilling));
            this.btnDirection4 = new System.Windows.Forms.Button();
            this.btnDirection3 = new System.Windows.Forms.Button();
            this.btnDirection2 = new System.Windows.Forms.Button();
            this.btnDirection1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnDirection4
            // 
            resources.ApplyResources(this.btnDirection4, "btnDirection4");
            this.btnDirection4.Name = "btnDirection4";
            this.btnDirection4.UseVisualStyleBackColor = true;
            this.btnDirection4.Click += new System.EventHandler(this.btnDirection4_Click);
            // 
            // btnDirection3
            // 
            resources.ApplyResources(this.btnDirection3, "btnDirection3");
            this.btnDirection3.Name = "btnDirection3";
            this.btnDirection3.UseVisualStyleBackColor = true;
            this.btnDirection3.Click += new System.EventHandler(this.btnDirection3_Click);
            // 
            // btnDirection2
            // 
            resources.ApplyResources(this.btnDirection2, "btnDirection2");
            this.btnDirection2.Name = "btnDirection2";
            this.btnDirection2.UseVisualStyleBackColor = true;
            this.btnDirection2.Click += new System.EventHandler(this.btnDirection2_Click);
            // 
            // btnDirection1
            // 
            resources.ApplyResources(this.btnDirection1, "btnDirection1");
            this.btnDirection1.Name = "btnDirection1";
            this.btnDirection1.UseVisualStyleBackColor = true;
            this.btnDirection1.Click += new System.EventHandler(this.btnDirection1_Click);
            // 
            // SetDirectionMilling
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnDirection4);
            this.Controls.Add(this.btnDirection3);
            this.Controls.Add(this.btnDirection2);
            this.Controls.Add(this.btnDirection1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SetDirectionMilling";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDirectionMilling_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Each button returns one less than the number in its name, whatever the starting value
        /// was.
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

        /// <summary>
        /// Returns the plane given to the constructor, unchanged.
        /// </summary>
        public Station.VIEW_PLANE GetPlane()
        {
            return m_plane;
        }

        /// <summary>
        /// This is a real choice only when IsOK is true; otherwise it is still the constructor's
        /// value, which may be 4 to 15.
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
        /// Each restriction leaves one button enabled: ZPlus leaves 3, ZMinus 1, XPlus 2 and XMinus
        /// 0. Focus moves to that button unless it is already the current direction. With no
        /// restriction, all four buttons are enabled and focus moves to btnDirection1 only when the
        /// current number is outside 0 to 7, so a starting value of 4 to 7 keeps the current focus.
        /// </summary>
        private void ChangeEnableButton()
        {
            switch (m_restrictType)
            {
                case RestrictType.ZPlus:
                    this.btnDirection1.Enabled = false;
                    this.btnDirection2.Enabled = false;
                    this.btnDirection3.Enabled = false;
                    this.btnDirection4.Enabled = true;
                    if (m_iDirectionNo != 3)
                    {
                        this.ActiveControl = this.btnDirection4;
                    }
                    break;

                case RestrictType.ZMinus:
                    this.btnDirection1.Enabled = false;
                    this.btnDirection2.Enabled = true;
                    this.btnDirection3.Enabled = false;
                    this.btnDirection4.Enabled = false;
                    if (m_iDirectionNo != 1)
                    {
                        this.ActiveControl = this.btnDirection2;
                    }
                    break;

                case RestrictType.XPlus:
                    this.btnDirection1.Enabled = false;
                    this.btnDirection2.Enabled = false;
                    this.btnDirection3.Enabled = true;
                    this.btnDirection4.Enabled = false;
                    if (m_iDirectionNo != 2)
                    {
                        this.ActiveControl = this.btnDirection3;
                    }
                    break;

                case RestrictType.XMinus:
                    this.btnDirection1.Enabled = true;
                    this.btnDirection2.Enabled = false;
                    this.btnDirection3.Enabled = false;
                    this.btnDirection4.Enabled = false;
                    if (m_iDirectionNo != 0)
                    {
                        this.ActiveControl = this.btnDirection1;
                    }
                    break;

                default:
                    this.btnDirection1.Enabled = true;
                    this.btnDirection2.Enabled = true;
                    this.btnDirection3.Enabled = true;
                    this.btnDirection4.Enabled = true;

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
        }

        private void SetDirectionMilling_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Stays true, so only each button's Enabled state gates the keys below.
            bool isEnableKeyboard = true;

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {//Esc
                Close();
            }
            else
            {
                // KeyPreview lets the form see these keys before the focused button does. The
                // top-row digit and the keypad digit click the same button, and only when that
                // button is enabled; other keys are ignored.
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.D1:
                    case System.Windows.Forms.Keys.NumPad1:
                        //1
                        if (isEnableKeyboard && this.btnDirection1.Enabled)
                        {
                            this.btnDirection1.PerformClick();
                        }
                        break;

                    case System.Windows.Forms.Keys.D2:
                    case System.Windows.Forms.Keys.NumPad2:
                        //2
                        if (isEnableKeyboard && this.btnDirection2.Enabled)
                        {
                            this.btnDirection2.PerformClick();
                        }
                        break;

                    case System.Windows.Forms.Keys.D3:
                    case System.Windows.Forms.Keys.NumPad3:
                        //3
                        if (isEnableKeyboard && this.btnDirection3.Enabled)
                        {
                            this.btnDirection3.PerformClick();
                        }
                        break;

                    case System.Windows.Forms.Keys.D4:
                    case System.Windows.Forms.Keys.NumPad4:
                        //4
                        if (isEnableKeyboard && this.btnDirection4.Enabled)
                        {
                            this.btnDirection4.PerformClick();
                        }
                        break;

                    default:
                        break;
                }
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
