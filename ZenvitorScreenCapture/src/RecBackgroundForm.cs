/*
 * A borderless, topmost window stretched over the union of all screens frames the recording area.
 * It keeps RecRegion in its own client coordinates, paints an animated border around it, and
 * positions a toolbar, a moving gripper and a webcam preview box relative to it. When first shown
 * it can run a countdown: a one-second timer drives a separate countdown window, then the toolbar
 * is placed and CountdownFinished is raised. Handlers subscribed to Rec's events start or stop the
 * border and show the gripper, and a stop or error closes the form. Dragging the form while
 * recording, or dragging the gripper, moves the region and passes the new screen position to
 * Rec.MoveRegionLocation, while the window region is reshaped so that only the border and the
 * camera box remain.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.Utils.Record;
using Zenvitor.WinAPI;

using log4net;
using Zenvitor.ScreenCapture.BaseForms;

using Zenvitor.ScreenCapture.Forms;
using Processor = Zenvitor.ScreenCapture;


namespace Zenvitor.ScreenCapture
{
    internal partial class RecBackgroundForm : BaseForm
    {

        #region Fields

        /// <summary>
        /// Client coordinates of this form. RecRegion's setter stores it here and then runs
        /// OnRecRegionSet. It is empty until SetRecRegion or a drag assigns it.
        /// </summary>
        private Rectangle recRegion = Rectangle.Empty;

        /// <summary>
        /// True from OnShown until the timer reaches zero, and cleared on closing. OnRecResume
        /// checks it so the border does not start animating while the countdown is still running.
        /// </summary>
        private bool countingDown = false;

        /// <summary>
        /// Set by OnRecStart and cleared on stop, error or closing. It gates dragging the region
        /// with the mouse and selects the border's drag state in OnPaint.
        /// </summary>
        private bool recording = false;

        /// <summary>
        /// Decremented once per tick and never reset, so each instance counts down from 3 only
        /// once.
        /// </summary>
        private int countDown = 3;

        private RecCountdownForm countDownForm;

        /// <summary>
        /// Created on the first region assignment, and only if ShowAnimatingBorder is true at that
        /// moment. While it is null, no border is painted and ShapeToVisibleParts adds no border
        /// ring.
        /// </summary>
        private AnimateRectangle animateRect;

        /// <summary>
        /// Null when the form was built without a toolbar, so every use below first checks for
        /// null.
        /// </summary>
        private VideoRecControlForm toolBar;

        private RecRegionMovingForm movingGripper;

        private bool gripperMoving = false;

        /// <summary>
        /// The region in screen coordinates, captured at gripper mouse-down. Each gripper move is
        /// computed from this fixed base rather than from the previous step.
        /// </summary>
        private Rectangle gripperStartBounds = Rectangle.Empty;

        /// <summary>
        /// Created unconditionally in the constructor, so it is never null in the handlers below.
        /// </summary>
        private CameraShowBox cameraShowBox;

        private ILog log = LogManager.GetLogger(typeof(RecBackgroundForm));

        #endregion

        #region Properties

        public bool ShowAnimatingBorder { get; set; }

        public bool ShowCountdown { get; set; }

        public bool CountDownCenterScreen { get; set; }

        public bool AutoShowToolbar { get; set; }

        /// <summary>
        /// Every assignment goes through OnRecRegionSet, which moves the toolbar and gripper,
        /// rebinds the camera box and reshapes the window.
        /// </summary>
        public Rectangle RecRegion { get { return recRegion; } private set { recRegion = value; OnRecRegionSet(); } }

        public PictureBox AudioFeedbackControl {
            // Returns null when the form has no toolbar.
            get {
				if (toolBar == null) {
					return null;
				}
				return toolBar.AudioVuMeter;
			}
		}

		public bool ToolbarVisible {
			get {
				return toolBar != null && toolBar.Visible;
			}
		}

        /// <summary>
        /// Initialized with an empty delegate so the tick handler can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler CountdownFinished = delegate { };

        #endregion

        #region Ctr

        /// <summary>
        /// Order matters here. Bounds are set to the whole desktop before CreateCameraBox and
        /// CreateToolbar, which read this.Bounds. BindRecEvents subscribes to Rec, and the matching
        /// unsubscribe runs on closing, stop or error.
        /// </summary>
        public RecBackgroundForm(bool hasToolbar, bool hasGripper)
        {
            InitializeComponent();

            Icon = App.IsFreeVersion ?
                Properties.Resources.screenshot_free : Properties.Resources.screenshot;

            DisableUserClose = true;

            PreferredScreen = System.Windows.Forms.Screen.PrimaryScreen;

            // Double buffering is turned on except when SystemOperation.IsXPorOlder reports true.
            this.DoubleBuffered = !SystemOperation.IsXPorOlder();

            //full screen
            this.Bounds = ScreenProcessor.GetAllScreenBounds();
            this.TopMost = true;
            
            this.ShowAnimatingBorder = true;

            this.ShowCountdown = true;

            this.AutoShowToolbar = true;

            CreateCameraBox();
            // The camera box first gets the full form bounds as ParentBounds, and OnRecRegionSet
            // later replaces them with RecRegion.
            cameraShowBox.ParentBounds = this.Bounds;

            if (hasToolbar) {
                CreateToolbar();
            }

            if (hasGripper) {
                CreateMovingGripper();
            }

            BindRecEvents();
            
        }

        #endregion

        #region Form Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This colour overrides the designer's white and becomes TransparencyKey, so the whole
            // background painted in it turns see-through.
            this.BackColor = Color.FromArgb(
            Color.LimeGreen.R - 1, Color.LimeGreen.G + 1, Color.LimeGreen.B - 1);
            TransparencyKey = this.BackColor; // 设置透明色

            // These handlers keep the window region in step with the camera box whenever it is
            // shown, hidden, moved or resized.
            cameraShowBox.VisibleChanged += OnCameraShowBoxVisibleChanged;
            cameraShowBox.LocationChanged += (s, a) => ShapeToVisibleParts();
            cameraShowBox.SizeChanged += (s, a) => ShapeToVisibleParts();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Registered once the handle exists, and unregistered in OnFormClosing.
            WindowDetails.RegisterIgnoreHandle(this.Handle);
            // ShapeToVisibleParts returns early without a handle, so this is the first point where
            // shaping takes effect.
            ShapeToVisibleParts();

            // With the countdown, the countdown window shows the starting value and the timer
            // fires every 1000 ms; the toolbar is placed when the count reaches zero. Without it,
            // the toolbar is placed now, visible or hidden according to AutoShowToolbar.
            if (ShowCountdown) {
                countingDown = true;
                ShowCountdownForm();
                countDownTimer.Start();
            } else {

                ReLocateToolbar(AutoShowToolbar);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // base.OnFormClosing raises FormClosing first, so any handler can cancel, and cleanup
            // runs only when none did.
            if (!e.Cancel) {
                WindowDetails.UnregisterIgnoreHandle(this.Handle);
                UnBindRecEvents();
                recording = false;
                countingDown = false;

                // Stops the preview of whichever webcam the toolbar currently has selected.
                if (toolBar != null && toolBar.SelectedWebcam != null) {
                    Processor.RecordProcessor.StopWebcamDevicePreview(toolBar.SelectedWebcam);
                }

                if (animateRect != null) {
                    animateRect.Stop();
                }

            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // The toolbar is closed and its field cleared. The gripper is closed but its field is
            // kept.
            if (toolBar != null) {
                toolBar.DoClose();
                toolBar = null;
            }

            if (movingGripper != null) {
                movingGripper.DoClose();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Dragging starts only while recording, with the border shown and moving enabled in
            // config. It stores the screen mouse position and the region at the press, so each
            // later move is an offset from this fixed start.
            if (recording && ShowAnimatingBorder && AppConfig.RecEnableMoveRegion) {
                mouseIsDown = true;
                mouseDownPos = this.PointToScreen(e.Location);
                mouseDownRecRegion = this.RecRegion;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (recording && mouseIsDown && AppConfig.RecEnableMoveRegion) {
                var currentMousePos = this.PointToScreen(e.Location);
                MoveRecRegion(currentMousePos);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The toolbar is refreshed only when a drag actually ended. Invalidate then repaints
            // the border in its non-dragging state.
            if (mouseIsDown && toolBar != null) {
                toolBar.UpdateEditingShow();
            }
            this.mouseIsDown = false;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (animateRect != null) {
                // The third argument is true only while the region is being dragged during
                // recording.
                animateRect.Draw(e.Graphics, RecRegion, recording && mouseIsDown);
            }
        }
        #endregion

        #region Event process
        
        /// <summary>
        /// Starting from 3, successive ticks show 2, 1 and then 0. At 0 the countdown window has
        /// just drawn its GO! image, the timer stops, and a 300 ms sleep on this thread keeps it on
        /// screen before the toolbar is placed, the countdown window closes and CountdownFinished
        /// fires.
        /// </summary>
        private void countDownTimer_Tick(object sender, EventArgs e)
        {
            countDown--;
            if (countDownForm != null) {
                countDownForm.UpdateCountdown(countDown);
            }

            if (countDown <= 0) {
                countDownTimer.Stop();

                System.Threading.Thread.Sleep(300);

                // The toolbar is placed only after the countdown, using AutoShowToolbar for its
                // visibility.
                if (toolBar != null) {
                    ReLocateToolbar(this.AutoShowToolbar);
                }

                countingDown = false;
                if (countDownForm != null) {
                    countDownForm.DoClose();
                    countDownForm = null;
                }

                this.CountdownFinished(this, EventArgs.Empty);
            }
        }

        public void ShowToolbar(bool show = true)
        {
            if (toolBar != null) {
                // When showing, BringToFront puts the toolbar above its sibling windows.
                if (show) {
                    toolBar.Visible = true;
                    toolBar.BringToFront();
                } else {
                    toolBar.Visible = false;
                }
            }
        }
        private void ShowCountdownForm()
        {
            countDownForm = new RecCountdownForm();
            countDownForm.Owner = this;
            countDownForm.TopMost = true;
            // Centred mode covers the whole screen holding this form, or the primary screen before
            // a handle exists. Otherwise the window covers RecRegion, converted to screen
            // coordinates by adding the form's Left and Top.
            if (this.CountDownCenterScreen) {
                countDownForm.Bounds = this.IsHandleCreated ? 
                    Screen.FromHandle(this.Handle).Bounds : Screen.PrimaryScreen.Bounds;
            } else {
                countDownForm.Bounds = new Rectangle(
                this.Left + this.RecRegion.Left, this.Top + this.RecRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
            }
            countDownForm.Show();
            // Draws the starting number right away, because the timer's first tick comes a full
            // second later.
            countDownForm.UpdateCountdown(countDown);

        }

		/// <summary>
		/// 选择录制区域后触发
		/// </summary>
		private void OnRecRegionSet()
        {
            // The border is created once and is not removed if ShowAnimatingBorder later becomes
            // false.
            if (ShowAnimatingBorder && animateRect == null) {
                animateRect = new AnimateRectangle(this);
            }

            if (toolBar != null) {
                // The toolbar receives RecRegion in screen coordinates, offset by the form's Left
                // and Top.
                toolBar.EditRegion = new Rectangle(
                    this.Left + this.RecRegion.Left, this.Top + this.recRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
                // Passing the toolbar's current visibility moves it without showing or hiding it.
                ReLocateToolbar(toolBar.Visible);
            }

            if (movingGripper != null) {
                ReLocateGrippoer(movingGripper.Visible);
            } 

            cameraShowBox.ParentBounds = RecRegion;
            ShapeToVisibleParts();
        }

        /// <summary>
        /// Shapes the window (SetWindowRgn) to the border around RecRegion and the shown camera box,
        /// the parts not painted in the TransparencyKey colour, so the rest shows the desktop and lets
        /// clicks through where a window system does not honour the key (X11).
        /// </summary>
        private void ShapeToVisibleParts()
        {
            if (!IsHandleCreated) {
                return;
            }
            // The window region starts empty. If there is no border and the camera box is hidden,
            // the whole window becomes invisible.
            using (Region region = new Region(Rectangle.Empty))
            using (Graphics g = CreateGraphics()) {
                if (animateRect != null) {
                    // AnimateRectangle draws up to 4 px and its pen's width outside the region.
                    region.Union(Rectangle.Inflate(RecRegion, 5, 5));
                    // Subtracting RecRegion from the inflated rectangle leaves a ring. For
                    // example, a region of (100,100,200,100) yields a ring from (95,95) to
                    // (305,205) with the inside left open.
                    region.Exclude(RecRegion);
                }
                if (cameraShowBox.Visible) {
                    region.Union(cameraShowBox.Bounds);
                }
                // GetHrgn creates a native region handle for SetWindowRgn. Under Win32 rules the
                // system owns that handle after a successful call.
                User32.SetWindowRgn(Handle, region.GetHrgn(g), true);
            }
        }
		#endregion

		#region VideoRecControlForm

        public void SetRecRegion(Rectangle rect)
        {
            // The input is in screen coordinates. Only the location is converted to client
            // coordinates, and the size is kept as given.
            rect.Location = this.PointToClient(rect.Location);
            this.RecRegion = rect;
        }

		/// <summary>
		/// Set to the primary screen in the constructor. ReLocateToolbar uses it when the toolbar
		/// has no handle yet.
		/// </summary>
		public System.Windows.Forms.Screen PreferredScreen { get; set; }

        private void CreateToolbar()
        {
            toolBar = new VideoRecControlForm();
            // The starting position centres the toolbar across the whole form, two toolbar heights
            // above its bottom. It stays hidden until ReLocateToolbar places it next to the
            // region.
            toolBar.Location = new Point(this.Bounds.Left + this.Bounds.Width / 2 - toolBar.Width / 2, this.Bounds.Bottom - toolBar.Height * 2);
            toolBar.Visible = false;
            toolBar.Owner = this;
            toolBar.StartPosition = FormStartPosition.Manual;
            toolBar.EditRegion = new Rectangle(this.Left + this.RecRegion.Left, this.Top + this.recRegion.Top, this.RecRegion.Width, this.RecRegion.Height);
            toolBar.SelectedWebcamChanged += OnToolbarSelectedCamChanged;
        }

        private void CreateCameraBox()
        {
            this.cameraShowBox = new CameraShowBox();
            this.cameraShowBox.BackColor = System.Drawing.Color.Black;
            this.cameraShowBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // A fixed initial place and a size of 200x150. The box stays hidden until a webcam is
            // selected.
            this.cameraShowBox.Location = new System.Drawing.Point(436, 88);
            this.cameraShowBox.Name = "cameraShowBox";
            this.cameraShowBox.ParentBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.cameraShowBox.Size = new System.Drawing.Size(200, 150);
            this.cameraShowBox.TabIndex = 0;
            this.cameraShowBox.TabStop = false;
            this.cameraShowBox.Visible = false;
            this.cameraShowBox.EnableMoving = true;
            this.cameraShowBox.EnableResizing = true;

            this.Controls.Add(this.cameraShowBox);
        }

        private void OnToolbarSelectedCamChanged(object sender, VideoRecControlForm.SelectedWebcamChangedEventArgs args)
        {
            // Stops the old preview before starting the new one into the player's window handle.
            // The box's visibility follows whether a new device exists, and that change triggers
            // ShowPlayer and a reshape.
            if (args.OldDevice != null) {
                Processor.RecordProcessor.StopWebcamDevicePreview(args.OldDevice);
            }
            if (args.NewDevice != null) {
                Processor.RecordProcessor.StartWebcamDevicePreview(args.NewDevice, this.cameraShowBox.WebcamPlayer.Handle);
            }

            cameraShowBox.Visible = (args.NewDevice != null);
        }

        private void OnCameraShowBoxVisibleChanged(object sender, EventArgs e)
        {
            if (cameraShowBox.Visible) {
                log.InfoFormat("Camera box shown at {0}, {1}; {2}, {3}.", cameraShowBox.Left, cameraShowBox.Top, cameraShowBox.Width, cameraShowBox.Height);
            } else {
                log.Info("Camera box hided.");
            }

            // The player follows the box's visibility, and the window region is rebuilt to include
            // or drop the box.
            cameraShowBox.ShowPlayer(cameraShowBox.Visible);
            ShapeToVisibleParts();
        }

        private void ReLocateToolbar(bool visible)
        {
            if (toolBar == null) {
                return;
            }

            // The target screen is chosen in this order: the toolbar's own screen if it has a
            // handle, then PreferredScreen, then the primary screen.
            var currentScreenBounds = Screen.PrimaryScreen.Bounds;
            if (toolBar.IsHandleCreated) {
                currentScreenBounds = Screen.FromHandle(toolBar.Handle).Bounds;
            } else if (PreferredScreen != null) {
                currentScreenBounds = PreferredScreen.Bounds;
            }

            // Centres the toolbar horizontally on the region and first tries 12 px below it. Since
            // RecRegion is in client coordinates, the form's Left and Top are added for the screen
            // checks and the final location.
            int x = RecRegion.Left + RecRegion.Width / 2 - toolBar.Width / 2;

            int y = RecRegion.Bottom + 12;

            // Example, with the form at 0,0, a screen bottom of 1080 and a toolbar height of 60. A
            // region bottom of 1000 gives y = 1012, and 1072 <= 1080, so the toolbar goes below. A
            // region bottom of 1050 fails that check and moves on to the next placement.
            if (y + toolBar.Height + this.Top <= currentScreenBounds.Bottom) {
                toolBar.Location = new Point(x + this.Left, y + this.Top);
                toolBar.Visible = visible;
                return;
            }

            // Second choice: 12 px above the region, if that still lies within the top of the
            // screen.
            y = RecRegion.Top - 12 - toolBar.Height;

            if (y + this.Top >= currentScreenBounds.Top) {
                toolBar.Location = new Point(x + this.Left, y + this.Top);
                toolBar.Visible = visible;
                return;
            }

            // Fallback when neither side fits: three toolbar heights above the screen bottom,
            // keeping the centred x.
            toolBar.Left = x + this.Left;
            toolBar.Top = currentScreenBounds.Bottom - toolBar.Height * 3;
            toolBar.Visible = visible;
        }
        #endregion

        #region Move Capture Region

        private Point mouseDownPos = Point.Empty;

        private Rectangle mouseDownRecRegion = Rectangle.Empty;

        private bool mouseIsDown = false;

        /// <summary>
        /// The new screen position is the region's position at the press plus the mouse delta, then
        /// clamped to the union of all screens. For example, with a right edge of 1920, a width of
        /// 400 and pos.X of 1600, x is clamped to 1520. If the region is wider than that union, the
        /// right clamp, applied second, decides x.
        /// </summary>
        private void MoveRecRegion(Point curMousePos)
        {
            Rectangle boundary = ScreenProcessor.GetAllScreenBounds();

            Point pos = this.PointToScreen(this.mouseDownRecRegion.Location);
            pos.Offset(curMousePos.X - this.mouseDownPos.X, curMousePos.Y - this.mouseDownPos.Y);

            if (pos.X < boundary.Left) {
                pos.X = boundary.Left;
            }

            if (pos.X + RecRegion.Width > boundary.Right) {
                pos.X = boundary.Right - RecRegion.Width;
            }

            if (pos.Y < boundary.Top) {
                pos.Y = boundary.Top;
            }

            if (pos.Y + RecRegion.Height > boundary.Bottom) {
                pos.Y = boundary.Bottom - RecRegion.Height;
            }

            // RecRegion keeps client coordinates while Rec receives screen coordinates. Refresh
            // repaints immediately rather than waiting for a queued paint.
            Point clientPos = this.PointToClient(pos);
            this.RecRegion = new Rectangle(clientPos, RecRegion.Size);
            Rec.MoveRegionLocation(pos.X, pos.Y);
            this.Refresh();
        }
        #endregion

        #region Rec Region moving Gripper

        private void CreateMovingGripper()
        {
            movingGripper = new RecRegionMovingForm();
            movingGripper.Owner = this;
            movingGripper.TopMost = true;
            movingGripper.Visible = false;
            // ReLocateGrippoer resizes the gripper to 45x45 on every call, replacing this initial
            // size.
            movingGripper.Size = new Size(38, 37);

            movingGripper.MouseDown += OnGripperMouseDown;
            movingGripper.MouseUp += OnGripperMouseUp;
            movingGripper.MouseDownMoving += OnGripperMouseDownMoving;
        }

        private void ReLocateGrippoer(bool visible)
        {
            if (movingGripper == null) {
                return;
            }

            // Centres the gripper on the region and converts the result to screen coordinates. For
            // example, a region of (100,100,400,300) gives a client position of (277,227).
            movingGripper.Visible = visible;
            movingGripper.Size = new Size(45, 45);
            Point recCenterPos = new Point(
                RecRegion.Left + (RecRegion.Width - movingGripper.Width) / 2,
                RecRegion.Top + ((RecRegion.Height - movingGripper.Height) / 2));
            movingGripper.Location = this.PointToScreen(recCenterPos);
        }

        private void OnGripperMouseDown(object sender, MouseEventArgs e)
        {
            if (movingGripper != null) {
                gripperMoving = true;
                this.gripperStartBounds = RecRegion;
                // Offsetting by the form's location turns the client-coordinate region into screen
                // coordinates.
                this.gripperStartBounds.Offset(this.Location);
                this.Invalidate();
            }
        }

        private void OnGripperMouseUp(object sender, MouseEventArgs e)
        {
            // Refreshes the toolbar only when a gripper drag actually took place.
            if (gripperMoving && toolBar != null) {
                toolBar.UpdateEditingShow();
            }
            gripperMoving = false;
            this.Invalidate();
        }

        private void OnGripperMouseDownMoving(object sender, EventArgs e)
        {
            if (movingGripper != null) {
                // New screen bounds are computed from the start bounds fixed at mouse-down. They
                // are then shifted back into client coordinates for RecRegion.
                Rectangle newBounds = movingGripper.CalculateNewRegion(gripperStartBounds);
                newBounds.Offset(-this.Location.X, -this.Location.Y);
                this.RecRegion = newBounds;
                // The recorder is given screen coordinates here, like MoveRecRegion, while
                // RecRegion keeps client coordinates.
                Rec.MoveRegionLocation(newBounds.X + this.Location.X, newBounds.Y + this.Location.Y);
                this.Refresh();
            }
        }

        public void HideMovingGripper()
        {
            // Hiding also recentres the gripper on the current region.
            ReLocateGrippoer(false);
        }

        #endregion

        #region Rec Event

        /// <summary>
        /// Removing a handler that is not subscribed is a no-op for C# events, so UnBindRecEvents
        /// can run both from the stop or error handlers and again during closing.
        /// </summary>
        private void BindRecEvents()
        {
            Rec.onStart += OnRecStart;
            Rec.onError += OnRecError;
            Rec.onPaused += OnRecPaused;
            Rec.onResume += OnRecResume;
            Rec.onStopped += OnRecStopped;
        }

        private void UnBindRecEvents()
        {
            Rec.onStart -= OnRecStart;
            Rec.onError -= OnRecError;
            Rec.onPaused -= OnRecPaused;
            Rec.onResume -= OnRecResume;
            Rec.onStopped -= OnRecStopped;
        }

        private void OnRecStopped(string sessionID, enumRecStopType stopType, string outputFile)
        {
            this.log.InfoFormat("OnRecStopped {0}, {1}, {2}.", sessionID, stopType, outputFile);

            // Clears recording and stops the border before unbinding and closing. DoClose then
            // leads into OnFormClosing, which repeats the same cleanup.
            this.SafeInvokeCallback(() =>
            {
                this.recording = false;

                if (this.animateRect != null) {
                    this.animateRect.Stop();
                }

                this.UnBindRecEvents();

                this.DoClose();
            });
        }

        private void OnRecResume(string identify)
        {
            this.log.DebugFormat("OnRecResume: {0}", identify);

            this.SafeInvokeCallback(() =>
            {
                // Resuming during the countdown leaves the border still.
                if (!this.countingDown && this.animateRect != null) {
                    this.animateRect.Start();
                }
            });
        }

        private void OnRecPaused(string identify, long millisecond)
        {
            this.log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

            this.SafeInvokeCallback(() =>
            {
                if (this.animateRect != null) {
                    this.animateRect.Stop();
                }
                // While paused, the border stops and the gripper is shown at the region's centre
                // so the region can be moved.
                this.ReLocateGrippoer(true);
            });
        }

        private void OnRecError(string identify, enumErrorCode erroCode, string message)
        {
            this.log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

            // Follows the same teardown as a stop: clear recording, stop the border, unbind, then
            // close.
            this.SafeInvokeCallback(() =>
            {
                this.recording = false;

                if (this.animateRect != null) {
                    this.animateRect.Stop();
                }

                this.UnBindRecEvents();

                this.DoClose();
            });
        }

        private void OnRecStart(string identify)
        {
            this.log.InfoFormat("OnRecStart {0}.", identify);

            this.SafeInvokeCallback(() =>
            {
                this.recording = true;
                // The SizeAll cursor signals that the region can be dragged, matching the config
                // check in OnMouseDown.
                this.Cursor = AppConfig.RecEnableMoveRegion ? System.Windows.Forms.Cursors.SizeAll : System.Windows.Forms.Cursors.Default;
                if (this.animateRect != null) {
                    this.animateRect.Start();
                }
            });
        }
        #endregion

    }
}
