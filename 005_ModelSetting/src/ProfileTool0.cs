/*
 * Hosts the stepped-tool input panel: five numeric boxes for L1, L2, b, F and h, moved to and from
 * a TurningToolWithoutTip. It implements the same binder interface as the other tool panels, but
 * it has no tip-shape switch and no position choice.
 */
using System.Data.SqlTypes;
using System.Windows.Forms;

using ModelSetting.Util;

namespace ModelSetting
{
  /// <summary>
  /// 段付、ステップ工具プロファイル設定画面
  /// </summary>
  public partial class ProfileTool0 : Form, IFormBinderTurningToolWithoutTip
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ProfileTool0( IDutyMessenger parent )
    {
      InitializeComponent();

      // Without TopLevel false the form could not be placed inside a parent container.
      TopLevel = false;

      this.GrpBoxSetEvent( parent, Controls );

      ActiveControl = txtL1;
    }

    #region IFormBinderTurningToolWithoutTip メンバ

    /// <summary>
    /// アクティブコントロールの有無を取得
    /// </summary>
    public virtual bool IsActiveControl()
    {
      // Only direct children with TabStop true count, which here means the text boxes.
      foreach( Control a_Control in Controls )
      {
        if( a_Control.TabStop == true )
        {
          if( ActiveControl == a_Control )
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
      // The boxes are passed in the same order that v[0] to v[4] are read below, so a reordering
      // here must be mirrored there.
      if (!PanelInput.TryGetDoubles(out v, this.txtL1, this.txtL2, this.txtb, this.txtF, this.txth))
      {
        return false;
      }
      // The Type is set only after every box parses, which marks the body as Profile0.
      p.Type = ModelSettingDoc.TurningToolWithoutTip.BodyType.Profile0;
      p.L1 = v[0];
      p.L2 = v[1];
      p.b = v[2];
      p.F = v[3];
      p.h = v[4];
      return true;
    }

    /// <summary>
    /// 文字列入力が可能な項目が存在するか確認、存在しなかったら現在アクティブな項目を返します
    /// </summary>
    public Control CheckExistTxtColumn()
    {
      // The current ActiveControl is returned as it is and may be null.
      return ActiveControl;
    }

    #endregion
  }
}
