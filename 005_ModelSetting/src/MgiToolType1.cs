/*
 * Hosts the groove-tool input panel: three length boxes and a radio pair for the tip position,
 * filling and reading a TurningToolWithoutTip through the shared binder interface. Each text box
 * and radio button carries a PictureBox in its Tag, and ChangeTip swaps those Tags between the
 * plain and the SCRW picture sets by tip type before refreshing the main picture through
 * ImageChanger. GetFromForm writes the document only after all three boxes parse.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

using ModelSetting.Util;

namespace ModelSetting
{
  /// <summary>
  /// 溝入工具プロファイル設定画面2
  /// </summary>
  public partial class MgiToolType1 : Form, IFormBinderTurningToolWithoutTip
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MgiToolType1( IDutyMessenger parent )
    {
      // この呼び出しは、Windows フォーム デザイナで必要です。
      InitializeComponent();

      // A Form must have TopLevel false before it can be added to another control's Controls
      // collection; otherwise WinForms throws.
      this.TopLevel = false;

      //ユーザコントロールやgroupbox上にもイベントのターゲットを設定
      this.GrpBoxSetEvent( parent, this.Controls );

      // Focus starts on the first length box, and radPos0 is the default until SetToForm is
      // called.
      this.ActiveControl = this.txtL1;
      this.radPos0.Checked = true;
    }

    /// <summary>
    /// 溝入工具の形状変更
    /// </summary>
    public void ChangeTip( ModelSettingDoc.TurningTipType.Type type )
    {
      EventArgs e = null;

      // Only Round1 and Angle1 are handled; any other type leaves the group visibility and every
      // Tag as it was.
      switch( type )
      {
        case ModelSettingDoc.TurningTipType.Type.Round1:

          //半径指示
          this.grpTipShift.Visible = false;

          // Round1 points the three length boxes at the SCRW pictures but does not touch the radio
          // Tags, since the radio group is hidden.
          this.txtL1.Tag = this.pctL1SCRW;
          this.txtL2.Tag = this.pctL2SCRW;
          this.txth.Tag = this.pcthSCRW;

          break;

        case ModelSettingDoc.TurningTipType.Type.Angle1:

          //角度指示
          this.grpTipShift.Visible = true;

          this.txtL1.Tag = this.pctL1;
          this.txtL2.Tag = this.pctL2;
          this.txth.Tag = this.pcth;

          // The radio Tags are set back to their original pictures here.
          this.radPos0.Tag = this.pctPos0;
          this.radPos1.Tag = this.pctPos1;

          break;
      }

      // ImageChanger runs after the switch so it sees the Tags just assigned.
      ImageChanger ic = new ImageChanger( pctMain );
      ic.Do( txtL1, e );
    }

    #region IFormBinderTurningToolWithoutTip メンバ

    /// <summary>
    /// アクティブコントロールの有無を取得
    /// </summary>
    public virtual bool IsActiveControl()
    {
      // Only direct children with TabStop true are compared; labels and picture boxes are skipped.
      foreach( Control a_Control in this.Controls )
      {
        if( a_Control.TabStop == true )
        {
          if( this.ActiveControl == a_Control )
          {
            return true;
          }
        }
      }

      return false;
    }

    public virtual void SetToForm(ModelSettingDoc.TurningToolWithoutTip p)
    {
      this.txtL1.Text = p.L1.ToString();
      this.txtL2.Text = p.L2.ToString();
      this.txth.Text = p.h.ToString();
      // Position 1 checks radPos1; any other value, such as 0, 2 or -1, checks radPos0, so exactly
      // one button ends up checked.
      this.radPos1.Checked = p.Position == 1;
      this.radPos0.Checked = p.Position != 1;
    }

    /// <summary>
    /// An empty or non-numeric field is refused and p is left as it was.
    /// </summary>
    public virtual bool GetFromForm(ModelSettingDoc.TurningToolWithoutTip p)
    {
      double[] v;
      if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txth))
      {
        return false;
      }
      p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.MgiType1;
      p.L1 = v[0];
      p.L2 = v[1];
      p.h = v[2];
      // Any state other than radPos1 is stored as 0, so a loaded Position of 2 comes back as 0.
      p.Position = this.radPos1.Checked ? 1 : 0;
      return true;
    }

    /// <summary>
    /// 文字列入力が可能な項目が存在するか確認、存在しなかったら現在アクティブな項目を返します
    /// </summary>
    public Control CheckExistTxtColumn()
    {
      return this.ActiveControl;
    }

    #endregion
  }
}
