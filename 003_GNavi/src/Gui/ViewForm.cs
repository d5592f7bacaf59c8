/*
 * ViewForm is an MDI child window that gives its native handle and client size to the parent
 * MainForm's SimulationLoop, which renders into it. Left-button drags become track, zoom, orbit or
 * zoom-rectangle requests on that loop, chosen by MoveType. Track, Orbit, Zoom, Fit and a fixed
 * zoom rectangle each change the loop's view and then call Execute. Execute renders unless the
 * window is minimized or has no area; in that case it sets executeReserved, so the next successful
 * Execute also calls ExecuteView(true). Every handler casts MdiParent to MainForm, so the form
 * must be shown as a child of MainForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
namespace GNavi.Gui {
  ///<summary>Represents a MDI child form contained within the MainForm.</summary>
  public class ViewForm : Form {
    #region Fields
    /// <summary>
    /// Message id of the Win32 WM_ERASEBKGND notification, intercepted in WndProc.
    /// </summary>
    private const int WmEraseBackground = 0x0014;
    /// <summary>
    /// Selects what a left-button drag does; with None the mouse is neither captured nor used for
    /// navigation.
    /// </summary>
    private ViewMoveType moveType;
    /// <summary>
    /// Last mouse position of the current drag; MouseMove measures its deltas from it and then
    /// overwrites it.
    /// </summary>
    private Point previousMouseLocation;
    /// <summary>
    /// Both corners are in client coordinates and are Point.Empty while no zoom rectangle is being
    /// drawn.
    /// </summary>
    private Point zoomRectangleBeginPoint = Point.Empty;
    private Point zoomRectangleEndPoint = Point.Empty;
    /// <summary>
    /// Set whenever rendering had to be skipped; cleared by the next Execute that renders.
    /// </summary>
    private bool executeReserved;
    private IContainer components;
    #endregion Fields
    #region Properties
    ///<summary>Gets or sets a value indicating the mouse move behavior.</summary>
    public ViewMoveType MoveType {
      get { return moveType; }
      set { moveType = value; } } // MoveType
    ///<summary>Gets the zoom rectangle begin point in client coordinates.</summary>
    public Point ZoomRectangleBeginPoint {
      get { return zoomRectangleBeginPoint; } } // ZoomRectangleBeginPoint
    ///<summary>Gets the zoom rectangle end point in client coordinates.</summary>
    public Point ZoomRectangleEndPoint {
      get { return zoomRectangleEndPoint; } } // ZoomRectangleEndPoint
    ///<summary>Gets or sets a value indicating whether the view should be updated when 
    ///  entirely visible again.</summary>
    public bool ExecuteReserved {
      get { return executeReserved; }
      set { executeReserved = value; } } // ExecuteReserved
    #endregion Properties
    #region Constructors
    ///<summary>Creates a new ViewForm instance.</summary>
    public ViewForm() { InitializeComponent(); } // ViewForm
    #endregion Constructors
    #region Event processing
    /// <summary>
    /// Gives the loop the window handle to render into and the client size it must match.
    /// </summary>
    private void ViewForm_Load(object sender, EventArgs e) {
      MainForm mainForm = (MainForm)MdiParent;
      mainForm.SimulationLoop.RegisterView(Handle);
      mainForm.SimulationLoop.ViewSize = ClientSize; } // ViewForm_Load
    private void ViewForm_Resize(object sender, EventArgs e) {
      MainForm mainForm = (MainForm)MdiParent;
      // A null MdiParent casts to null, so a resize with no parent returns without touching the
      // loop.
      if(mainForm==null) return;
      // A minimized or zero-area window is not passed to the loop; the reserved flag makes the
      // next Execute render again once it is visible.
      if(WindowState==FormWindowState.Minimized) { executeReserved = true; return; } // if
      if(ClientSize.Width==0||ClientSize.Height==0) { executeReserved = true; return; } // if
      // An unchanged size needs neither rescaling nor a new ViewSize.
      if(ClientSize==mainForm.SimulationLoop.ViewSize) return;
      // Scales a pending rectangle with the window, truncating to int; with an old width of 400
      // and a new width of 800, a begin X of 100 becomes 200.
      if(moveType==ViewMoveType.ZoomRectangle) {
        Size oldSize = mainForm.SimulationLoop.ViewSize;
        zoomRectangleBeginPoint = new Point((int)((double)ClientSize.Width/oldSize.Width*zoomRectangleBeginPoint.X),
                                            (int)((double)ClientSize.Height/oldSize.Height*zoomRectangleBeginPoint.Y));
        zoomRectangleEndPoint = new Point((int)((double)ClientSize.Width/oldSize.Width*zoomRectangleEndPoint.X),
                                            (int)((double)ClientSize.Height/oldSize.Height*zoomRectangleEndPoint.Y)); } // if
      mainForm.SimulationLoop.ViewSize = new Size(ClientSize.Width, ClientSize.Height); } // ViewForm_Resize
    private void ViewForm_Activated(object sender, EventArgs e) {
		// Writes the handler name to the journal only when a journal exists and is enabled.
		if(Program.Journal!=null&&Program.Journal.Enabled) Program.Journal.AppendLine(string.Format("#GN_METHOD {0}", MethodBase.GetCurrentMethod().Name)); } // ViewForm_Activated
    private void ViewForm_Paint(object sender, PaintEventArgs e) {
		if(Program.Journal!=null&&Program.Journal.Enabled) Program.Journal.AppendLine(string.Format("#GN_METHOD {0}", MethodBase.GetCurrentMethod().Name));
      // The view is drawn by the simulation loop through Execute, not through e.Graphics.
      Execute(); } // ViewForm_Paint
    private void ViewForm_FormClosed(object sender, FormClosedEventArgs e) {
		if(Program.Journal!=null&&Program.Journal.Enabled) Program.Journal.AppendLine(string.Format("#GN_METHOD {0} Begin", MethodBase.GetCurrentMethod().Name));
      MainForm mainForm = (MainForm)MdiParent;
      // Blocks the UI thread until the loop signals ViewUnregisteredEvent, so closing does not
      // finish while the unregistration is still pending.
      mainForm.SimulationLoop.UnregisterView();
      mainForm.SimulationLoop.ViewUnregisteredEvent.WaitOne();
		if(Program.Journal!=null&&Program.Journal.Enabled) Program.Journal.AppendLine(string.Format("#GN_METHOD {0} End", MethodBase.GetCurrentMethod().Name));
		} // ViewForm_FormClosed
    private void ViewForm_MouseDown(object sender, MouseEventArgs e) {
      switch(e.Button) {
        case MouseButtons.Left:
          if(moveType!=ViewMoveType.None) {
            // Capture keeps mouse messages coming after the cursor leaves the client area, so
            // positions can fall outside it; ZoomRectangle clamps them.
            Capture = true;
            previousMouseLocation = e.Location;
            if(moveType==ViewMoveType.ZoomRectangle) ZoomRectangle(ViewZoomRectangleType.Start, e.Location); } // if
          break; } } // switch
    private void ViewForm_MouseMove(object sender, MouseEventArgs e) {
      switch(e.Button) {
        case MouseButtons.Left:
          switch(moveType) {
            case ViewMoveType.Track:
              // The horizontal delta is negated and the vertical one is not, because screen Y
              // grows downward; dragging 10 px right and 5 px down calls Track(-10, 5).
              Track(-(e.X-previousMouseLocation.X), (e.Y-previousMouseLocation.Y));
              break;
            case ViewMoveType.Zoom:
              // Factor is 1 minus the vertical delta relative to client height; with height 500,
              // dragging 50 px up gives 1.1 and 50 px down gives 0.9.
              Zoom(1+-(double)(e.Y-previousMouseLocation.Y)/ClientSize.Height);
              break;
            case ViewMoveType.Orbit:
              // Pixel deltas are divided by the mean of width and height and scaled to 180
              // degrees; with 600x400 the mean is 500, so 50 px to the right gives -18 degrees.
              Orbit(-(double)(e.X-previousMouseLocation.X)/((ClientSize.Width+ClientSize.Height)/2.0)*180,
                    ((e.Y-previousMouseLocation.Y)/((double)(ClientSize.Width+ClientSize.Height)/2)*180));
              break;
            case ViewMoveType.ZoomRectangle:
              // Uses the current cursor position mapped into client coordinates rather than
              // e.Location.
              ZoomRectangle(ViewZoomRectangleType.ChangeSize, PointToClient(Cursor.Position));
              break; }
          if(moveType!=ViewMoveType.None) previousMouseLocation = e.Location;
          break; } } // ViewForm_MouseMove
    private void ViewForm_MouseUp(object sender, MouseEventArgs e) {
      switch(e.Button) {
        case MouseButtons.Left:
          if(moveType!=ViewMoveType.None) {
            Capture = false;
            // Releasing the button ends the drag by applying the rectangle with Fixed.
            if(moveType==ViewMoveType.ZoomRectangle) ZoomRectangle(ViewZoomRectangleType.Fixed); }
          break; } } // ViewForm_MouseUp
    [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref Message m) {
      // Each pointer is printed in hex with 2*IntPtr.Size digits: 8 in a 32-bit process, 16 in a
      // 64-bit one.
      if(Program.Journal!=null&&Program.Journal.Enabled) Program.Journal.AppendLine(string.Format("#GN_EVENT View HWnd 0x{0} Msg 0x{1:X4} WParam 0x{2} LParam 0x{3}", m.HWnd.ToString("X"+2*IntPtr.Size), m.Msg, m.WParam.ToString("X"+2*IntPtr.Size), m.LParam.ToString("X"+2*IntPtr.Size)));
      switch(m.Msg) {
        case WmEraseBackground:
          MainForm mainForm = (MainForm)MdiParent;
          // Only when the loop is both running and initialized; otherwise the default handler
          // erases with the AppWorkspace back color.
          if(mainForm!=null&&mainForm.SimulationLoop.Running&&mainForm.SimulationLoop.Initialized) {
            m.Result = (IntPtr)1; // if the simulation is running don't erase the background
            return; }
          break; }
      base.WndProc(ref m); } // WndProc
    /// <summary>
    /// Arrow keys are normally consumed as dialog navigation; returning true for them delivers them
    /// to the form's key events.
    /// </summary>
    protected override bool IsInputKey(Keys keyData) {
      switch(keyData) {
        case Keys.Down:
        case Keys.Left:
        case Keys.Right:
        case Keys.Up:
          return true; // force read access of cursor keys
        default:
          return base.IsInputKey(keyData); } } // IsInputKey
    #endregion Event processing
    #region Methods
    ///<summary>Executes the view.</summary>
    public bool Execute() {
      MainForm mainForm = (MainForm)MdiParent;
      // Returns false without rendering in both skip cases, so callers can tell whether the view
      // was drawn.
      if(WindowState==FormWindowState.Minimized) {
        executeReserved = true;
        return false; } // if
      if(ClientSize.Width==0||ClientSize.Height==0) {
        executeReserved = true;
        return false; } // if
      // Normal render first; if an earlier render was skipped, a second call with true follows and
      // the flag is cleared so it happens once.
      mainForm.SimulationLoop.ExecuteView(false);
      if(executeReserved) {
        executeReserved = false;
        mainForm.SimulationLoop.ExecuteView(true); }
      return true; } // Execute
    ///<summary>Tracks the view within it's parent's action surface coordinate system.</summary>
    ///<param name="right">The right directed movement in pixels.</param>
    ///<param name="up">The up directed movement in pixels.</param>
    public void Track(double right, double up) {
      MainForm mainForm = (MainForm)MdiParent;
      // The loop changes the view, and Execute then renders the result.
      mainForm.SimulationLoop.TrackView(right, up);
      Execute(); } // Track
    ///<summary>Orbits the view within it's parent's action surface coordinate system.</summary>
    ///<param name="longitudinalAngle">The angle in degrees defining the movement in longitudinal 
    ///  direction.</param>
    ///<param name="latitudinalAngle">The angle in degrees defining the movement in latitudinal 
    ///  direction.</param>
    public void Orbit(double longitudinalAngle, double latitudinalAngle) {
      MainForm mainForm = (MainForm)MdiParent;
      mainForm.SimulationLoop.OrbitView(longitudinalAngle, latitudinalAngle);
      Execute(); } // Orbit
    ///<summary>Zoom the view within it's parent's action surface coordinate system.</summary>
    public void Zoom(double scaleFactor) {
      MainForm mainForm = (MainForm)MdiParent;
      mainForm.SimulationLoop.ZoomView(scaleFactor);
      Execute(); } // Zoom
    ///<summary>Fits the view to the target.</summary>
    public void Fit(string solidName) {
      MainForm mainForm = (MainForm)MdiParent;
      // FitView is called without the solidName argument.
      mainForm.SimulationLoop.FitView();
      Execute(); } // Fit
    ///<summary>Processes the specified zoom rectangle without a point.</summary>
    public void ZoomRectangle(ViewZoomRectangleType type) {
      // Point.Empty marks "no point" and skips clamping; a real point at (0,0) is the same value
      // but needs no clamping anyway.
      ZoomRectangle(type, Point.Empty); } // ZoomRectangle
    ///<summary>Processes the specified zoom rectangle.</summary>
    public void ZoomRectangle(ViewZoomRectangleType type, Point point) {
      MainForm mainForm = (MainForm)MdiParent;
      if(point!=Point.Empty) {
        // Clamps to the client area inclusive of its size; with width 800, X 950 becomes 800 and X
        // -5 becomes 0.
        if(point.X<0) point.X = 0; else if(ClientSize.Width<point.X) point.X = ClientSize.Width;
        if(point.Y<0) point.Y = 0; else if(ClientSize.Height<point.Y) point.Y = ClientSize.Height; } // if
      switch(type) {
        case ViewZoomRectangleType.Start:
          // Both corners start equal, so SetZoomRectangle sends Rectangle.Empty until the drag has
          // size.
          zoomRectangleBeginPoint = point;
          zoomRectangleEndPoint = zoomRectangleBeginPoint;
          SetZoomRectangle();
          mainForm.SimulationLoop.ZoomRectangleEnabled = true;
          break;
        case ViewZoomRectangleType.ChangeSize:
          // Skips the update when the cursor has not moved to a new clamped position.
          if(zoomRectangleEndPoint!=point) {
            zoomRectangleEndPoint = point;
            SetZoomRectangle(); }
          break;
        case ViewZoomRectangleType.Fixed:
          // Min and Abs normalize the rectangle so any drag direction gives the same result.
          Rectangle re = new Rectangle(Math.Min(zoomRectangleBeginPoint.X, zoomRectangleEndPoint.X),
                                       Math.Min(zoomRectangleBeginPoint.Y, zoomRectangleEndPoint.Y),
                                       Math.Abs(zoomRectangleBeginPoint.X-zoomRectangleEndPoint.X),
                                       Math.Abs(zoomRectangleBeginPoint.Y-zoomRectangleEndPoint.Y));
          // A click without a drag has zero width or height and changes nothing, but the rectangle
          // is still cleared below.
          if(0<re.Width&&0<re.Height) {
            // With a client of 800x600 and a rectangle at (100,100) of size 200x100, the half
            // sizes differ, so it tracks by (200-400, -(150-300)) = (-200, 150) and then zooms by
            // min(4, 6) = 4.
            if((re.Right-re.Left)/2!=ClientSize.Width/2||(re.Bottom-re.Top)/2!=ClientSize.Height/2)
              mainForm.SimulationLoop.TrackView(re.Left+(re.Right-re.Left)/2-ClientSize.Width/2,
                                                -(re.Top+(re.Bottom-re.Top)/2-ClientSize.Height/2));
            mainForm.SimulationLoop.ZoomView(Math.Min((double)ClientSize.Width/re.Width,
                                                      (double)ClientSize.Height/re.Height)); } // if
          // After a fixed rectangle, ZoomRectangleEnabled stays true; only End turns it off.
          zoomRectangleBeginPoint = Point.Empty;
          zoomRectangleEndPoint = Point.Empty;
          SetZoomRectangle();
          Execute();
          break;
        case ViewZoomRectangleType.End:
          zoomRectangleBeginPoint = Point.Empty;
          zoomRectangleEndPoint = Point.Empty;
          SetZoomRectangle();
          // Ending clears the corners and the loop's rectangle before disabling rectangle mode.
          mainForm.SimulationLoop.ZoomRectangleEnabled = false;
          break; } } // ZoomRectangle
    /// <summary>
    /// Sends the normalized rectangle to the loop in screen coordinates, or Rectangle.Empty when
    /// either side is zero.
    /// </summary>
    private void SetZoomRectangle() {
      MainForm mainForm = (MainForm)MdiParent;
      Rectangle rectangle = new Rectangle(Math.Min(zoomRectangleBeginPoint.X, zoomRectangleEndPoint.X),
                                          Math.Min(zoomRectangleBeginPoint.Y, zoomRectangleEndPoint.Y),
                                          Math.Abs(zoomRectangleBeginPoint.X-zoomRectangleEndPoint.X),
                                          Math.Abs(zoomRectangleBeginPoint.Y-zoomRectangleEndPoint.Y));
      if(rectangle.Width!=0&&rectangle.Height!=0) {
        rectangle.Location = PointToScreen(rectangle.Location);
        mainForm.SimulationLoop.ZoomRectangle = rectangle; }
      else mainForm.SimulationLoop.ZoomRectangle = Rectangle.Empty; } // SetZoomRectangle
    #endregion Methods
    #region Windows Form Designer generated code
    ///<summary>Disposes the ViewForm.</summary>
    protected override void Dispose(bool disposing) {
      // Disposes designer components only on explicit disposal, not from a finalizer.
      if(disposing&&(components!=null)) components.Dispose();
      base.Dispose(disposing); } // Dispose
    /// <summary>
    /// Wires the load, paint, activation, close, resize and mouse handlers that drive the view.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewForm));
      this.SuspendLayout();
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.AppWorkspace;
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "ViewForm";
      this.Load += new EventHandler(ViewForm_Load);
      this.MouseUp += new MouseEventHandler(ViewForm_MouseUp);
      this.Paint += new PaintEventHandler(ViewForm_Paint);
      this.Activated += new EventHandler(ViewForm_Activated);
      this.FormClosed += new FormClosedEventHandler(ViewForm_FormClosed);
      this.MouseDown += new MouseEventHandler(ViewForm_MouseDown);
      this.Resize += new EventHandler(ViewForm_Resize);
      this.MouseMove += new MouseEventHandler(ViewForm_MouseMove);
      this.ResumeLayout(false); } // InitializeComponent
    #endregion
  } } // GNavi.Gui
