/*
 * Provides a borderless, non-top-level form that edits four numeric fields of a
 * ModelSettingDoc.Cutter (SmallD, R, L, LC) through text boxes inside one group box. The
 * constructor builds the controls and then hides any control whose Text is "INVISIBLE", along with
 * the text box that such a label captions. SetToForm writes the cutter's values into the boxes.
 * GetFromForm parses them back in the same order and marks the cutter as Ball only when every box
 * parses. IsActiveControl reports whether focus is on a tab-stop control of the group box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ModelSetting
{
  public partial class Ball : System.Windows.Forms.Form, IFormBinderCutter
  {
    private System.Windows.Forms.GroupBox grpShape;
    private System.Windows.Forms.PictureBox pctMain;
    private System.Windows.Forms.Label lblLC;
    private System.Windows.Forms.Label lblL;
    private System.Windows.Forms.Label lblSmallD;
    private System.Windows.Forms.Label lblR;
    private System.Windows.Forms.TextBox txtLC;
    private System.Windows.Forms.TextBox txtL;
    private System.Windows.Forms.TextBox txtSmallD;
    private System.Windows.Forms.TextBox txtR;
    private System.Windows.Forms.PictureBox pctL;
    private System.Windows.Forms.PictureBox pctD;
    private System.Windows.Forms.PictureBox pctLC;
    private System.Windows.Forms.PictureBox pctR;
    private System.ComponentModel.Container components = null;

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
    /// 디자이너 지원에 필요한 메서드입니다.
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ball));
      this.grpShape = new System.Windows.Forms.GroupBox();
      this.pctL = new System.Windows.Forms.PictureBox();
      this.pctD = new System.Windows.Forms.PictureBox();
      this.pctLC = new System.Windows.Forms.PictureBox();
      this.pctR = new System.Windows.Forms.PictureBox();
      this.lblLC = new System.Windows.Forms.Label();
      this.lblL = new System.Windows.Forms.Label();
      this.lblSmallD = new System.Windows.Forms.Label();
      this.lblR = new System.Windows.Forms.Label();
      this.txtLC = new System.Windows.Forms.TextBox();
      this.txtL = new System.Windows.Forms.TextBox();
      this.txtSmallD = new System.Windows.Forms.TextBox();
      this.txtR = new System.Windows.Forms.TextBox();
      this.pctMain = new System.Windows.Forms.PictureBox();
      this.grpShape.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctR)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).BeginInit();
      this.SuspendLayout();
      // 
      // grpShape
      // 
      this.grpShape.Controls.Add(this.pctL);
      this.grpShape.Controls.Add(this.pctD);
      this.grpShape.Controls.Add(this.pctLC);
      this.grpShape.Controls.Add(this.pctR);
      this.grpShape.Controls.Add(this.lblLC);
      this.grpShape.Controls.Add(this.lblL);
      this.grpShape.Controls.Add(this.lblSmallD);
      this.grpShape.Controls.Add(this.lblR);
      this.grpShape.Controls.Add(this.txtLC);
      this.grpShape.Controls.Add(this.txtL);
      this.grpShape.Controls.Add(this.txtSmallD);
      this.grpShape.Controls.Add(this.txtR);
      this.grpShape.Controls.Add(this.pctMain);
      resources.ApplyResources(this.grpShape, "grpShape");
      this.grpShape.Name = "grpShape";
      this.grpShape.TabStop = false;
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
      // pctLC
      // 
      resources.ApplyResources(this.pctLC, "pctLC");
      this.pctLC.Name = "pctLC";
      this.pctLC.TabStop = false;
      // 
      // pctR
      // 
      resources.ApplyResources(this.pctR, "pctR");
      this.pctR.Name = "pctR";
      this.pctR.TabStop = false;
      // 
      // lblLC
      // 
      resources.ApplyResources(this.lblLC, "lblLC");
      this.lblLC.Name = "lblLC";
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
      // lblR
      // 
      resources.ApplyResources(this.lblR, "lblR");
      this.lblR.Name = "lblR";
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
      this.txtSmallD.Tag = this.pctD;
      // 
      // txtR
      // 
      resources.ApplyResources(this.txtR, "txtR");
      this.txtR.Name = "txtR";
      this.txtR.Tag = this.pctR;
      // 
      // pctMain
      // 
      this.pctMain.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.pctMain, "pctMain");
      this.pctMain.Name = "pctMain";
      this.pctMain.TabStop = false;
      // 
      // Ball
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.grpShape);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "Ball";
      this.grpShape.ResumeLayout(false);
      this.grpShape.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctL)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctD)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctLC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctR)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pctMain)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Walks the group box's direct children and returns true as soon as one with TabStop set
		/// is the form's ActiveControl. The picture boxes and the group box have TabStop false, so
		/// focus on them does not count. An empty collection gives false.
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
				// This does what foreach does on exit: the enumerator is disposed only if it
				// implements IDisposable. It is still null if GetEnumerator threw, in which case
				// the cast yields null and nothing is disposed.
				object objTemp = enumerator as IDisposable;
				if (objTemp != null)
				{
					((IDisposable)objTemp).Dispose();
				}
			}
		}

    /// <summary>
    /// Matches a label by reference to the text box it captions and hides that box. A control with
    /// any other text, or one that is not one of the four labels, is left untouched.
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
      else if (ctrl == this.lblL)
      {
        this.txtL.Visible = false;
      }
      else if (ctrl == this.lblLC)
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
    /// Checks the form's direct children first, then the group box's children through
    /// GrpBoxVisible, since the labels and inputs sit one level down.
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

    public Ball()
    {
      InitializeComponent();
      // Cleared so the form can be hosted inside another container. Hiding runs afterwards because
      // the texts it inspects are set by InitializeComponent.
      this.TopLevel = false;
      CtrlVisible();
    }

    public virtual void SetToForm(ModelSettingDoc.Cutter p)
    {
      // ToString formats each double with the current culture, so the box text follows that
      // culture.
      this.txtSmallD.Text = p.SmallD.ToString();
      this.txtR.Text = p.R.ToString();
      this.txtL.Text = p.L.ToString();
      this.txtLC.Text = p.LC.ToString();
    }

    public virtual bool GetFromForm(ModelSettingDoc.Cutter p)
    {
      double[] v;
      // Argument order fixes the array index: SmallD→v[0], R→v[1], L→v[2], LC→v[3]. On failure
      // this method writes nothing to the cutter and returns false.
      if (!PanelInput.TryGetDoubles(out v, this.txtSmallD, this.txtR, this.txtL, this.txtLC))
      {
        return false;
      }
      // The type is set only after a successful parse, together with the values.
      p.Type = ModelSettingDoc.Cutter.CutterType.Ball;
      p.SmallD = v[0];
      p.R = v[1];
      p.L = v[2];
      p.LC = v[3];
      return true;
    }
  }
}
