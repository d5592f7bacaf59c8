namespace ModelSetting
{
  partial class ProfileTool0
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
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent( )
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ProfileTool0 ) );
      this.pctMain = new System.Windows.Forms.PictureBox();
      this.lblL2 = new System.Windows.Forms.Label();
      this.lblL1 = new System.Windows.Forms.Label();
      this.lblb = new System.Windows.Forms.Label();
      this.lblF = new System.Windows.Forms.Label();
      this.txtb = new System.Windows.Forms.TextBox();
      this.pctb = new System.Windows.Forms.PictureBox();
      this.txtF = new System.Windows.Forms.TextBox();
      this.pctF = new System.Windows.Forms.PictureBox();
      this.lblh = new System.Windows.Forms.Label();
      this.txth = new System.Windows.Forms.TextBox();
      this.pcth = new System.Windows.Forms.PictureBox();
      this.txtL1 = new System.Windows.Forms.TextBox();
      this.pctL1 = new System.Windows.Forms.PictureBox();
      this.txtL2 = new System.Windows.Forms.TextBox();
      this.pctL2 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)( this.pctMain ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctb ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctF ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcth ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1 ) ).BeginInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2 ) ).BeginInit();
      this.SuspendLayout();
      // 
      // pctMain
      // 
      this.pctMain.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources( this.pctMain, "pctMain" );
      this.pctMain.Name = "pctMain";
      this.pctMain.TabStop = false;
      // 
      // lblL2
      // 
      resources.ApplyResources( this.lblL2, "lblL2" );
      this.lblL2.Name = "lblL2";
      // 
      // lblL1
      // 
      resources.ApplyResources( this.lblL1, "lblL1" );
      this.lblL1.Name = "lblL1";
      // 
      // lblb
      // 
      resources.ApplyResources( this.lblb, "lblb" );
      this.lblb.Name = "lblb";
      // 
      // lblF
      // 
      resources.ApplyResources( this.lblF, "lblF" );
      this.lblF.Name = "lblF";
      // 
      // txtb
      // 
      resources.ApplyResources( this.txtb, "txtb" );
      this.txtb.Name = "txtb";
      this.txtb.Tag = this.pctb;
      // 
      // pctb
      // 
      resources.ApplyResources( this.pctb, "pctb" );
      this.pctb.Name = "pctb";
      this.pctb.TabStop = false;
      // 
      // txtF
      // 
      resources.ApplyResources( this.txtF, "txtF" );
      this.txtF.Name = "txtF";
      this.txtF.Tag = this.pctF;
      // 
      // pctF
      // 
      resources.ApplyResources( this.pctF, "pctF" );
      this.pctF.Name = "pctF";
      this.pctF.TabStop = false;
      // 
      // lblh
      // 
      resources.ApplyResources( this.lblh, "lblh" );
      this.lblh.Name = "lblh";
      // 
      // txth
      // 
      resources.ApplyResources( this.txth, "txth" );
      this.txth.Name = "txth";
      this.txth.Tag = this.pcth;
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
      // pctL1
      // 
      resources.ApplyResources( this.pctL1, "pctL1" );
      this.pctL1.Name = "pctL1";
      this.pctL1.TabStop = false;
      // 
      // txtL2
      // 
      resources.ApplyResources( this.txtL2, "txtL2" );
      this.txtL2.Name = "txtL2";
      this.txtL2.Tag = this.pctL2;
      // 
      // pctL2
      // 
      resources.ApplyResources( this.pctL2, "pctL2" );
      this.pctL2.Name = "pctL2";
      this.pctL2.TabStop = false;
      // 
      // ProfileTool0
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add( this.pctb );
      this.Controls.Add( this.pcth );
      this.Controls.Add( this.pctF );
      this.Controls.Add( this.pctL2 );
      this.Controls.Add( this.pctL1 );
      this.Controls.Add( this.txtL2 );
      this.Controls.Add( this.txtL1 );
      this.Controls.Add( this.lblh );
      this.Controls.Add( this.txth );
      this.Controls.Add( this.lblb );
      this.Controls.Add( this.lblF );
      this.Controls.Add( this.txtb );
      this.Controls.Add( this.txtF );
      this.Controls.Add( this.lblL2 );
      this.Controls.Add( this.lblL1 );
      this.Controls.Add( this.pctMain );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ProfileTool0";
      ((System.ComponentModel.ISupportInitialize)( this.pctMain ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctb ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctF ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pcth ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL1 ) ).EndInit();
      ((System.ComponentModel.ISupportInitialize)( this.pctL2 ) ).EndInit();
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
    /// 大径ドリル外径
    /// </summary>
    private System.Windows.Forms.Label lblL2;

    /// <summary>
    /// 小径ドリル外径
    /// </summary>
    private System.Windows.Forms.Label lblL1;

    /// <summary>
    /// 面取幅
    /// </summary>
    private System.Windows.Forms.Label lblb;

    /// <summary>
    /// Fの項目名ラベル
    /// </summary>
    private System.Windows.Forms.Label lblF;

    /// <summary>
    /// ヘルプ画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctb;

    /// <summary>
    /// F部外周の長さを入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtF;

    /// <summary>
    /// ヘルプ画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctF;

    /// <summary>
    /// 最小径段部高さ
    /// </summary>
    private System.Windows.Forms.Label lblh;

    /// <summary>
    /// h画面のヘルプ画像
    /// </summary>
    private System.Windows.Forms.PictureBox pcth;

    /// <summary>
    /// ヘルプ画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctL1;

    /// <summary>
    /// ヘルプ画像
    /// </summary>
    private System.Windows.Forms.PictureBox pctL2;

    /// <summary>
    /// 大径ドリル外径を入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtL2;

    /// <summary>
    /// 小径ドリル外径を入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtL1;

    /// <summary>
    /// 最小径段部高さを入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txth;

    /// <summary>
    /// 面取幅を入力するテキストボックス
    /// </summary>
    private System.Windows.Forms.TextBox txtb;

    #endregion
  }
}
