namespace ModelSetting
{
  partial class MgiToolType1
  {
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースは破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose( bool disposing )
    {
      try
      {
        if ( disposing && ( components != null ) )
        {
          components.Dispose( );
        }
      }
      finally
      {
        base.Dispose( disposing );
      }
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent( )
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MgiToolType1 ) );
      this.pctMain = new System.Windows.Forms.PictureBox();
      this.pctL1 = new System.Windows.Forms.PictureBox();
      this.pctL2 = new System.Windows.Forms.PictureBox();
      this.pcth = new System.Windows.Forms.PictureBox();
      this.txtL1 = new System.Windows.Forms.TextBox();
      this.lblL1 = new System.Windows.Forms.Label();
      this.txtL2 = new System.Windows.Forms.TextBox();
      this.lblL2 = new System.Windows.Forms.Label();
      this.txth = new System.Windows.Forms.TextBox();
      this.lblh = new System.Windows.Forms.Label();
      this.grpTipShift = new System.Windows.Forms.GroupBox();
      this.radPos1 = new System.Windows.Forms.RadioButton();
      this.radPos0 = new System.Windows.Forms.RadioButton();
      this.pctPos0 = new System.Windows.Forms.PictureBox();
      this.pctPos1 = new System.Windows.Forms.PictureBox();
      this.pcthSCRW = new System.Windows.Forms.PictureBox();
      this.pctL1SCRW = new System.Windows.Forms.PictureBox();
      this.pctL2SCRW = new System.Windows.Forms.PictureBox();
      this.pctMainSCRW = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)( this.pctMain ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1 ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2 ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcth ) ).BeginInit();
      this.grpTipShift.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)( this.pctPos0 ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctPos1 ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcthSCRW ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1SCRW ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2SCRW ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctMainSCRW ) ).BeginInit();
      this.SuspendLayout();
      // 
      // pctMain
      // 
      this.pctMain.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources( this.pctMain, "pctMain" );
      this.pctMain.Name = "pctMain";
      this.pctMain.TabStop = false;
      // 
      // pctL1
      // 
      resources.ApplyResources( this.pctL1, "pctL1" );
      this.pctL1.Name = "pctL1";
      this.pctL1.TabStop = false;
      // 
      // pctL2
      // 
      resources.ApplyResources( this.pctL2, "pctL2" );
      this.pctL2.Name = "pctL2";
      this.pctL2.TabStop = false;
      // 
      // pcth
      // 
      resources.ApplyResources( this.pcth, "pcth" );
      this.pcth.Name = "pcth";
      this.pcth.TabStop = false;
      // 
      // txtL1
      // 
      resources.ApplyResources( this.txtL1, "txtL1" );
      this.txtL1.Name = "txtL1";
      this.txtL1.Tag = this.pctL1;
      // 
      // lblL1
      // 
      resources.ApplyResources( this.lblL1, "lblL1" );
      this.lblL1.Name = "lblL1";
      // 
      // txtL2
      // 
      resources.ApplyResources( this.txtL2, "txtL2" );
      this.txtL2.Name = "txtL2";
      this.txtL2.Tag = this.pctL2;
      // 
      // lblL2
      // 
      resources.ApplyResources( this.lblL2, "lblL2" );
      this.lblL2.Name = "lblL2";
      // 
      // txth
      // 
      resources.ApplyResources( this.txth, "txth" );
      this.txth.Name = "txth";
      this.txth.Tag = this.pcth;
      // 
      // lblh
      // 
      resources.ApplyResources( this.lblh, "lblh" );
      this.lblh.Name = "lblh";
      // 
      // grpTipShift
      // 
      this.grpTipShift.Controls.Add( this.radPos1 );
      this.grpTipShift.Controls.Add( this.radPos0 );
      resources.ApplyResources( this.grpTipShift, "grpTipShift" );
      this.grpTipShift.Name = "grpTipShift";
      this.grpTipShift.TabStop = false;
      // 
      // radPos1
      // 
      resources.ApplyResources( this.radPos1, "radPos1" );
      this.radPos1.Name = "radPos1";
      this.radPos1.TabStop = true;
      this.radPos1.Tag = this.pctPos1;
      this.radPos1.UseVisualStyleBackColor = true;
      // 
      // radPos0
      // 
      resources.ApplyResources( this.radPos0, "radPos0" );
      this.radPos0.Name = "radPos0";
      this.radPos0.TabStop = true;
      this.radPos0.Tag = this.pctPos0;
      this.radPos0.UseVisualStyleBackColor = true;
      // 
      // pctPos0
      // 
      resources.ApplyResources( this.pctPos0, "pctPos0" );
      this.pctPos0.Name = "pctPos0";
      this.pctPos0.TabStop = false;
      // 
      // pctPos1
      // 
      resources.ApplyResources( this.pctPos1, "pctPos1" );
      this.pctPos1.Name = "pctPos1";
      this.pctPos1.TabStop = false;
      // 
      // pcthSCRW
      // 
      resources.ApplyResources( this.pcthSCRW, "pcthSCRW" );
      this.pcthSCRW.Name = "pcthSCRW";
      this.pcthSCRW.TabStop = false;
      // 
      // pctL1SCRW
      // 
      resources.ApplyResources( this.pctL1SCRW, "pctL1SCRW" );
      this.pctL1SCRW.Name = "pctL1SCRW";
      this.pctL1SCRW.TabStop = false;
      // 
      // pctL2SCRW
      // 
      resources.ApplyResources( this.pctL2SCRW, "pctL2SCRW" );
      this.pctL2SCRW.Name = "pctL2SCRW";
      this.pctL2SCRW.TabStop = false;
      // 
      // pctMainSCRW
      // 
      resources.ApplyResources( this.pctMainSCRW, "pctMainSCRW" );
      this.pctMainSCRW.Name = "pctMainSCRW";
      this.pctMainSCRW.TabStop = false;
      // 
      // MgiToolType1
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add( this.grpTipShift );
      this.Controls.Add( this.txth );
      this.Controls.Add( this.lblh );
      this.Controls.Add( this.txtL2 );
      this.Controls.Add( this.lblL2 );
      this.Controls.Add( this.txtL1 );
      this.Controls.Add( this.lblL1 );
      this.Controls.Add( this.pctPos1 );
      this.Controls.Add( this.pctMainSCRW );
      this.Controls.Add( this.pctPos0 );
      this.Controls.Add( this.pcthSCRW );
      this.Controls.Add( this.pcth );
      this.Controls.Add( this.pctL2SCRW );
      this.Controls.Add( this.pctL2 );
      this.Controls.Add( this.pctL1SCRW );
      this.Controls.Add( this.pctL1 );
      this.Controls.Add( this.pctMain );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MgiToolType1";
      ((System.ComponentModel.ISupportInitialize)( this.pctMain ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1 ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2 ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcth ) ).EndInit();
      this.grpTipShift.ResumeLayout( false );
      this.grpTipShift.PerformLayout( );
      ((System.ComponentModel.ISupportInitialize)( this.pctPos0 ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctPos1 ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcthSCRW ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1SCRW ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2SCRW ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctMainSCRW ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout( );
    }

    #endregion

    #region メンバ変数

    /// <summary>
    /// 背景画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctMain;

    /// <summary>
    /// 小径ドリル外径の画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctL1;

    /// <summary>
    /// 大径ドリル外径の画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctL2;

    /// <summary>
    /// 径が段付している部分の長さLhの画像
    /// </summary>
    private System.Windows.Forms.PictureBox pcth;

    /// <summary>
    /// 小径ドリル外径l1を入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtL1;

    /// <summary>
    /// 小径ドリル外径l1の項目名ラベル
    /// </summary>
    private System.Windows.Forms.Label lblL1;

    /// <summary>
    /// 大径ドリル外径l2を入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtL2;

    /// <summary>
    /// 大径ドリル外径l2の項目名ラベル
    /// </summary>
    private System.Windows.Forms.Label lblL2;

    /// <summary>
    /// 径が段付している部分の長さLhを入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txth;

    /// <summary>
    /// 径が段付している部分の長さLhの項目名ラベル
    /// </summary>
    private System.Windows.Forms.Label lblh;

    /// <summary>
    /// 刃取付位置形状グループ
    /// </summary>
    private System.Windows.Forms.GroupBox grpTipShift;

    /// <summary>
    /// 刃取付位置形状が「l1側」のラジオボタン
    /// </summary>
    private System.Windows.Forms.RadioButton radPos1;

    /// <summary>
    /// 刃取付位置形状が「l2側」のラジオボタン
    /// </summary>
    private System.Windows.Forms.RadioButton radPos0;

    /// <summary>
    /// 刃取付位置形状がl2側の画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctPos0;

    /// <summary>
    /// 刃取付位置形状がl1側の画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctPos1;

    private System.Windows.Forms.PictureBox pcthSCRW;
    private System.Windows.Forms.PictureBox pctL1SCRW;
    private System.Windows.Forms.PictureBox pctL2SCRW;
    private System.Windows.Forms.PictureBox pctMainSCRW;

    #endregion
  }
}
