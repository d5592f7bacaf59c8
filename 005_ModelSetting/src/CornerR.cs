/*
 * Provides a borderless, non-top-level form that edits five numeric fields of a
 * ModelSettingDoc.Cutter (LargeD, SmallD, R, L, LC) through text boxes in one group box. The Tag
 * of each box refers to a picture box. After construction, controls whose Text is "INVISIBLE" are
 * hidden, along with the text boxes such labels caption. SetToForm fills the boxes from a cutter.
 * GetFromForm parses all five back in a fixed order and marks the cutter as CornerR only when
 * every box parses. A leave handler for the two diameter boxes copies one diameter into the other
 * while that other is empty or zero.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting
{
  public partial class CornerR : System.Windows.Forms.Form, IFormBinderCutter
  {
    private System.Windows.Forms.GroupBox grpShape;
    private System.Windows.Forms.PictureBox pctMain;
    private System.Windows.Forms.Label lblLc;
    private System.Windows.Forms.Label lblL;
    private System.Windows.Forms.Label lblR;
    private System.Windows.Forms.Label lblLargeD;
    private System.Windows.Forms.TextBox txtLc;
    private System.Windows.Forms.TextBox txtL;
    private System.Windows.Forms.TextBox txtR;
    private System.Windows.Forms.TextBox txtLargeD;
    private System.Windows.Forms.Label lblSmallD;
    private System.Windows.Forms.TextBox txtSmallD;
    private System.Windows.Forms.PictureBox pctL;
    private System.Windows.Forms.PictureBox pctD;
    private System.Windows.Forms.PictureBox pctLC;
    private System.Windows.Forms.PictureBox pctR;
    private System.Windows.Forms.PictureBox pctSmallD;
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CornerR));
      this.grpShape = new System.Windows.Forms.GroupBox();
      this.pctSmallD = new System.Windows.Forms.PictureBox();
      this.pctL = new System.Windows.Forms.PictureBox();
      this.pctD = new System.Windows.Forms.PictureBox();
      this.pctLC = new System.Windows.Forms.PictureBox();
      this.pctR = new System.Windows.Forms.PictureBox();
      this.lblSmallD = new System.Windows.Forms.Label();
      this.txtSmallD = new System.Windows.Forms.TextBox();
      this.lblLc = new System.Windows.Forms.Label();
      this.lblL = new System.Windows.Forms.Label();
      this.lblR = new System.Windows.Forms.Label();
      this.lblLargeD = new System.Windows.Forms.Label();
      this.txtLc = new System.Windows.Forms.TextBox();
      this.txtL = new System.Windows.Forms.TextBox();
      this.txtR = new System.Windows.Forms.TextBox();
      this.txtLargeD = new System.Windows.Forms.TextBox();
      this.pctMain = new System.Windows.Forms.PictureBox();
      this.grpShape.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
      this.SuspendLayout();
      // 
      // grpShape
      // 
      this.grpShape.AccessibleDescription = null;
      this.grpShape.AccessibleName = null;
      resources.ApplyResources(this.grpShape, "grpShape");
      this.grpShape.BackgroundImage = null;
      this.grpShape.Controls.Add(this.pctSmallD);
      this.grpShape.Controls.Add(this.pctL);
      this.grpShape.Controls.Add(this.pctD);
      this.grpShape.Controls.Add(this.pctLC);
      this.grpShape.Controls.Add(this.pctR);
      this.grpShape.Controls.Add(this.lblSmallD);
      this.grpShape.Controls.Add(this.txtSmallD);
      this.grpShape.Controls.Add(this.lblLc);
      this.grpShape.Controls.Add(this.lblL);
      this.grpShape.Controls.Add(this.lblR);
      this.grpShape.Controls.Add(this.lblLargeD);
      this.grpShape.Controls.Add(this.txtLc);
      this.grpShape.Controls.Add(this.txtL);
      this.grpShape.Controls.Add(this.txtR);
      this.grpShape.Controls.Add(this.txtLargeD);
      this.grpShape.Controls.Add(this.pctMain);
      this.grpShape.Font = null;
      this.grpShape.Name = "grpShape";
      this.grpShape.TabStop = false;
      // 
      // pctSmallD
      // 
      this.pctSmallD.AccessibleDescription = null;
      this.pctSmallD.AccessibleName = null;
      resources.ApplyResources(this.pctSmallD, "pctSmallD");
      this.pctSmallD.BackgroundImage = null;
      this.pctSmallD.Font = null;
      this.pctSmallD.Name = "pctSmallD";
      this.pctSmallD.TabStop = false;
      // 
      // pctL
      // 
      this.pctL.AccessibleDescription = null;
      this.pctL.AccessibleName = null;
      resources.ApplyResources(this.pctL, "pctL");
      this.pctL.BackgroundImage = null;
      this.pctL.Font = null;
      this.pctL.Name = "pctL";
      this.pctL.TabStop = false;
      // 
      // pctD
      // 
      this.pctD.AccessibleDescription = null;
      this.pctD.AccessibleName = null;
      resources.ApplyResources(this.pctD, "pctD");
      this.pctD.BackgroundImage = null;
      this.pctD.Font = null;
      this.pctD.Name = "pctD";
      this.pctD.TabStop = false;
      // 
      // pctLC
      // 
      this.pctLC.AccessibleDescription = null;
      this.pctLC.AccessibleName = null;
      resources.ApplyResources(this.pctLC, "pctLC");
      this.pctLC.BackgroundImage = null;
      this.pctLC.Font = null;
      this.pctLC.Name = "pctLC";
      this.pctLC.TabStop = false;
      // 
      // pctR
      // 
      this.pctR.AccessibleDescription = null;
      this.pctR.AccessibleName = null;
      resources.ApplyResources(this.pctR, "pctR");
      this.pctR.BackgroundImage = null;
      this.pctR.Font = null;
      this.pctR.Name = "pctR";
      this.pctR.TabStop = false;
      // 
      // lblSmallD
      // 
      this.lblSmallD.AccessibleDescription = null;
      this.lblSmallD.AccessibleName = null;
      resources.ApplyResources(this.lblSmallD, "lblSmallD");
      this.lblSmallD.Font = null;
      this.lblSmallD.Name = "lblSmallD";
      // 
      // txtSmallD
      // 
      this.txtSmallD.AccessibleDescription = null;
      this.txtSmallD.AccessibleName = null;
      resources.ApplyResources(this.txtSmallD, "txtSmallD");
      this.txtSmallD.BackgroundImage = null;
      this.txtSmallD.Font = null;
      this.txtSmallD.Name = "txtSmallD";
      this.txtSmallD.Tag = this.pctSmallD;
      // 
      // lblLc
      // 
      this.lblLc.AccessibleDescription = null;
      this.lblLc.AccessibleName = null;
      resources.ApplyResources(this.lblLc, "lblLc");
      this.lblLc.Font = null;
      this.lblLc.Name = "lblLc";
      // 
      // lblL
      // 
      this.lblL.AccessibleDescription = null;
      this.lblL.AccessibleName = null;
      resources.ApplyResources(this.lblL, "lblL");
      this.lblL.Font = null;
      this.lblL.Name = "lblL";
      // 
      // lblR
      // 
      this.lblR.AccessibleDescription = null;
      this.lblR.AccessibleName = null;
      resources.ApplyResources(this.lblR, "lblR");
      this.lblR.Font = null;
      this.lblR.Name = "lblR";
      // 
      // lblLargeD
      // 
      this.lblLargeD.AccessibleDescription = null;
      this.lblLargeD.AccessibleName = null;
      resources.ApplyResources(this.lblLargeD, "lblLargeD");
      this.lblLargeD.Font = null;
      this.lblLargeD.Name = "lblLargeD";
      // 
      // txtLc
      // 
      this.txtLc.AccessibleDescription = null;
      this.txtLc.AccessibleName = null;
      resources.ApplyResources(this.txtLc, "txtLc");
      this.txtLc.BackgroundImage = null;
      this.txtLc.Font = null;
      this.txtLc.Name = "txtLc";
      this.txtLc.Tag = this.pctLC;
      // 
      // txtL
      // 
      this.txtL.AccessibleDescription = null;
      this.txtL.AccessibleName = null;
      resources.ApplyResources(this.txtL, "txtL");
      this.txtL.BackgroundImage = null;
      this.txtL.Font = null;
      this.txtL.Name = "txtL";
      this.txtL.Tag = this.pctL;
      // 
      // txtR
      // 
      this.txtR.AccessibleDescription = null;
      this.txtR.AccessibleName = null;
      resources.ApplyResources(this.txtR, "txtR");
      this.txtR.BackgroundImage = null;
      this.txtR.Font = null;
      this.txtR.Name = "txtR";
      this.txtR.Tag = this.pctR;
      // 
      // txtLargeD
      // 
      this.txtLargeD.AccessibleDescription = null;
      this.txtLargeD.AccessibleName = null;
      resources.ApplyResources(this.txtLargeD, "txtLargeD");
      this.txtLargeD.BackgroundImage = null;
      this.txtLargeD.Font = null;
      this.txtLargeD.Name = "txtLargeD";
      this.txtLargeD.Tag = this.pctD;
      // 
      // pctMain
      // 
      this.pctMain.AccessibleDescription = null;
      this.pctMain.AccessibleName = null;
      resources.ApplyResources(this.pctMain, "pctMain");
      this.pctMain.BackColor = System.Drawing.Color.Transparent;
      this.pctMain.BackgroundImage = null;
      this.pctMain.Font = null;
      this.pctMain.Name = "pctMain";
      this.pctMain.TabStop = false;
      // 
      // CornerR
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
      this.Name = "CornerR";
      this.grpShape.ResumeLayout(false);
      this.grpShape.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctSmallD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Returns true when the form's ActiveControl is a direct child of the group box with
		/// TabStop set. Picture boxes and the group box have TabStop false, so focus on them does
		/// not count, and an empty collection gives false.
		/// </summary>
		public virtual bool IsActiveControl()
		{
			IEnumerator enumerator = null;
			try
			{
				for (enumerator = this.grpShape.Controls.GetEnumerator();
					enumerator.MoveNext();)
				{
					if (((Control)enumerator.Current).TabStop &&
						this.ActiveControl == (Control)enumerator.Current)
						return true;
				}
				return false;
			}
			finally
			{
				// Disposes the enumerator as foreach would, and only if it implements IDisposable.
				// It stays null if GetEnumerator threw.
				object objTemp = enumerator as IDisposable;
				if (objTemp != null)
				{
					((IDisposable)objTemp).Dispose();
				}
			}
		}

    /// <summary>
    /// Tells the two diameter boxes apart by sender; any other sender, including a non-TextBox,
    /// does nothing. For example, leaving txtLargeD with "12" while txtSmallD is empty first sets
    /// txtSmallD to "0", which parses as zero, so "12" is copied in. If txtSmallD holds "8", or
    /// text that does not parse, it is kept.
    /// </summary>
    private void CornerR_TextLeave(object sender, System.EventArgs e)
    {
      TextBox txt = sender as TextBox;

      if (txt == this.txtLargeD)
      {
        // An empty box becomes "0" first so the parse below treats it as zero instead of failing.
        if (this.txtSmallD.Text.Length == 0) this.txtSmallD.Text = "0";

        double dblTemp = 0;
        // Parses with the current culture and compares exactly, so "0", "0.0" and "-0" all count
        // as zero.
        if (double.TryParse(this.txtSmallD.Text, out dblTemp))
        {
          if(dblTemp == 0)this.txtSmallD.Text = this.txtLargeD.Text;
        }
      }
      else if (txt == this.txtSmallD)
      {
        // Mirrors the branch above with the roles swapped: leaving the small diameter fills an
        // empty or zero large diameter.
        if (this.txtLargeD.Text.Length == 0) this.txtLargeD.Text = "0";

        double dblTemp = 0;
        if (double.TryParse(this.txtLargeD.Text, out dblTemp))
        {
          if(dblTemp == 0)this.txtLargeD.Text = this.txtSmallD.Text;
        }
      }
    }

    /// <summary>
    /// Only the five captioning labels map to a box, e.g. lblLc to txtLc. Labels are compared by
    /// reference.
    /// </summary>
    private void CtrlVisible(Control ctrl)
    {
      if (ctrl.Text != "INVISIBLE") return;

      if (ctrl == this.lblR)
      {
        this.txtR.Visible = false;
      }
      else if (ctrl == this.lblSmallD)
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
        this.txtLc.Visible = false;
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
    /// Makes two passes: first the form's direct children, then the group box's children through
    /// GrpBoxVisible.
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

    public CornerR()
    {
      InitializeComponent();
      // Needed before the form can be placed in another container. Hiding comes after
      // InitializeComponent has set the texts it checks.
      this.TopLevel = false;
      CtrlVisible();
    }

    public virtual void SetToForm(ModelSettingDoc.Cutter p)
    {
      // Each value is formatted with the current culture by ToString.
      this.txtLargeD.Text = p.LargeD.ToString();
      this.txtSmallD.Text = p.SmallD.ToString();
      this.txtR.Text = p.R.ToString();
      this.txtL.Text = p.L.ToString();
      this.txtLc.Text = p.LC.ToString();
    }

    public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
    {
      double[] v;
      // Argument order fixes the index: LargeD→v[0], SmallD→v[1], R→v[2], L→v[3], LC→v[4]. On
      // failure the cutter is not written.
      if (!PanelInput.TryGetDoubles(out v, this.txtLargeD, this.txtSmallD, this.txtR, this.txtL, this.txtLc))
      {
        return false;
      }
      // The type and values are set together, only once all five parse.
      p.Type = ModelSettingDoc.Cutter.CutterType.CornerR;
      p.LargeD = v[0];
      p.SmallD = v[1];
      p.R = v[2];
      p.L = v[3];
      p.LC = v[4];
      return true;
    }
  }
}
