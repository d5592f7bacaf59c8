/*
 * Runs a CNC simulator on the thread that calls Start, while other threads steer it through
 * request flags, a locked queue of view moves and properties that the loop copies to and from the
 * simulator. Start creates the controller and simulator, waits for a window handle to be
 * registered and one measured redraw, then loops: it checks CNC state about every 8 ms, calls
 * DoAnimation once per sampling period and redraws only when enough time is left before the next
 * sample. CheckCncState consumes the requests and mirrors simulator state into properties whose
 * changes are posted as events. Stop clears Running, after which Start tears down and posts
 * StartCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GNavi.Core;
using GNavi.Gui;
using GNavi.Utilities;

namespace GNavi
{
    /// <summary>
    /// シミュレーションのループ処理を表します。
    /// </summary>
    public class SimulationLoop
    {
        /// <summary>
        /// CNC の状態をチェックする周期を $(CheckCncStatePeriod)ms で指定します。
        /// 60FPS で 1周期、30FPS で 2周期分 描画できる測度です。
        /// </summary>
        public const double CheckCncStatePeriod = 8.0;

        // DoAnimation の前回実行から 100us 前に次に DoAnimation が仕掛かれば一思い
        private const double SamplingIntervalOffset = -0.1;
        // 2ms 止めるより積んだログを吐き出して DoAnimation が仕掛かる方を優先する思い
        private const double MinWaitSpan = 2.0;

        /// <summary>
        /// Guards the fields that the UI thread and the loop thread share: view size, status
        /// message, view move queue, zoom rectangle, pinhole, stock lists, redraw count and
        /// measured redraw time. DoViewEvents and DoViewExecute hold it for their whole body, so a
        /// UI call such as TrackView waits while a redraw is running.
        /// </summary>
        private readonly object syncRoot = new object();

        // プログラム終了時にイベントを待機させるため AsyncOperationManager を使用する
        private readonly AsyncOperation asyncOperation;

        // 待機の少ない イベント呼び出し用に SendOrPostCallback 事前にインスタンスを生成しておく
        private readonly SendOrPostCallback asyncOperationModeChanged;
        /// <summary>
        /// Each delegate ignores its state argument and calls the matching On… method, which reads
        /// the current property value when it runs on the target context, not the value at the
        /// moment of posting.
        /// </summary>
        private readonly SendOrPostCallback asyncInterferenceCheckStateChanged;
        private readonly SendOrPostCallback asyncStatusMessageChanged;
        private readonly SendOrPostCallback asyncMEEValueChanged;
        private readonly SendOrPostCallback asyncStartCompleted;

        /// <summary>
        /// Set once in the constructor; Start passes it to both factory callbacks, DoViewEvents
        /// reads and writes the saved camera through it, and DoViewExecute reads the RddataThread
        /// setting from it.
        /// </summary>
        private Ini ini;
        private CreateControllerCallback createController;
        private CreateSimulatorCallback createSimulator;

        /// <summary>
        /// Only non-null while Start is inside its using block; setters such as WRKValue check for
        /// null, and the final finally of Start sets it back to null.
        /// </summary>
        private ISimulator simulator;

        /// <summary>
        /// Managed thread ID of the thread that runs Start, or 0 when no loop is active. Managed
        /// thread IDs are positive, so the wait loops in GetSpindleStocks and SaveStockToSTLFile
        /// end as soon as Start has finished. WRKValue compares against it to tell loop-thread
        /// calls from UI-thread calls.
        /// </summary>
        private volatile int simulationLoopThreadId;

        /// <summary>
        /// When true, Start opens the CSV animation log, runs a separate writer thread, and
        /// brackets CheckCncState and DoAnimation with log begin and end calls.
        /// </summary>
        private volatile bool animationLogEnabled;

        private volatile bool initialized;
        // Controller から取得したり値を変更している値
        private volatile OperationMode operationMode;
        private volatile InterferenceCheckState interferenceCheckState;
        /// <summary>
        /// The value most recently requested through WRKValue; CheckCncState passes it to the
        /// simulator whenever wrkValueChanged is set.
        /// </summary>
        private volatile bool wrkValue;
        /// <summary>
        /// Set only when WRKValue changes from a thread other than the loop thread, and then read
        /// by CheckCncState on the loop thread.
        /// </summary>
        private volatile bool wrkValueChanged;
        private volatile bool meeValue;
        private volatile bool mesValue;
        private volatile bool sweValue;
        private volatile bool cutMode;

        // プログラムから要求があったときに設定する値
        private volatile bool licenseCheckRequested;
        /// <summary>
        /// Rewind and reload requests are one-shot flags: the UI sets them, and CheckCncState
        /// carries out the simulator call and then clears the backing field.
        /// </summary>
        private volatile bool rewindRequested;
        private volatile bool reloadRequested;
        /// <summary>
        /// A non-zero value means the UI wants the view shown. DoViewEvents registers the simulator
        /// view while the handle is non-zero and the view is not yet registered, and unregisters it
        /// once the handle is back to zero.
        /// </summary>
        private volatile nint viewHandle = IntPtr.Zero;
        private Size viewSize = Size.Empty;
        /// <summary>
        /// Number of pending redraws, held at 0, 1 or 2 by ExecuteView and decremented by
        /// DoViewExecute each time it draws.
        /// </summary>
        private uint viewExecuteRequestedCount;
        private volatile bool running;
        /// <summary>
        /// Stays 0 until DoViewExecute has run its first measured redraw. Start's second wait loop
        /// ends when it becomes non-zero, and later it is the fallback estimate of how long one
        /// redraw takes.
        /// </summary>
        private double secondViewExecuteTime;
        /// <summary>
        /// FIFO of pending camera operations from TrackView, OrbitView, ZoomView and FitView;
        /// DoViewEvents empties it into the view, but only after the simulator is initialized.
        /// </summary>
        private Queue<ViewMove> viewMoves = new Queue<ViewMove>();
        private string statusMessage = string.Empty;
        private Vector longitudinalOrbitAxis = new Vector(0.0, 0.0, 1.0);

        private volatile bool zoomRectangleEnabled;
        /// <summary>
        /// ZoomRectangle is the requested frame; previousZoomRectangle is where a frame was last
        /// drawn, and zoomRectangleVisibility says whether that frame is still on screen. Both are
        /// needed because a reversible frame is erased by drawing the same rectangle again.
        /// </summary>
        private Rectangle zoomRectangle = Rectangle.Empty;
        private Rectangle previousZoomRectangle = Rectangle.Empty;
        private bool zoomRectangleVisibility;
        /// <summary>
        /// Set when DoViewExecute skips a requested redraw inside the animation step for lack of
        /// time, and cleared once no redraw is pending; CheckStatusMessage shows a pause notice
        /// while it is set.
        /// </summary>
        private bool viewExecutePaused;

        /// <summary>
        /// Starts signaled. UnregisterView resets it while the loop runs, and the loop thread sets
        /// it again after unregistering the view or when Start ends, so a caller can wait on it for
        /// the unregistration to finish.
        /// </summary>
        private ManualResetEvent viewUnregisteredEvent = new ManualResetEvent(true);
        // 外部から参照される値
        private Pinhole pinhole = new Pinhole();
        private Thread animationLogWriteThread;
        /// <summary>
        /// Auto-reset, so each Set releases exactly one waiting GetPinhole call and the event then
        /// returns to the unsignaled state.
        /// </summary>
        private AutoResetEvent pinholeGetEvent = new AutoResetEvent(false);

        private volatile LatheViewType latheViewType;

        /// <summary>
        /// Request flag and result lists for GetSpindleStocks; CheckCncState fills or clears the
        /// lists on the loop thread and then clears the flag.
        /// </summary>
        private volatile bool spindleStocksGetRequested;
        private List<string> mainSpindleStocks = new List<string>();
        private List<string> subSpindleStocks = new List<string>();

        /// <summary>
        /// Request flag and arguments for SaveStockToSTLFile, read by CheckCncState on the loop
        /// thread.
        /// </summary>
        private volatile bool stockSaveRequested;
        private string saveStockName;
        private string saveStockFilePath;

        /// <summary>
        /// SimulationLoop クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ini">ini ファイルの情報。</param>
        /// <param name="createController">コントローラの作成処理。</param>
        /// <param name="createSimulator">シミュレータの作成処理。</param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="ini"/> が null です。
        /// または <paramref name="createController"/> が null です。
        /// または <paramref name="createSimulator"/> が null です。
        /// </exception>
        public SimulationLoop(Ini ini, CreateControllerCallback createController, CreateSimulatorCallback createSimulator)
        {
            // All three arguments are checked before any field is set, so a failing constructor
            // leaves no partly built instance in use.
            if (ini == null)
            {
                throw new ArgumentNullException("ini");
            }
            if (createController == null)
            {
                throw new ArgumentNullException("createController");
            }
            if (createSimulator == null)
            {
                throw new ArgumentNullException("createSimulator");
            }

            this.ini = ini;
            this.createController = createController;
            this.createSimulator = createSimulator;

            // AsyncOperationManager captures the SynchronizationContext that is current at this
            // point. Events posted later from the loop thread therefore run on the thread that
            // built this object, so it should be constructed on the UI thread when handlers touch
            // controls.
            asyncOperation = AsyncOperationManager.CreateOperation(null);

            // The delegates are created once here, so posting a change from the loop thread does
            // not allocate a new delegate each time.
            asyncOperationModeChanged = new SendOrPostCallback(state => OnOperationModeChanged());
            asyncInterferenceCheckStateChanged = new SendOrPostCallback(state => OnInterferenceCheckStateChanged());
            asyncStatusMessageChanged = new SendOrPostCallback(state => OnStatusMessageChanged());
            asyncMEEValueChanged = new SendOrPostCallback(state => OnMEEValueChanged());
            asyncStartCompleted = new SendOrPostCallback(state => OnStartCompleted());
        }

        #region プロパティ

        ///<summary>
        ///スレッド同期オブジェクトを取得します。
        ///</summary>
        public object SyncRoot
        {
            // Same object that guards the shared fields, so outside code locking on it is
            // serialized with redraws and view event handling.
            get { return syncRoot; }
        }

        /// <summary>
        /// ini ファイルの情報を取得します。
        /// </summary>
        public Ini Ini
        {
            get { return ini; }
        }
        /// <summary>
        /// アニメーションの処理ログの書き込みを有効にするかを示す値を取得または設定します。
        /// 主に開発のデバッグ用に使用します。
        /// </summary>
        public bool AnimationLogEnabled
        {
            get { return animationLogEnabled; }
            set { animationLogEnabled = value; }
        }

        /// <summary>
        /// CNC の初期化が完了しているかを示す値を取得します。
        /// </summary>
        public bool Initialized
        {
            // Written only by CheckCncState from simulator.Initialized; unlike the other mirrored
            // values, it posts no change event.
            get { return initialized; }
            private set
            {
                if (initialized != value)
                {
                    initialized = value;
                }
            }
        }

        /// <summary>
        /// CNC の操作モードを取得します。
        /// </summary>
        public OperationMode OperationMode
        {
            get { return operationMode; }
            // The setter posts only on an actual change. The handler runs later on the captured
            // context and is skipped if Running has become false by then.
            private set
            {
                if (operationMode != value)
                {
                    operationMode = value;
                    asyncOperation.Post(asyncOperationModeChanged, null);
                }
            }
        }

        /// <summary>
        /// CNC の自動モード時の干渉チェックの状態を取得します。
        /// </summary>
        public InterferenceCheckState InterferenceCheckState
        {
            get { return interferenceCheckState; }
            // Copied from the simulator in each CheckCncState; on a change it posts
            // InterferenceCheckStateChanged in the same way as OperationMode.
            private set
            {
                if (interferenceCheckState != value)
                {
                    interferenceCheckState = value;
                    asyncOperation.Post(asyncInterferenceCheckStateChanged, null);
                }
            }
        }

        /// <summary>
        /// PMC(.WRDAT) または元データ(.WRED or .GPD) を選択した事を示す値を取得または設定します。
        /// </summary>
        public bool WRKValue
        {
            get{ return wrkValue; }
            set
            {
                // On the loop thread the value goes to the simulator immediately, for example the
                // WRKValue = true step in Start. On any other thread only the change flag is
                // raised, and CheckCncState forwards it on its next pass. With no simulator, only
                // the field is stored.
                lock (SyncRoot)
                {
                    if (simulator != null)
                    {
                        if (Thread.CurrentThread.ManagedThreadId == simulationLoopThreadId)
                        {
                            simulator.WRKValue = value;
                        }
                        else
                        {
                            if (wrkValue != value)
                            {
                                WRKValueChanged = true;
                            }
                        }
                    }
                    wrkValue = value;
                }
            }
        }
        private bool WRKValueChanged
        {
            get{ return wrkValueChanged; }
            set{ wrkValueChanged = value; }
        }

        /// <summary>
        /// ユーザ領域に対してパラメータ保存要求があったことを示す値を取得します。
        /// </summary>
        public bool MEEValue
        {
            get { return meeValue; }
            // Mirrored from the simulator in each CheckCncState; a change posts MEEValueChanged to
            // the UI context.
            private set
            {
                if (meeValue != value)
                {
                    meeValue = value;
                    asyncOperation.Post(asyncMEEValueChanged, null);
                }
            }
        }

        /// <summary>
        /// シミュレータにパラメータ保存要求があったことを示す値を取得または設定します。
        /// </summary>
        public bool MESValue
        {
            get { return mesValue; }
            // Set by the UI. CheckCncState pushes it to the simulator whenever the two differ, and
            // Start's shutdown keeps pushing it while the simulator still reports true.
            set { mesValue = value; }
        }

        /// <summary>
        /// 旋盤の加工工程が生成された事を示す値を取得します。
        /// </summary>
        public bool SWEValue
        {
            get { return sweValue; }
            // Mirrored from the simulator in CheckCncState; the stock list and stock save requests
            // are carried out only while it is true.
            private set { sweValue = value; }
        }

        /// <summary>
        /// 切削部品を表示するか否かを示す値を取得または設定します。
        /// </summary>
        public bool CutMode
        {
            get { return cutMode; }
            // Set by the UI and copied to the simulator by CheckCncState whenever the two differ.
            set { cutMode = value; }
        }

        /// <summary>
        /// 表示領域のサイズを取得または設定します。
        /// </summary>
        public Size ViewSize
        {
            get
            {
                Size result = Size.Empty;
                // Size is a struct, so the copy returned here cannot change later; the lock keeps
                // the read consistent with DoViewEvents, which applies the size to the view.
                lock (SyncRoot)
                {
                    result = viewSize;
                }
                return result;
            }
            set
            {
                lock (SyncRoot)
                {
                    viewSize = value;
                }
            }
        }

        /// <summary>
        /// ステータスメッセージを取得します。
        /// </summary>
        public string StatusMessage
        {
            get
            {
                string result;
                lock (SyncRoot)
                {
                    result = statusMessage;
                }
                return result;
            }
            private set
            {
                // Only CheckCncState on the loop thread sets this. The getter takes the lock for
                // the comparison and the write takes it again, and a change event is posted only
                // when the text actually differs.
                if (StatusMessage != value)
                {
                    lock (SyncRoot)
                    {
                        statusMessage = value;
                    }
                    asyncOperation.Post(asyncStatusMessageChanged, null);
                }
            }
        }

        /// <summary>
        /// シミュレーションループが実行中であるかを示す値を取得します。
        /// </summary>
        public bool Running
        {
            get { return running; }
            // Set true by Start just before the first wait loop and false by Stop or by Start's
            // finally; every loop in Start, the log writer thread and the On… event methods test
            // it.
            private set { running = value; }
        }

        /// <summary>
        /// ライセンスチェック要求があるかを示す値を取得または設定します。
        /// </summary>
        private bool LicenseCheckRequested
        {
            get { return licenseCheckRequested; }
            // Set by CheckLicense on any thread; CheckCncState calls simulator.CheckLicense once
            // and clears it.
            set { licenseCheckRequested = value; }
        }

        /// <summary>
        /// 巻き戻し要求があるかを示す値を取得します。
        /// </summary>
        public bool RewindRequested
        {
            get { return rewindRequested; }
            private set { rewindRequested = value; }
        }

        /// <summary>
        /// 再生成要求があるかを示す値を取得します。
        /// </summary>
        public bool ReloadRequested
        {
            get { return reloadRequested; }
            private set { reloadRequested = value; }
        }

        /// <summary>
        /// ウィンドウのハンドルを取得または設定します。
        /// </summary>
        public nint ViewHandle
        {
            get { return viewHandle; }
            // Only the handle value is stored here; the actual view register and unregister calls
            // happen later in DoViewEvents on the loop thread.
            set { viewHandle = value; }
        }

        /// <summary>
        /// 擬似ズームの領域を取得または設定します。
        /// </summary>
        public Rectangle ZoomRectangle
        {
            get
            {
                Rectangle result = Rectangle.Empty;
                lock (SyncRoot)
                {
                    result = zoomRectangle;
                }
                return result;
            }
            set
            {
                // DrawZoomRectangle compares this with previousZoomRectangle on the next redraw,
                // erases the old frame and draws the new one.
                lock (SyncRoot)
                {
                    zoomRectangle = value;
                }
            }
        }

        /// <summary>
        /// 擬似ズームを実行するかを示す値を取得または設定します。
        /// </summary>
        public bool ZoomRectangleEnabled
        {
            get { return zoomRectangleEnabled; }
            // When false, DrawZoomRectangle draws no new frame; a frame already on screen is
            // erased by the next ViewExecute and not drawn again.
            set { zoomRectangleEnabled = value; }
        }

        /// <summary>
        /// 2回目の ViewExecute のかかった時間を取得します。
        /// </summary>
        public double SecondViewExecuteTime
        {
            get
            {
                double result;
                lock (SyncRoot)
                {
                    // Written by DoViewExecute under the same lock, so this returns 0 until the
                    // first measured redraw is done.
                    result = secondViewExecuteTime;
                }
                return result;
            }
        }

        /// <summary>
        /// ウィンドウが非表示になった事を通知するイベント待機ハンドルを取得します。
        /// </summary>
        public ManualResetEvent ViewUnregisteredEvent
        {
            // Exposed so that callers of UnregisterView can wait until the loop thread has
            // actually released the view.
            get { return viewUnregisteredEvent; }
        }

        /// <summary>
        /// カメラ情報を取得します。
        /// </summary>
        public Pinhole Pinhole
        {
            // Holds whatever the last GetPinhole request received; it is null while a request is
            // still waiting to be served.
            get
            {
                Pinhole result;
                lock (SyncRoot)
                {
                    result = pinhole;
                }
                return result;
            }
            private set
            {
                lock (SyncRoot)
                {
                    pinhole = value;
                }
            }
        }

        /// <summary>
        /// 旋削用の表示種別を取得または設定します。
        /// </summary>
        public LatheViewType LatheViewType
        {
            // Copied from the simulator at the start of Start; afterwards UI changes are pushed to
            // the simulator by CheckCncState, which also requests a redraw.
            get { return latheViewType; }
            set { latheViewType = value; }
        }

        /// <summary>
        /// 主軸のストック情報一覧を取得します。
        /// </summary>
        private List<string> MainSpindleStocks
        {
            // Returns the list reference, not a copy; CheckCncState either replaces it with a new
            // list from the simulator or clears the current list in place.
            get
            {
                List<string> result;
                lock (SyncRoot)
                {
                    result = mainSpindleStocks;
                }
                return result;
            }
            set
            {
                lock (SyncRoot)
                {
                    mainSpindleStocks = value;
                }
            }
        }

        /// <summary>
        /// 副軸のストック情報一覧を取得します。
        /// </summary>
        private List<string> SubSpindleStocks
        {
            get
            {
                List<string> result;
                lock (SyncRoot)
                {
                    result = subSpindleStocks;
                }
                return result;
            }
            set
            {
                lock (SyncRoot)
                {
                    subSpindleStocks = value;
                }
            }
        }

        /// <summary>
        /// ストック一覧情報取得要求があるかを示す値を取得または設定します。
        /// </summary>
        private bool SpindleStocksGetRequested
        {
            // Set by GetSpindleStocks and cleared by CheckCncState after the lists are updated;
            // the caller polls it to know when to return.
            get { return spindleStocksGetRequested; }
            set { spindleStocksGetRequested = value; }
        }
        /// <summary>
        /// ストック保存要求があるかを示す値を取得または設定します。
        /// </summary>
        private bool StockSaveRequested
        {
            // Set by SaveStockToSTLFile and cleared by CheckCncState, whether or not the save
            // actually ran.
            get { return stockSaveRequested; }
            set { stockSaveRequested = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ライセンスのチェック要求を発行します。
        /// </summary>
        public void CheckLicense()
        {
            // Only sets a flag; the license check itself runs on the loop thread during the next
            // CheckCncState.
            LicenseCheckRequested = true;
        }

        /// <summary>
        /// 巻き戻しのイベントを発生させます。
        /// </summary>
        public void Rewind()
        {
            // Carried out by CheckCncState, which rewinds the simulator, requests a redraw and
            // reports a state change.
            RewindRequested = true;
        }

        /// <summary>
        /// 対象データを再生成するイベントを発生させます。
        /// </summary>
        public void Reload()
        {
            // Carried out by CheckCncState, which reloads the simulator and reports a state change
            // but requests no redraw itself.
            ReloadRequested = true;
        }

        /// <summary>
        /// ウィンドウのハンドルを登録します。
        /// </summary>
        /// <param name="handle">ウィンドウのハンドル。</param>
        public void RegisterView(nint handle)
        {
            // Registration happens on the loop thread: DoViewEvents sees the non-zero handle,
            // registers the view and applies the camera saved in the ini data.
            ViewHandle = handle;
        }

        /// <summary>
        /// ウィンドウのハンドルを登録解除します。
        /// </summary>
        public void UnregisterView()
        {
            // The event is reset only when a handle is registered and the loop is running, so the
            // loop thread is what sets it again. Otherwise it keeps its state, which is already
            // signaled after Start ends.
            if (ViewHandle != IntPtr.Zero && Running)
            {
                viewUnregisteredEvent.Reset();
            }
            ViewHandle = IntPtr.Zero;
        }

        /// <summary>
        /// 画面再描画のイベントを発生させます。
        /// WRK ファイルが出来たときに一度だけ再描画します(PFL、元データはこっち)
        /// または PMC からサンプリングデータが来たときに一度だけ再描画します。
        /// または図形表示の再読込を行う際に一度だけ再描画します。
        /// </summary>
        /// <param name="add">継続して描画する場合は true、そうでない場合は false。</param>
        public void ExecuteView(bool add)
        {
            // The count is capped instead of accumulated, so repeated requests merge. Starting
            // from 0, ExecuteView(false) gives 1 and a second call leaves it at 1;
            // ExecuteView(true) then gives 2, and further calls leave it at 2.
            lock (SyncRoot)
            {
                if (add)
                {
                    if (viewExecuteRequestedCount < 2)
                    {
                        viewExecuteRequestedCount++;
                    }
                }
                else
                {
                    if (viewExecuteRequestedCount < 1)
                    {
                        viewExecuteRequestedCount++;
                    }
                }
            }
        }

        /// <summary>
        /// 指定した分移動するイベントを発生させます。
        /// </summary>
        /// <param name="right">右方向の移動量。</param>
        /// <param name="up">上方向の移動量。</param>
        public void TrackView(double right, double up)
        {
            // Moves are only queued here and applied in order by DoViewEvents once the simulator
            // is initialized. While the queue is not empty, the animation step skips its redraw.
            lock (SyncRoot)
            {
                ViewMove viewMove = new ViewMove();
                viewMove.Type = ViewMoveType.Track;
                viewMove.TrackRightValue = right;
                viewMove.TrackUpValue = up;
                viewMoves.Enqueue(viewMove);
            }
        }

        /// <summary>
        /// 指定した角度のイベントを発生させます。
        /// </summary>
        /// <param name="longitudinalAngle">経度方向の度数。</param>
        /// <param name="latitudinalAngle">緯度方向の度数。</param>
        public void OrbitView(double longitudinalAngle, double latitudinalAngle)
        {
            // Angles are passed unchanged to View.Orbit when DoViewEvents drains the queue.
            lock (SyncRoot)
            {
                ViewMove viewMove = new ViewMove();
                viewMove.Type = ViewMoveType.Orbit;
                viewMove.OrbitLongitudinalAngle = longitudinalAngle;
                viewMove.OrbitLatitudinalAngle = latitudinalAngle;
                viewMoves.Enqueue(viewMove);
            }
        }

        /// <summary>
        /// ズームインまたはズームアウトするイベントを発生させます。
        /// </summary>
        /// <param name="scaleFactor">拡大率。</param>
        public void ZoomView(double scaleFactor)
        {
            // The scale factor is passed unchanged to View.Zoom when the queue is drained.
            lock (SyncRoot)
            {
                ViewMove viewMove = new ViewMove();
                viewMove.Type = ViewMoveType.Zoom;
                viewMove.ZoomScaleFactor = scaleFactor;
                viewMoves.Enqueue(viewMove);
            }
        }

        /// <summary>
        /// 標準表示に戻すイベントを発生させます。
        /// </summary>
        public void FitView()
        {
            // Queued like the other moves, so a fit requested after a track or zoom is applied
            // after it.
            lock (SyncRoot)
            {
                ViewMove viewMove = new ViewMove();
                viewMove.Type = ViewMoveType.Fit;
                viewMoves.Enqueue(viewMove);
            }
        }
        /// <summary>
        /// Read by the animation step without draining the queue; a non-zero count suppresses the
        /// redraw there.
        /// </summary>
        private int GetViewMovesCount()
        {
            int result = 0;
            lock (SyncRoot)
            {
                result = viewMoves.Count;
            }
            return result;
        }

        /// <summary>
        /// カメラ情報を取得します。
        /// </summary>
        /// <returns>カメラ情報。</returns>
        public Pinhole GetPinhole()
        {
            // Setting the pinhole to null is the request itself. The call then blocks until
            // DoViewEvents, which fills it only while a handle is registered, the view exists and
            // the simulator is initialized, fetches the camera and signals the event.
            Pinhole = null;
            pinholeGetEvent.WaitOne();
            return Pinhole;
        }

        /// <summary>
        /// 主軸および副軸のストック名一覧を取得します。
        /// </summary>
        /// <returns>ストック名一覧。</returns>
        public List<string>[] GetSpindleStocks()
        {
            // The request is served by CheckCncState, which runs about every 8 ms or after every
            // DoAnimation in status mode.
            SpindleStocksGetRequested = true;
            // The loop blocks while the UI is pumped with DoEvents until the loop thread clears
            // the flag in CheckCncState. It returns at once if the loop is not running.
            while (0 < simulationLoopThreadId && SpindleStocksGetRequested)
            {
                Application.DoEvents();
                Thread.Sleep((int)SimulationLoop.CheckCncStatePeriod);
            }
            // Index 0 is the main spindle list and index 1 the sub spindle list; both are empty
            // when SWEValue was false at the time of the request.
            return new List<string>[2] { MainSpindleStocks, SubSpindleStocks };
        }

        /// <summary>
        /// ストック名から STL ファイルを生成します。
        /// </summary>
        /// <param name="stockName">ストック名。</param>
        /// <param name="filePath">ファイルパス。</param>
        public void SaveStockToSTLFile(string stockName, string filePath)
        {
            // Pumps UI messages while waiting, like GetSpindleStocks, and clears the stored name
            // and path once the loop thread has cleared the flag or the loop has ended.
            StockSaveRequested = true;
            saveStockName = stockName;
            saveStockFilePath = filePath;
            while (0 < simulationLoopThreadId && StockSaveRequested)
            {
                Application.DoEvents();
                Thread.Sleep((int)SimulationLoop.CheckCncStatePeriod);
            }
            saveStockName = null;
            saveStockFilePath = null;
        }

        /// <summary>
        /// シュミレーションループを実行します。
        /// </summary>
        public void Start()
        {
            // Start blocks its calling thread until Stop is called or an exception ends the loop,
            // so it is meant to run on a dedicated thread.
            simulationLoopThreadId = Thread.CurrentThread.ManagedThreadId;

            IController controller = null;
            try
            {
                try
                {
                    // The controller is disposed by the using block after the simulator, which is
                    // created from it, has been disposed and the shutdown steps are done.
                    controller = createController(ini);
                    using (controller)
                    {
                        controller.WarningRaised += new EventHandler<GNaviExceptionEventArgs>(GNaviMessageBox.ControllerWarning);

                        // These timing variables are reset at the start of the loop below, so time
                        // spent in checks and message boxes before then is not counted.
                        Stopwatch watch = new Stopwatch();
                        double previousCheckCncStateTime = 0.0;
                        double previousDoAnimationTime = 0.0;
                        double lastViewExecuteTime = 0.0;

                        try
                        {
                            simulator = createSimulator(controller, ini);
                            using (simulator)
                            {
                                try
                                {
                                    // Taking the simulator's view type first means the first
                                    // CheckCncState sees no difference, so it neither writes it
                                    // back nor requests an extra redraw.
                                    LatheViewType = simulator.LatheViewType;
                                    CheckCncState();
                                    if (!(controller is DummyController))
                                    {
                                        // Negative ini times are treated as 0 and fractions are
                                        // rounded up. For example, PerformCut 2.3 and Execute -1
                                        // give 3 and 0, so a warning appears when PrecedeTime or
                                        // SamplingTime is below 3.
                                        int performCut = (int)Math.Ceiling(0.0 <= ini.Time.PerformCut ? ini.Time.PerformCut : 0.0);
                                        int execute = (int)Math.Ceiling(0.0 <= ini.Time.Execute ? ini.Time.Execute : 0.0);
                                        if (simulator.PrecedeTime < performCut + execute)
                                        {
                                            GNaviMessageBox.ShowMessageBox(string.Format(Resources.MessageBox_Warning_PRT_SMP_Short, performCut, execute, "PRT", performCut + execute), MessageBoxIcon.Warning, true);
                                        }
                                        if (simulator.SamplingTime < performCut + execute)
                                        {
                                            GNaviMessageBox.ShowMessageBox(string.Format(Resources.MessageBox_Warning_PRT_SMP_Short, performCut, execute, "SMP", performCut + execute), MessageBoxIcon.Warning, true);
                                        }
                                    }

                                    // AnimationLog.Enabled is true only while the loop thread is
                                    // recording; the writer thread flushes only while it is false,
                                    // so it is switched on around each recording step and off
                                    // again right after.
                                    if (AnimationLogEnabled)
                                    {
                                        JournalData.AnimationLog.Enabled = true;
                                        JournalData.AnimationLog.Open(Path.Combine(ini.Directory.Log, "AnimationLog.csv"));
                                        JournalData.AnimationLog.WriteHeader();
                                        JournalData.AnimationLog.StartTimer();
                                        JournalData.AnimationLog.Enabled = false;
                                    }
                                    
                                    watch = new Stopwatch();
                                    previousCheckCncStateTime = 0.0;
                                    previousDoAnimationTime = 0.0;
                                    lastViewExecuteTime = 0.0;

                                    // Running must be true before the wait loops, since each of
                                    // them and every later loop stops as soon as Stop clears it.
                                    Running = true;
                                    watch.Start();
                                    
                                    // Phase one only processes view events every 8 ms until
                                    // DoViewEvents has registered the view, which requires a prior
                                    // RegisterView with a non-zero handle.
                                    while (Running)
                                    {
                                        Thread.Sleep((int)CheckCncStatePeriod);

                                        DoViewEvents(watch, ref lastViewExecuteTime, previousDoAnimationTime);
                                        if (simulator.View.Registered)
                                        {
                                            break;
                                        }
                                    }
                                    // Called on the loop thread with the simulator set, so the
                                    // value goes straight to simulator.WRKValue instead of through
                                    // the change flag.
                                    WRKValue = true;
                                    // Phase two waits for the first measured double redraw in
                                    // DoViewExecute, but moves on at once while the simulator is
                                    // not initialized, because DoViewExecute draws nothing until
                                    // then.
                                    while (Running)
                                    {
                                        Thread.Sleep((int)CheckCncStatePeriod);

                                        DoViewEvents(watch, ref lastViewExecuteTime, previousDoAnimationTime);
                                        if (secondViewExecuteTime != 0.0 || !simulator.Initialized)
                                        {
                                            break;
                                        }
                                    }

                                    // The writer thread takes over the loop thread's culture so
                                    // that numbers in the log are formatted the same way.
                                    if (AnimationLogEnabled)
                                    {
                                        animationLogWriteThread = new Thread(new ThreadStart(StartAnimationLogWrite));
                                        animationLogWriteThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                                        animationLogWriteThread.Start();
                                    }

                                    while (Running)
                                    {
                                        // In status mode the timed check is skipped here;
                                        // CheckCncState then runs right after each DoAnimation
                                        // instead.
                                        if (simulator.OperationMode != OperationMode.Status)
                                        {
                                            double checkCncStateTime = GetTime(watch);
                                            // The period is compared as whole milliseconds, so a
                                            // check runs at most once per 8 ms of stopwatch time.
                                            if ((int)SimulationLoop.CheckCncStatePeriod <= checkCncStateTime - previousCheckCncStateTime)
                                            {
                                                previousCheckCncStateTime = checkCncStateTime;
                                                bool cncStateChanged;
                                                try
                                                {
                                                    // When logging, the recorded entries are kept only
                                                    // if the check found a change; otherwise they are
                                                    // discarded.
                                                    if (animationLogEnabled)
                                                    {
                                                        JournalData.AnimationLog.Enabled = true;
                                                        JournalData.AnimationLog.BeginMethod("CheckCncState");
                                                    }
                                                    cncStateChanged = CheckCncState();
                                                    if (animationLogEnabled)
                                                    {
                                                        JournalData.AnimationLog.EndMethod();
                                                        if (cncStateChanged)
                                                        {
                                                            JournalData.AnimationLog.AppendContents();
                                                        }
                                                        else
                                                        {
                                                            JournalData.AnimationLog.ClearItems();
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    if (animationLogEnabled)
                                                    {
                                                        JournalData.AnimationLog.Enabled = false;
                                                    }
                                                }
                                            }
                                        }

                                        double doAnimationTime = GetTime(watch);
                                        // An animation step is due once elapsed time reaches
                                        // SamplingTime minus 0.1 ms. For example, with
                                        // SamplingTime 16 it runs after 15.9 ms. The start time is
                                        // saved before the work, so the period is measured from
                                        // start to start.
                                        if (simulator.SamplingTime + SamplingIntervalOffset <= doAnimationTime - previousDoAnimationTime)
                                        {
                                            previousDoAnimationTime = doAnimationTime;
                                            // Normally one pass; while the simulator reports
                                            // continuous sampling the body repeats without
                                            // returning to the outer loop, so view events are not
                                            // handled until it ends.
                                            do
                                            {
                                                try
                                                {
                                                    if (Program.Journal != null && Program.Journal.Enabled)
                                                    {
                                                        Program.Journal.AppendLine(string.Format("#GN_TIME SAMPLING BEGIN {0:F3}", GetTime(watch)));
                                                    }
                                                    if (animationLogEnabled)
                                                    {
                                                        JournalData.AnimationLog.Enabled = true;
                                                        JournalData.AnimationLog.BeginMethod("DoAnimation");
                                                    }
                                                    // A true result means the animation changed what is
                                                    // shown, so one redraw is requested without adding
                                                    // to a pending one.
                                                    if (simulator.DoAnimation())
                                                    {
                                                        ExecuteView(false);
                                                    }

                                                    if (simulator.OperationMode == OperationMode.Status)
                                                    {
                                                        // 状態表示のとき状態をチェック
                                                        CheckCncState();
                                                    }

                                                    // doAnimationLoop = true makes DoViewExecute use the
                                                    // last redraw time plus 2 ms as its estimate and
                                                    // mark the view paused if the redraw does not fit.
                                                    if (!simulator.ContinuousSampling && GetViewMovesCount() == 0)
                                                    {
                                                        // 連続サンプリング中または画面操作中のときは再描画を抑制
                                                        DoViewExecute(watch, ref lastViewExecuteTime, previousDoAnimationTime, true);
                                                    }

                                                    if (animationLogEnabled)
                                                    {
                                                        JournalData.AnimationLog.EndMethod();
                                                        JournalData.AnimationLog.Enabled = false;
                                                    }
                                                    if (Program.Journal != null && Program.Journal.Enabled)
                                                    {
                                                        Program.Journal.AppendLine(string.Format("#GN_TIME SAMPLING END   {0:F3}", GetTime(watch)));
                                                    }
                                                    // Entries are kept only in exact sampling mode;
                                                    // otherwise everything but the last entry is
                                                    // discarded.
                                                    if (animationLogEnabled)
                                                    {
                                                        if (ExactSampling)
                                                        {
                                                            JournalData.AnimationLog.AppendContents();
                                                        }
                                                        else
                                                        {
                                                            JournalData.AnimationLog.ClearItemsExceptingBack();
                                                        }
                                                    }
                                                }
                                                finally
                                                {
                                                    if (animationLogEnabled && JournalData.AnimationLog.Enabled)
                                                    {
                                                        JournalData.AnimationLog.Enabled = false;
                                                    }
                                                }
                                                // 連続サンプリング指定時は２周期待つ
                                                if (simulator.ContinuousSampling)
                                                {
                                                    // Waits about twice HistoryPeriod: it sleeps in 1 ms
                                                    // steps while at least MinWaitSpan ms remain, then
                                                    // spins. If HistoryPeriod were 8, it sleeps until 15
                                                    // ms have passed, spins until 17 ms, then restarts
                                                    // the period from that moment.
                                                    double start = GetTime(watch);
                                                    while ((int)(GetTime(watch) - start) <= (2 * Simulator.HistoryPeriod))
                                                    {
                                                        if (MinWaitSpan <= (2 * Simulator.HistoryPeriod) - (int)(GetTime(watch) - start))
                                                        {
                                                            Thread.Sleep(1);
                                                        }
                                                    }
                                                    previousDoAnimationTime = GetTime(watch);
                                                }
                                            } while (simulator.ContinuousSampling);
                                        }

                                        // SamplingIntervalOffset[ms] 余分に空けておく
                                        if (MinWaitSpan <= (int)(simulator.SamplingTime + SamplingIntervalOffset - (GetTime(watch) - previousDoAnimationTime)))
                                        {
                                            Thread.Sleep(1);
                                            DoViewEvents(watch, ref lastViewExecuteTime, previousDoAnimationTime);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from the loop is shown to the user instead of
                                    // propagating, so Start still reaches its cleanup and posts
                                    // StartCompleted.
                                    GNaviMessageBox.Show(ex);
                                }
                                finally
                                {
                                    // Clearing Running first makes the log writer thread leave its
                                    // loop, so the Join below can return; the simulator is still
                                    // set, so WRKValue = false reaches it directly.
                                    Running = false;
                                    WRKValue = false;
                                    
                                    // AnimationLog.Write() が一番時間がかかるので先に終らせる
                                    // これが終了していないと Controller.Dispose() が呼ばれない
                                    if (animationLogEnabled && animationLogWriteThread != null)
                                    {
                                        animationLogWriteThread.Join();
                                    }

                                    // MESValue が ON で終了したら
                                    while (simulator.MESValue)
                                    {
                                        // OFF になるまで待つ
                                        Thread.Sleep((int)CheckCncStatePeriod);
                                        if (simulator.MESValue != MESValue)
                                        {
                                            simulator.MESValue = MESValue;
                                        }
                                    }
                                    simulator.SetIniTime();
                                }
                            }
                        }
                        finally
                        {
                            // Signals the event if UnregisterView reset it and the loop ended
                            // before unregistering the view, so waiters are released.
                            if (!viewUnregisteredEvent.WaitOne(0, false))
                            {
                                viewUnregisteredEvent.Set();
                            }
                            simulator = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures in creating the controller or simulator as well as anything
                    // the inner cleanup throws, and shows them.
                    GNaviMessageBox.Show(ex);
                }
            }
            finally
            {
                // The log writer thread was joined earlier, so the loop thread can switch
                // recording on once more to discard what is left and close the file.
                if (animationLogEnabled)
                {
                    JournalData.AnimationLog.Enabled = true;
                    JournalData.AnimationLog.ClearItems();
                    JournalData.AnimationLog.Close();
                    JournalData.AnimationLog.Enabled = false;
                }

                // Clearing the thread ID ends the wait loops in GetSpindleStocks and
                // SaveStockToSTLFile. PostOperationCompleted then raises StartCompleted on the
                // captured context and ends the AsyncOperation.
                simulationLoopThreadId = 0;

                // プログラム終了時イベントを処理する
                asyncOperation.PostOperationCompleted(asyncStartCompleted, null);
            }
        }

        /// <summary>
        /// シュミュレーションループを停止します。
        /// </summary>
        public void Stop()
        {
            // Only clears the flag; the loop notices within one iteration, and all teardown runs
            // on the loop thread inside Start.
            Running = false;
        }
        
        /// <summary>
        /// Stopwatch のミリ秒を取得します。
        /// </summary>
        /// <param name="watch">Stopwatch。</param>
        /// <returns>Stopwatch のミリ秒。</returns>
        public static double GetTime(Stopwatch watch)
        {
            // Converts raw ticks to fractional milliseconds. For example, 123,456 ticks at a
            // frequency of 10,000,000 give 12.3456 ms.
            return 1000.0 * (double)watch.ElapsedTicks / (double)Stopwatch.Frequency;
        }

        private bool ExactSampling
        {
            // False with no simulator. When true, a redraw inside the animation step runs only if
            // it fits the time budget, animation log contents are kept, and the forced garbage
            // collection before a single redraw is skipped.
            get { return simulator != null && (simulator.STLValue != 0 || simulator.MultiFeedAxisSelected); }
        }

        /// <summary>
        /// CNC の状態をチェックし、状態が変更していたら()。
        /// PMC(または、元データ)からサンプリングデータの状態を取得します。
        /// </summary>
        /// <returns>取得した状態が CNC の状態と違っていたら true を返します。</returns>
        private bool CheckCncState()
        {
            // Only runs on the loop thread. Each UI request is consumed here, and the simulator
            // state is copied into the mirrored properties, whose setters post events on changes.
            // The return value is true when the simulator reports a change, or a rewind or reload
            // was done.
            bool result = false;

            // A reported change also requests one redraw, so what is shown follows the new state.
            if (simulator.CheckCncState())
            {
                ExecuteView(false);
                result = true;
            }

            if (LicenseCheckRequested)
            {
                simulator.CheckLicense();
                LicenseCheckRequested = false;
            }
            if (RewindRequested)
            {
                simulator.Rewind();
                rewindRequested = false;
                ExecuteView(false);
                result = true;
            }
            if (ReloadRequested)
            {
                simulator.Reload();
                reloadRequested = false;
                result = true;
            }

            // The mirrored values are copied after the requests have been carried out, so a rewind
            // or reload is already reflected in them.
            Initialized = simulator.Initialized;
            OperationMode = simulator.OperationMode;
            InterferenceCheckState = simulator.InterferenceCheckState;
            CheckStatusMessage();

            MEEValue = simulator.MEEValue;
            // The change flag is never cleared here, so once it has been raised the current
            // WRKValue is passed again on every check.
            if (WRKValueChanged)
            {
                simulator.WRKValue = WRKValue;
            }
            if (simulator.MESValue != MESValue)
            {
                simulator.MESValue = MESValue;
            }
            SWEValue = simulator.SWEValue;
            // The lists are updated before the flag is cleared, so GetSpindleStocks, which waits
            // for the flag, returns the new lists. With SWEValue false both lists are emptied in
            // place.
            if (SpindleStocksGetRequested)
            {
                if (SWEValue)
                {
                    MainSpindleStocks = simulator.GetSpindleStocks(true);
                    SubSpindleStocks = simulator.GetSpindleStocks(false);
                }
                else
                {
                    MainSpindleStocks.Clear();
                    SubSpindleStocks.Clear();
                }
                SpindleStocksGetRequested = false;
            }
            if (StockSaveRequested)
            {
                // The save runs only while SWEValue is true; otherwise the request is dropped
                // without error and the waiting caller simply returns.
                if (SWEValue)
                {
                    simulator.SaveStockToSTLFile(saveStockName, saveStockFilePath);
                }
                StockSaveRequested = false;
            }

            if (simulator.CutMode != CutMode)
            {
                simulator.CutMode = CutMode;
            }
            // A different view type requires a redraw, which is requested here after the change is
            // pushed to the simulator.
            if (simulator.LatheViewType != LatheViewType)
            {
                simulator.LatheViewType = LatheViewType;
                ExecuteView(false);
            }
            return result;
        }

        /// <summary>
        /// 状態表示を確認します。
        /// </summary>
        private void CheckStatusMessage()
        {
            // The text depends on state: while the simulator is not initialized, a wait message,
            // with the TCS, ACS and AGS codes in debug mode; afterwards, in automatic or test
            // mode, the feed axis with direction and interference state, followed by a pause
            // notice when a redraw was skipped.
            StringBuilder stringBuilder = new StringBuilder();
            if (!simulator.Initialized)
            {
                stringBuilder.Append(Resources.StatusMessage_WaitPmc);
                if (GNaviMessageBox.Debug)
                {
                    if (!simulator.ToolInitialized)
                    {
                        stringBuilder.Append(" TCS");
                    }
                    if (!simulator.AttachmentInitialized)
                    {
                        stringBuilder.Append(" ACS");
                    }
                    if (!simulator.AttachmentGearInitialized)
                    {
                        stringBuilder.Append(" AGS");
                    }
                }
            }
            else
            {
                if (simulator.OperationMode == OperationMode.Automatic || simulator.OperationMode == OperationMode.Test)
                {
                    // No axis name means no axis text at all, only the pause notice if one
                    // applies.
                    if (0 < simulator.CurrentFeedAxisName.Length)
                    {
                        stringBuilder.Append(simulator.CurrentFeedAxisName);
                        if (!simulator.NoDirection)
                        {
                            if (simulator.CurrentFeedDirection != 0)
                            {
                                // The sign is appended without a trailing space, so the safe
                                // distance follows it directly. For example, axis X, direction -1,
                                // figure 3 and distance 1.5 give "X -1.500 : " followed by the
                                // distance text.
                                stringBuilder.Append(" " + (0 <= simulator.CurrentFeedDirection ? "+" : "-"));
                                if (simulator.ClashStop)
                                {
                                    stringBuilder.Append(" : " + Resources.StatusMessage_InterferenceStop);
                                }
                                else if (simulator.IsCurrentLimit2Enabled)
                                {
                                    string format = string.Format("F{0}", simulator.CurrentFeedAxisFigure);
                                    stringBuilder.Append(simulator.CurrentFeedSafeDistance.ToString(format) + " : " + Resources.StatusMessage_InterferenceDistance);
                                }
                                else
                                {
                                    stringBuilder.Append(" : " + Resources.StatusMessage_NoInterference);
                                }
                            }
                        }
                        else
                        {
                            // With NoDirection, the sign and the distance are left out, and only
                            // the stop or no-interference text follows the axis name.
                            if (simulator.ClashStop)
                            {
                                stringBuilder.Append(" : " + Resources.StatusMessage_InterferenceStop);
                            }
                            else
                            {
                                stringBuilder.Append(" : " + Resources.StatusMessage_NoInterference);
                            }
                        }
                    }
                }
                if (viewExecutePaused)
                {
                    // The separator is added only when something precedes the notice, so a lone
                    // pause notice has no leading " : ".
                    if (0 < stringBuilder.Length)
                    {
                        stringBuilder.Append(" : ");
                    }
                    stringBuilder.Append(Resources.StatusMessage_PauseViewExecute);
                }
            }
            StatusMessage = stringBuilder.ToString();
        }

        /// <summary>
        /// ビューのイベントの各処理を実行します。
        /// </summary>
        /// <param name="watch">Stopwatch。</param>
        /// <param name="viewExecuteTime">OpenGL の描画時間。</param>
        /// <param name="previousDoAnimationTime">前回 DoAnimation() が実行された時刻。</param>
        private void DoViewEvents(Stopwatch watch, ref double viewExecuteTime, double previousDoAnimationTime)
        {
            // The whole body runs under the lock, so UI calls that queue moves or change the size
            // wait until a pending redraw is done.
            lock (SyncRoot)
            {
                if (!simulator.View.Registered)
                {
                    if (viewHandle != IntPtr.Zero)
                    {
                        // The camera saved in the ini data at the last unregistration is restored,
                        // but only when it is valid, so a first start keeps the view's default
                        // camera.
                        simulator.View.Register(viewHandle);

                        Pinhole pinhole = ini.View.GetPinhole();
                        if (pinhole.IsValid)
                        {
                            simulator.View.SetPinhole(pinhole);
                        }
                    }
                }
                else
                {
                    if (viewHandle != IntPtr.Zero)
                    {
                        if (simulator.View.Size != viewSize)
                        {
                            simulator.View.Size = viewSize;
                        }

                        // Queued moves, pinhole requests and redraws wait until the simulator is
                        // initialized; until then the size is still kept up to date.
                        if (simulator.Initialized)
                        {
                            // All pending moves are applied before the redraw below, so a burst of
                            // mouse input results in one redraw.
                            while (0 < viewMoves.Count)
                            {
                                ViewMove viewMove = viewMoves.Dequeue();
                                switch (viewMove.Type)
                                {
                                    case ViewMoveType.Track:
                                        simulator.View.Track(viewMove.TrackRightValue, viewMove.TrackUpValue);
                                        break;
                                    case ViewMoveType.Orbit:
                                        simulator.View.Orbit(viewMove.OrbitLongitudinalAngle, viewMove.OrbitLatitudinalAngle);
                                        break;
                                    case ViewMoveType.Zoom:
                                        simulator.View.Zoom(viewMove.ZoomScaleFactor);
                                        break;
                                    case ViewMoveType.Fit:
                                        simulator.View.Fit(null);
                                        break;
                                }
                            }

                            // A null pinhole is the request set by GetPinhole; filling it and
                            // signaling releases that caller.
                            if (this.pinhole == null)
                            {
                                this.pinhole = simulator.View.GetPinhole();
                                pinholeGetEvent.Set();
                            }
                            // A full garbage collection runs only when exactly one redraw is
                            // pending and sampling is not exact.
                            if (!ExactSampling && viewExecuteRequestedCount == 1)
                            {
                                GC.Collect();
                            }

                            DoViewExecute(watch, ref viewExecuteTime, previousDoAnimationTime, false);
                        }
                    }
                    else
                    {
                        // The current camera is saved to the ini data before unregistering, so the
                        // next registration restores it; the event is set last, after the view is
                        // released.
                        ini.View.SetPinhole(simulator.View.GetPinhole());
                        simulator.View.Unregister();
                        viewUnregisteredEvent.Set();
                    }
                }
            }
        }

        /// <summary>
        /// 再描画を実行します。
        /// </summary>
        /// <param name="watch">Stopwatch。</param>
        /// <param name="viewExecuteTime">OpenGL の描画時間。</param>
        /// <param name="previousDoAnimationTime">前回 DoAnimation() が実行された時刻。</param>
        /// <param name="doAnimationLoop">DoAnimation() からの呼出しなら true、それ以外は false。</param>
        private void DoViewExecute(Stopwatch watch, ref double viewExecuteTime, double previousDoAnimationTime, bool doAnimationLoop)
        {
            lock (SyncRoot)
            {
                // Draws nothing while the view is unregistered, the simulator not initialized, or
                // the size not yet set; pending requests stay counted until then.
                if (simulator.View.Registered && simulator.Initialized && simulator.View.Size != Size.Empty)
                {
                    if (0 < viewExecuteRequestedCount)
                    {
                        // The very first request draws twice: once plainly, then once timed. With
                        // a count of 1, the first draw takes it to 0 and the timed draw uses
                        // nothing more; with 2, both draws consume a request.
                        if (secondViewExecuteTime == 0.0)
                        {
                            // まだ倍処理を行っていない場合は標準で初回に行う
                            ViewExecute(null);
                            viewExecuteRequestedCount--;

                            // 倍間隔計測
                            Stopwatch watch2 = new Stopwatch();
                            ViewExecute(watch2);
                            secondViewExecuteTime = GetTime(watch2);
                            viewExecuteTime = secondViewExecuteTime;

                            if (0 < viewExecuteRequestedCount)
                            {
                                viewExecuteRequestedCount--;
                            }
                        }
                        else
                        {
                            // 倍計測サンプリング後

                            if (ExactSampling)
                            {
                                // With the RddataThread setting on, while interference checking is
                                // waiting or the machine is locked, the redraw runs at once
                                // without the time budget.
                                if (ini.Gnv.RddataThread && (simulator.InterferenceCheckState == InterferenceCheckState.Waiting || simulator.MachineLocked))
                                {
                                    ViewExecute(null);
                                    viewExecuteTime = secondViewExecuteTime;
                                    viewExecuteRequestedCount--;
                                }
                                else
                                {
                                    // The redraw must end before the next sample is due. For
                                    // example, with SamplingTime 16, 5 ms already used and an
                                    // estimate of 6 + 2 = 8, 13 < 15.9, so it draws and measures
                                    // the time. With 9 ms used, 17 does not fit: in the animation
                                    // step it is marked paused, otherwise the request simply stays
                                    // pending.
                                    double executeTime = doAnimationLoop ? viewExecuteTime + 2.0 : Math.Max(secondViewExecuteTime, viewExecuteTime);
                                    if (GetTime(watch) - previousDoAnimationTime + executeTime < simulator.SamplingTime + SamplingIntervalOffset)
                                    {
                                        Stopwatch watch2 = new Stopwatch();
                                        ViewExecute(watch2);
                                        viewExecuteTime = GetTime(watch2);
                                        viewExecuteRequestedCount--;
                                    }
                                    else if (doAnimationLoop)
                                    {
                                        if (animationLogEnabled && JournalData.AnimationLog.Enabled)
                                        {
                                            JournalData.AnimationLog.AddComment("Execute 0");
                                        }
                                        // After a skip, the estimate falls back to the first
                                        // measured time, so one slow redraw does not keep blocking
                                        // the following ones.
                                        viewExecuteTime = secondViewExecuteTime;
                                        viewExecutePaused = true;
                                    }
                                }
                            }
                            else
                            {
                                // Without exact sampling, every pending request draws immediately,
                                // and the first measured time is used as the estimate.
                                ViewExecute(null);
                                viewExecuteTime = secondViewExecuteTime;
                                viewExecuteRequestedCount--;
                            }

                            // The pause notice stays up until every pending redraw has been done.
                            if (viewExecutePaused && viewExecuteRequestedCount == 0)
                            {
                                viewExecutePaused = false;
                            }
                        }
                    }
                    // Redraws the zoom frame even when nothing was drawn, so a moved or newly
                    // enabled rectangle appears without waiting for a redraw.
                    DrawZoomRectangle(true);
                }
            }
        }

        /// <summary>
        /// 描画を行います。
        /// 倍速判定(Stopwatch に値を渡し)を行いたいときは値を渡すこと。
        /// </summary>
        /// <param name="watch">Stopwatch、倍速判定用なら値を指定せず、null を渡すこと。</param>
        private void ViewExecute(Stopwatch watch)
        {
            // The reversible frame is erased before rendering and drawn again after it, since the
            // render would paint over it and a later reversible draw would then add a frame
            // instead of removing one. The stopwatch times only View.Execute.
            DrawZoomRectangle(false);
            if (watch != null)
            {
                watch.Start();
            }
            simulator.View.Execute();
            if (watch != null)
            {
                watch.Stop();
            }
            DrawZoomRectangle(true);
        }

        /// <summary>
        /// ズーム領域を描画または消去します。
        /// </summary>
        /// <param name="visibility">描画する場合は true、消去する場合は false。</param>
        private void DrawZoomRectangle(bool visibility)
        {
            // DrawReversibleFrame takes screen coordinates and restores the screen when drawn
            // twice at the same rectangle, so zoomRectangleVisibility must track exactly whether a
            // frame is currently shown.
            if (visibility)
            {
                if (zoomRectangleVisibility)
                {
                    // The old frame is erased only if it differs from the current rectangle; an
                    // unchanged frame stays and is not drawn twice, which would erase it.
                    if (!previousZoomRectangle.Size.IsEmpty && previousZoomRectangle != zoomRectangle)
                    {
                        ControlPaint.DrawReversibleFrame(previousZoomRectangle, Color.FromKnownColor(KnownColor.Control), FrameStyle.Dashed);
                        zoomRectangleVisibility = false;
                    }
                }
                // A new frame is drawn only when enabled, not already shown and non-empty, and its
                // position is saved for the next erase.
                if (zoomRectangleEnabled && !zoomRectangleVisibility && !zoomRectangle.Size.IsEmpty)
                {
                    ControlPaint.DrawReversibleFrame(zoomRectangle, Color.FromKnownColor(KnownColor.Control), FrameStyle.Dashed);
                    previousZoomRectangle = zoomRectangle;
                    zoomRectangleVisibility = true;
                }
            }
            else
            {
                // Erasing uses the saved position, not the current rectangle, because the UI may
                // have changed the rectangle since the frame was drawn.
                if (zoomRectangleVisibility)
                {
                    if(!previousZoomRectangle.Size.IsEmpty)
                    {
                        ControlPaint.DrawReversibleFrame(previousZoomRectangle, Color.FromKnownColor(KnownColor.Control), FrameStyle.Dashed);
                        zoomRectangleVisibility = false;
                    }
                }
            }
        }

        /// <summary>
        /// 別スレッドでアニメーションログファイルの書込みを開始します。
        /// </summary>
        private void StartAnimationLogWrite()
        {
            // Runs until Running is cleared and flushes recorded contents only while the loop
            // thread is not recording, polling every 8 ms; Start joins it before disposing the
            // simulator.
            while (Running)
            {
                if (!JournalData.AnimationLog.Enabled)
                {
                    JournalData.AnimationLog.WriteContents();
                }
                Thread.Sleep(8);
            }
        }

        /// <summary>
        /// ビュー情報を保持する内部クラスです。
        /// </summary>
        private class ViewMove
        {
            /// <summary>
            /// ビューの操作タイプを取得または設定します。
            /// </summary>
            public ViewMoveType Type;

            /// <summary>
            /// 右方向に移動する量を取得または設定します。
            /// </summary>
            public double TrackRightValue;
            /// <summary>
            /// 上方向に移動する量を取得または設定します。
            /// </summary>
            public double TrackUpValue;

            /// <summary>
            /// 経度方向に回転する角度を取得または設定します。
            /// </summary>
            public double OrbitLongitudinalAngle;
            /// <summary>
            /// 緯度方向に回転する角度を取得または設定します。
            /// </summary>
            public double OrbitLatitudinalAngle;

            /// <summary>
            /// ズームの拡大率を取得または設定します。
            /// </summary>
            public double ZoomScaleFactor;
        }

        #endregion
        #region イベント
        
        /// <summary>
        /// 操作モードが変更された場合に発生します。
        /// </summary>
        public event EventHandler OperationModeChanged;
        /// <summary>
        /// 干渉チェックの状態が変更された場合に発生します。
        /// </summary>
        public event EventHandler InterferenceCheckStateChanged;
        /// <summary>
        /// ステータスメッセージが変更された場合に発生します。
        /// </summary>
        public event EventHandler StatusMessageChanged;
        /// <summary>
        /// ユーザ領域に対するパラメータ保存要求状態が変更された場合に発生します。
        /// </summary>
        public event EventHandler MEEValueChanged;
        /// <summary>
        /// シミュレーションループの処理が完了した場合に発生します。
        /// </summary>
        public event EventHandler StartCompleted;

        /// <summary>
        /// OperationModeChanged イベントを発生させます。
        /// </summary>
        private void OnOperationModeChanged()
        {
            // Changes that arrive after Running has become false are dropped; copying the handler
            // to a local keeps it from changing between the null check and the call.
            if (Running)
            {
                EventHandler e = OperationModeChanged;
                if (e != null)
                {
                    e(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// InterferenceCheckStateChanged イベントを発生させます。
        /// </summary>
        private void OnInterferenceCheckStateChanged()
        {
            // Raised on the captured context and only while the loop is running, like the other
            // change events.
            if (Running)
            {
                EventHandler e = InterferenceCheckStateChanged;
                if (e != null)
                {
                    e(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// StatusMessageChanged イベントを発生させます。
        /// </summary>
        private void OnStatusMessageChanged()
        {
            // Handlers read StatusMessage, which by then may hold a newer text than the one that
            // triggered the post.
            if (Running)
            {
                EventHandler e = StatusMessageChanged;
                if (e != null)
                {
                    e(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// MEEValueChanged イベントを発生させます。
        /// </summary>
        private void OnMEEValueChanged()
        {
            // Checks Running like the other change events, so a late MEEValue change during
            // shutdown is not reported.
            if (Running)
            {
                EventHandler e = MEEValueChanged;
                if (e != null)
                {
                    e(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// StartCompleted イベントを発生させます。
        /// </summary>
        private void OnStartCompleted()
        {
            // No Running check here, since this event is posted only after Running has been
            // cleared; it is the last thing Start does.
            EventHandler e = StartCompleted;
            if (e != null)
            {
                e(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
