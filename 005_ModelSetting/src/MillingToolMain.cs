/*
 * Lays out a borderless form with three groups of radio buttons: ten cutter types tagged "0" to
 * "9", fifteen holder types, and four holder steps tagged "0" to "3" in a group nested inside the
 * holder group, plus three text boxes. Checking the no-holder button hides the step group.
 * IsActiveControl uses the focused control and the two managers' current sub-forms to decide
 * whether to move focus to the checked holder or cutter button. CtrlVisible hides controls whose
 * text is "INVISIBLE", group by group, because each Controls collection lists only direct
 * children.
 */
#pragma warning disable 1591

namespace ModelSetting
{
    partial class MillingToolMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The direct children of grpCutter are the ten cutter radio buttons (TabStop true), label6
        /// and pnlCutterShape, and IsActiveTool scans exactly these children.
        /// </summary>
        private System.Windows.Forms.GroupBox grpCutter;
        private System.Windows.Forms.RadioButton radCornerR;
        private System.Windows.Forms.RadioButton radTwistDrill;
        private System.Windows.Forms.RadioButton radCutterOther;
        private System.Windows.Forms.Panel pnlCutterShape;
        /// <summary>
        /// The fifteen holder radio buttons get no Tag in the designer, unlike the cutter and step
        /// buttons, and grpHolderShape is one of this group's children.
        /// </summary>
        private System.Windows.Forms.GroupBox grpHolder;
        private System.Windows.Forms.RadioButton radNT40UM;
        private System.Windows.Forms.RadioButton radBT40;
        private System.Windows.Forms.RadioButton radBT30;
        private System.Windows.Forms.RadioButton radNT50UM;
        private System.Windows.Forms.RadioButton radBT50;
        private System.Windows.Forms.RadioButton radHSKF63;
        private System.Windows.Forms.RadioButton radHSKE50;
        private System.Windows.Forms.RadioButton radHSKE40;
        private System.Windows.Forms.RadioButton radHSKE32;
        private System.Windows.Forms.RadioButton radHSKE25;
        private System.Windows.Forms.RadioButton radHolderNone;
        private System.Windows.Forms.RadioButton radHSKA100;
        private System.Windows.Forms.RadioButton radHSKA63;
        private System.Windows.Forms.RadioButton radHSKA50;
        private System.Windows.Forms.RadioButton radHSKA40;
        /// <summary>
        /// Nested inside grpHolder, so IsActiveShank does not see focus on the step buttons;
        /// IsActiveShankShape scans this group instead.
        /// </summary>
        private System.Windows.Forms.GroupBox grpHolderShape;
        private System.Windows.Forms.Panel pnlHolderStep;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radStep3;
        private System.Windows.Forms.RadioButton radStep2;
        private System.Windows.Forms.RadioButton radStep1;
        private System.Windows.Forms.RadioButton radStep0;
        private System.Windows.Forms.RadioButton radBall;
        private System.Windows.Forms.RadioButton radSquare;
        private System.Windows.Forms.RadioButton radChamfering;
        private System.Windows.Forms.RadioButton radReamer;
        private System.Windows.Forms.RadioButton radBoring;
        private System.Windows.Forms.RadioButton radTap;
        private System.Windows.Forms.RadioButton radFace;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtToolName;
        private System.Windows.Forms.TextBox txtToolID;
        private System.Windows.Forms.TextBox txtST;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        // サブフォームマネージャ
        private CutterSubFormManager m_CutterSubFormManager;
        /// <summary>
        /// IsActiveControl calls GetSubForm on both managers before any other step, so each field
        /// must hold a manager by then.
        /// </summary>
        private ShankSubFormManager m_ShankHolderSubFormManager;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Controls and components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing)
            {
                // Utilの一時使用コントロールのクリア
                Module1.DisposeControls(this.Controls);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed in both cases, after the controls and components.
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
                new System.ComponentModel.ComponentResourceManager(typeof(MillingToolMain));
            this.grpCutter = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.radFace = new System.Windows.Forms.RadioButton();
            this.radBoring = new System.Windows.Forms.RadioButton();
            this.radTap = new System.Windows.Forms.RadioButton();
            this.radReamer = new System.Windows.Forms.RadioButton();
            this.radBall = new System.Windows.Forms.RadioButton();
            this.radSquare = new System.Windows.Forms.RadioButton();
            this.radChamfering = new System.Windows.Forms.RadioButton();
            this.pnlCutterShape = new System.Windows.Forms.Panel();
            this.radCutterOther = new System.Windows.Forms.RadioButton();
            this.radCornerR = new System.Windows.Forms.RadioButton();
            this.radTwistDrill = new System.Windows.Forms.RadioButton();
            this.grpHolder = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grpHolderShape = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radStep3 = new System.Windows.Forms.RadioButton();
            this.radStep2 = new System.Windows.Forms.RadioButton();
            this.radStep1 = new System.Windows.Forms.RadioButton();
            this.radStep0 = new System.Windows.Forms.RadioButton();
            this.pnlHolderStep = new System.Windows.Forms.Panel();
            this.radHolderNone = new System.Windows.Forms.RadioButton();
            this.radHSKA100 = new System.Windows.Forms.RadioButton();
            this.radHSKA63 = new System.Windows.Forms.RadioButton();
            this.radHSKA50 = new System.Windows.Forms.RadioButton();
            this.radHSKA40 = new System.Windows.Forms.RadioButton();
            this.radHSKF63 = new System.Windows.Forms.RadioButton();
            this.radHSKE50 = new System.Windows.Forms.RadioButton();
            this.radHSKE40 = new System.Windows.Forms.RadioButton();
            this.radHSKE32 = new System.Windows.Forms.RadioButton();
            this.radHSKE25 = new System.Windows.Forms.RadioButton();
            this.radNT50UM = new System.Windows.Forms.RadioButton();
            this.radBT50 = new System.Windows.Forms.RadioButton();
            this.radNT40UM = new System.Windows.Forms.RadioButton();
            this.radBT40 = new System.Windows.Forms.RadioButton();
            this.radBT30 = new System.Windows.Forms.RadioButton();
            this.txtToolName = new System.Windows.Forms.TextBox();
            this.txtToolID = new System.Windows.Forms.TextBox();
            this.txtST = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpCutter.SuspendLayout();
            this.grpHolder.SuspendLayout();
            this.grpHolderShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCutter
            // 
            this.grpCutter.Controls.Add(this.label6);
            this.grpCutter.Controls.Add(this.radFace);
            this.grpCutter.Controls.Add(this.radBoring);
            this.grpCutter.Controls.Add(this.radTap);
            this.grpCutter.Controls.Add(this.radReamer);
            this.grpCutter.Controls.Add(this.radBall);
            this.grpCutter.Controls.Add(this.radSquare);
            this.grpCutter.Controls.Add(this.radChamfering);
            this.grpCutter.Controls.Add(this.pnlCutterShape);
            this.grpCutter.Controls.Add(this.radCutterOther);
            this.grpCutter.Controls.Add(this.radCornerR);
            this.grpCutter.Controls.Add(this.radTwistDrill);
            resources.ApplyResources(this.grpCutter, "grpCutter");
            this.grpCutter.Name = "grpCutter";
            this.grpCutter.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // radFace
            // 
            resources.ApplyResources(this.radFace, "radFace");
            this.radFace.Name = "radFace";
            this.radFace.TabStop = true;
            this.radFace.Tag = "8";
            this.radFace.UseVisualStyleBackColor = true;
            // 
            // radBoring
            // 
            resources.ApplyResources(this.radBoring, "radBoring");
            this.radBoring.Name = "radBoring";
            this.radBoring.TabStop = true;
            this.radBoring.Tag = "7";
            this.radBoring.UseVisualStyleBackColor = true;
            // 
            // radTap
            // 
            resources.ApplyResources(this.radTap, "radTap");
            this.radTap.Name = "radTap";
            this.radTap.TabStop = true;
            this.radTap.Tag = "6";
            this.radTap.UseVisualStyleBackColor = true;
            // 
            // radReamer
            // 
            resources.ApplyResources(this.radReamer, "radReamer");
            this.radReamer.Name = "radReamer";
            this.radReamer.TabStop = true;
            this.radReamer.Tag = "5";
            this.radReamer.UseVisualStyleBackColor = true;
            // 
            // radBall
            // 
            resources.ApplyResources(this.radBall, "radBall");
            this.radBall.Name = "radBall";
            this.radBall.TabStop = true;
            this.radBall.Tag = "3";
            this.radBall.UseVisualStyleBackColor = true;
            // 
            // radSquare
            // 
            resources.ApplyResources(this.radSquare, "radSquare");
            this.radSquare.Name = "radSquare";
            this.radSquare.TabStop = true;
            this.radSquare.Tag = "2";
            this.radSquare.UseVisualStyleBackColor = true;
            // 
            // radChamfering
            // 
            resources.ApplyResources(this.radChamfering, "radChamfering");
            this.radChamfering.Name = "radChamfering";
            this.radChamfering.TabStop = true;
            this.radChamfering.Tag = "1";
            this.radChamfering.UseVisualStyleBackColor = true;
            // 
            // pnlCutterShape
            // 
            resources.ApplyResources(this.pnlCutterShape, "pnlCutterShape");
            this.pnlCutterShape.Name = "pnlCutterShape";
            // 
            // radCutterOther
            // 
            resources.ApplyResources(this.radCutterOther, "radCutterOther");
            this.radCutterOther.Name = "radCutterOther";
            this.radCutterOther.TabStop = true;
            this.radCutterOther.Tag = "9";
            this.radCutterOther.UseVisualStyleBackColor = true;
            // 
            // radCornerR
            // 
            resources.ApplyResources(this.radCornerR, "radCornerR");
            this.radCornerR.Name = "radCornerR";
            this.radCornerR.TabStop = true;
            this.radCornerR.Tag = "4";
            this.radCornerR.UseVisualStyleBackColor = true;
            // 
            // radTwistDrill
            // 
            resources.ApplyResources(this.radTwistDrill, "radTwistDrill");
            this.radTwistDrill.Name = "radTwistDrill";
            this.radTwistDrill.TabStop = true;
            this.radTwistDrill.Tag = "0";
            this.radTwistDrill.UseVisualStyleBackColor = true;
            // 
            // grpHolder
            // 
            this.grpHolder.Controls.Add(this.label7);
            this.grpHolder.Controls.Add(this.grpHolderShape);
            this.grpHolder.Controls.Add(this.radHolderNone);
            this.grpHolder.Controls.Add(this.radHSKA100);
            this.grpHolder.Controls.Add(this.radHSKA63);
            this.grpHolder.Controls.Add(this.radHSKA50);
            this.grpHolder.Controls.Add(this.radHSKA40);
            this.grpHolder.Controls.Add(this.radHSKF63);
            this.grpHolder.Controls.Add(this.radHSKE50);
            this.grpHolder.Controls.Add(this.radHSKE40);
            this.grpHolder.Controls.Add(this.radHSKE32);
            this.grpHolder.Controls.Add(this.radHSKE25);
            this.grpHolder.Controls.Add(this.radNT50UM);
            this.grpHolder.Controls.Add(this.radBT50);
            this.grpHolder.Controls.Add(this.radNT40UM);
            this.grpHolder.Controls.Add(this.radBT40);
            this.grpHolder.Controls.Add(this.radBT30);
            resources.ApplyResources(this.grpHolder, "grpHolder");
            this.grpHolder.Name = "grpHolder";
            this.grpHolder.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // grpHolderShape
            // 
            this.grpHolderShape.Controls.Add(this.label5);
            this.grpHolderShape.Controls.Add(this.radStep3);
            this.grpHolderShape.Controls.Add(this.radStep2);
            this.grpHolderShape.Controls.Add(this.radStep1);
            this.grpHolderShape.Controls.Add(this.radStep0);
            this.grpHolderShape.Controls.Add(this.pnlHolderStep);
            resources.ApplyResources(this.grpHolderShape, "grpHolderShape");
            this.grpHolderShape.Name = "grpHolderShape";
            this.grpHolderShape.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // radStep3
            // 
            resources.ApplyResources(this.radStep3, "radStep3");
            this.radStep3.Name = "radStep3";
            this.radStep3.TabStop = true;
            this.radStep3.Tag = "3";
            this.radStep3.UseVisualStyleBackColor = true;
            // 
            // radStep2
            // 
            resources.ApplyResources(this.radStep2, "radStep2");
            this.radStep2.Name = "radStep2";
            this.radStep2.TabStop = true;
            this.radStep2.Tag = "2";
            this.radStep2.UseVisualStyleBackColor = true;
            // 
            // radStep1
            // 
            resources.ApplyResources(this.radStep1, "radStep1");
            this.radStep1.Name = "radStep1";
            this.radStep1.TabStop = true;
            this.radStep1.Tag = "1";
            this.radStep1.UseVisualStyleBackColor = true;
            // 
            // radStep0
            // 
            resources.ApplyResources(this.radStep0, "radStep0");
            this.radStep0.Name = "radStep0";
            this.radStep0.TabStop = true;
            this.radStep0.Tag = "0";
            this.radStep0.UseVisualStyleBackColor = true;
            // 
            // pnlHolderStep
            // 
            resources.ApplyResources(this.pnlHolderStep, "pnlHolderStep");
            this.pnlHolderStep.Name = "pnlHolderStep";
            // 
            // radHolderNone
            // 
            resources.ApplyResources(this.radHolderNone, "radHolderNone");
            this.radHolderNone.Name = "radHolderNone";
            this.radHolderNone.TabStop = true;
            this.radHolderNone.UseVisualStyleBackColor = true;
            this.radHolderNone.CheckedChanged += new System.EventHandler(this.radHolderNone_CheckedChanged);
            // 
            // radHSKA100
            // 
            resources.ApplyResources(this.radHSKA100, "radHSKA100");
            this.radHSKA100.Name = "radHSKA100";
            this.radHSKA100.TabStop = true;
            this.radHSKA100.UseVisualStyleBackColor = true;
            // 
            // radHSKA63
            // 
            resources.ApplyResources(this.radHSKA63, "radHSKA63");
            this.radHSKA63.Name = "radHSKA63";
            this.radHSKA63.TabStop = true;
            this.radHSKA63.UseVisualStyleBackColor = true;
            // 
            // radHSKA50
            // 
            resources.ApplyResources(this.radHSKA50, "radHSKA50");
            this.radHSKA50.Name = "radHSKA50";
            this.radHSKA50.TabStop = true;
            this.radHSKA50.UseVisualStyleBackColor = true;
            // 
            // radHSKA40
            // 
            resources.ApplyResources(this.radHSKA40, "radHSKA40");
            this.radHSKA40.Name = "radHSKA40";
            this.radHSKA40.TabStop = true;
            this.radHSKA40.UseVisualStyleBackColor = true;
            // 
            // radHSKF63
            // 
            resources.ApplyResources(this.radHSKF63, "radHSKF63");
            this.radHSKF63.Name = "radHSKF63";
            this.radHSKF63.TabStop = true;
            this.radHSKF63.UseVisualStyleBackColor = true;
            // 
            // radHSKE50
            // 
            resources.ApplyResources(this.radHSKE50, "radHSKE50");
            this.radHSKE50.Name = "radHSKE50";
            this.radHSKE50.TabStop = true;
            this.radHSKE50.UseVisualStyleBackColor = true;
            // 
            // radHSKE40
            // 
            resources.ApplyResources(this.radHSKE40, "radHSKE40");
            this.radHSKE40.Name = "radHSKE40";
            this.radHSKE40.TabStop = true;
            this.radHSKE40.UseVisualStyleBackColor = true;
            // 
            // radHSKE32
            // 
            resources.ApplyResources(this.radHSKE32, "radHSKE32");
            this.radHSKE32.Name = "radHSKE32";
            this.radHSKE32.TabStop = true;
            this.radHSKE32.UseVisualStyleBackColor = true;
            // 
            // radHSKE25
            // 
            resources.ApplyResources(this.radHSKE25, "radHSKE25");
            this.radHSKE25.Name = "radHSKE25";
            this.radHSKE25.TabStop = true;
            this.radHSKE25.UseVisualStyleBackColor = true;
            // 
            // radNT50UM
            // 
            resources.ApplyResources(this.radNT50UM, "radNT50UM");
            this.radNT50UM.Name = "radNT50UM";
            this.radNT50UM.TabStop = true;
            this.radNT50UM.UseVisualStyleBackColor = true;
            // 
            // radBT50
            // 
            resources.ApplyResources(this.radBT50, "radBT50");
            this.radBT50.Name = "radBT50";
            this.radBT50.TabStop = true;
            this.radBT50.UseVisualStyleBackColor = true;
            // 
            // radNT40UM
            // 
            resources.ApplyResources(this.radNT40UM, "radNT40UM");
            this.radNT40UM.Name = "radNT40UM";
            this.radNT40UM.TabStop = true;
            this.radNT40UM.UseVisualStyleBackColor = true;
            // 
            // radBT40
            // 
            resources.ApplyResources(this.radBT40, "radBT40");
            this.radBT40.Name = "radBT40";
            this.radBT40.TabStop = true;
            this.radBT40.UseVisualStyleBackColor = true;
            // 
            // radBT30
            // 
            resources.ApplyResources(this.radBT30, "radBT30");
            this.radBT30.Name = "radBT30";
            this.radBT30.TabStop = true;
            this.radBT30.UseVisualStyleBackColor = true;
            // 
            // txtToolName
            // 
            resources.ApplyResources(this.txtToolName, "txtToolName");
            this.txtToolName.Name = "txtToolName";
            // 
            // txtToolID
            // 
            resources.ApplyResources(this.txtToolID, "txtToolID");
            this.txtToolID.Name = "txtToolID";
            // 
            // txtST
            // 
            resources.ApplyResources(this.txtST, "txtST");
            this.txtST.Name = "txtST";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // MillingToolMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.txtToolName);
            this.Controls.Add(this.txtToolID);
            this.Controls.Add(this.txtST);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpHolder);
            this.Controls.Add(this.grpCutter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MillingToolMain";
            this.grpCutter.ResumeLayout(false);
            this.grpCutter.PerformLayout();
            this.grpHolder.ResumeLayout(false);
            this.grpHolder.PerformLayout();
            this.grpHolderShape.ResumeLayout(false);
            this.grpHolderShape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Wired only to radHolderNone.CheckedChanged, which fires both when it becomes checked and
        /// when checking another holder button in grpHolder unchecks it. The step group is
        /// therefore hidden while no holder is chosen and shown again once a holder is picked.
        /// </summary>
        private void radHolderNone_CheckedChanged(object sender, System.EventArgs e)
        {
            // The cast holds because this handler is attached to one RadioButton only.
            bool isVisible = !((System.Windows.Forms.RadioButton)sender).Checked;
            this.grpHolderShape.Visible = isVisible;
        }

        //----------------------------------
        bool IsActiveTool()
        //----------------------------------
        {
            // True only when the form's ActiveControl is a direct child of grpCutter with TabStop
            // set, which here means one of the ten cutter buttons. Controls inside pnlCutterShape
            // are not direct children and never match.
            foreach (System.Windows.Forms.Control ctrl in this.grpCutter.Controls)
            {
                if (ctrl.TabStop == true)
                {
                    if (this.ActiveControl == ctrl) return true;
                }
            }
            return false;
        }

        //----------------------------------
        bool IsActiveShank()
        //----------------------------------
        {
            // Same test over grpHolder; grpHolderShape is a child with TabStop false, so focus on
            // a step button gives false here.
            foreach (System.Windows.Forms.Control ctrl in this.grpHolder.Controls)
            {
                if (ctrl.TabStop == true)
                {
                    if (this.ActiveControl == ctrl) return true;
                }
            }
            return false;
        }

        //----------------------------------
        bool IsActiveShankShape()
        //----------------------------------
        {
            // Same test over grpHolderShape, covering the four step buttons.
            foreach (System.Windows.Forms.Control ctrl in this.grpHolderShape.Controls)
            {
                if (ctrl.TabStop == true)
                {
                    if (this.ActiveControl == ctrl) return true;
                }
            }
            return false;
        }

        //----------------------------------
        public bool IsActiveControl()
        //----------------------------------
        {
            // Both sub-forms are fetched up front but used only in the else branch.
            IFormBinderCutter		    cutterSubForm   = m_CutterSubFormManager.GetSubForm();
            IFormBinderShankHolder	    holderSubForm   = m_ShankHolderSubFormManager.GetSubForm();

            // Focus on a cutter button moves focus to the checked holder button. Otherwise, focus
            // already on a holder button returns true. Focus in the cutter sub-form moves to the
            // checked cutter button, and focus in the holder sub-form or on a step button moves to
            // the checked holder button. For example, with radBall focused and radBT40 checked,
            // radBT30 fails, radBT40 matches, focus goes to radBT40 and the method returns false.
            if(IsActiveTool()){
                // Checking one holder button unchecks the others in grpHolder, so at most one
                // branch matches; if none is checked, ActiveControl stays as it was.
                if (this.radBT30.Checked){
                    this.ActiveControl = this.radBT30;
                }
                else if (this.radBT40.Checked){
                    this.ActiveControl = this.radBT40;
                }
                else if (this.radBT50.Checked){
                    this.ActiveControl = this.radBT50;
                }
                else if (this.radNT40UM.Checked){
                    this.ActiveControl = this.radNT40UM;
                }
                else if (this.radNT50UM.Checked){
                    this.ActiveControl = this.radNT50UM;
                }
                else if (this.radHSKE25.Checked){
                    this.ActiveControl = this.radHSKE25;
                }
                else if (this.radHSKE32.Checked){
                    this.ActiveControl = this.radHSKE32;
                }
                else if (this.radHSKE40.Checked){
                    this.ActiveControl = this.radHSKE40;
                }
                else if (this.radHSKE50.Checked){
                    this.ActiveControl = this.radHSKE50;
                }
                else if (this.radHSKF63.Checked){
                    this.ActiveControl = this.radHSKF63;
                }
                else if (this.radHSKA40.Checked){
                    this.ActiveControl = this.radHSKA40;
                }
                else if (this.radHSKA50.Checked){
                    this.ActiveControl = this.radHSKA50;
                }
                else if (this.radHSKA63.Checked){
                    this.ActiveControl = this.radHSKA63;
                }
                else if (this.radHSKA100.Checked){
                    this.ActiveControl = this.radHSKA100;
                }
                else if (this.radHolderNone.Checked){
                    this.ActiveControl = this.radHolderNone;
                }
            }else{
                // This is the only path that returns true: focus already sits on a holder button,
                // so nothing is moved.
                if(IsActiveShank() == true) return true;

                // The cutter sub-form is asked first, so if both sub-forms reported focus the
                // cutter side would win.
                if(cutterSubForm.IsActiveControl()){
                    if (this.radTwistDrill.Checked){
                        this.ActiveControl = this.radTwistDrill;
                    }
                    else if (this.radChamfering.Checked){
                        this.ActiveControl = this.radChamfering;
                    }
                    else if (this.radSquare.Checked){
                        this.ActiveControl = this.radSquare;
                    }
                    else if (this.radBall.Checked){
                        this.ActiveControl = this.radBall;
                    }
                    else if (this.radCornerR.Checked){
                        this.ActiveControl = this.radCornerR;
                    }
                    else if (this.radReamer.Checked){
                        this.ActiveControl = this.radReamer;
                    }
                    else if (this.radTap.Checked){
                        this.ActiveControl = this.radTap;
                    }
                    else if (this.radBoring.Checked){
                        this.ActiveControl = this.radBoring;
                    }
                    else if (this.radFace.Checked){
                        this.ActiveControl = this.radFace;
                    }
                    else if (this.radCutterOther.Checked){
                        this.ActiveControl = this.radCutterOther;
                    }
                }else if(holderSubForm.IsActiveControl() || IsActiveShankShape()){
                    if (this.radBT30.Checked){
                        this.ActiveControl = this.radBT30;
                    }
                    else if (this.radBT40.Checked){
                        this.ActiveControl = this.radBT40;
                    }
                    else if (this.radBT50.Checked){
                        this.ActiveControl = this.radBT50;
                    }
                    else if (this.radNT40UM.Checked){
                        this.ActiveControl = this.radNT40UM;
                    }
                    else if (this.radNT50UM.Checked){
                        this.ActiveControl = this.radNT50UM;
                    }
                    else if (this.radHSKE25.Checked){
                        this.ActiveControl = this.radHSKE25;
                    }
                    else if (this.radHSKE32.Checked){
                        this.ActiveControl = this.radHSKE32;
                    }
                    else if (this.radHSKE40.Checked){
                        this.ActiveControl = this.radHSKE40;
                    }
                    else if (this.radHSKE50.Checked){
                        this.ActiveControl = this.radHSKE50;
                    }
                    else if (this.radHSKF63.Checked){
                        this.ActiveControl = this.radHSKF63;
                    }
                    else if (this.radHSKA40.Checked){
                        this.ActiveControl = this.radHSKA40;
                    }
                    else if (this.radHSKA50.Checked){
                        this.ActiveControl = this.radHSKA50;
                    }
                    else if (this.radHSKA63.Checked){
                        this.ActiveControl = this.radHSKA63;
                    }
                    else if (this.radHSKA100.Checked){
                        this.ActiveControl = this.radHSKA100;
                    }
                    else if (this.radHolderNone.Checked){
                        this.ActiveControl = this.radHolderNone;
                    }
                }
            }
            // False is returned both when focus was moved and when no branch applied.
            return false;
        }
        
        /// <summary>
        /// Hides each control in the group box whose own text is "INVISIBLE".
        /// </summary>
        private void GrpBoxVisible(System.Windows.Forms.GroupBox grp)
        {
            // Only direct children are visited, so nested groups need their own call.
            foreach (System.Windows.Forms.Control ctrl in grp.Controls)
            {
                // The match is exact and case-sensitive on the control's Text.
                if (ctrl.Text == "INVISIBLE")
                    ctrl.Visible = false;
            }
        }

        /// <summary>
        /// Hides marked controls on the form itself, then in each group. grpHolderShape needs its
        /// own call because the grpHolder pass checks only that group box's own text and does not
        /// descend into it.
        /// </summary>
        private void CtrlVisible()
        {
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                if (ctrl.Text != "INVISIBLE") continue;
                ctrl.Visible = false;
            }
            GrpBoxVisible(grpCutter);
            GrpBoxVisible(grpHolder);
            GrpBoxVisible(grpHolderShape);
        }
    }
}
