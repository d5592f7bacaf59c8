/*
 * Edits a tool body's L1, L2, b, F and h in a borderless form that is embedded in a host page. The
 * constructor hands the parent and the form's controls to GrpBoxSetEvent and puts focus on txtL1.
 * SetToForm fills the five boxes, and GetFromForm parses them back, stamping the type EndFace91
 * only when all five parse.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ModelSetting
{
    /// <summary>
    /// Transition Assyの指示書に出てくる形状のガイド
    /// </summary>
    public partial class EndFace91 : System.Windows.Forms.Form, IFormBinderTurningToolWithoutTip
    { 
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsActiveControl()
        {
            foreach (Control ctrl in Controls)
            {
                // Only direct children with TabStop are tested, and the picture boxes have TabStop
                // false.
                if ((ctrl.TabStop) && (this.ActiveControl == ctrl))
                {
                    return true;
                }
            }
            return false;
        }

        public EndFace91(IDutyMessenger parent)
        {
            InitializeComponent();
            this.TopLevel = false;
            // InitializeComponent must run first, or the collection passed here is still empty.
            this.GrpBoxSetEvent(parent, this.Controls);
            this.ActiveControl = this.txtL1;
        }

        public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            this.txtL1.Text = p.L1.ToString();
            this.txtL2.Text = p.L2.ToString();
            this.txtb.Text = p.b.ToString();
            this.txtF.Text = p.F.ToString();
            this.txth.Text = p.h.ToString();
        }

        /// <summary>
        /// An empty or non-numeric field is refused and p is left as it was.
        /// </summary>
        public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
        {
            double[] v;
            // v holds the results in argument order, so v[4] is h; reordering these arguments
            // reorders the fields.
            if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
            {
                return false;
            }
            p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.EndFace91;
            p.L1 = v[0];
            p.L2 = v[1];
            p.b = v[2];
            p.F = v[3];
            p.h = v[4];
            return true;
        }
    }
}
