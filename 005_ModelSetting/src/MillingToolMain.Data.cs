/*
 * Wires the milling page of the tool editor and moves a MillingTool between the page and the
 * document. The constructor builds three radio arrays whose index equals an enum value: cutter
 * type, holder type or step count. It tags the cutter and step radios with their sub-forms and
 * hooks every radio and three text boxes to the parent's SetDuty. UpdateFormData picks radios by
 * those values. GetMillingTool reads the page into a clone and copies it into the target only when
 * every field reads back.
 */
using System.Windows.Forms;
using ModelSettingDoc;

namespace ModelSetting
{
    partial class MillingToolMain : IFormDataUpdaterMillingTool
    {
        private IDutyMessenger m_frmMessenger;

        // in Cutter.CutterType order (the designer Tags 0-9)
        private RadioButton[] m_CutterRadios;
        // in HolderType order
        private RadioButton[] m_HolderRadios;
        // number of shank steps 0-3
        private RadioButton[] m_StepRadios;

        /// <summary>
        /// The milling page of the tool editor: cutter and holder radios, each radio's Tag holding
        /// the panel it shows.
        /// </summary>
        public MillingToolMain(IDutyMessenger parent)
        {
            InitializeComponent();
            this.TopLevel = false;
            this.m_frmMessenger = parent;
            this.m_CutterSubFormManager = new CutterSubFormManager(this.pnlCutterShape);
            this.m_ShankHolderSubFormManager = new ShankSubFormManager(this.pnlHolderStep);

            // The array order must match Cutter.CutterType. For example, radSquare sits at index
            // 2, so CutterType.Square (2) checks it, and FindIndex in GetMillingTool turns the
            // checked radio back into 2.
            this.m_CutterRadios = new RadioButton[] { radTwistDrill, radChamfering, radSquare, radBall, radCornerR, radReamer, radTap, radBoring, radFace, radCutterOther };
            Form[] cutters = { new TwistDrill(), new Chamfering(), new Square(), new Ball(), new CornerR(), new Reamer(), new Tap(), new Boring(), new Face(), new OtherCutter(parent) };
            for (int i = 0; i < this.m_CutterRadios.Length; i++)
            {
                this.m_CutterRadios[i].Tag = cutters[i];
                this.m_CutterRadios[i].CheckedChanged += this.m_CutterSubFormManager.ShowSubForm;
                this.m_CutterRadios[i].CheckedChanged += parent.SetDuty;
            }

            // The order must match HolderType, so radHolderNone at index 14 stands for
            // HolderType.None.
            this.m_HolderRadios = new RadioButton[] { radBT30, radBT40, radBT50, radNT40UM, radNT50UM, radHSKE25, radHSKE32, radHSKE40, radHSKE50, radHSKF63, radHSKA40, radHSKA50, radHSKA63, radHSKA100, radHolderNone };
            foreach (RadioButton rad in this.m_HolderRadios)
            {
                rad.CheckedChanged += parent.SetDuty;
            }

            this.m_StepRadios = new RadioButton[] { radStep0, radStep1, radStep2, radStep3 };
            Form[] steps = { new MillingHolderStep0(), new MillingHolderStep1(), new MillingHolderStep2(), new MillingHolderStep3() };
            for (int i = 0; i < this.m_StepRadios.Length; i++)
            {
                this.m_StepRadios[i].Tag = steps[i];
                this.m_StepRadios[i].CheckedChanged += this.m_ShankHolderSubFormManager.ShowSubForm;
                this.m_StepRadios[i].CheckedChanged += parent.SetDuty;
            }

            this.txtToolID.TextChanged += parent.SetDuty;
            this.txtToolName.TextChanged += parent.SetDuty;
            this.txtST.TextChanged += parent.SetDuty;

            CtrlVisible();
            // Checking the defaults after the handlers are attached fires CheckedChanged, so
            // ShowSubForm runs for the first cutter and for step 0.
            this.radTwistDrill.Checked = true;
            this.radBT30.Checked = true;
            this.radStep0.Checked = true;
        }

        public void UpdateFormData(MillingTool sp)
        {
            this.txtToolID.Text = sp.ID;
            this.txtToolName.Text = sp.Name;
            this.txtST.Text = sp.ST.ToString();
            // The radio is checked before GetSubForm is called, so its CheckedChanged handlers
            // have already run for this cutter type.
            this.m_CutterRadios[(int)sp.Cutter.Type].Checked = true;
            this.m_CutterSubFormManager.GetSubForm().SetToForm(sp.Cutter);
            this.m_HolderRadios[(int)sp.HolderType].Checked = true;
            // When no holder is stored, a new ShankHolder is shown. Its Steps value indexes
            // m_StepRadios, so it must be 0-3.
            ShankHolder shank = sp.ShankHolders.Count > 0 ? sp.ShankHolders[0] : new ShankHolder();
            this.m_StepRadios[shank.Steps].Checked = true;
            this.m_ShankHolderSubFormManager.GetSubForm().SetToForm(shank);
        }

        /// <summary>
        /// Reads the page into p; false on a bad entry (the field keeps the focus), p unchanged.
        /// </summary>
        public bool GetMillingTool(MillingTool p)
        {
            double[] st;
            if (this.txtToolID.Text.Length == 0)
            {
                this.txtToolID.Focus();
                return false;
            }
            if (!Module1.ValidateNoQuote(this.txtToolID) || !Module1.ValidateNoQuote(this.txtToolName) || !PanelInput.TryGetDoubles(out st, this.txtST))
            {
                return false;
            }
            // Edits go into a deep copy, so a failure partway leaves p unchanged. CopyTo then
            // writes the copy's properties into p, and the caller's reference stays valid.
            MillingTool tool = DocCopy.Clone(p);
            tool.ID = this.txtToolID.Text;
            tool.Name = this.txtToolName.Text;
            tool.ST = st[0];
            if (!this.m_CutterSubFormManager.GetSubForm().GetFromForm(tool.Cutter))
            {
                return false;
            }
            tool.Cutter.Type = (Cutter.CutterType)System.Array.FindIndex(this.m_CutterRadios, x => x.Checked);
            tool.HolderType = (HolderType)System.Array.FindIndex(this.m_HolderRadios, x => x.Checked);
            // For HolderType.None the shank sub-form is not read, and any stored ShankHolders stay
            // as they were.
            if (tool.HolderType != HolderType.None)
            {
                if (tool.ShankHolders.Count == 0)
                {
                    tool.ShankHolders.Add(new ShankHolder());
                }
                if (!this.m_ShankHolderSubFormManager.GetSubForm().GetFromForm(tool.ShankHolders[0]))
                {
                    return false;
                }
                // Steps is set after the sub-form's GetFromForm, so the checked step radio
                // overrides any value the sub-form wrote.
                tool.ShankHolders[0].Steps = System.Array.FindIndex(this.m_StepRadios, x => x.Checked);
            }
            DocCopy.CopyTo(tool, p);
            return true;
        }
    }
}
