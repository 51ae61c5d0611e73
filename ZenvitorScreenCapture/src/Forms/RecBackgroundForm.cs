/*
 * Shows a borderless, topmost, mostly transparent window around a screen-recording region. It
 * draws a border around the region, can run a three-step countdown in a RecCountdownForm, and
 * places a VideoRecControlForm toolbar next to the region. Callers set the region with
 * SetRecRegion, which turns screen coordinates into this form's own coordinates and then moves the
 * border, the toolbar and the webcam box. Showing the form starts the countdown timer, and its
 * last tick places the toolbar and raises CountdownFinished. Static Rec events set the recording
 * flag that picks animated or static border drawing, and a stop or an error closes the form, which
 * also closes the toolbar.
 */
using Zenvitor.ScreenCapture.BaseForms;
using Zenvitor.ScreenCapture.Constants;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Processors;
using Zenvitor.Utils.Record;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Zenvitor.Utils.MouseHook;

using log4net;

namespace Zenvitor.ScreenCapture.Forms
{
	internal class RecBackgroundForm : BaseForm
	{
		/// <summary>
		/// Raised when the countdown reaches zero, after the toolbar is placed and the countdown
		/// form is closed; the empty default handler lets it be invoked without a null check.
		/// </summary>
		public event EventHandler CountdownFinished = (s, e) => { };

		/// <summary>
		/// Picks animated over static border drawing in OnPaint; start and resume set it, and
		/// pause, stop, error and closing clear it.
		/// </summary>
		private bool recording = false;
		/// <summary>
		/// True from OnShown until the last countdown tick, so a resume event in that span does not
		/// mark the form as recording.
		/// </summary>
		private bool countingDown = false;
		/// <summary>
		/// Exists only while the countdown is showing; the last tick closes it and sets the field
		/// back to null.
		/// </summary>
		private RecCountdownForm countDownForm = null;

		private AnimateRectangle animateRect;
		private VideoRecControlForm toolBar;

		public bool ShowAnimatingBorder { get; set; }
		public bool ShowCountdown { get; set; }
				
		public bool AutoShowToolbar { get; set; }

		/// <summary>
		/// Kept in the form's client coordinates; this first value never reaches OnRecRegionSet, so
		/// there is no border until SetRecRegion assigns RecRegion.
		/// </summary>
		private Rectangle recRegion = Screen.PrimaryScreen.Bounds;
		/// <summary>
		/// Starts at 3 and is never reset: ShowCountdownForm shows 3, then each one-second tick
		/// shows 2, 1 and finally 0.
		/// </summary>
		private int countDown = 3;
		private ILog log = LogManager.GetLogger(typeof(RecBackgroundForm));

		#region Properties
		/// <summary>
		/// Assigning through this setter rather than the field is what rebuilds the border and
		/// moves the toolbar and the webcam box.
		/// </summary>
		private Rectangle RecRegion
		{
			get { return this.recRegion; }
			set 
			{
				this.recRegion = value;

				this.OnRecRegionSet();
			}
		}

		/// <summary>
		/// Null when the form was built without a toolbar.
		/// </summary>
		public PictureBox AudioFeedbackControl
		{
			get 
			{
				if (this.toolBar == null)
				{
					return null;
				}

				return this.toolBar.AudioVuMeter;
			}
		}

		public bool ToolbarVisible
		{
			get
			{
				return (this.toolBar != null && this.toolBar.Visible);
			}
		}
		#endregion Properties

		public RecBackgroundForm(bool hasToolbar = true)
		{
			InitializeComponent();

			this.Icon = App.IsFreeVersion ? Properties.Resources.screenshot_free : Properties.Resources.screenshot;

			this.DisableUserClose = true;

			// User painting inside WM_PAINT with optimized double buffering keeps the repeated
			// border redraws from flickering.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();

			this.TopMost = true;

			this.ShowAnimatingBorder = true;
			this.ShowCountdown = true;
			this.AutoShowToolbar = true;

			// Uses the whole form bounds until a region is set; OnRecRegionSet then narrows it to
			// RecRegion.
			this.cameraShowBox.ParentBounds = this.Bounds;

			if (hasToolbar)
			{
				this.CreateToolbar();
			}

			// Subscribes to static Rec events; OnFormClosing must unsubscribe, or the static
			// events would keep this form reachable and keep calling its handlers.
			this.BindRecEvents();
		}

		#region Event handlers

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			WindowDetails.RegisterIgnoreHandle(this.Handle);

			// With a countdown, placing the toolbar waits for the last timer tick; without one it
			// happens here, and the toolbar is shown only if AutoShowToolbar is set.
			if (this.ShowCountdown)
			{
				this.countingDown = true;

				this.ShowCountdownForm();

				this.countDownTimer.Start();
			}
			else
			{
				this.ReLocateToolbar(this.AutoShowToolbar);
			}
			
			// Pixels of the key color turn transparent, so only what OnPaint draws and the webcam
			// box stay visible over the screen; the color is LimeGreen shifted by one in each
			// channel.
			this.BackColor = Color.FromArgb(Color.LimeGreen.R - 1, Color.LimeGreen.G + 1, Color.LimeGreen.B - 1);
			this.TransparencyKey = this.BackColor;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// Cleanup runs only when no handler cancelled the close, so a cancelled close keeps
			// the events bound and the preview running.
			if (!e.Cancel)
			{
				WindowDetails.UnregisterIgnoreHandle(this.Handle);

				this.UnBindRecEvents();

				this.recording = false;
				this.countingDown = false;

				// Stops the preview of the camera picked in the toolbar; OnClosed closes the
				// toolbar itself afterwards.
				if (this.toolBar != null && toolBar.SelectedWebcam != null)
				{
					RecordProcessor.StopWebcamDevicePreview(toolBar.SelectedWebcam);
				}
			}

		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// Clearing the field makes ToolbarVisible and AudioFeedbackControl report no toolbar
			// after closing.
			if (this.toolBar != null)
			{
				this.toolBar.DoClose();
				this.toolBar = null;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// animateRect stays null when ShowAnimatingBorder was false at the moment the region
			// was set, and then nothing is drawn.
			if (this.animateRect != null)
			{
				if (this.recording)
				{
					this.animateRect.AnimateDraw(e.Graphics, this.RecRegion);
				}
				else
				{
					this.animateRect.StaticDraw(e.Graphics, this.RecRegion);
				}
			}
		}
		#endregion Event handlers

		#region Private
		private void countDownTimer_Tick(object sender, EventArgs e)
		{
			// Decrements first: the starting 3 was already shown, so the ticks display 2, 1 and
			// then 0.
			this.countDown--;

			if (this.countDownForm != null)
			{
				this.countDownForm.UpdateCountdown(this.countDown);
			}

			// At 0 the countdown form still shows the zero frame drawn just above; the 300 ms
			// pause on the UI thread keeps that frame up before the form closes.
			if (this.countDown <= 0)
			{
				this.countingDown = false;

				this.countDownTimer.Stop();

				System.Threading.Thread.Sleep(300);

				if (this.toolBar != null)
				{
					this.ReLocateToolbar(this.AutoShowToolbar);
				}

				if (this.countDownForm != null)
				{
					this.countDownForm.DoClose();
					this.countDownForm = null;
				}

				this.CountdownFinished(this, new EventArgs());
			}
		}

		private void ShowCountdownForm()
		{
			this.countDownForm = new RecCountdownForm();
			this.countDownForm.Owner = this;
			this.countDownForm.TopMost = true;
			// RecRegion is relative to this form, so adding Left and Top puts the countdown form
			// exactly over the region in screen coordinates.
			this.countDownForm.Location = new Point(this.Left + this.RecRegion.Left, this.Top + this.RecRegion.Top);
			this.countDownForm.Size = this.RecRegion.Size;
			this.countDownForm.Show();

			this.countDownForm.UpdateCountdown(this.countDown);
		}

		private void OnRecRegionSet()
		{
			// Every region change builds a new AnimateRectangle, which replaces any earlier one.
			if (this.ShowAnimatingBorder)
			{
				this.animateRect = new AnimateRectangle(this, this.RecRegion);
			}

			if (this.toolBar != null)
			{
				// The toolbar gets the region in screen coordinates; for example, Left 90, Top 190
				// and RecRegion at (10, 10) give an EditRegion that starts at (100, 200).
				this.toolBar.EditRegion = new Rectangle(this.Left + this.recRegion.Left, this.Top + this.recRegion.Top, this.RecRegion.Width, this.RecRegion.Height);

				// Keeps the toolbar's current visibility while moving it next to the new region.
				this.ReLocateToolbar(this.toolBar.Visible);
			}

			this.cameraShowBox.ParentBounds = this.RecRegion;
		}
		#endregion Private

		#region Toolbar properties and methods

		public void ShowToolbar(bool show = true)
		{
			if (this.toolBar != null)
			{
				if (show)
				{
					this.toolBar.Visible = true;
					this.toolBar.BringToFront();
				}
				else
				{
					this.toolBar.Visible = false;
				}
			}
		}

		/// <summary>
		/// Both branches set Bounds before RecRegion, because the conversion here and the
		/// OnRecRegionSet callback read this.Left and this.Top.
		/// </summary>
		public void SetRecRegion(Rectangle rect, bool needAnimate)
		{
			if (needAnimate)
			{
				// With a border, the form extends 10 px past rect on each side; rect (100, 200,
				// 640, 480) gives Bounds (90, 190, 660, 500) and RecRegion (10, 10, 640, 480).
				this.Bounds = new Rectangle(rect.Left - 10, rect.Top - 10, rect.Width + 20, rect.Height + 20);
				this.RecRegion = new Rectangle(rect.Left - this.Left, rect.Top - this.Top, rect.Width, rect.Height);
			}
			else
			{
				// Without a border the form covers rect exactly, so the region starts at the
				// form's origin.
				this.Bounds = rect;
				this.RecRegion = new Rectangle(0, 0, rect.Width, rect.Height);
			}
		}
		#endregion Toolbar properties and methods

		#region Toolbar

		private void CreateToolbar()
		{
			this.toolBar = new VideoRecControlForm();
			// First position is centered horizontally, two toolbar heights above the form's bottom
			// edge; ReLocateToolbar replaces it later, and the toolbar stays hidden until then.
			this.toolBar.Location = new Point(this.Bounds.Left + this.Bounds.Width / 2 - this.toolBar.Width / 2, this.Bounds.Bottom - this.toolBar.Height * 2);
			this.toolBar.Visible = false;
			this.toolBar.Owner = this;
			this.toolBar.StartPosition = FormStartPosition.Manual;
			this.toolBar.EditRegion = this.RecRegion;
			// Each webcam pick in the toolbar moves the preview into cameraShowBox through
			// OnToolbarSelectedCamChanged.
			this.toolBar.SelectedWebcamChanged += new VideoRecControlForm.SelectedWebcamChangedEventHandler(OnToolbarSelectedCamChanged);
		}

		private void OnToolbarSelectedCamChanged(object sender, VideoRecControlForm.SelectedWebcamChangedEventArgs args)
		{
			// The previous device stops previewing before the new one is attached to the box.
			if (args.OldDevice != null)
			{
				RecordProcessor.StopWebcamDevicePreview(args.OldDevice);
			}

			if (args.NewDevice != null)
			{
				args.NewDevice.Displaybox = this.cameraShowBox;
				RecordProcessor.StartWebcamDevicePreview(args.NewDevice);
			}

			// The box is hidden when the selection is cleared to no device.
			this.cameraShowBox.Visible = (args.NewDevice == null) ? false : true;
		}

		private void OnToolbarEditingStateChanged(object sender, EventArgs e)
		{
			if (this.toolBar == null)
			{
				return;
			}
		}

		/// <summary>
		/// Tries below the region first, then above it, then falls back to a fixed height; only the
		/// primary screen's bounds are checked.
		/// </summary>
		private void ReLocateToolbar(bool visible)
		{
			if (this.toolBar == null)
			{
				return;
			}

			var screenBounds = Screen.PrimaryScreen.Bounds;

			// Beneath first
			int left = this.RecRegion.Left + this.RecRegion.Width / 2 - this.toolBar.Width / 2;
			int top = this.RecRegion.Bottom + 12;

			// RecRegion and top are relative to the form, so adding this.Top turns them into
			// screen coordinates for the check.
			if (top + this.toolBar.Height + this.Top <= screenBounds.Bottom)
			{
				this.toolBar.Location = new Point(left + this.Left, top + this.Top);
				this.toolBar.Visible = visible;
				return;
			}

			// Above
			top = this.RecRegion.Top - 12 - this.toolBar.Height;
			if (top + this.Top >= screenBounds.Top)
			{
				this.toolBar.Location = new Point(left + this.Left, top + this.Top);
				this.toolBar.Visible = visible;
				return;
			}

			// Neither side fits: with a 1080 px screen and a 40 px toolbar, the toolbar goes to
			// 1080 - 120 = 960, which can overlap the region.
			this.toolBar.Left = left + this.Left;
			this.toolBar.Top = Screen.PrimaryScreen.Bounds.Bottom - this.toolBar.Height * 3;
			this.toolBar.Visible = visible;
		}
		#endregion Toolbar

		#region Record event

		private void BindRecEvents()
		{
			Rec.onStart +=new Rec.onStartEventHandler(OnRecStart);
			Rec.onError += new Rec.onErrorEventHandler(OnRecError);
			Rec.onPaused += new Rec.onPausedEventHandler(OnRecPaused);
			Rec.onResume += new Rec.onResumeEventHandler(OnRecResume);
			Rec.onStopped += new Rec.onStoppedEventHandler(OnRecStopped);
		}

		private void UnBindRecEvents()
		{
			Rec.onStart -=new Rec.onStartEventHandler(OnRecStart);
			Rec.onError -= new Rec.onErrorEventHandler(OnRecError);
			Rec.onPaused -= new Rec.onPausedEventHandler(OnRecPaused);
			Rec.onResume -= new Rec.onResumeEventHandler(OnRecResume);
			Rec.onStopped -= new Rec.onStoppedEventHandler(OnRecStopped);
		}

		private void OnRecStopped(string sessionID, enumRecStopType stopType, string outputFile)
		{
			this.log.InfoFormat("OnRecStopped {0}, {1}, {2}.", sessionID, stopType, outputFile);

			this.recording = false;

			// Stops the border animation; since recording is now false, OnPaint also switches to
			// StaticDraw.
			if (this.animateRect != null)
			{
				this.animateRect.Stop();
			}

			// The form closes itself once recording stops, and the close runs the OnFormClosing
			// cleanup.
			this.SafeBeginInvokeCallback(() =>
			{
				this.DoClose();
			});
		}

		private void OnRecResume(string identify)
		{
			this.log.DebugFormat("OnRecResume: {0}", identify);

			// A resume during the countdown is ignored, so the border keeps its static look.
			if (!this.countingDown)
			{
				this.recording = true;
			}
		}

		private void OnRecPaused(string identify, long millisecond)
		{
			this.log.DebugFormat("OnRecPaused: {0}, {1}.", identify, millisecond);

			// Only the flag changes and the AnimateRectangle is not stopped, but OnPaint switches
			// to StaticDraw.
			this.recording = false;
		}

		private void OnRecError(string identify, enumErrorCode erroCode, string message)
		{
			this.log.ErrorFormat("OnRecError: {0}, {1}, {2}.", identify, erroCode.ToString(), message);

			this.recording = false;

			// An error closes the form the same way a stop does.
			this.SafeBeginInvokeCallback(() =>
			{
				this.DoClose();
			});
		}

		private void OnRecStart(string identify)
		{
			this.log.InfoFormat("OnRecStart {0}.", identify);

			// Unlike OnRecResume, this does not check countingDown; the guard calls
			// animateRect.Start only once per switch into recording.
			if (!this.recording)
			{
				this.recording = true;

				if (this.animateRect != null)
				{
					this.animateRect.Start();
				}
			}
		}
		#endregion

		/// <summary>
		/// Closes the given form, if there is one, and discards any exception that DoClose throws.
		/// </summary>
		public static void SafeCloseForm(RecBackgroundForm frm)
		{
			if (frm == null)
			{
				return;
			}

			try
			{
				frm.DoClose();
			}
			catch
			{ }
		}

		/// <summary>
		/// Disposing the designer container also disposes countDownTimer, which was created inside
		/// it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Ticks once per second into countDownTimer_Tick; only OnShown starts it.
		/// </summary>
		private System.Windows.Forms.Timer countDownTimer;
		private CameraShowBox cameraShowBox;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.countDownTimer = new System.Windows.Forms.Timer(this.components);
			this.cameraShowBox = new CameraShowBox();
			((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).BeginInit();
			this.SuspendLayout();
			// 
			// countDownTimer
			// 
			this.countDownTimer.Interval = 1000;
			this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
			// 
			// cameraShowBox
			// 
			this.cameraShowBox.BackColor = System.Drawing.Color.Black;
			this.cameraShowBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cameraShowBox.Location = new System.Drawing.Point(436, 88);
			this.cameraShowBox.Name = "cameraShowBox";
			this.cameraShowBox.ParentBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.cameraShowBox.Size = new System.Drawing.Size(200, 150);
			this.cameraShowBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.cameraShowBox.TabIndex = 0;
			this.cameraShowBox.TabStop = false;
			this.cameraShowBox.Visible = false;
			// 
			// RecBackgroundForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(719, 262);
			this.Controls.Add(this.cameraShowBox);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "RecBackgroundForm2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "RecordingForm";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.cameraShowBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
