/*
 * Runs the main window of the simulator GUI. The constructor builds a SimulationLoop from the ini
 * settings and the two callbacks, subscribes to its change events, and prepares a function-key
 * toolbar, a status strip and an MDI child ViewForm that fills the client area with the 3D view.
 * Load starts the loop on its own high-priority thread and waits until the loop reports Running;
 * the loop's events are moved onto the UI thread with Invoke before labels and buttons change.
 * Function keys click the toolbar buttons, and the checked view-mode button attaches the arrow-key
 * handler that tracks, orbits or zooms the view. An AutoResetEvent guards the external settings
 * process field, which the launch handler, its Exited callback, WndProc and Dispose all touch; on
 * close the loop is stopped and joined, and the window geometry and border style are written back
 * to the ini file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Core.Journals;
using GNavi.Utilities;

namespace GNavi.Gui
{
    public class MainForm : Form
    {
        // キー入力による視点平行移動の移動量
        private const double ViewTrackDelta = 10;

        // キー入力による視点回転移動の移動量（角度）
        private const double ViewOrbitDelta = 5;

        // キー入力による視点ズーム移動の移動量（倍率）
        private const double ViewZoomDelta = 1.25;

        // Win32 定数
        private const int GWL_STYLE = -16;
        /// <summary>
        /// Index passed to GetWindowLong to read the extended style bits; FormClosed uses them to
        /// tell tool windows and dialog frames apart.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        /// <summary>
        /// Caption mask with two bits; FormClosed compares the masked value with the whole mask, so
        /// only a window that has both bits counts as having a title bar.
        /// </summary>
        private const uint WS_CAPTION = 0x00C00000;
        /// <summary>
        /// Resizable-frame bit; when it is set FormClosed saves a sizable border style, otherwise a
        /// fixed one.
        /// </summary>
        private const uint WS_THICKFRAME = 0x00040000;
        /// <summary>
        /// Tool-window extended bit; it selects the ToolWindow variants of both the sizable and the
        /// fixed border styles.
        /// </summary>
        private const uint WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// Modal-dialog-frame extended bit; it is checked only for fixed frames and maps to
        /// FixedDialog.
        /// </summary>
        private const uint WS_EX_DLGMODALFRAME = 0x00000001;
        /// <summary>
        /// Activation message; the low word of WParam tells deactivation (WA_INACTIVE) apart from
        /// activation.
        /// </summary>
        private const int WM_ACTIVATE = 0x0006;
        /// <summary>
        /// Left-button-down message, used both to recognise the child click inside WM_PARENTNOTIFY
        /// and as the message replayed to the toolbar.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// Sent to this form when a child window is clicked; while no form of the application is
        /// active, it is how a toolbar click is captured.
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x0210;
        /// <summary>
        /// Sent when a move or resize loop ends; handled like activation to bring the settings
        /// program back to the front.
        /// </summary>
        private const int WM_EXITSIZEMOVE = 0x0232;
        /// <summary>
        /// Non-client mouse-leave; handled like activation, but only while this form is the active
        /// form.
        /// </summary>
        private const int WM_NCMOUSELEAVE = 0x02A2;
        /// <summary>
        /// Low-word value of WM_ACTIVATE's WParam that means the window is being deactivated.
        /// </summary>
        private const int WA_INACTIVE = 0;

        // シミュレーションループ
        private SimulationLoop simulationLoop;
        /// <summary>
        /// シミュレーションループを取得する。
        /// </summary>
        /// <value>シミュレーションループ。</value>
        public SimulationLoop SimulationLoop
        {
            get
            {
                // Returns null once Dispose has run, because Dispose clears the field.
                return this.simulationLoop;
            }
        }

        // 制御スレッド
        private Thread simulationThread;

        // 3次元画像ウィンドウ
        private ViewForm viewForm;

        // 機能キーのボタン表示バランスを修正するために使用する
        private Font functionKeyButtonDefaultFont;
        /// <summary>
        /// Size of the widest toolbar item measured in Load while AutoSize was still on; buttons
        /// never shrink below it and the font scales against its width.
        /// </summary>
        private Size functionKeyButtonDefaultSize = Size.Empty;
        /// <summary>
        /// Stays Empty until Load records the toolbar's image scaling size;
        /// AdjustToolStripItemsSize treats Empty as "not initialised yet" and returns.
        /// </summary>
        private Size functionKeyButtonImageDefaultSize = Size.Empty;

        // Model.exeの厳密なパス
        private readonly string modelFilePath =
            Path.Combine(
                Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath),
                "ModelSetting.exe");

        // Model.exe用プロセスの同期のための EventWaitHandle
        private AutoResetEvent modelProccessAutoResetEvent = new AutoResetEvent(true);

        // Model.exe用プロセス
        private Process modelProcess;

        // gmpファイルの更新時刻(Model.exe起動時)
        private DateTime gmpFileLastWriteTime;

        // Model.exeファイルの有無
        private bool modelExeExists;

        // 終了中フラグ
        private bool formClosing;

        // 非アクティブ時に受けたメッセージ（アクティブ化時に再送信する）
        private Message messageInInactive = new Message();

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="ini">設定情報インスタンス</param>
        /// <param name="createController">コントローラ生成が生成されたときに呼ばれるコールバックメソッド</param>
        /// <param name="createSimulator">シミュレータ生成が生成されたときに呼ばれるコールバックメソッド</param>
        public MainForm(
            Ini ini,
            CreateControllerCallback createController,
            CreateSimulatorCallback createSimulator)
        {
            // Both callbacks are required; the exception is thrown before the loop or any form
            // state is created.
            if (createController == null)
            {
                throw new ArgumentNullException("createController");
            }
            if (createSimulator == null)
            {
                throw new ArgumentNullException("createSimulator");
            }

            // SimulationLoopクラスのインスタンスを生成する。
            this.simulationLoop
                = new SimulationLoop(ini, createController, createSimulator);
            // These handlers can be raised from the simulation thread; each one checks
            // InvokeRequired and moves its work to the UI thread itself.
            this.simulationLoop.OperationModeChanged
                += new EventHandler(this.OperationModeChanged);
            this.simulationLoop.InterferenceCheckStateChanged
                += new EventHandler(this.InterferenceCheckStateChanged);
            this.simulationLoop.StatusMessageChanged
                += new EventHandler(this.StatusMessageChanged);
            this.simulationLoop.MEEValueChanged
                += new EventHandler(this.MEEValueChanged);
            // When the loop finishes starting, SimulationCompleted closes the main window unless a
            // close is already in progress.
            this.simulationLoop.StartCompleted
                += new EventHandler(this.SimulationCompleted);

            // そのインスタンスを登録する。
            GNaviMessageBox.SimulationLoop = this.simulationLoop;

            //
            // フォーム初期化処理
            //
            this.InitializeComponent();

            // 機能キー０の設定
            this.functionKeyF1ToolStripButton.Text = Resources.FunctionButton_Track;
            // F1 to F9 are always enabled here; F6 and F7 are set again later by the MEE and
            // operation-mode handlers, which may blank and disable them.
            this.functionKeyF1ToolStripButton.Image = Properties.Resources.Track;
            this.functionKeyF1ToolStripButton.Enabled = true;
            // 機能キー１の設定
            this.functionKeyF2ToolStripButton.Text = Resources.FunctionButton_Orbit;
            this.functionKeyF2ToolStripButton.Image = Properties.Resources.Orbit;
            this.functionKeyF2ToolStripButton.Enabled = true;
            // 機能キー２の設定
            this.functionKeyF3ToolStripButton.Text = Resources.FunctionButton_Zoom;
            this.functionKeyF3ToolStripButton.Image = Properties.Resources.Zoom;
            this.functionKeyF3ToolStripButton.Enabled = true;
            // 機能キー３の設定
            this.functionKeyF4ToolStripButton.Text = Resources.FunctionButton_Fit;
            this.functionKeyF4ToolStripButton.Image = Properties.Resources.Fit;
            this.functionKeyF4ToolStripButton.Enabled = true;
            // 機能キー４の設定
            this.functionKeyF5ToolStripButton.Text = Resources.FunctionButton_ZoomRectangle;
            this.functionKeyF5ToolStripButton.Image = Properties.Resources.ZoomRectangle;
            this.functionKeyF5ToolStripButton.Enabled = true;
            // 機能キー５の設定
            this.functionKeyF6ToolStripButton.Text = Resources.FunctionButton_Model;
            this.functionKeyF6ToolStripButton.Image = Properties.Resources.Model;
            this.functionKeyF6ToolStripButton.Enabled = true;
            // 機能キー６の設定
            this.functionKeyF7ToolStripButton.Text = Resources.FunctionButton_CutMode;
            this.functionKeyF7ToolStripButton.Image = Properties.Resources.CutMode;
            this.functionKeyF7ToolStripButton.Enabled = true;
            // 機能キー７の設定
            this.functionKeyF8ToolStripButton.Text = Resources.FunctionButton_Initialize;
            this.functionKeyF8ToolStripButton.Image = Properties.Resources.Initialize;
            this.functionKeyF8ToolStripButton.Enabled = true;
            // 機能キー８の設定
            this.functionKeyF9ToolStripButton.Text = Resources.FunctionButton_WorkView;
            this.functionKeyF9ToolStripButton.Image = Properties.Resources.WorkView;
            this.functionKeyF9ToolStripButton.Enabled = true;
            // 機能キー９の設定
            if (ini.Gnv.Custom != null)
            {
                // F10 gets its text, image and enabled state only when a custom program is
                // configured; its click handler checks the same setting again before starting
                // anything.
                this.functionKeyF10ToolStripButton.Text = Resources.FunctionButton_Custom;
                this.functionKeyF10ToolStripButton.Image = Properties.Resources.Custom;
                this.functionKeyF10ToolStripButton.Enabled = true;
            }

            // StandardWindows 系のテーマのスタイルを変更する。通常は押しボタン
            // は、押すと影が消えるのを変更する。無効のボタンは細線表示。
            ToolStripManager.Renderer.RenderButtonBackground +=
                new ToolStripItemRenderEventHandler(Renderer_RenderButtonBackground);

            // Model.exeの有無
            this.modelExeExists = File.Exists(this.modelFilePath);

            //
            // ウィンドウ配置
            //
            this.WindowState = FormWindowState.Normal;

            // - タイトルバー
            if (!string.IsNullOrEmpty(this.simulationLoop.Ini.Gnv.FilePath))
            {
                // GNVファイルが指定されていた場合
                if (!string.IsNullOrEmpty(this.simulationLoop.Ini.Gui.MainWindow_Text))
                {
                    // GNVファイル名とGnvi.ini.GUI.MainWindow_Textに設定された文字列をタイトル名にする。
                    this.Text = string.Format(Properties.Resources.MainWindow_Text,
                        Path.GetFileName(this.simulationLoop.Ini.Gnv.FilePath), this.simulationLoop.Ini.Gui.MainWindow_Text);
                }
                else
                {
                    // GNVファイル名をタイトルにする。
                    this.Text = Path.GetFileName(this.simulationLoop.Ini.Gnv.FilePath);
                }
            }
            else
            {
                // GNVファイルが指定されていない場合、

                // Gnvi.ExeのtextBoxMainWindow_Textに設定された文字列
                this.Text = this.simulationLoop.Ini.Gui.MainWindow_Text;
            }


            // - サイズと位置
            this.Location = this.simulationLoop.Ini.Gui.MainWindow_Location;
            // The border style restored here is the one FormClosed derived from the window's style
            // bits at the last exit.
            this.FormBorderStyle = this.simulationLoop.Ini.Gui.MainWindow_Border;
            this.Size = this.simulationLoop.Ini.Gui.MainWindow_Size;
            // The state is applied after location and size, so a window saved as maximized still
            // has the stored normal bounds to return to.
            this.WindowState = this.simulationLoop.Ini.Gui.MainWindow_State;

            // 3次元ウィンドウを生成する。
            this.viewForm = new ViewForm();
            // As a filled MDI child the view occupies the area between the two tool strips; it is
            // created here but shown only in Load.
            this.viewForm.MdiParent = this;
            this.viewForm.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Draws a one-pixel outline around each toolbar button that is neither hovered nor
        /// checked, so idle buttons keep a visible frame: darker for enabled buttons, lighter for
        /// disabled ones. Hovered and checked buttons and non-button items are left to the
        /// renderer's normal drawing. Because the handler is attached to the shared
        /// ToolStripManager.Renderer, it affects every strip that uses that renderer, not only this
        /// form's toolbar.
        /// </summary>
        private void Renderer_RenderButtonBackground(object sender, ToolStripItemRenderEventArgs e)
        {
            ToolStripButton item = e.Item as ToolStripButton;
            if (item != null && !item.Selected && !item.Checked)
            {
                // Width - 1 and Height - 1 keep the outline inside the item, because DrawRectangle
                // draws one pixel beyond the given width and height.
                e.Graphics.DrawRectangle(
                    item.Enabled ? SystemPens.ControlDarkDark : SystemPens.ControlDark,
                    0, 0, e.Item.Width - 1, e.Item.Height - 1);
            }
        }

        // MainFormがロードされる直前
        private void MainForm_Load(object sender, EventArgs e)
        {
            // カレントスレッドのカレントカルチャを設定する。
            Thread.CurrentThread.CurrentCulture = Program.ApplicationLocale;


            // ツールバーの各項目のサイズを初期化する。
            foreach (ToolStripItem item in this.functionKeyToolStrip.Items)
            {
                // Only a wider item replaces the stored size, so the result is the size of the
                // item with the widest natural layout; its height comes along with it.
                if (this.functionKeyButtonDefaultSize.Width < item.Width)
                {
                    this.functionKeyButtonDefaultSize = item.Size;
                }
                // AutoSize is turned off so that AdjustToolStripItemsSize can set each item's size
                // directly without the strip recalculating it.
                item.AutoSize = false;
            }

            // ツールバーの文字列の基準フォントとイメージの基準サイズ
            this.functionKeyButtonDefaultFont = this.functionKeyF1ToolStripButton.Font;
            // Setting this last switches on AdjustToolStripItemsSize, which the call below then
            // runs for the first time with the baseline values in place.
            this.functionKeyButtonImageDefaultSize = this.functionKeyToolStrip.ImageScalingSize;

            // Runs once here because the Resize events raised during construction were ignored
            // while the baseline sizes were still empty.
            this.AdjustToolStripItemsSize();

            // 3次元ウィンドウを表示する。
            this.viewForm.Show();

            // 制御スレッドをスタートする。
            this.simulationThread = new Thread(new ThreadStart(simulationLoop.Start));
            // The control loop runs at the highest thread priority; copying the UI culture makes
            // any formatting on that thread match the form's.
            this.simulationThread.Priority = ThreadPriority.Highest;
            this.simulationThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.simulationThread.Start();
            // Polls every 8 ms until the loop reports Running, or stops if the thread ends first,
            // so a loop that fails to start does not hang Load.
            while (this.simulationThread.IsAlive && !this.simulationLoop.Running)
            {
                // 制御スレッドの処理が開始されるのを待つ
                Thread.Sleep(8);
            }

            // 手動での変更が起こる可能性がある下記のGUI項目を初期化
            OperationModeChanged(this.simulationLoop, EventArgs.Empty);
            // Each change handler is called once on the UI thread so the labels and the Model and
            // cut-mode buttons show the loop's current state without waiting for its first event.
            InterferenceCheckStateChanged(this.simulationLoop, EventArgs.Empty);
            StatusMessageChanged(this.simulationLoop, EventArgs.Empty);
            MEEValueChanged(this.simulationLoop, EventArgs.Empty);
        }

        // ツールバーの各文字列、ボタン項目のサイズを調整する
        private void AdjustToolStripItemsSize()
        {
            // 初期化中は無効
            if (this.functionKeyButtonImageDefaultSize == Size.Empty)
            {
                // Resize fires during construction, before Load stores the baseline sizes; without
                // this guard the scaling below would divide by a zero default width.
                return;
            }

            // Layout is suspended while fonts, margins and sizes change, so the strip is laid out
            // once in ResumeLayout instead of after every item.
            this.SuspendLayout();

            try
            {
                // 左右のマージンの合計が、幅の1/8になるようにマージンを調整する。
                int buttonWidth = (int)(this.functionKeyToolStrip.Width / 11.3);
                // Example: a strip 1130 px wide gives buttonWidth 100 and buttonMargin 12, so each
                // button becomes 88 px wide with 6 px of margin on each side. The divisor 11.3
                // leaves room for ten full-width buttons, two half-width ones (11 widths in all)
                // and some slack.
                int buttonMargin = buttonWidth / 8;
                buttonWidth -= buttonMargin;

                foreach (ToolStripItem item in this.functionKeyToolStrip.Items)
                {
                    Padding margin = item.Margin;
                    // All sets top and bottom to the same value as left and right, and it resets
                    // any extra left margin that F6 received in an earlier call.
                    margin.All = buttonMargin / 2;
                    item.Margin = margin;
                }

                // 規定値以下にならないようにサイズをチューニングする。
                if (buttonWidth < this.functionKeyButtonDefaultSize.Width)
                {
                    // On narrow windows buttons stop shrinking at the widest natural size, and the
                    // font below then stays at its default size.
                    buttonWidth = this.functionKeyButtonDefaultSize.Width;
                }

                // 文字サイズはボタン幅に比例させる。
                float fontSize = (float)buttonWidth / (float)this.functionKeyButtonDefaultSize.Width
                                    * this.functionKeyButtonDefaultFont.Size;

                // 0.5刻みに切り捨てて揃える。
                fontSize = (float)Math.Floor(fontSize / 0.5f) * 0.5f;

                foreach (ToolStripItem item in this.functionKeyToolStrip.Items)
                {
                    FontStyle fontStyle = this.functionKeyButtonDefaultFont.Style;
                    // Example: default width 80 and default font 9 pt with buttonWidth 100 give
                    // 11.25, floored to 11.0 in 0.5 steps; above 10 pt the label turns bold, while
                    // exactly 10.0 stays regular.
                    if (10.0f < fontSize)
                    {
                        fontStyle |= FontStyle.Bold;
                    }
                    // A new Font is created for every item on each resize; only the size and the
                    // bold flag change, while family, unit, charset and vertical setting are kept.
                    item.Font = new Font(item.Font.FontFamily, fontSize, fontStyle, item.Font.Unit,
                                            item.Font.GdiCharSet, item.Font.GdiVerticalFont);
                }

                // ボタンのサイズを調整する
                int buttonHeight = buttonWidth * 9 / 10;

                // アイコンのサイズを調整する
                int iconSize = buttonHeight
                                - this.functionKeyButtonDefaultSize.Height
                                - (int)(fontSize - this.functionKeyButtonDefaultFont.Size)
                                + this.functionKeyButtonImageDefaultSize.Height;

                // Example: buttonWidth 88 gives buttonHeight 79 (88 * 9 / 10 with integer
                // division); with a default height of 60, a font 2 pt above default and a default
                // image of 32, the icon side is 79 - 60 - 2 + 32 = 49.
                this.functionKeyToolStrip.ImageScalingSize = new Size(iconSize, iconSize);

                foreach (ToolStripItem item in this.functionKeyToolStrip.Items)
                {
                    // F11 and F12 are the first and last items and get half the width, matching
                    // the 0.5 + 0.5 in the 11-width budget above.
                    if (item == this.functionKeyF11ToolStripButton
                          || item == this.functionKeyF12ToolStripButton)
                    {
                        item.Size = new Size(buttonWidth / 2, buttonHeight);
                    }
                    else
                    {
                        item.Size = new Size(buttonWidth, buttonHeight);
                    }
                }

                // ボタンが占める幅の合計を取る。
                int itemTotalWidth = 0;
                foreach (ToolStripItem item in this.functionKeyToolStrip.Items)
                {
                    // Margins are counted too, so the free space computed next is what remains
                    // after both the buttons and their gaps.
                    itemTotalWidth += item.Size.Width + item.Margin.Horizontal;
                }

                // 機能キー５（Modelボタン）の左側にスペースを取って、
                // 以降のボタンを右端に寄せる。
                int space = this.functionKeyToolStrip.ClientSize.Width - itemTotalWidth - 1;
                // When the buttons already fill or overflow the strip no extra margin is added.
                // Because the margins were reset in the loop above, the space does not build up
                // over repeated resizes.
                if (0 < space)
                {
                    Padding margin = this.functionKeyF6ToolStripButton.Margin;
                    // The space goes into F6's left margin, which pushes F6 and all items after it
                    // to the right edge, leaving F11 to F5 on the left.
                    margin.Left += space;
                    this.functionKeyF6ToolStripButton.Margin = margin;
                }
            }
            finally
            {
                // ResumeLayout is in finally so a failure while creating fonts cannot leave the
                // form's layout suspended.
                this.ResumeLayout();
            }
        }

        // MainForm がサイズ変更された場合
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Every resize recomputes margins, fonts, icon size and button sizes from the new
            // strip width.
            this.AdjustToolStripItemsSize();
        }

        // ダイアログが表示された場合
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // The method name comes from reflection, so the journal line reads "#GN_METHOD"
                // followed by this handler's name.
                Program.Journal.AppendLine(
                    string.Format("#GN_METHOD {0}",
                        System.Reflection.MethodBase.GetCurrentMethod().Name));
            }

            // The reserved-execution flag is set on every activation, whether or not the view is
            // executed at once below.
            this.viewForm.ExecuteReserved = true;

            // セカンドビューが無ければ、実行を開始する。
            if (this.simulationLoop != null
                    && this.simulationLoop.SecondViewExecuteTime == 0)
            {
                // Execution starts immediately only when the loop records no second-view execute
                // time.
                this.viewForm.Execute();
            }

            // 非アクティブ時に受けたメッセージを再送信する。
            if (this.messageInInactive.Msg != 0)
            {
                // Posts the toolbar click saved in WndProc while the application was inactive, so
                // a click that only activated the window still reaches the button.
                UnsafeNativeMethods.PostMessage(
                    new HandleRef(this, this.messageInInactive.HWnd),
                    this.messageInInactive.Msg,
                    this.messageInInactive.WParam,
                    this.messageInInactive.LParam);
                // The saved message is cleared after posting, so each saved click is replayed once
                // only.
                this.messageInInactive = new Message();
            }
        }

        // MainForm が最初に表示された場合
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // Only logs that the form was shown; nothing else depends on this handler.
                Program.Journal.AppendLine(
                    string.Format("#GN_METHOD {0}",
                        System.Reflection.MethodBase.GetCurrentMethod().Name));
            }
        }

        // MainForm 再描画
        private void MainForm_Paint(object sender, PaintEventArgs e)
        {
            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // With journaling on, a line is written on every repaint of the form.
                Program.Journal.AppendLine(
                    string.Format("#GN_METHOD {0}",
                        System.Reflection.MethodBase.GetCurrentMethod().Name));
            }
        }

        /// <summary>
        /// Closing is refused while MES is on; the Model button turns MES on while the settings
        /// program runs, so the window cannot close until that program exits. The warning names the
        /// message-box title and the close is cancelled before any other closing step.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The property is read rather than the field; it refers to the same loop instance the
            // constructor created.
            if (this.SimulationLoop.MESValue)
            {
                GNaviMessageBox.ShowMessageBox(
                    string.Format(Resources.MessageBox_Warning_MES_CloseMainWindow, GNaviMessageBox.Title),
                    MessageBoxIcon.Warning,
                    false);
                // Cancelling leaves formClosing false, so a later StartCompleted event can still
                // close the form.
                e.Cancel = true;
                return;
            }

            // メッセージボックスタイトルでメッセージボックスを検索して閉じる
            GNavi.Core.Utilities.CloseMessageBox(GNaviMessageBox.Title, this.Handle);

            // Set only once the close is allowed, so SimulationCompletedInternal does not call
            // Close again while this close is running.
            this.formClosing = true;
        }

        // MainForm が閉じた後
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // Begin and End lines bracket this handler in the journal, so a hang in the thread
                // join or the ini save shows up as a missing End line.
                Program.Journal.AppendLine(
                    string.Format("#GN_METHOD {0} Begin",
                        System.Reflection.MethodBase.GetCurrentMethod().Name));
            }

            // 制御スレッドを終了させる。
            this.simulationLoop.Stop();
            // Join blocks the UI thread until the loop thread has exited; clearing the field
            // afterwards stops Dispose from stopping and joining a second time.
            this.simulationThread.Join();
            this.simulationThread = null;

            // 通常ウィンドウの場合、位置サイズを保存する。
            if (this.FormBorderStyle != FormBorderStyle.None)
            {
                // When the window is maximized or minimized, RestoreBounds holds its normal
                // bounds, so the ini always receives the restored position and size.
                this.simulationLoop.Ini.Gui.MainWindow_Location
                    = (this.WindowState != FormWindowState.Normal)
                      ? this.RestoreBounds.Location : this.Location;
                this.simulationLoop.Ini.Gui.MainWindow_Size
                    = (this.WindowState != FormWindowState.Normal)
                      ? this.RestoreBounds.Size : this.Size;
            }

            // ウィンドウの種類を保存する。
            FormBorderStyle tempFormBorderStyle = this.FormBorderStyle;
            // The border style is derived from the window's actual Win32 style bits instead of the
            // FormBorderStyle property; the cast through int and then uint keeps the bit pattern
            // for masking.
            uint windowFlags = (uint)(int)UnsafeNativeMethods.GetWindowLong(
                                                                new HandleRef(this, this.Handle),
                                                                GWL_STYLE);
            // Without both caption bits the window is saved as borderless, whatever frame bits it
            // may have.
            if ((windowFlags & WS_CAPTION) == WS_CAPTION)
            {
                // A thick frame means a resizable border; the extended bits then only decide
                // between the tool-window and normal sizable styles.
                if ((windowFlags & WS_THICKFRAME) != 0)
                {
                    uint windowFlagsExpand
                        = (uint)(int)UnsafeNativeMethods.GetWindowLong(
                                                            new HandleRef(this, this.Handle),
                                                            GWL_EXSTYLE);
                    // Example: style bits with the caption and thick-frame bits plus the
                    // tool-window extended bit give SizableToolWindow.
                    if ((windowFlagsExpand & WS_EX_TOOLWINDOW) != 0)
                    {
                        tempFormBorderStyle = FormBorderStyle.SizableToolWindow;
                    }
                    else
                    {
                        tempFormBorderStyle = FormBorderStyle.Sizable;
                    }
                }
                else
                {
                    uint windowFlagsExpand
                        = (uint)(int)UnsafeNativeMethods.GetWindowLong(
                                                            new HandleRef(this, this.Handle),
                                                            GWL_EXSTYLE);
                    if ((windowFlagsExpand & WS_EX_TOOLWINDOW) != 0)
                    {
                        tempFormBorderStyle = FormBorderStyle.FixedToolWindow;
                    }
                    else if ((windowFlagsExpand & WS_EX_DLGMODALFRAME) != 0)
                    {
                        // Among fixed frames the tool-window bit wins over the modal-frame bit; a
                        // fixed frame with neither bit is saved as Fixed3D.
                        tempFormBorderStyle = FormBorderStyle.FixedDialog;
                    }
                    else
                    {
                        tempFormBorderStyle = FormBorderStyle.Fixed3D;
                    }
                }
            }
            else
            {
                // This also covers a window that has only one of the two caption bits.
                tempFormBorderStyle = FormBorderStyle.None;
            }
            // The value written here is what the constructor applies at the next start; the state
            // saved next stores Minimized as Normal, so the next start is never minimized, and
            // then the ini file is written.
            this.simulationLoop.Ini.Gui.MainWindow_Border = tempFormBorderStyle;

            // ウィンドウの状態を保存する。
            this.simulationLoop.Ini.Gui.MainWindow_State
                = (this.WindowState != FormWindowState.Minimized)
                    ? this.WindowState : FormWindowState.Normal;

            // 設定をiniファイルに保存する。
            this.simulationLoop.Ini.SaveIniFile();

            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // Reached only if the join and the ini save completed without an exception.
                Program.Journal.AppendLine(
                    string.Format("#GN_METHOD {0} End",
                        System.Reflection.MethodBase.GetCurrentMethod().Name));
            }
        }

        // 機能キー
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Alter 、Ctrl、Shift キーが押下されている場合はすべて無効
            if (e.Alt || e.Control || e.Shift)
            {
                // Function keys with Alt, Ctrl or Shift held are left to other handlers and to
                // normal key processing.
                return;
            }

            // KeyPreview is on, so the form sees these keys before the focused control.
            // PerformClick goes through the same Click and CheckOnClick path as a mouse click, so
            // F1, F2, F3, F5, F6 and F7 toggle their buttons. F11 and F12 are not mapped.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    this.functionKeyF1ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F2:
                    this.functionKeyF2ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F3:
                    this.functionKeyF3ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F4:
                    this.functionKeyF4ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F5:
                    this.functionKeyF5ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F6:
                    this.functionKeyF6ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F7:
                    this.functionKeyF7ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F8:
                    this.functionKeyF8ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                case Keys.F9:
                    this.functionKeyF9ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
                // PerformClick does nothing for a disabled button, so F6, F7 and F10 have no
                // effect while those buttons are disabled, although e.Handled is still set.
                case Keys.F10:
                    this.functionKeyF10ToolStripButton.PerformClick();
                    e.Handled = true;
                    break;
            }
            // Mono's PerformClick does not raise ItemClicked, so a key press asks for the licence check here.
            if (e.Handled)
            {
                // Handled is set only by the switch above at this point, because this handler is
                // attached in InitializeComponent before any view-mode key handler is added.
                this.simulationLoop.CheckLicense();
            }
        }

        // 明示的なキー入力による視点平行移動
        private void MainForm_ViewTrackKeyDown(object sender, KeyEventArgs e)
        {
            // Alter 、Ctrl、Shift キーが押下されている場合はすべて無効
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }

            // Attached only while F1 is checked. Left and Right move horizontally by 10 with Left
            // positive, and Up and Down vertically with Up negative; the unit is whatever
            // ViewForm.Track uses.
            switch (e.KeyCode)
            {
                case Keys.Left:
                    this.viewForm.Track(+ViewTrackDelta, 0);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    this.viewForm.Track(-ViewTrackDelta, 0);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    this.viewForm.Track(0, -ViewTrackDelta);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    this.viewForm.Track(0, +ViewTrackDelta);
                    e.Handled = true;
                    break;
            }
        }

        // 明示的なキー入力による視点回転移動
        private void MainForm_ViewOrbitKeyDown(object sender, KeyEventArgs e)
        {
            // Alter 、Ctrl、Shift キーが押下されている場合はすべて無効
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }

            // Attached only while F2 is checked; each press turns the view by 5 degrees with the
            // same sign pattern as the track keys.
            switch (e.KeyCode)
            {
                case Keys.Left:
                    this.viewForm.Orbit(+ViewOrbitDelta, 0);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    this.viewForm.Orbit(-ViewOrbitDelta, 0);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    this.viewForm.Orbit(0, -ViewOrbitDelta);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    this.viewForm.Orbit(0, +ViewOrbitDelta);
                    e.Handled = true;
                    break;
            }
        }

        // 明示的なキー入力による視点ズーム移動
        private void MainForm_ViewZoomKeyDown(object sender, KeyEventArgs e)
        {
            // Alter 、Ctrl、Shift キーが押下されている場合はすべて無効
            if (e.Alt || e.Control || e.Shift)
            {
                return;
            }

            // Attached only while F3 is checked. Left, Up and Page Up zoom by 1.25 and the
            // opposite keys by 1 / 1.25 = 0.8, so one press each way returns to the starting
            // scale.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Prior:
                    this.viewForm.Zoom(ViewZoomDelta);
                    e.Handled = true;
                    break;
                case Keys.Right:
                case Keys.Down:
                case Keys.Next:
                    this.viewForm.Zoom(1.0 / ViewZoomDelta);
                    e.Handled = true;
                    break;
            }
        }

        // ウィンドウメッセージ処理
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // ジャーナル出力（有効時のみ）
            if (Program.Journal != null && Program.Journal.Enabled)
            {
                // メッセージが来る度に出力する。
                string pointerFormat = "X" + (2 * IntPtr.Size).ToString();
                // pointerFormat is "X8" in a 32-bit process and "X16" in a 64-bit one, so handles
                // and parameters print at full pointer width. Every message is logged before any
                // handling, including the ones dropped below.
                Program.Journal.AppendLine(
                    string.Format("#GN_EVENT Main HWnd 0x{0} Msg 0x{1:X4} WParam 0x{2} LParam 0x{3}",
                        m.HWnd.ToString(pointerFormat),
                        m.Msg,
                        m.WParam.ToString(pointerFormat),
                        m.LParam.ToString(pointerFormat)));
            }

            // 項目
            // 0x0006 - WM_ACTIVATE
            // 0x0232 - WM_EXITSIZEMOVE
            // 0x02A2 - WM_NCMOUSELEAVE
            switch (m.Msg)
            {
                // All three messages bring the settings program's window to the front when it is
                // running, so it stays above this window after activation, after a move or resize,
                // and when the mouse leaves the frame.
                case WM_ACTIVATE:
                case WM_EXITSIZEMOVE:
                case WM_NCMOUSELEAVE:
                    {
                        // 非アクティブ化の場合は、処理をスルーする。
                        if (m.Msg == WM_ACTIVATE
                            && NativeMethods.LOWORD((int)m.WParam) == WA_INACTIVE)
                        {
                            // Deactivation is skipped; the value is compared only in its low word
                            // because the high word carries other state.
                            break;
                        }
                        else if (m.Msg == WM_NCMOUSELEAVE
                                    && Form.ActiveForm != this)
                        {
                            // Mouse-leave only counts while this form is the application's active
                            // form, so leaving the frame of an inactive window changes nothing.
                            break;
                        }

                        // The wait times out after 1000 ms and the block runs whether or not the
                        // event was acquired; Set in finally leaves the event signalled afterwards
                        // in both cases.
                        try
                        {
                            // Model.exe用プロセスでの非同期コールバックとの排他処理
                            this.modelProccessAutoResetEvent.WaitOne(1000, false);

                            // HasExited is read under the event because the Exited handler nulls
                            // this field under the same event; the window order is then set by the
                            // process ID with this window's handle.
                            if (this.modelProcess != null && !this.modelProcess.HasExited)
                            {
                                if (this.modelProcess != null)
                                {
                                    // Model.exe（モデル情報設定プログラム）のウィンドウを最前面にする
                                    WindowsManager.SetWindowZOrderByProcessID(this.Handle, this.modelProcess.Id);
                                }
                            }
                        }
                        finally
                        {
                            // Releasing the event here lets the launch handler, the Exited handler
                            // and Dispose take it next.
                            this.modelProccessAutoResetEvent.Set();
                        }

                        // Execution continues after the switch, so these messages also reach the
                        // click capture and the base window procedure.
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            // 非アクティブ時にツールバー上でクリックされた場合、メッセージを保存しておき、
            // アクティブ化時に再送信する。
            if (Form.ActiveForm == null
                && m.Msg == WM_PARENTNOTIFY
                && NativeMethods.LOWORD((int)m.WParam) == WM_LBUTTONDOWN)
            {
                // Any earlier saved click is dropped on each new child click while no form of the
                // application is active, so only the latest one is kept.
                this.messageInInactive = new Message();
                // For WM_PARENTNOTIFY with a left-button press, LParam holds the click point in
                // this form's client coordinates, X in the low 16 bits and Y in the high 16 bits,
                // each cast through short so negative values keep their sign. Example: LParam
                // 0x00140032 gives X 50 and Y 20, which is then converted to screen and then to
                // toolbar client coordinates.
                Point clickPoint = this.functionKeyToolStrip.PointToClient(
                    this.PointToScreen(
                        new Point((short)(int)m.LParam, (short)(m.LParam.ToInt32() >> 16))));
                // Only clicks that land inside the toolbar are saved; clicks elsewhere leave the
                // message empty.
                if (this.functionKeyToolStrip.ClientRectangle.Contains(clickPoint))
                {
                    this.messageInInactive.HWnd = this.functionKeyToolStrip.Handle;
                    this.messageInInactive.Msg = WM_LBUTTONDOWN;
                    // WParam 1 is the left-button flag, so the replayed message looks like an
                    // ordinary left-button press.
                    this.messageInInactive.WParam = (IntPtr)1;
                    // The point is packed back with Y in the high word; for (50, 20) that is 50 +
                    // (20 << 16) = 0x00140032.
                    this.messageInInactive.LParam = (IntPtr)(clickPoint.X + (clickPoint.Y << 16));
                }
            }

            // The base procedure runs for every message, including the ones skipped in the switch,
            // so normal window handling is never bypassed.
            base.WndProc(ref m);
        }

        // ライセンス確認
        private void functionKeyToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Runs on every toolbar item click, including clicks on disabled buttons and on F11
            // and F12.
            this.simulationLoop.CheckLicense();
        }

        // ボタン状態変更（明示的な視点移動
        private void functionKeyF1ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other buttons fires their CheckedChanged with Checked false, which
            // detaches their key handlers and sets MoveType to None. The Track mode is set after
            // those calls, so it is not overwritten.
            if (this.functionKeyF1ToolStripButton.Checked)
            {
                this.functionKeyF2ToolStripButton.Checked = false;
                this.functionKeyF3ToolStripButton.Checked = false;
                this.functionKeyF5ToolStripButton.Checked = false;

                // Adding on check and removing on uncheck keeps at most one subscription; removing
                // with a new delegate works because delegates compare equal by target and method.
                this.KeyDown += new KeyEventHandler(this.MainForm_ViewTrackKeyDown);
                this.viewForm.MoveType = ViewMoveType.Track;
            }
            else
            {
                this.KeyDown -= new KeyEventHandler(this.MainForm_ViewTrackKeyDown);
                this.viewForm.MoveType = ViewMoveType.None;
            }
        }

        // ボタン状態変更（明示的な視点回転移動
        private void functionKeyF2ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as F1: the other view buttons are unchecked first, then the orbit key
            // handler and the Orbit mode are set.
            if (this.functionKeyF2ToolStripButton.Checked)
            {
                this.functionKeyF3ToolStripButton.Checked = false;
                this.functionKeyF1ToolStripButton.Checked = false;
                this.functionKeyF5ToolStripButton.Checked = false;

                this.KeyDown += new KeyEventHandler(this.MainForm_ViewOrbitKeyDown);
                this.viewForm.MoveType = ViewMoveType.Orbit;
            }
            else
            {
                this.KeyDown -= new KeyEventHandler(this.MainForm_ViewOrbitKeyDown);
                this.viewForm.MoveType = ViewMoveType.None;
            }
        }

        // ボタン状態変更（明示的な視点ズーム
        private void functionKeyF3ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as F1: the other view buttons are unchecked first, then the zoom key
            // handler and the Zoom mode are set.
            if (this.functionKeyF3ToolStripButton.Checked)
            {
                this.functionKeyF1ToolStripButton.Checked = false;
                this.functionKeyF2ToolStripButton.Checked = false;
                this.functionKeyF5ToolStripButton.Checked = false;

                this.KeyDown += new KeyEventHandler(this.MainForm_ViewZoomKeyDown);
                this.viewForm.MoveType = ViewMoveType.Zoom;
            }
            else
            {
                this.KeyDown -= new KeyEventHandler(this.MainForm_ViewZoomKeyDown);
                this.viewForm.MoveType = ViewMoveType.None;
            }
        }

        // 視点フィッティング
        private void functionKeyF4ToolStripButton_Click(object sender, EventArgs e)
        {
            // F4 is a plain button without CheckOnClick, so it fits the view without changing the
            // current view mode.
            this.viewForm.Fit(null);
        }

        // ボタン状態変更（ズーム矩形
        private void functionKeyF5ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // F5 adds no key handler; the rectangle is drawn with the mouse in ViewForm while
            // MoveType is ZoomRectangle.
            if (this.functionKeyF5ToolStripButton.Checked)
            {
                this.functionKeyF1ToolStripButton.Checked = false;
                this.functionKeyF2ToolStripButton.Checked = false;
                this.functionKeyF3ToolStripButton.Checked = false;

                this.viewForm.MoveType = ViewMoveType.ZoomRectangle;
            }
            else
            {
                this.viewForm.MoveType = ViewMoveType.None;
                // Unchecking ends any rectangle in progress, including when F1, F2 or F3 uncheck
                // this button.
                this.viewForm.ZoomRectangle(ViewZoomRectangleType.End);
            }
        }

        // ボタン状態変更（Model.exeの起動
        private void functionKeyF6ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // MES is forced on first, which makes FormClosing refuse to close, and the button is
            // disabled so it cannot be pressed again while the settings program runs. The button
            // stays checked until the Exited handler unchecks it.
            if (this.functionKeyF6ToolStripButton.Checked)
            {
                // 強制的にMESをONにする
                this.simulationLoop.MESValue = true;

                // Modelボタンを無効にする
                this.functionKeyF6ToolStripButton.Enabled = false;

                try
                {
                    // GNVファイルが更新されていた際にリロードする為に更新時刻を保存する
                    if (!string.IsNullOrEmpty(this.SimulationLoop.Ini.Gnv.FilePath))
                    {
                        // The GNV file's write time is recorded before launch; modelProcess_Exited
                        // compares against it to decide whether to reload after the program exits.
                        this.gmpFileLastWriteTime = File.GetLastWriteTime(this.SimulationLoop.Ini.Gnv.FilePath);
                    }

                    // Model.exeの起動
                    try
                    {
                        // Model.exe用プロセスでの非同期コールバックとの排他処理
                        this.modelProccessAutoResetEvent.WaitOne(1000, false);

                        // Model.exe起動
                        this.modelProcess = new Process();
                        // The process is created and started while holding the event, so the
                        // Exited handler cannot clear the field while Start is in progress, within
                        // its 1 s wait.
                        this.modelProcess.StartInfo.FileName = this.modelFilePath;
                        // Gnvi.exeの言語をModel.exeに渡す
                        this.modelProcess.StartInfo.Arguments = Thread.CurrentThread.CurrentCulture.Name;
                        // With ErrorDialog set, a failed start shows the system error dialog
                        // before the exception reaches the catch below.
                        this.modelProcess.StartInfo.ErrorDialog = true;
                        // Exited is raised only when this is true; with no SynchronizingObject set
                        // it runs on a thread-pool thread, which is why modelProcess_Exited uses
                        // Invoke for the button.
                        this.modelProcess.EnableRaisingEvents = true;
                        this.modelProcess.Exited += this.modelProcess_Exited;
                        // The process is started without waiting for it; the program's lifetime is
                        // tracked only through the Exited event.
                        this.modelProcess.Start();
                    }
                    finally
                    {
                        this.modelProccessAutoResetEvent.Set();
                    }
                }
                catch (Exception)
                {
                    // Unchecking re-enters this handler in its else branch, which turns MES off
                    // and refreshes the button; the exception is then rethrown to the caller.
                    this.functionKeyF6ToolStripButton.Checked = false;
                    throw;
                }
            }
            else
            {
                // MESをOFFにして、Modelボタンの状態を更新する。
                this.SimulationLoop.MESValue = false;
                // MEEValueChanged recomputes Enabled now that Checked is false; while the button
                // was checked it returned without changing anything.
                this.MEEValueChanged(sender, e);
            }
        }

        // ボタン状態変更（間引きモード
        private void functionKeyF7ToolStripButton_CheckedChanged(object sender, EventArgs e)
        {
            // Cut mode simply follows the button; the button is only enabled in manual mode with
            // ECM configured.
            this.simulationLoop.CutMode = this.functionKeyF7ToolStripButton.Checked;
        }

        // 初期化ボタン
        private void functionKeyF8ToolStripButton_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally even if the rewind request throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // 巻き戻し要求
                this.simulationLoop.Rewind();
                // Rewind only posts a request; the UI thread polls every 8 ms until the loop
                // clears RewindRequested or the thread ends, so the form does not respond during
                // the whole rewind.
                while (this.simulationThread.IsAlive
                        && this.simulationLoop.RewindRequested)
                {
                    // 巻き戻し要求が完了するまで待機
                    Thread.Sleep(8);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        // 作業確認ボタン
        private void functionKeyF9ToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog is modal to this form and is disposed as soon as it closes.
            using (WorkViewForm workViewForm = new WorkViewForm())
            {
                workViewForm.ShowDialog(this);
            }
        }

        // カスタムボタン
        private void functionKeyF10ToolStripButton_Click(object sender, EventArgs e)
        {
            // カスタムが登録されていれば、実行
            if (this.simulationLoop.Ini.Gnv.Custom != null)
            {
                // A configured but missing file raises FileOpenFailedException with an empty first
                // argument and the configured path.
                if (!File.Exists(this.simulationLoop.Ini.Gnv.Custom))
                {
                    throw new FileOpenFailedException("", simulationLoop.Ini.Gnv.Custom);
                }
                // The using only releases the Process object after Start; the started program
                // keeps running and is not waited for.
                using (Process customProcess = new Process())
                {
                    customProcess.StartInfo.FileName = this.simulationLoop.Ini.Gnv.Custom;
                    customProcess.StartInfo.ErrorDialog = true;
                    customProcess.Start();
                }
            }
        }

        // Model.exe プロセス終了
        private void modelProcess_Exited(object sender, EventArgs e)
        {
            // Runs on a thread-pool thread when the settings program exits; Dispose turns this
            // event off before it closes the program itself.
            try
            {
                // Model.exe用プロセスでの非同期コールバックとの排他処理
                this.modelProccessAutoResetEvent.WaitOne(1000, false);

                // Model.exe破棄
                if (this.modelProcess != null)
                {
                    // Close releases the process resources, and the field is cleared under the
                    // event so WndProc and Dispose then see null.
                    this.modelProcess.Close();
                    this.modelProcess = null;
                }
            }
            finally
            {
                this.modelProccessAutoResetEvent.Set();
            }

            // gmpファイルが更新されているか確認
            if ((!string.IsNullOrEmpty(this.SimulationLoop.Ini.Gnv.FilePath))
                    && (this.gmpFileLastWriteTime != File.GetLastWriteTime(this.SimulationLoop.Ini.Gnv.FilePath)))
            {
                // The reload runs only when the GNV file's write time differs from the time
                // recorded at launch; an unchanged file skips straight to unchecking the button.
                try
                {
                    // MEE_GUIInitializeDataの取得完了と、ほとんど同時に起こる可能性がある、
                    // プロセス終了を待機する。
                    while (this.simulationThread.IsAlive && !this.simulationLoop.MEEValue)
                    {
                        // Waits until the loop reports MEE on, or the thread ends, before asking
                        // for a reload.
                        Thread.Sleep(8);
                    }
                    // 再起動中は、カーソルを砂時計にする。
                    Application.UseWaitCursor = true;
                    
                    // カーソルを一旦動かして、表示を強制的に更新する。
                    Point tmpPoint = Cursor.Position;
                    // Moving the cursor one pixel right and back leaves it where it was while
                    // still making the wait cursor appear.
                    Cursor.Position
                        = new Point(
                                tmpPoint.X + 1,
                                Cursor.Position.Y);
                    {
                        Point tmpPoint2 = Cursor.Position;
                        Cursor.Position
                            = new Point(
                                    tmpPoint2.X - 1,
                                    Cursor.Position.Y);

                        // Reload is only a request; this pool thread polls every 8 ms until
                        // ReloadRequested clears, so the UI thread stays free while the file
                        // reloads.
                        this.SimulationLoop.Reload();
                        while (this.simulationThread.IsAlive && this.simulationLoop.ReloadRequested)
                        {
                            Thread.Sleep(8);
                        }
                    }
                }
                finally
                {
                    // カーソルを戻す。
                    Application.UseWaitCursor = false;

                    // カーソルを一旦動かして、表示を強制的に更新する。
                    Point tmpPoint = Cursor.Position;
                    // Runs even if the reload throws, so the wait cursor is always removed; the
                    // same one-pixel move refreshes the cursor shape.
                    Cursor.Position
                        = new Point(
                                tmpPoint.X + 1,
                                Cursor.Position.Y);
                    {
                        Point tmpPoint2 = Cursor.Position;
                        Cursor.Position
                            = new Point(
                                    tmpPoint2.X - 1,
                                    Cursor.Position.Y);
                    }
                }
            }


            // ModelボタンをOFFにする
            this.Invoke(
                (MethodInvoker)delegate
                {
                    // Invoke runs this on the UI thread and blocks until it is done. Unchecking
                    // enters the F6 handler's else branch, which turns MES off and re-enables the
                    // Model button through MEEValueChanged.
                    this.functionKeyF6ToolStripButton.Checked = false;
                });
        }

        // OperationModeの変更処理
        private void OperationModeChanged(object sender, EventArgs e)
        {
            // Like the other change handlers, a call from another thread is run with Invoke, which
            // blocks the caller until the UI has been updated.
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = delegate
                    {
                        OperationModeChangedInternal();
                    };
                }
                this.Invoke(invoker);
                return;
            }

            OperationModeChangedInternal();
        }

        // OperationMode変更処理の内部実処理
        private void OperationModeChangedInternal()
        {
            // 運転モードに合わせて、テキストを変更する
            string text;
            // Any mode other than Manual, Auto or Edit shows the None text.
            switch (this.simulationLoop.OperationMode)
            {
                case OperationMode.Manual:
                    text = Resources.OperationMode_Manual;
                    break;
                case OperationMode.Auto:
                    text = Resources.OperationMode_Auto;
                    break;
                case OperationMode.Edit:
                    text = Resources.OperationMode_Edit;
                    break;
                default:
                    text = Resources.OperationMode_None;
                    break;
            }
            this.operationModeToolStripLabel.Text = text;

            // 機能キー６の表示、消去を行う
            // ECMが指定されていて、手動モードの場合のみ表示
            bool isCutModeEnabled = (this.simulationLoop.Ini.Relay.ECM != null
                                        && this.simulationLoop.OperationMode == OperationMode.Manual);

            // The Enabled comparison skips the update when nothing changed. Outside manual mode,
            // or without ECM, the F7 slot is blanked and disabled; its Checked state and the
            // loop's cut mode are left as they are.
            if (this.functionKeyF7ToolStripButton.Enabled != isCutModeEnabled)
            {
                if (isCutModeEnabled)
                {
                    this.functionKeyF7ToolStripButton.Text = Resources.FunctionButton_CutMode;
                    this.functionKeyF7ToolStripButton.Image = Properties.Resources.CutMode;
                }
                else
                {
                    this.functionKeyF7ToolStripButton.Text = String.Empty;
                    this.functionKeyF7ToolStripButton.Image = null;
                }
                this.functionKeyF7ToolStripButton.Enabled = isCutModeEnabled;
            }
        }

        // 干渉チェック変更通知イベントに対するイベント処理メソッド
        private void InterferenceCheckStateChanged(object sender, EventArgs e)
        {
            // Same marshalling pattern as OperationModeChanged: a call from another thread is run
            // on the UI thread with Invoke.
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = delegate
                    {
                        InterferenceCheckStateChangedInternal();
                    };
                }
                this.Invoke(invoker);
                return;
            }

            InterferenceCheckStateChangedInternal();
        }

        // InterferenceCheckState変更処理の内部実処理
        private void InterferenceCheckStateChangedInternal()
        {
            // Disabled and Stopped show red, Execute green and Over yellow; any other value clears
            // the text and uses the control colour.
            switch (this.SimulationLoop.InterferenceCheckState)
            {
                case InterferenceCheckState.Disable:
                    this.interferenceCheckToolStripLabel.Text = Resources.InterferenceCheck_Disabled;
                    this.interferenceCheckToolStripLabel.BackColor = Color.Red;
                    break;
                case InterferenceCheckState.Execute:
                    this.interferenceCheckToolStripLabel.Text = Resources.InterferenceCheck_Enabled;
                    this.interferenceCheckToolStripLabel.BackColor = Color.Green;
                    break;
                case InterferenceCheckState.Stop:
                    this.interferenceCheckToolStripLabel.Text = Resources.InterferenceCheck_Stopped;
                    this.interferenceCheckToolStripLabel.BackColor = Color.Red;
                    break;
                case InterferenceCheckState.Over:
                    this.interferenceCheckToolStripLabel.Text = Resources.InterferenceCheck_WorkStopped;
                    this.interferenceCheckToolStripLabel.BackColor = Color.Yellow;
                    break;
                default:
                    this.interferenceCheckToolStripLabel.Text = string.Empty;
                    this.interferenceCheckToolStripLabel.BackColor = Color.FromKnownColor(KnownColor.Control);
                    break;
            }
        }

        // ステータスバーに表示される文字列の変更
        private void StatusMessageChanged(object sender, EventArgs e)
        {
            // Same marshalling pattern as OperationModeChanged, with Invoke blocking the calling
            // thread until the text is set.
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = delegate
                    {
                        StatusMessageChangedInternal();
                    };
                }
                this.Invoke(invoker);
                return;
            }

            StatusMessageChangedInternal();
        }

        // StatusMessage変更処理の内部実処理
        private void StatusMessageChangedInternal()
        {
            // The text is read from the loop at the time of the call, not taken from the event, so
            // it always shows the loop's latest message.
            this.statusMessageToolStripLabel.Text = this.SimulationLoop.StatusMessage;
        }

        // MEEの活性状態の切り替え
        private void MEEValueChanged(object sender, EventArgs e)
        {
            // Also called directly from Load and from the F6 handler on the UI thread, where no
            // Invoke is needed.
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = delegate
                    {
                        MEEValueChangedInternal();
                    };
                }
                this.Invoke(invoker);
                return;
            }

            MEEValueChangedInternal();
        }

        // MEEValue変更処理の内部実処理
        private void MEEValueChangedInternal()
        {
            // Model.exeの起動中はここでボタンが設定されないように終了
            if (this.functionKeyF6ToolStripButton.Checked)
            {
                // While Model is checked the button stays disabled; the F6 handler calls this
                // again after it is unchecked.
                return;
            }

            // Model.exeが存在する場合のみ
            bool modelFunctionEnabled
                = this.modelExeExists
                    && this.simulationLoop.Ini.Relay.MEE != null
                    && this.simulationLoop.MEEValue;
            // Enabled only when ModelSetting.exe was found next to the assembly at construction,
            // MEE is configured in the ini and the loop reports MEEValue true.
            if (this.functionKeyF6ToolStripButton.Enabled != modelFunctionEnabled)
            {
                this.functionKeyF6ToolStripButton.Enabled = modelFunctionEnabled;
            }

            // Model.exeが無い、またはini::MEEが指定されていない場合、
            // Modelボタンの表示を消す
            if (!this.modelExeExists || this.simulationLoop.Ini.Relay.MEE == null)
            {
                // With no settings program or no MEE setting the button is blanked as well as
                // disabled; nothing in this form sets its text or image again.
                if (this.functionKeyF6ToolStripButton.Text != string.Empty)
                {
                    this.functionKeyF6ToolStripButton.Text = String.Empty;
                    this.functionKeyF6ToolStripButton.Image = null;
                }
            }
        }

        // シミュレーション完了
        private void SimulationCompleted(object sender, EventArgs e)
        {
            // Same marshalling pattern as the other handlers; here it turns the loop's
            // StartCompleted event into a close of the main window.
            MethodInvoker invoker = null;
            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = delegate
                    {
                        SimulationCompletedInternal();
                    };
                }
                this.Invoke(invoker);
                return;
            }

            SimulationCompletedInternal();
        }

        // シミュレーション完了の内部実処理
        private void SimulationCompletedInternal()
        {
            // 既に終了処理中の場合は、終了処理を行わない
            if (this.formClosing)
            {
                // Skipping here avoids a second Close while FormClosing has already approved the
                // first.
                return;
            }

            // メインウィンドウを終了する。
            Close();
        }

        // 実際にリソースが解放される場合
        protected override void Dispose(bool disposing)
        {
            // Model.exe用のプロセスをウィンドウ破棄より先に行わないと
            // ウィンドウハンドルが無効になり停止処理が出来ない
            if (disposing)
            {
                // The event is taken so the Exited handler and WndProc cannot use the process
                // field while it is being shut down.
                try
                {
                    // Model.exe用プロセスでの非同期コールバックとの排他処理
                    this.modelProccessAutoResetEvent.WaitOne(1000, false);

                    // Model.exe終了させる
                    if (this.modelProcess != null && !this.modelProcess.HasExited)
                    {
                        // Model.exeの終了コールバックを取得できないようにする
                        this.modelProcess.EnableRaisingEvents = false;

                        // Model.exeのメインウィンドウのメッセージ実行中を考慮し、CloseMainWindowを使用する
                        // メインウィンドウを閉じて、プロセスを終了する。
                        this.modelProcess.CloseMainWindow();

                        // Model.exe終了を待機
                        this.modelProcess.WaitForExit();

                        // Model.exe破棄
                        this.modelProcess.Dispose();
                        // MES is turned off only while the thread field is set; after FormClosed
                        // has joined the thread it is null and MES is left unchanged.
                        this.modelProcess = null;

                        // 制御スレッドが動作中の場合のみ、MESをOFFにする。
                        if (this.simulationThread != null)
                        {
                            this.simulationLoop.MESValue = false;
                        }
                    }
                }
                finally
                {
                    // The event is signalled again even if closing or waiting for the settings
                    // program throws.
                    this.modelProccessAutoResetEvent.Set();
                }
            }

            // Only does something if FormClosed did not already stop and join the thread, for
            // example when the form is disposed without having been closed.
            if (disposing && this.simulationThread != null)
            {
                // 制御スレッドを終了させる。
                this.simulationLoop.Stop();
                this.simulationThread.Join();
                this.simulationThread = null;
            }

            if (disposing && this.simulationLoop != null)
            {
                // 登録を外しておく。
                GNaviMessageBox.SimulationLoop = null;

                // After this the SimulationLoop property returns null, and the message box no
                // longer refers to the loop.
                this.simulationLoop = null;
            }

            if (disposing && (components != null))
            {
                // Disposes the designer components container when one exists.
                components.Dispose();
            }
            // The base disposal runs last, after the settings program and the loop thread have
            // been stopped.
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Items are ordered F11, F1 to F10, then F12; AdjustToolStripItemsSize relies on F11 and
        /// F12 being the half-width end items and on F6's left margin for right alignment.
        /// </summary>
        private ToolStrip functionKeyToolStrip;
        private ToolStripButton functionKeyF1ToolStripButton;
        private ToolStripButton functionKeyF2ToolStripButton;
        private ToolStripButton functionKeyF3ToolStripButton;
        /// <summary>
        /// Holds the status text on the left and the interference and operation-mode labels aligned
        /// right.
        /// </summary>
        private ToolStrip statusToolStrip;
        private ToolStripLabel statusMessageToolStripLabel;
        private ToolStripLabel interferenceCheckToolStripLabel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel operationModeToolStripLabel;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// F11 and F12 are check-on-click buttons with no Click or CheckedChanged handler in this
        /// form; clicks on them still trigger the licence check through ItemClicked.
        /// </summary>
        private ToolStripButton functionKeyF11ToolStripButton;
        private ToolStripButton functionKeyF4ToolStripButton;
        private ToolStripButton functionKeyF12ToolStripButton;
        private ToolStripButton functionKeyF9ToolStripButton;
        private ToolStripButton functionKeyF10ToolStripButton;
        private ToolStripButton functionKeyF8ToolStripButton;
        private ToolStripButton functionKeyF7ToolStripButton;
        private ToolStripButton functionKeyF6ToolStripButton;
        private ToolStripButton functionKeyF5ToolStripButton;

        /// <summary>
        /// Builds both strips, applies localized resources and wires every handler. KeyPreview lets
        /// MainForm_KeyDown see function keys first, and IsMdiContainer allows ViewForm as a child.
        /// Resize is attached here, before the constructor sets Size, which is why
        /// AdjustToolStripItemsSize has to guard against the empty baseline sizes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.functionKeyToolStrip = new ToolStrip();
            this.functionKeyF11ToolStripButton = new ToolStripButton();
            this.functionKeyF1ToolStripButton = new ToolStripButton();
            this.functionKeyF2ToolStripButton = new ToolStripButton();
            this.functionKeyF3ToolStripButton = new ToolStripButton();
            this.functionKeyF4ToolStripButton = new ToolStripButton();
            this.functionKeyF5ToolStripButton = new ToolStripButton();
            this.functionKeyF6ToolStripButton = new ToolStripButton();
            this.functionKeyF7ToolStripButton = new ToolStripButton();
            this.functionKeyF8ToolStripButton = new ToolStripButton();
            this.functionKeyF9ToolStripButton = new ToolStripButton();
            this.functionKeyF10ToolStripButton = new ToolStripButton();
            this.functionKeyF12ToolStripButton = new ToolStripButton();
            this.statusToolStrip = new ToolStrip();
            this.statusMessageToolStripLabel = new ToolStripLabel();
            this.interferenceCheckToolStripLabel = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.operationModeToolStripLabel = new ToolStripLabel();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.functionKeyToolStrip.SuspendLayout();
            this.statusToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // functionKeyToolStrip
            // 
            resources.ApplyResources(this.functionKeyToolStrip, "functionKeyToolStrip");
            this.functionKeyToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.functionKeyToolStrip.Items.AddRange(
                new ToolStripItem[]
                    {
                        this.functionKeyF11ToolStripButton, this.functionKeyF1ToolStripButton,
                        this.functionKeyF2ToolStripButton, this.functionKeyF3ToolStripButton,
                        this.functionKeyF4ToolStripButton, this.functionKeyF5ToolStripButton,
                        this.functionKeyF6ToolStripButton, this.functionKeyF7ToolStripButton,
                        this.functionKeyF8ToolStripButton, this.functionKeyF9ToolStripButton,
                        this.functionKeyF10ToolStripButton, this.functionKeyF12ToolStripButton
                    });
            this.functionKeyToolStrip.Name = "functionKeyToolStrip";
            this.functionKeyToolStrip.ItemClicked
                += new ToolStripItemClickedEventHandler(this.functionKeyToolStrip_ItemClicked);
            // 
            // functionKeyF11ToolStripButton
            // 
            this.functionKeyF11ToolStripButton.AutoToolTip = false;
            this.functionKeyF11ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF11ToolStripButton, "functionKeyF11ToolStripButton");
            this.functionKeyF11ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF11ToolStripButton.Name = "functionKeyF11ToolStripButton";
            // 
            // functionKeyF1ToolStripButton
            // 
            this.functionKeyF1ToolStripButton.AutoToolTip = false;
            this.functionKeyF1ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF1ToolStripButton, "functionKeyF1ToolStripButton");
            this.functionKeyF1ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF1ToolStripButton.Name = "functionKeyF1ToolStripButton";
            this.functionKeyF1ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF1ToolStripButton_CheckedChanged);
            // 
            // functionKeyF2ToolStripButton
            // 
            this.functionKeyF2ToolStripButton.AutoToolTip = false;
            this.functionKeyF2ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF2ToolStripButton, "functionKeyF2ToolStripButton");
            this.functionKeyF2ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF2ToolStripButton.Name = "functionKeyF2ToolStripButton";
            this.functionKeyF2ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF2ToolStripButton_CheckedChanged);
            // 
            // functionKeyF3ToolStripButton
            // 
            this.functionKeyF3ToolStripButton.AutoToolTip = false;
            this.functionKeyF3ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF3ToolStripButton, "functionKeyF3ToolStripButton");
            this.functionKeyF3ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF3ToolStripButton.Name = "functionKeyF3ToolStripButton";
            this.functionKeyF3ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF3ToolStripButton_CheckedChanged);
            // 
            // functionKeyF4ToolStripButton
            // 
            this.functionKeyF4ToolStripButton.AutoToolTip = false;
            resources.ApplyResources(this.functionKeyF4ToolStripButton, "functionKeyF4ToolStripButton");
            this.functionKeyF4ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF4ToolStripButton.Name = "functionKeyF4ToolStripButton";
            this.functionKeyF4ToolStripButton.Click += new EventHandler(this.functionKeyF4ToolStripButton_Click);
            // 
            // functionKeyF5ToolStripButton
            // 
            this.functionKeyF5ToolStripButton.AutoToolTip = false;
            this.functionKeyF5ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF5ToolStripButton, "functionKeyF5ToolStripButton");
            this.functionKeyF5ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF5ToolStripButton.Name = "functionKeyF5ToolStripButton";
            this.functionKeyF5ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF5ToolStripButton_CheckedChanged);
            // 
            // functionKeyF6ToolStripButton
            // 
            this.functionKeyF6ToolStripButton.AutoToolTip = false;
            this.functionKeyF6ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF6ToolStripButton, "functionKeyF6ToolStripButton");
            this.functionKeyF6ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF6ToolStripButton.Name = "functionKeyF6ToolStripButton";
            this.functionKeyF6ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF6ToolStripButton_CheckedChanged);
            // 
            // functionKeyF7ToolStripButton
            // 
            this.functionKeyF7ToolStripButton.AutoToolTip = false;
            this.functionKeyF7ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF7ToolStripButton, "functionKeyF7ToolStripButton");
            this.functionKeyF7ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF7ToolStripButton.Name = "functionKeyF7ToolStripButton";
            this.functionKeyF7ToolStripButton.CheckedChanged
                += new EventHandler(this.functionKeyF7ToolStripButton_CheckedChanged);
            // 
            // functionKeyF8ToolStripButton
            // 
            this.functionKeyF8ToolStripButton.AutoToolTip = false;
            resources.ApplyResources(this.functionKeyF8ToolStripButton, "functionKeyF8ToolStripButton");
            this.functionKeyF8ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF8ToolStripButton.Name = "functionKeyF8ToolStripButton";
            this.functionKeyF8ToolStripButton.Click += new EventHandler(this.functionKeyF8ToolStripButton_Click);
            // 
            // functionKeyF9ToolStripButton
            // 
            this.functionKeyF9ToolStripButton.AutoToolTip = false;
            resources.ApplyResources(this.functionKeyF9ToolStripButton, "functionKeyF9ToolStripButton");
            this.functionKeyF9ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF9ToolStripButton.Name = "functionKeyF9ToolStripButton";
            this.functionKeyF9ToolStripButton.Click += new EventHandler(this.functionKeyF9ToolStripButton_Click);
            // 
            // functionKeyF10ToolStripButton
            // 
            this.functionKeyF10ToolStripButton.AutoToolTip = false;
            resources.ApplyResources(this.functionKeyF10ToolStripButton, "functionKeyF10ToolStripButton");
            this.functionKeyF10ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF10ToolStripButton.Name = "functionKeyF10ToolStripButton";
            this.functionKeyF10ToolStripButton.Click += new EventHandler(this.functionKeyF10ToolStripButton_Click);
            // 
            // functionKeyF12ToolStripButton
            // 
            this.functionKeyF12ToolStripButton.AutoToolTip = false;
            this.functionKeyF12ToolStripButton.CheckOnClick = true;
            resources.ApplyResources(this.functionKeyF12ToolStripButton, "functionKeyF12ToolStripButton");
            this.functionKeyF12ToolStripButton.Margin = new Padding(1, 1, 1, 2);
            this.functionKeyF12ToolStripButton.Name = "functionKeyF12ToolStripButton";
            // 
            // statusToolStrip
            // 
            resources.ApplyResources(this.statusToolStrip, "statusToolStrip");
            this.statusToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.statusToolStrip.Items.AddRange(
                new ToolStripItem[]
                    {
                        this.statusMessageToolStripLabel, this.interferenceCheckToolStripLabel,
                        this.toolStripSeparator1, this.operationModeToolStripLabel,
                        this.toolStripSeparator2
                    });
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.RenderMode = ToolStripRenderMode.System;
            // 
            // statusMessageToolStripLabel
            // 
            this.statusMessageToolStripLabel.Name = "statusMessageToolStripLabel";
            resources.ApplyResources(
                this.statusMessageToolStripLabel, "statusMessageToolStripLabel");
            // 
            // interferenceCheckToolStripLabel
            // 
            this.interferenceCheckToolStripLabel.Alignment = ToolStripItemAlignment.Right;
            this.interferenceCheckToolStripLabel.BackColor = SystemColors.Control;
            this.interferenceCheckToolStripLabel.Name = "interferenceCheckToolStripLabel";
            resources.ApplyResources(
                this.interferenceCheckToolStripLabel, "interferenceCheckToolStripLabel");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // operationModeToolStripLabel
            // 
            this.operationModeToolStripLabel.Alignment = ToolStripItemAlignment.Right;
            this.operationModeToolStripLabel.Name = "operationModeToolStripLabel";
            resources.ApplyResources(this.operationModeToolStripLabel, "operationModeToolStripLabel");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.statusToolStrip);
            this.Controls.Add(this.functionKeyToolStrip);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Load += new EventHandler(this.MainForm_Load);
            this.Paint += new PaintEventHandler(this.MainForm_Paint);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.Activated += new EventHandler(this.MainForm_Activated);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new EventHandler(this.MainForm_Resize);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            this.functionKeyToolStrip.ResumeLayout(false);
            this.functionKeyToolStrip.PerformLayout();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
