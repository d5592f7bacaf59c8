/*
 * Hosts an OpenGL rendering context inside a WinForms user control and shows polygons, polylines
 * and dimension lines kept by three manager objects. Left-button drags, the wheel and arrow keys
 * all go through the same BeginMouseTracking, DoMouseTracking and EndMouseTracking sequence, with
 * m_MouseOperation holding the active mode between those calls and the radio buttons choosing it.
 * Each public add or remove method first makes this viewer's context current, then changes a
 * manager, passes that manager's bounding box to Update3DBox, swaps buffers and invalidates so the
 * Paint handler redraws. View state is the zoom rate, the centre and the 4x4 rotation matrix that
 * SetViewDirection fills, and these feed SetViewFrustum and SetViewTransform. Construction must
 * run InitializeComponent before InitializeControl, and disposal calls FinalizeControl to release
 * the GL context and device context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Base.Polygon;

namespace GLViewerControl
{
	/// <summary>
	/// GLViewer の概要の説明です。
	/// </summary>
	public partial class GLViewer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Builds the child controls, turns off background erasing so only the GL paint draws, then
		/// creates the GL context and managers through InitializeControl. If any step throws,
		/// bSucceeded stays false and the finally block calls base.Dispose(true) directly. That
		/// skips this class's Dispose override, so FinalizeControl never runs on a half-built
		/// control whose GL handles may not exist.
		/// </summary>
		public GLViewer()
		{
			bool bSucceeded = false;
			try
			{
				InitializeComponent();

				//ビューの描画時に ｾﾙﾌﾟﾗｲﾄと子ｳｨﾝﾄﾞｳの描画を行わない
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint, true);

				InitializeControl();

				// These defaults are assigned after InitializeControl, so anything
				// InitializeControl does sees them at their zero field values.
				m_AxisLength = 10;

				m_xLetterID = 0;
				m_yLetterID = 0;
				m_zLetterID = 0;

				m_OffsetAxis_x = 0;
				m_OffsetAxis_y = 0;
				m_OffsetAxis_z = 0;

				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// On an explicit dispose, GL and window resources are released first. The finally block
		/// makes sure the base dispose still runs if that release throws. The finalizer path, where
		/// disposing is false, makes no GL calls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                try
                {
                    FinalizeControl();
                }
                finally
                {
                    base.Dispose(disposing);
                }
			}
			else{ 
  				base.Dispose(disposing);
			}
		}
	
		#region 内部変数定義

		/// <summary>
		/// These are the OpenGL enum values for the matrix-mode and polygon-smoothing names, used
		/// with glMatrixMode, glEnable and glDisable.
		/// </summary>
		const uint GL_MODELVIEW = 0x1700;
		const uint GL_PROJECTION = 0x1701;
		const uint GL_POLYGON_SMOOTH = 0x0B41;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private GLViewerRadioButton radPan;
		private GLViewerRadioButton radRotate;
		private GLViewerRadioButton radZoom;
		private System.ComponentModel.Container components;

		/// <summary>
		/// OpenGLを使用する上で必要なﾃﾞﾊﾞｲｽｺﾝﾃﾚｷｽﾄ
		/// </summary>
		unsafe HDC__* m_hDC;
	
		/// <summary>
		/// OpenGLを使用する上で必要なﾚﾝﾀﾞﾘﾝｸﾞｺﾝﾃｷｽﾄ
		/// </summary>
		unsafe HGLRC__* m_hGLRC;

		/// <summary>
		/// PolygonManager
		/// </summary>
		PolygonManager m_PolygonManager;

		/// <summary>
		/// PolylineManager
		/// </summary>
		PolylineManager m_PolylineManager;

		/// <summary>	
		/// DimensionManager
		/// </summary>
		DimensionManager m_DimensionManager;

		/// <summary>
		/// This is the mode handed to BeginMouseTracking. OPERATION_NONE is the idle state that
		/// InitializeControl and EndMouseTracking set.
		/// </summary>
		public enum MouseOperationMode
		{
			OPERATION_NONE,		//なにもなし
			OPERATION_PAN,		//パンニング
			OPERATION_ZOOM,		//ズーム
			OPERATION_ROTATE,	//回転
		}

		/// <summary>
		/// マウスの操作
		/// </summary>
		MouseOperationMode m_MouseOperation;

		/// <summary>
		/// 左マウスボタンが押されたときの点
		/// </summary>
		System.Drawing.Point m_ptLastMouse;

		/// <summary>
		/// ズーム率
		/// </summary>
		float m_fZoomRate;

		/// <summary>
		/// 視点情報　中心
		/// </summary>
		float[] m_f3Center;

		/// <summary>
		/// 左マウスボタンが押されたとき位置 仮想球上の位置
		/// </summary>
		float[] m_f3LastPos;

		/// <summary>
		/// 回転変換行列
		/// </summary>
		float[,] m_fRotateMatrix;
		
		/// <summary>
		/// 初期化が正しくできたか
		/// </summary>
		bool m_bInitialized;

		/// <summary>
		/// 外接直方体
		/// </summary>
		Box3D m_3DBox;

		/// <summary>
		/// This is the base name of a block of 256 display lists. It is passed to DimensionManager
		/// and deleted as a block in FinalizeControl.
		/// </summary>
		uint			m_FontDLBaseBmp;
		/// <summary>
		/// Display-list name for the axis; zero means no list is held (see ResetAxis).
		/// </summary>
		uint			m_iDLIndex_Axis;

		ViewDirection	m_ViewDirection;

		uint			m_xLetterID;
		uint			m_yLetterID;
		uint			m_zLetterID;
		/// <summary>
		/// Set only through SetOffsetAxis.
		/// </summary>
		double			m_OffsetAxis_x;
		double			m_OffsetAxis_y;
		double			m_OffsetAxis_z;

		/// <summary>
		/// These flags back the Pan, Rotate and Zoom properties. Besides showing or hiding the
		/// radio buttons, they gate right-button panning, wheel zoom and the F1 to F3 shortcuts.
		/// </summary>
		bool			m_bPan;
		bool			m_bRotate;
		bool			m_bZoom;
		bool			m_bIsAutoFit;
		bool			m_bShowAxis;
		bool			m_bSmoothPolygon;
		Color			m_PolygonHighlightColor;
		double			m_AxisLength;

		/// <summary>
		/// This value is only stored and returned here; setting it just requests a repaint.
		/// </summary>
		ushort m_iViewType;
		#endregion

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.radPan = new GLViewerControl.GLViewerRadioButton();
			this.radRotate = new GLViewerControl.GLViewerRadioButton();
			this.radZoom = new GLViewerControl.GLViewerRadioButton();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.radPan, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.radRotate, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.radZoom, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 279);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(183, 22);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// radPan
			// 
			this.radPan.AutoSize = true;
			this.radPan.Location = new System.Drawing.Point(3, 3);
			this.radPan.Name = "radPan";
			this.radPan.Size = new System.Drawing.Size(47, 16);
			this.radPan.TabIndex = 1;
			this.radPan.TabStop = true;
			this.radPan.Text = "移動";
			this.radPan.UseVisualStyleBackColor = true;
			this.radPan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLViewer_KeyDown);
			// 
			// radRotate
			// 
			this.radRotate.AutoSize = true;
			this.radRotate.Checked = true;
			this.radRotate.Location = new System.Drawing.Point(56, 3);
			this.radRotate.Name = "radRotate";
			this.radRotate.Size = new System.Drawing.Size(47, 16);
			this.radRotate.TabIndex = 2;
			this.radRotate.TabStop = true;
			this.radRotate.Text = "回転";
			this.radRotate.UseVisualStyleBackColor = true;
			this.radRotate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLViewer_KeyDown);
			// 
			// radZoom
			// 
			this.radZoom.AutoSize = true;
			this.radZoom.Location = new System.Drawing.Point(109, 3);
			this.radZoom.Name = "radZoom";
			this.radZoom.Size = new System.Drawing.Size(71, 16);
			this.radZoom.TabIndex = 3;
			this.radZoom.Text = "拡大縮小";
			this.radZoom.UseVisualStyleBackColor = true;
			this.radZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLViewer_KeyDown);
			// 
			// GLViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "GLViewer";
			this.Size = new System.Drawing.Size(300, 300);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GLViewer_MouseWheel);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GLViewer_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GLViewer_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GLViewer_MouseDown);
			this.Resize += new System.EventHandler(this.GLViewer_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GLViewer_MouseUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLViewer_KeyDown);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// ユーザーが、マウスを押したときのコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GLViewer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The left button takes its mode from whichever radio button is checked. If none is
			// checked, no tracking starts and later moves change nothing.
			switch (e.Button)
			{
				case MouseButtons.Left:
					if(radPan.Checked)
					{
						BeginMouseTracking(e, MouseOperationMode.OPERATION_PAN);
					}
					else if(radRotate.Checked)
					{
						BeginMouseTracking(e, MouseOperationMode.OPERATION_ROTATE );
					}
					else if(radZoom.Checked)
					{
						BeginMouseTracking(e, MouseOperationMode.OPERATION_ZOOM );
					}
					break;
				// The right button ignores the radio selection and always pans, but only while
				// panning is enabled.
				case MouseButtons.Right:
					//ロジック的にはズームであるけど、PANとなっている理由は、
					//状態を持つときに右クリックによって想定外に変化するのを抑制するため。
					//(例：ズームから移動になる)
					if(m_bPan == true)
					{
						BeginMouseTracking(e, MouseOperationMode.OPERATION_PAN);
					}
					break;
			}
			
		}

		/// <summary>
		/// ユーザーが、マウスを動かしたときのコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GLViewer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every move is forwarded, whether or not a button is held down. What it changes
			// depends on the mode left in m_MouseOperation by the last Begin or End call.
			Point pt;
			pt = new Point();
			pt.X = e.X;
			pt.Y = e.Y;
			DoMouseTracking(pt);
		}

		/// <summary>
		/// ユーザーが、マウスを離したときのコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GLViewer_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{	
			// Any button release ends tracking, including a release that never started a drag.
			EndMouseTracking();
		}

		/// <summary>
		/// ユーザーが、マウスホイールを使用したときのコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GLViewer_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// One wheel notch is replayed as a complete zoom drag: begin at the cursor, move to a
			// point shifted by -Delta on both axes, then end. For example, with the cursor at
			// (200,150) and a forward notch of Delta 120, the drag ends at (80,30). Nothing
			// happens while Zoom is off.
			if (m_bZoom)
			{
				BeginMouseTracking(e, MouseOperationMode.OPERATION_ZOOM);
				Point pt = new Point(e.X - e.Delta,
									e.Y - e.Delta);
				DoMouseTracking(pt);
				EndMouseTracking();
			} 
		}
		/// <summary>
		/// ビューのサイズを変更するときのコールバック関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private unsafe void GLViewer_Resize(object sender, System.EventArgs e)
		{
			// Keeps the button strip pinned to the bottom-left corner whatever the new size is.
			System.Drawing.Point pt = new System.Drawing.Point(0, ClientSize.Height - tableLayoutPanel1.Height);
			tableLayoutPanel1.Location = pt;

			// GL calls are made only when InitializeOpenGL succeeded. Otherwise the context and
			// device-context handles cannot be used.
			if (m_bInitialized)
			{
				Module1.wglMakeCurrent(m_hDC, m_hGLRC);

				//ビューポートを設定
				Module1.glViewport(0, 0, ClientSize.Width, ClientSize.Height);

				//ビュー射影座標の設定
				Module1.glMatrixMode(GL_PROJECTION);
				// glOrtho multiplies the current matrix. Without loading the identity first, each
				// resize would stack another projection on top of the previous one.
				Module1.glLoadIdentity();
				SetViewFrustum();

				//モデルビュー変換行列
				Module1.glMatrixMode(GL_MODELVIEW);
				// Modelview is rebuilt from identity for the same reason, so SetViewTransform
				// always starts from a clean matrix.
				Module1.glLoadIdentity();
				SetViewTransform(); /*視点の設定*/

				Module1.SwapBuffers(m_hDC);
			}
		}

		private void GLViewer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only unmodified keys act. Alt, Ctrl or Shift combinations are ignored completely.
			if (!e.Alt && !e.Control && !e.Shift)
			{
				switch (e.KeyCode)
				{
					case Keys.Left:
					case Keys.Up:
					case Keys.Right:
					case Keys.Down:
						{
							// Synthesises a left-button press at the centre of the area above the
							// button strip. For a 300x300 client with a 22-pixel strip, the press
							// lands at (150,139). The key then becomes a short drag from that
							// point.
							MouseEventArgs mouseArgs = new MouseEventArgs(MouseButtons.Left, 1, ClientSize.Width / 2, (ClientSize.Height - tableLayoutPanel1.Height) / 2, 0);
							Point ptTo = mouseArgs.Location;

							if (radPan.Checked)
							{
								BeginMouseTracking(mouseArgs, MouseOperationMode.OPERATION_PAN);

								// The step is one twentieth of the smaller client side; a 300x300
								// client gives 15 pixels per key press.
								int step = Math.Min(ClientSize.Width, ClientSize.Height) / 20;
								switch (e.KeyCode)
								{
									case Keys.Left:
										ptTo.X -= step;
										break;
									case Keys.Up:
										ptTo.Y -= step;
										break;
									case Keys.Right:
										ptTo.X += step;
										break;
									case Keys.Down:
										ptTo.Y += step;
										break;
								}
							}
							else if (radRotate.Checked)
							{
								BeginMouseTracking(mouseArgs, MouseOperationMode.OPERATION_ROTATE);

								int step = Math.Min(ClientSize.Width, ClientSize.Height) / 20;
								switch (e.KeyCode)
								{
									case Keys.Left:
										ptTo.X -= step;
										break;
									case Keys.Up:
										ptTo.Y -= step;
										break;
									case Keys.Right:
										ptTo.X += step;
										break;
									case Keys.Down:
										ptTo.Y += step;
										break;
								}
							}
							else if (radZoom.Checked)
							{
								BeginMouseTracking(mouseArgs, MouseOperationMode.OPERATION_ZOOM);

								// The expression is log2(1.25) / 0.002, about 160.96, which
								// truncation makes 160 pixels. Zoom keys move only vertically:
								// Left and Up move the point up, Right and Down move it down.
								int step = (int)(Math.Log10(1.25) / Math.Log10(2) / 0.002);
								switch (e.KeyCode)
								{
									case Keys.Left:
										ptTo.Y -= step;
										break;
									case Keys.Up:
										ptTo.Y -= step;
										break;
									case Keys.Right:
										ptTo.Y += step;
										break;
									case Keys.Down:
										ptTo.Y += step;
										break;
								}
							}
							else
							{
								// With no mode checked, the key does nothing and no tracking
								// starts.
								break;
							}

							// The drag is replayed as a single move and then ends immediately, so
							// each key press is one discrete step.
							DoMouseTracking(ptTo);
							EndMouseTracking();

							break;
						}
					// F1 and F2 only switch the radio selection, and only when that mode is
					// enabled. They do not move the view.
					case Keys.F1:
						{
							if(m_bPan){
								radPan.Checked = true;
							}
							break;
						}
					case Keys.F2:
						{
							if (m_bRotate)
							{
								radRotate.Checked = true;
							}
							break;
						}
					// After selecting zoom when it is enabled, F3 jumps into the arrow-key branch
					// as if Left had been pressed. That applies one step of whichever mode is
					// checked at that moment.
					case Keys.F3:
						{
							if (m_bZoom)
							{
								radZoom.Checked = true;
							}
							goto case Keys.Left;
						}
				}
			}
		}

		/// <summary>
		/// Picks the first visible button in the order rotate, pan, zoom. The property setters call
		/// this after hiding their own button, so the hidden button is never chosen. If all three
		/// buttons are hidden, the checked state is left unchanged.
		/// </summary>
		private void SetDefaultCheck()
		{
			if(radRotate.Visible){
				radRotate.Checked = true;
			}
			else if (radPan.Visible)
			{
				radPan.Checked = true;
			}
			else if (radZoom.Visible)
			{
				radZoom.Checked = true;
			}
		}
		/// <summary>
		/// An empty string keeps the current label. A null string throws when its Length is read.
		/// </summary>
		public void SetTextPan(string sStr)
		{
			if(sStr.Length!=0){
				radPan.Text=sStr;
			}
		}
		public void SetTextZoom(string sStr)
		{
			if(sStr.Length!=0){
				radZoom.Text=sStr;
			}
		}
		public void SetTextRotate(string sStr)
		{
			if(sStr.Length!=0){
				radRotate.Text=sStr;
			}
		}

		/// <summary>
		/// The context is made current so that any GL calls the managers make act on this viewer.
		/// The bounding box is cleared outright, because no objects remain to measure.
		/// </summary>
		public unsafe void Clear()
		{
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			//表示オブジェクトの全削除
			m_PolygonManager.RemoveAll();

			//表示オブジェクトの全削除
			m_PolylineManager.RemoveAll();
			
			//表示オブジェクトの全削除
			m_DimensionManager.RemoveAll();

			//外接直方体の削除
			m_3DBox.Clear();

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
		}


		/// <summary>
		/// オブジェクトを全て削除
		/// </summary>
		/// <param name="id">削除しないID</param>
		public unsafe void ClearWithoutID(uint id){

			//外接直方体
			Box3D	tmpBox = null;

			// Each manager keeps only the objects with the given id. The box is cleared first and
			// then rebuilt from the three managers in turn, so it reflects only what is left. The
			// same tmpBox variable is refilled by reference for each manager.
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			//表示オブジェクトの全削除
			m_PolygonManager.RemoveWithoutID(id);

			//表示オブジェクトの全削除
			m_PolylineManager.RemoveWithoutID(id);
			
			//表示オブジェクトの全削除
			m_DimensionManager.RemoveWithoutID(id);

			//外接直方体の削除
			m_3DBox.Clear();

			//ポリゴンの外接直方体
			m_PolygonManager.Get3DBox(ref tmpBox);
			Update3DBox(tmpBox);

			//ポリラインの外接直方体
			m_PolylineManager.Get3DBox( ref tmpBox);
			Update3DBox(tmpBox);

			//寸法線の外接直方体
			m_DimensionManager.Get3DBox( ref tmpBox);
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
		
		}

		/// <summary>
		/// ビュー方向の設定
		/// </summary>
		/// <param name="direction">ビューの向き</param>
		public unsafe void SetViewDirection(ViewDirection direction)
		{
			//メンバ変数にビューの方向を記憶
			m_ViewDirection = direction;

			//回転行列の作成
			switch (direction)
			{
				// Every case writes all sixteen entries. The last row and column are always those
				// of the identity, so the matrix carries no translation. The grid comment above
				// each case lists the three upper rows.
				case ViewDirection.Z_X_PLANE:
					// X     Y     Z
					// 0     0     1
					// 1     0     0
					// 0     1     0
                    m_fRotateMatrix[0, 0] = 0.0f; m_fRotateMatrix[0, 1] = 1.0f; m_fRotateMatrix[0, 2] = 0.0f; m_fRotateMatrix[0, 3] = 0.0f;
                    m_fRotateMatrix[1, 0] = 0.0f; m_fRotateMatrix[1, 1] = 0.0f; m_fRotateMatrix[1, 2] = 1.0f; m_fRotateMatrix[1, 3] = 0.0f;
                    m_fRotateMatrix[2, 0] = 1.0f; m_fRotateMatrix[2, 1] = 0.0f; m_fRotateMatrix[2, 2] = 0.0f; m_fRotateMatrix[2, 3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.Z_Y_PLANE:
					// X     Y     Z
					// 0     0    -1
					// 0     1     0
					// 1     0     0
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = 0.0f; m_fRotateMatrix[0,2] = -1.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] = 1.0f; m_fRotateMatrix[1,2] =  0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  1.0f; m_fRotateMatrix[2,1] = 0.0f; m_fRotateMatrix[2,2] =  0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.Z_MINUS_X_PLANE:
					// X     Y     Z
					// 0    -1     0
					// 0     0    -1
					// 1     0     0
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = -1.0f; m_fRotateMatrix[0,2] =  0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] = -1.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  1.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] =  0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3,0] =  0.0f; m_fRotateMatrix[3,1] =  0.0f; m_fRotateMatrix[3,2] =  0.0f; m_fRotateMatrix[3,3] = 1.0f;
					break;
				case ViewDirection.MINUS_Z_X_PLANE:
					// X     Y     Z
					// 0     1     0
					// 0     0    -1
					// -1    0     0
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] =  1.0f; m_fRotateMatrix[0,2] =  0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] = -1.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] = -1.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] =  0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3,0] =  0.0f; m_fRotateMatrix[3,1] =  0.0f; m_fRotateMatrix[3,2] =  0.0f; m_fRotateMatrix[3,3] = 1.0f;
					break;
				case ViewDirection.MINUS_Z_MINUS_X_PLANE:
					// X     Y     Z
					// 0    -1     0
					// 0     0     1
					// -1    0     0
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = -1.0f; m_fRotateMatrix[0,2] =  0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] =  1.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] = -1.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] =  0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3,0] =  0.0f; m_fRotateMatrix[3,1] =  0.0f; m_fRotateMatrix[3,2] =  0.0f; m_fRotateMatrix[3,3] = 1.0f;
					break;
				case ViewDirection.Y_X_PLANE:
					// X     Y     Z
					// 0     1     0
					// 1     0     0
					// 0     0    -1
                    m_fRotateMatrix[0, 0] = 0.0f; m_fRotateMatrix[0, 1] = 1.0f; m_fRotateMatrix[0, 2] = 0.0f; m_fRotateMatrix[0, 3] = 0.0f;
                    m_fRotateMatrix[1, 0] = 1.0f; m_fRotateMatrix[1, 1] = 0.0f; m_fRotateMatrix[1, 2] = 0.0f; m_fRotateMatrix[1, 3] = 0.0f;
                    m_fRotateMatrix[2, 0] = 0.0f; m_fRotateMatrix[2, 1] = 0.0f; m_fRotateMatrix[2, 2] =-1.0f; m_fRotateMatrix[2, 3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.Y_Z_PLANE:
					// X     Y     Z
					// 0     1     0
					// 0     0     1
					// 1     0     0
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = 0.0f; m_fRotateMatrix[0,2] = 1.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  1.0f; m_fRotateMatrix[1,1] = 0.0f; m_fRotateMatrix[1,2] = 0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] = 1.0f; m_fRotateMatrix[2,2] = 0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.Y_MINUS_X_PLANE:
					// X     Y     Z
					// 0    -1     0
					// 1     0     0
					// 0     0     1
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = -1.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  1.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] = 0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] = 1.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.MINUS_Y_X_PLANE:
					// X     Y     Z
					// 0     1     0
					// -1    0     0
					// 0     0     1
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] =  1.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] = -1.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] = 0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] = 1.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.MINUS_Y_MINUS_X_PLANE:
					// X     Y     Z
					// 0    -1     0
					// -1    0     0
					// 0     0    -1
					m_fRotateMatrix[0,0] =  0.0f; m_fRotateMatrix[0,1] = -1.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] = -1.0f; m_fRotateMatrix[1,1] =  0.0f; m_fRotateMatrix[1,2] = 0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] =  0.0f; m_fRotateMatrix[2,2] =-1.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.X_Y_PLANE:
					// X     Y     Z
					// 1     0     0
					// 0     1     0
					// 0     0     1
                    m_fRotateMatrix[0, 0] = 1.0f; m_fRotateMatrix[0, 1] = 0.0f; m_fRotateMatrix[0, 2] = 0.0f; m_fRotateMatrix[0, 3] = 0.0f;
                    m_fRotateMatrix[1, 0] = 0.0f; m_fRotateMatrix[1, 1] = 1.0f; m_fRotateMatrix[1, 2] = 0.0f; m_fRotateMatrix[1, 3] = 0.0f;
                    m_fRotateMatrix[2, 0] = 0.0f; m_fRotateMatrix[2, 1] = 0.0f; m_fRotateMatrix[2, 2] = 1.0f; m_fRotateMatrix[2, 3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;

				case ViewDirection.X_Z_PLANE:
					// X     Y     Z
					// 1     0     0
					// 0     0    -1
					// 0     1     0
                    m_fRotateMatrix[0, 0] = 1.0f; m_fRotateMatrix[0, 1] = 0.0f; m_fRotateMatrix[0, 2] = 0.0f; m_fRotateMatrix[0, 3] = 0.0f;
                    m_fRotateMatrix[1, 0] = 0.0f; m_fRotateMatrix[1, 1] = 0.0f; m_fRotateMatrix[1, 2] =-1.0f; m_fRotateMatrix[1, 3] = 0.0f;
                    m_fRotateMatrix[2, 0] = 0.0f; m_fRotateMatrix[2, 1] = 1.0f; m_fRotateMatrix[2, 2] = 0.0f; m_fRotateMatrix[2, 3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.MINUS_X_Y_PLANE:
					// X     Y     Z
					// -1     0     0
					// 0     1     0
					// 0     0    -1
					m_fRotateMatrix[0,0] = -1.0f; m_fRotateMatrix[0,1] = 0.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] = 1.0f; m_fRotateMatrix[1,2] = 0.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] = 0.0f; m_fRotateMatrix[2,2] =-1.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;
				case ViewDirection.MINUS_X_Z_PLANE:
					// X     Y     Z
					// -1     0     0
					// 0     0     1
					// 0     1     0
					m_fRotateMatrix[0,0] = -1.0f; m_fRotateMatrix[0,1] = 0.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =  0.0f; m_fRotateMatrix[1,1] = 0.0f; m_fRotateMatrix[1,2] = 1.0f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] =  0.0f; m_fRotateMatrix[2,1] = 1.0f; m_fRotateMatrix[2,2] = 0.0f; m_fRotateMatrix[2,3] = 0.0f;
                    m_fRotateMatrix[3, 0] = 0.0f; m_fRotateMatrix[3, 1] = 0.0f; m_fRotateMatrix[3, 2] = 0.0f; m_fRotateMatrix[3, 3] = 1.0f;
					break;

				// Each upper row is a unit vector. For example, in the first row 0.866² + 0.5² =
				// 0.75 + 0.25 = 1. This keeps the view a pure rotation with no scaling.
				case ViewDirection.ISOMETRIC_1:
					//              .(1)
					//             /|\
					//           /  |  \
					//         /    |    \
					//(2)'  <   (5) (6)   > (3)
					//         \    |    . \
					//           \  |  /     \
					//             \|/         \
					//         (4)'  <  (7)      > (8)
					// X     Y     Z
					// 0.00000000,-0.866025400,-0.50000000
					// -0.642787600,0.38302222,-0.66341394
					// 0.766044440, 0.321393800,-0.55667037
					m_fRotateMatrix[0,0] =           0; m_fRotateMatrix[0,1] =-0.866025400f; m_fRotateMatrix[0,2] =-0.50000000f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =-0.642787600f; m_fRotateMatrix[1,1] = 0.38302222f; m_fRotateMatrix[1,2] =-0.66341394f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] = 0.766044440f; m_fRotateMatrix[2,1] = 0.321393800f; m_fRotateMatrix[2,2] =-0.55667037f; m_fRotateMatrix[2,3] = 0.0f;
					m_fRotateMatrix[3,0] = 0.0f; m_fRotateMatrix[3,1] = 0.0f; m_fRotateMatrix[3,2] = 0.0f; m_fRotateMatrix[3,3] = 1.0f;
					break;
				case ViewDirection.ISOMETRIC_2:
					//         (1) .
					//             /|\
					//           /  |  \
					//         /    |    \
					//(2)'  <   (5) (6)   > (3)
					//         \    |    . \
					//           \  |  /     \
					//             \|/         \
					//         (4)'  <  (7)      > (8)
					// X     Y     Z
					// 0.00000000,0.866025400,0.50000000
					// -0.642787600,-0.38302222,0.66341394
					// 0.76604444,-0.32139380,0.55667037
					m_fRotateMatrix[0,0] =           0; m_fRotateMatrix[0,1] = 0.866025400f; m_fRotateMatrix[0,2] = 0.50000000f; m_fRotateMatrix[0,3] = 0.0f;
                    m_fRotateMatrix[1,0] =-0.642787600f; m_fRotateMatrix[1,1] =-0.38302222f; m_fRotateMatrix[1,2] = 0.66341394f; m_fRotateMatrix[1,3] = 0.0f;
					m_fRotateMatrix[2,0] = 0.766044440f; m_fRotateMatrix[2,1] =-0.321393800f; m_fRotateMatrix[2,2] = 0.55667037f; m_fRotateMatrix[2,3] = 0.0f;
					m_fRotateMatrix[3,0] = 0.0f; m_fRotateMatrix[3,1] = 0.0f; m_fRotateMatrix[3,2] = 0.0f; m_fRotateMatrix[3,3] = 1.0f;
					break;
				// An unknown direction returns early. The matrix and view are left unchanged, but
				// m_ViewDirection has already been overwritten with the new value.
				default:
					return;
			}
			// The axis display list is dropped whenever the orientation changes. Modelview is then
			// reloaded from identity and SetViewTransform applies the new matrix.
			ResetAxis();
			//ビューの更新
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			//モデルビュー変換行列
			Module1.glMatrixMode(GL_MODELVIEW);
			Module1.glLoadIdentity();
			SetViewTransform(); /*視点の設定*/

			Module1.SwapBuffers(m_hDC);

			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// ポリライン（裏面なし）（方向あり）を設定する
		/// </summary>
		/// <param name="cods">座標群：終点開始を同じ点にして、方向情報とする</param>
		/// <param name="color">ポリゴンの色</param>
		public unsafe uint AddPolylineDummy(List<Coordinate> cods,
											Color color)
		{
			//外接直方体
			Box3D	tmpBox = null;

			// Adding an object follows the same order as every other mutating method: make the
			// context current, change the manager, fold the manager's box into the viewer's box
			// with Update3DBox, swap buffers, and invalidate.
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// The returned id comes from the manager and is the handle callers later pass to the
			// visibility and removal methods.
			uint ret = m_PolylineManager.AddPolyLineDummy(cods, color);

			//外接直方体を求める
			m_PolylineManager.Get3DBox(ref tmpBox);

			//ポリラインの外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
			return ret;
		}
	
		/// <summary>
		/// ポリライン（裏面なし）（方向あり）を設定する
		/// </summary>
		/// <param name="cods">座標群：終点開始を同じ点にして、方向情報とする：変化点B断面ありならY負、Y正で指定</param>
		/// <param name="color">ポリゴンの色</param>
		public unsafe uint AddPolylineBase(Polyline* cods, Color color)
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// The polyline is passed through as a raw pointer. Its memory belongs to the caller.
			uint ret = m_PolylineManager.AddPolyLineBase(cods, color);

			//外接直方体を求める
			m_PolylineManager.Get3DBox(ref tmpBox);

			//ポリラインの外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
			return ret;
		}
	
		/// <summary>
		/// ポリラインを全て削除
		/// </summary>
		public unsafe void RemoveAllPolyline()
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			m_PolylineManager.RemoveAll();

			// The box is recomputed even after removing every polyline, so Update3DBox receives
			// whatever box an empty manager reports.
			m_PolylineManager.Get3DBox( ref tmpBox);
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// ポリラインの描画状態を取得
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetPolylineVisible(uint* id)
		{
			// The return value is marshalled as a single byte (U1), as is the bool parameter of
			// the property setters.
			return m_PolylineManager.GetVisible(id);
		}

		/// <summary>
		/// ポリラインの描画／非描画を設定
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <param name="bVisible">描画状態</param>
		public unsafe void SetPolylineVisible(uint* id, bool* bVisible)
		{
			// No context is made current here; only the manager's state changes, and the repaint
			// shows the result.
			m_PolylineManager.SetVisible(id,bVisible);

			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// ポリゴン（方向あり）を設定する
		/// </summary>
		/// <param name="facets">法線付きポリゴン点が点の順に反時計周りなら表、時計周りなら裏（右手系）</param>
		/// <param name="color">ポリゴンの色</param>
		public unsafe uint AddPolygonDummy(List<Facet> facets,
											Color color)
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			uint ret = m_PolygonManager.AddPolygonDummy(facets, color);

			//外接直方体を求める
			m_PolygonManager.Get3DBox( ref tmpBox);

			//ポリゴンの外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
			return ret;
		}
	
		/// <summary>
		/// ポリゴン（方向なし）を設定する
		/// </summary>
		/// <param name="pTris">
		/// 2次元ポリゴン座標を世界座標に変換したもの
		/// (絶対座標値)
		///    左を上にしたときに時計回りならば表、反時計回りならば裏</param>
		/// <param name="color"></param>
		public unsafe uint AddPolygonBase(Tris* pTris, Color color)
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// The triangle data arrives as a caller-owned pointer, and the manager's id is
			// returned to the caller unchanged.
			uint ret = m_PolygonManager.AddPolygonBase(pTris, color);

			//外接直方体を求める
			m_PolygonManager.Get3DBox( ref tmpBox);

			//ポリゴンの外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
			return ret;
		}

		/// <summary>
		/// ポリゴン（方向なし）を設定する
		/// </summary>
		/// <param name="pTris">
		/// 2次元ポリゴン座標を世界座標に変換したもの
		/// (絶対座標値)
		///    左を上にしたときに時計回りならば表、反時計回りならば裏</param>
		/// <param name="color"></param>
		public unsafe uint AddPolygonBaseWithout3DBox(Tris* pTris, Color color)
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// Apart from the manager call, this matches AddPolygonBase. The viewer still fetches
			// the polygon manager's box and passes it to Update3DBox afterwards.
			uint ret = m_PolygonManager.AddPolygonBaseWithout3DBox(pTris, color);

			//外接直方体を求める
			m_PolygonManager.Get3DBox( ref tmpBox);

			//ポリゴンの外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
			return ret;
		}
	
		/// <summary>
		/// ポリゴン全て削除
		/// </summary>
		public unsafe void RemoveAllPolygon()
		{
			// No bounding-box update is made here, so m_3DBox keeps its current extent after the
			// polygons are removed.
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);
			m_PolygonManager.RemoveAll();
			Module1.SwapBuffers(m_hDC);

			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// 指定した平面をハイライトさせる
		/// </summary>
		/// <param name="id">対象ID</param>
		public void SetHighlightPolygons(List<uint> id)
		{
			// Passes the whole id list to the manager and requests a repaint. No GL call is made
			// here.
			m_PolygonManager.SetHighlight(id);

			this.Invalidate(false);
		}

		/// <summary>
		/// ポリゴンの描画状態を取得
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetPolygonVisible(uint* id)
		{
			return m_PolygonManager.GetVisible(id);
		}

		/// <summary>
		/// ポリゴンの描画／非描画を設定
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <param name="bVisible">描画状態</param>
		public unsafe void SetPolygonVisible(uint* id, bool* bVisible)
		{
			m_PolygonManager.SetVisible(id,bVisible);

			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// 寸法線を登録
		/// </summary>
		/// <param name="cods">座標群：終点開始を同じ点にして、方向情報とする</param>
		/// <param name="pntStr">文字列の開始点</param>
		/// <param name="sStr">描画文字列</param>
		/// <param name="color">線の色</param>
		/// <param name="margin">垂直方向にマージンをとるかどうか</param>
		public unsafe uint AddDimension(Polyline* cods,
											Coordinate pntStr, 
											string sStr, 
											Color color, 
											double margin)
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// The margin and text start point are handed to the dimension manager unchanged, along
			// with the caller-owned polyline pointer.
			uint ret = m_DimensionManager.AddDimension(cods,
														pntStr,
														sStr,
														color,
														margin);

			//外接直方体を求める
			m_DimensionManager.Get3DBox( ref tmpBox);

			//外接直方体
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);

			//再描画
			this.Invalidate(false);
			return ret;
		}
	
		/// <summary>
		/// 寸法線を削除
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveDimension(uint* id)
		{
			bool bRemove;
			//外接直方体
			Box3D tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// The box is recomputed and buffers are swapped whether or not an object was removed.
			// A repaint is requested only when the manager reports a removal.
			bRemove = m_DimensionManager.Remove(id);

			m_DimensionManager.Get3DBox( ref tmpBox);
			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);

			if (bRemove == true)
			{
				//再描画
				this.Invalidate(false);
			}

			return bRemove;
		}
	
		/// <summary>
		/// 寸法線を全て削除
		/// </summary>
		public unsafe void RemoveAllDimension()
		{
			//外接直方体
			Box3D	tmpBox = null;

			Module1.wglMakeCurrent(m_hDC, m_hGLRC);

			// Uses the same clear-then-refresh-box sequence as RemoveAllPolyline.
			m_DimensionManager.RemoveAll();

			m_DimensionManager.Get3DBox(ref tmpBox);

			Update3DBox(tmpBox);

			Module1.SwapBuffers(m_hDC);
			
			//再描画
			this.Invalidate(false);
		}

		/// <summary>
		/// 寸法線の描画状態を取得
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetDimensionVisible(uint* id)
		{
			return m_DimensionManager.GetVisible(id);
		}

		/// <summary>
		/// 寸法線の描画／非描画を設定
		/// </summary>
		/// <param name="id">対象ID</param>
		/// <param name="bVisible">描画状態</param>
		public unsafe void SetDimensionVisible(uint* id, bool* bVisible)
		{
			// The pointer arguments go straight to the manager, so the caller must keep them valid
			// for the length of the call.
			m_DimensionManager.SetVisible(id,bVisible);

			//再描画
			this.Invalidate(false);
		}
	
		public unsafe void ResetAxis()
		{
			// Zero marks that no axis list exists yet. OpenGL ignores deleting list name 0, so
			// calling this twice does no harm. The list is this viewer's, so its context is made
			// current first.
			Module1.wglMakeCurrent(m_hDC, m_hGLRC);
			Module1.glDeleteLists(m_iDLIndex_Axis, 1);
			m_iDLIndex_Axis = 0;
		}

		/// <summary>
		/// Only stores the offsets. No repaint is requested, so the change appears at the next
		/// paint.
		/// </summary>
		public void SetOffsetAxis(double x, double y, double z)
		{
			m_OffsetAxis_x = x;
			m_OffsetAxis_y = y;
			m_OffsetAxis_z = z;
		}

		private void InitializeControl()
		{
			// SetViewFrustum divides by this value. The starting rate of 10 gives a 300-pixel-wide
			// client an ortho range of -15 to 15.
			m_fZoomRate =10;

			m_f3Center = new float[3];
			m_f3Center[0] = 0;m_f3Center[1] = 0;m_f3Center[2] = 0;
			m_f3LastPos = new float[3];
			m_f3LastPos[0]=0;m_f3LastPos[1]=0;m_f3LastPos[2]=0;

			m_fRotateMatrix = new float[4,4];

			// The starting matrix is the same one that SetViewDirection writes for Z_X_PLANE.
			m_fRotateMatrix[0,0] = 0.0f; m_fRotateMatrix[0,1] = 1.0f; m_fRotateMatrix[0,2] = 0.0f; m_fRotateMatrix[0,3] = 0.0f;
			m_fRotateMatrix[1,0] = 0.0f; m_fRotateMatrix[1,1] = 0.0f; m_fRotateMatrix[1,2] = 1.0f; m_fRotateMatrix[1,3] = 0.0f;
			m_fRotateMatrix[2,0] = 1.0f; m_fRotateMatrix[2,1] = 0.0f; m_fRotateMatrix[2,2] = 0.0f; m_fRotateMatrix[2,3] = 0.0f;
			m_fRotateMatrix[3,0] = 0.0f; m_fRotateMatrix[3,1] = 0.0f; m_fRotateMatrix[3,2] = 0.0f; m_fRotateMatrix[3,3] = 1.0f;

			m_iDLIndex_Axis = 0;
			m_MouseOperation = MouseOperationMode.OPERATION_NONE;

			// If GL setup fails, the control is disabled but construction carries on. The manager
			// fields and the box are therefore still created either way.
			m_bInitialized = InitializeOpenGL();
			if ( !m_bInitialized)
			{
				Debug.Assert( true);
				Enabled = false;
			}

			m_PolygonManager = new PolygonManager();
			m_PolylineManager = new PolylineManager();
			// The dimension manager receives the font list base as it stands after
			// InitializeOpenGL.
			m_DimensionManager = new DimensionManager(m_FontDLBaseBmp);

			m_3DBox = new Box3D();

			// If m_ViewDirection, still at its field value here, matches one of SetViewDirection's
			// cases, that case overwrites the matrix just filled. Otherwise the matrix above
			// stays.
			SetViewDirection(m_ViewDirection);
		}

		private unsafe void FinalizeControl()
		{
			// The context is released from the thread before it is deleted. The device context is
			// then handed back to the window it came from, which is read through Handle.
			Module1.wglMakeCurrent(null, null);
			Module1.wglDeleteContext(m_hGLRC);
			System.IntPtr rc;
			rc = Handle;
			Module1.ReleaseDC((HWND__*)rc.ToPointer(), m_hDC);
			Module1.glDeleteLists(m_FontDLBaseBmp, 256);

			if (components != null)
			{
				components.Dispose();
			}

		}

		/// <summary>
		/// Resetting to OPERATION_NONE ends the drag; later mouse moves arrive with no active mode.
		/// </summary>
		private void EndMouseTracking()
		{
			m_MouseOperation = MouseOperationMode.OPERATION_NONE;
		}

		private void SetViewFrustum()
		{
			// The viewing volume is sized in pixels divided by the zoom rate, so the aspect ratio
			// always follows the client size. For example, 300x300 at rate 10 gives x and y from
			// -15 to 15, with depth from 1 to 10000. A larger rate shrinks the volume and so
			// enlarges the drawing.
			Module1.glOrtho(-1.0 * ClientSize.Width * 0.5 / m_fZoomRate,
							1.0 * ClientSize.Width * 0.5 / m_fZoomRate,
							-1.0 * ClientSize.Height * 0.5 / m_fZoomRate,
							1.0 * ClientSize.Height * 0.5 / m_fZoomRate,
							1.0, 10000.0);
		}

		/// <summary>
		/// Maps a pixel to a point on a unit virtual sphere. x and y are scaled to -0.5 to 0.5,
		/// with y flipped because window y grows downward. z is cos(min(d,1)·π/2), where d is the
		/// distance from the centre, and the result is then normalised. At the centre of a 300x300
		/// view this gives (0,0,1). At pixel (300,0): v=(0.5,0.5), d≈0.707, z≈0.444, and after
		/// normalising v≈(0.599,0.599,0.532).
		/// </summary>
		private unsafe void ptov(float* p, float* v, float fWidth, float fHeight)
		{
			float d, a;
			v[0] = (float)((p[0] * 2.0 - fWidth) / fWidth * 0.5);
			v[1] = (float)((fHeight - p[1] * 2.0) / fHeight * 0.5);
			// Inside the window d stays at or below about 0.707, so z stays positive and the
			// vector being normalised is never zero.
			d = (float)Math.Sqrt((double)v[1] * v[1] + (double)v[0] * v[0]);
			v[2] = (float)Math.Cos(((d < 1.0f) ? d : 1.0f) * (Math.PI / 2.0));
			a = (float)(1.0 / (float)Math.Sqrt((double)v[0] * v[0] + (double)v[1] * v[1] + (double)v[2] * v[2]));

			v[0] = (float)((double)v[0] * a);
			v[1] = (float)((double)v[1] * a);
			v[2] = (float)((double)v[2] * a);
		}

		[Browsable(true), Category("Mouse"), Description("Pan Setting")]
		public virtual bool Pan
		{
			get { return(m_bPan); }
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				
				// The button is hidden before SetDefaultCheck runs, so the check moves to another
				// visible mode instead of staying on the hidden one.
				m_bPan = value;
				radPan.Visible = value;
				if (value == false && radPan.Checked == true)
				{
					SetDefaultCheck();
				}

				Invalidate();
			}
		}

		[Browsable(true), Category("Mouse"), Description("Rotate Setting")]
		public virtual bool Rotate
		{
			get {return(m_bRotate); }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				
				// Hiding the rotate button moves the check in the same way as Pan does.
				m_bRotate = value;
				radRotate.Visible = value;
				if (value == false && radRotate.Checked == true)
				{
					SetDefaultCheck();
				}

				Invalidate();
			}
		}

		[Browsable(true), Category("Mouse"),Description("Zoom Setting")]
		public virtual bool Zoom
		{
			get {return (m_bZoom);}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				
				// Turning zoom off also disables wheel zoom and F3, because both check m_bZoom.
				m_bZoom = value;
				radZoom.Visible = value;
				if (value == false && radZoom.Checked == true)
				{
					SetDefaultCheck();
				}

				Invalidate();
			}
		}
		
		[Browsable(true), Category("Appearance"),Description("AutoFit Setting")]
		public virtual bool AutoFit
		{
			get {return (m_bIsAutoFit);}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				// Only the flag and a repaint are handled here.
				m_bIsAutoFit = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance"), Description(" Setting")]
		public virtual bool ShowAxis
		{
			get {return (m_bShowAxis);}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				// Only the flag and a repaint are handled here.
				m_bShowAxis = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance"), Description(" Setting")]
		public virtual Color	PolygonHighlightColor
		{
			get {return m_PolygonHighlightColor;}
			set {
				// The repaint skips the child controls, so the button strip is not redrawn.
				m_PolygonHighlightColor = value;
				Invalidate(false);
			}
		}

		[Browsable(true), Category("Appearance"),Description("Default View Setting")]
		public virtual ViewDirection	DefaultViewDirectin
		{
			get{return m_ViewDirection;}
			set{
				// Setting this property changes the current view at once, not just a stored
				// default, because SetViewDirection rebuilds the matrix and modelview immediately.
				m_ViewDirection = value;
				SetViewDirection(value);
			}
		}

		[Browsable(true), Category("Appearance"), Description("Smooth Polygon")]
		public virtual unsafe bool	SmoothPolygon
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bSmoothPolygon;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{
				m_bSmoothPolygon = value;
				HDC__* hdc;
				HGLRC__* hglrc;
		
				// Whatever context is current on this thread is saved first. Polygon smoothing is
				// context state, so the change is made in this viewer's context, and the saved
				// context is then restored so any other viewer is left as it was.
				hdc = Module1.wglGetCurrentDC();
				hglrc = Module1.wglGetCurrentContext();
				Module1.wglMakeCurrent(m_hDC, m_hGLRC);
				if(m_bSmoothPolygon){
					Module1.glEnable(GL_POLYGON_SMOOTH);
				}
				else{
					Module1.glDisable(GL_POLYGON_SMOOTH);
				}
					
				Module1.wglMakeCurrent(hdc, hglrc);				
				this.Invalidate(false);
			}
		}

		[Browsable(true), Category("Appearance"), Description("AxisLength")]
		public virtual double	AxisLength
		{
			get {return m_AxisLength;}
			set
			{
				m_AxisLength = value;
				// The axis display list is dropped so the axes are not drawn from a list built
				// with the old length.
				ResetAxis();
				Invalidate(false);
			}
		}

		[Browsable(true), Category("Setting"), Description("View Type")]
		public virtual ushort ViewType
		{
			get { return m_iViewType; }
			// Invalidate without arguments repaints this control only, not its children.
			set { m_iViewType = value; Invalidate(); }
		}
	}
}
