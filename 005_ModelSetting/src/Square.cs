/*
 * Provides a borderless, non-top-level form that edits four numeric fields of a
 * ModelSettingDoc.Cutter (LargeD, SmallD, L, LC) through text boxes in one group box. The
 * constructor builds the controls and subscribes the two diameter boxes' Leave events to one
 * handler. That handler fills an empty or zero diameter from the other. It then hides controls
 * marked "INVISIBLE" and the boxes those labels caption. SetToForm writes the cutter's values into
 * the boxes. GetFromForm parses them back in the same order and marks the cutter as Square only
 * when all four parse.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting
{
    public partial class Square : System.Windows.Forms.Form, IFormBinderCutter
    {
        private System.Windows.Forms.GroupBox grpShape;
        private System.Windows.Forms.PictureBox pctMain;
        private System.Windows.Forms.Label lblLc;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblSmallD;
        private System.Windows.Forms.Label lblD;
        private System.Windows.Forms.Label lblLargeD;
        private System.Windows.Forms.TextBox txtLC;
        private System.Windows.Forms.TextBox txtL;
        private System.Windows.Forms.TextBox txtSmallD;
        private System.Windows.Forms.TextBox txtLargeD;
        private System.Windows.Forms.PictureBox pctSmallD;
        private System.Windows.Forms.PictureBox pctLC;
        private System.Windows.Forms.PictureBox pctL;
        private System.Windows.Forms.PictureBox pctD;
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
          if (disposing)
          {
            if (components != null)
            {
              components.Dispose();
            }
          }
          base.Dispose(disposing);
        }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Square));
      this.grpShape = new System.Windows.Forms.GroupBox();
      this.pctSmallD = new System.Windows.Forms.PictureBox();
      this.pctLC = new System.Windows.Forms.PictureBox();
      this.pctL = new System.Windows.Forms.PictureBox();
      this.pctD = new System.Windows.Forms.PictureBox();
      this.lblLc = new System.Windows.Forms.Label();
      this.lblL = new System.Windows.Forms.Label();
      this.lblSmallD = new System.Windows.Forms.Label();
      this.lblLargeD = new System.Windows.Forms.Label();
      this.txtLC = new System.Windows.Forms.TextBox();
      this.txtL = new System.Windows.Forms.TextBox();
      this.txtSmallD = new System.Windows.Forms.TextBox();
      this.txtLargeD = new System.Windows.Forms.TextBox();
      this.pctMain = new System.Windows.Forms.PictureBox();
      this.grpShape.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
      this.SuspendLayout();
      // 
      // grpShape
      // 
      this.grpShape.Controls.Add(this.pctSmallD);
      this.grpShape.Controls.Add(this.pctLC);
      this.grpShape.Controls.Add(this.pctL);
      this.grpShape.Controls.Add(this.pctD);
      this.grpShape.Controls.Add(this.lblLc);
      this.grpShape.Controls.Add(this.lblL);
      this.grpShape.Controls.Add(this.lblSmallD);
      this.grpShape.Controls.Add(this.lblLargeD);
      this.grpShape.Controls.Add(this.txtLC);
      this.grpShape.Controls.Add(this.txtL);
      this.grpShape.Controls.Add(this.txtSmallD);
      this.grpShape.Controls.Add(this.txtLargeD);
      this.grpShape.Controls.Add(this.pctMain);
      resources.ApplyResources(this.grpShape, "grpShape");
      this.grpShape.Name = "grpShape";
      this.grpShape.TabStop = false;
      this.grpShape.Tag = "";
      // 
      // pctSmallD
      // 
      resources.ApplyResources(this.pctSmallD, "pctSmallD");
      this.pctSmallD.Name = "pctSmallD";
      this.pctSmallD.TabStop = false;
      // 
      // pctLC
      // 
      resources.ApplyResources(this.pctLC, "pctLC");
      this.pctLC.Name = "pctLC";
      this.pctLC.TabStop = false;
      // 
      // pctL
      // 
      resources.ApplyResources(this.pctL, "pctL");
      this.pctL.Name = "pctL";
      this.pctL.TabStop = false;
      // 
      // pctD
      // 
      resources.ApplyResources(this.pctD, "pctD");
      this.pctD.Name = "pctD";
      this.pctD.TabStop = false;
      // 
      // lblLc
      // 
      resources.ApplyResources(this.lblLc, "lblLc");
      this.lblLc.Name = "lblLc";
      // 
      // lblL
      // 
      resources.ApplyResources(this.lblL, "lblL");
      this.lblL.Name = "lblL";
      // 
      // lblSmallD
      // 
      resources.ApplyResources(this.lblSmallD, "lblSmallD");
      this.lblSmallD.Name = "lblSmallD";
      // 
      // lblLargeD
      // 
      resources.ApplyResources(this.lblLargeD, "lblLargeD");
      this.lblLargeD.Name = "lblLargeD";
      // 
      // txtLC
      // 
      resources.ApplyResources(this.txtLC, "txtLC");
      this.txtLC.Name = "txtLC";
      this.txtLC.Tag = this.pctLC;
      // 
      // txtL
      // 
      resources.ApplyResources(this.txtL, "txtL");
      this.txtL.Name = "txtL";
      this.txtL.Tag = this.pctL;
      // 
      // txtSmallD
      // 
      resources.ApplyResources(this.txtSmallD, "txtSmallD");
      this.txtSmallD.Name = "txtSmallD";
      this.txtSmallD.Tag = this.pctSmallD;
      // 
      // txtLargeD
      // 
      resources.ApplyResources(this.txtLargeD, "txtLargeD");
      this.txtLargeD.Name = "txtLargeD";
      this.txtLargeD.Tag = this.pctD;
      // 
      // pctMain
      // 
      this.pctMain.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.pctMain, "pctMain");
      this.pctMain.Name = "pctMain";
      this.pctMain.TabStop = false;
      // 
      // Square
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.grpShape);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Square";
      this.grpShape.ResumeLayout(false);
      this.grpShape.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Returns true when the form's ActiveControl is a direct child of the group box with
		/// TabStop set. The picture boxes have TabStop false, so they do not match.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			IEnumerator enumerator = null;
			Control current;

			try
			{
				for (enumerator = this.grpShape.Controls.GetEnumerator();
					 enumerator.MoveNext();)
				{
					current = (Control)enumerator.Current;

					if (current.TabStop && this.ActiveControl == current)
						return true;
				}
				return false;
			}
			finally
			{
				// Disposes the enumerator as foreach would, and only when it implements
				// IDisposable. It is null if GetEnumerator threw.
				object objTemp = enumerator as IDisposable;
				if (objTemp != null)
				{
					((IDisposable)objTemp).Dispose();
				}
			}
		}
		
    /// <summary>
    /// Runs on Leave of txtLargeD or txtSmallD and tells them apart by sender. For example, leaving
    /// txtLargeD with "6" while txtSmallD reads "0" copies "6" into txtSmallD. A nonzero or
    /// unparseable small diameter is kept.
    /// </summary>
    private void Square_TextLeave(object sender, System.EventArgs e)
    {
      TextBox txt = sender as TextBox;

      if (txt == this.txtLargeD)
      {
        // Setting an empty box to "0" first lets the zero test below handle it, so the empty box
        // also receives the other diameter.
        if (this.txtSmallD.Text.Length == 0) this.txtSmallD.Text = "0";

        double dblTemp = 0;
        // Parses with the current culture; an exact comparison with 0 also accepts "-0".
        if (double.TryParse(this.txtSmallD.Text, out dblTemp))
        {
          if(dblTemp == 0)this.txtSmallD.Text = this.txtLargeD.Text;
        }
      }
      else if (txt == this.txtSmallD)
      {
        // Same rule in reverse: leaving the small diameter fills an empty or zero large diameter.
        if (this.txtLargeD.Text.Length == 0) this.txtLargeD.Text = "0";

        double dblTemp = 0;
        if (double.TryParse(this.txtLargeD.Text, out dblTemp))
        {
          if(dblTemp == 0)this.txtLargeD.Text = this.txtSmallD.Text;
        }
      }
    }

    /// <summary>
    /// Maps a captioning label to its box by reference; note that lblLc pairs with txtLC. Other
    /// controls are ignored.
    /// </summary>
    private void CtrlVisible(Control ctrl)
    {
      if (ctrl.Text != "INVISIBLE") return;

      if (ctrl == this.lblSmallD)
      {
        this.txtSmallD.Visible = false;
      }
      else if (ctrl == this.lblLargeD)
      {
        this.txtLargeD.Visible = false;
      }
      else if (ctrl == this.lblL)
      {
        this.txtL.Visible = false;
      }
      else if (ctrl == this.lblLc)
      {
        this.txtLC.Visible = false;
      }
    }

    /// <summary>
    /// Hides each control in the group box whose own text is "INVISIBLE" and the inputs they label.
    /// </summary>
    private void GrpBoxVisible(GroupBox grp)
    {
      foreach (Control ctrl in grp.Controls)
      {
        if (ctrl.Text == "INVISIBLE")
          ctrl.Visible = false;
        CtrlVisible(ctrl);
      }
    }

    /// <summary>
    /// Checks the form's own children first, then the group box's children, where the labels and
    /// inputs are.
    /// </summary>
    private void CtrlVisible()
    {
      IEnumerator enumerator = null;

			try
			{
        for (enumerator = this.Controls.GetEnumerator();
					 enumerator.MoveNext();)
        {
          Control ctrl = (Control)enumerator.Current;
          if (ctrl.Text != "INVISIBLE") continue;
          ctrl.Visible = false;
        }
      }
			finally
			{
				object objTemp = enumerator as IDisposable;
				if (objTemp != null)
				{
					((IDisposable)objTemp).Dispose();
				}
			}

			GrpBoxVisible(this.grpShape);
    }

    public Square()
    {
      InitializeComponent();
      // Cleared so the form can be hosted as a child of another container.
      this.TopLevel = false;
      // The subscriptions must follow InitializeComponent, which creates the boxes. Hiding runs
      // last, after the resource texts are applied.
      this.txtLargeD.Leave += new System.EventHandler(this.Square_TextLeave);
      this.txtSmallD.Leave += new System.EventHandler(this.Square_TextLeave);
      CtrlVisible();
    }

    public virtual void SetToForm(ModelSettingDoc.Cutter p)
    {
      // Uses culture-dependent ToString formatting, matching how the values are parsed back.
      this.txtLargeD.Text = p.LargeD.ToString();
      this.txtSmallD.Text = p.SmallD.ToString();
      this.txtL.Text = p.L.ToString();
      this.txtLC.Text = p.LC.ToString();
    }

    public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
    {
      double[] v;
      // Argument order fixes the index: LargeD→v[0], SmallD→v[1], L→v[2], LC→v[3]. A failed parse
      // leaves the cutter unwritten.
      if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtSmallD, this.txtL, this.txtLC))
      {
        return false;
      }
      // The type is assigned only after a successful parse, alongside the four values.
      p.Type = ModelSettingDoc.Cutter.CutterType.Square;
      p.LargeD = v[0];
      p.SmallD = v[1];
      p.L = v[2];
      p.LC = v[3];
      return true;
    }
  }
}
