/*
 * Provides an editing page for a screw-cutting turning tip with angle a and the values L, R, s and
 * d. Three radio buttons choose the angle: rad60 and rad55 fix it through their Tag text, and
 * radAngle leaves it free to type. RadioACheckEvent then swaps the main picture and points each
 * text box's Tag at the picture set for that angle. SetToForm and GetFromForm copy the five values
 * between the tip and the text boxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ModelSettingDoc;

namespace ModelSetting
{
	public partial class ScrewCuttingTip : Form, IFormBinderTurningTip
	{
        /// <summary>
        /// アクティブになっているコントロールがあるかどうかを返す
        /// </summary>
        /// <returns>アクティブなコントロールがあるかどうか</returns>
        public virtual bool IsActiveControl()
        {
            //アクティブになっているコントロールがあるかどうかを返す
            foreach (Control c in this.pnlAngle.Controls)
            {
                // The radio buttons sit in pnlAngle rather than directly in grpShape, so that
                // panel is searched separately.
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }
            foreach (Control c in this.grpShape.Controls)
            {
                if (c.TabStop && this.ActiveControl == c)
                {
                    return true;
                }
            }
            return false;
        }

        public ScrewCuttingTip(IDutyMessenger parent)
        {
            InitializeComponent();
            this.TopLevel = false;
            // Handlers are attached before rad60 is checked, so that first check already loads the
            // 60 picture set and angle text.
            this.rad60.CheckedChanged += new EventHandler(this.RadioACheckEvent);
            this.rad55.CheckedChanged += new EventHandler(this.RadioACheckEvent);
            this.radAngle.CheckedChanged += new EventHandler(this.RadioACheckEvent);
            this.rad60.Checked = true;
            this.GrpBoxSetEvent(parent, this.Controls);
            this.ActiveControl = this.txtL;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningTip p)
        {
            // The preset angles 60 and 55 have their own buttons; any other angle is entered freely.
            if (p.a == 60)
            {
                this.rad60.Checked = true;
            }
            else if (p.a == 55)
            {
                this.rad55.Checked = true;
            }
            else
            {
                this.radAngle.Checked = true;
            }
            // Set after the radio buttons because checking 60 or 55 makes the handler overwrite
            // txta. For example, a = 45 checks radAngle, enables txta and shows 45. A button that
            // is already checked raises no CheckedChanged, so its picture set stays as it was.
            this.txta.Text = p.a.ToString();
            this.txtL.Text = p.L.ToString();
            this.txtR.Text = p.R.ToString();
            this.txts.Text = p.s.ToString();
            this.txtd.Text = p.d.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningTip p)
        {
            double[] v;
            // Values come back in argument order, so v[0] is a, v[1] L, v[2] R, v[3] s and v[4] d.
            if (!PanelInput.TryGetDoubles(out v, this.txta, this.txtL, this.txtR, this.txts, this.txtd))
            {
                return false;
            }
            // The type is written here, so a tip loaded as another type becomes screw cutting once
            // this succeeds.
            p.Type = ModelSettingDoc.TurningTipType.Type.ScrewCutting;
            p.a = v[0];
            p.L = v[1];
            p.R = v[2];
            p.s = v[3];
            p.d = v[4];
            return true;
        }

        private void RadioACheckEvent(object sender, EventArgs e)
        {
            RadioButton rad = (RadioButton)sender;
            // Both the button being unchecked and the one being checked raise this event; only the
            // newly checked one acts.
            if (rad.Checked)
            {
                // Only radAngle has no Tag, so this is the free-angle case. The user types a, and
                // the A picture set is used, including a picture for the angle field.
                if (rad.Tag == null)
                {
                    this.txta.Enabled = true;
                    this.pctMain.Image = this.pctAMain.Image;
                    this.txtL.Tag = this.pctAL;
                    this.txtR.Tag = this.pctAR;
                    this.txts.Tag = this.pctAS;
                    this.txtd.Tag = this.pctAD;
                    this.txta.Tag = this.pctAA;
                }
                else
                {
                    this.txta.Enabled = false;
                    // The Tag text, 60 or 55, becomes the angle and is parsed back to choose the
                    // matching picture set.
                    this.txta.Text = rad.Tag.ToString();
                    double dbAngle = 0;

                    if (double.TryParse(this.txta.Text, out dbAngle))
                    {
                        // The 55 set has no separate angle picture, so txta's Tag points at the
                        // main 55 picture.
                        if (dbAngle == 55)
                        {
                            this.pctMain.Image = this.pct55Main.Image;
                            this.txtL.Tag = this.pct55L;
                            this.txtR.Tag = this.pct55R;
                            this.txts.Tag = this.pct55S;
                            this.txtd.Tag = this.pct55D;
                            this.txta.Tag = this.pct55Main;
                        }
                        else if (dbAngle == 60)
                        {
                            this.pctMain.Image = this.pct60Main.Image;
                            this.txtL.Tag = this.pct60L;
                            this.txtR.Tag = this.pct60R;
                            this.txts.Tag = this.pct60S;
                            this.txtd.Tag = this.pct60D;
                            this.txta.Tag = this.pct60Main;
                        }
                    }
                }
            }
        }

        private void pctL_Click(object sender, EventArgs e)
        {

        }
	}
}
