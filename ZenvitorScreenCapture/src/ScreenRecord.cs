using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvitor.Utils.Record;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Records a screen region: RecBackgroundForm marks the region, counts down and holds the
    /// toolbar, and the engine starts when the countdown ends.
    /// </summary>
    internal class RegionRecord : AbstractRecord
    {
        protected RecBackgroundForm backgroundForm;

        public RegionRecord()
        {
            RecOptions.RecordType = enumRecType.REC_TYPE_VIDEO;
        }

        public override bool HasToolbar { get { return true; } }
        public override bool ToolbarVisible { get { return backgroundForm != null && backgroundForm.ToolbarVisible; } }
        public override bool IntersectInterface { get { return true; } }
        public override bool NeedShowHotkeyReminder { get { return true; } }

        /// <summary>
        /// Whether the region can be dragged to another place while paused.
        /// </summary>
        protected virtual bool HasGripper { get { return true; } }

        public override bool DoRecording()
        {
            UpdateSelfRecOptions();
            UpdateRecordRect();
            if (!CheckStatusBeforeDoRecording())
            {
                return false;
            }

            var form = new RecBackgroundForm(true, HasGripper);
            form.ShowCountdown = AppConfig.RecShowCountdown;
            form.ShowAnimatingBorder = AppConfig.RecShowBoundary;
            form.AutoShowToolbar = AppConfig.RecShowRecordingToolbar;
            form.CountdownFinished += OnCountdownFinished;
            form.FormClosed += OnBackgroundFormClosed;
            form.SetRecRegion(RecOptions.RecordRect);
            backgroundForm = form;
            form.Show();

            // Without a countdown nothing raises CountdownFinished.
            if (!form.ShowCountdown)
            {
                return StartEngine();
            }
            return true;
        }

        public override void ShowToolbar(bool show)
        {
            if (backgroundForm != null)
            {
                backgroundForm.ShowToolbar(show);
            }
        }

        public override void HideMovingGripper()
        {
            if (backgroundForm != null)
            {
                backgroundForm.HideMovingGripper();
            }
        }

        /// <summary>
        /// Places RecOptions.RecordRect before the check; a region record keeps the selected one.
        /// </summary>
        protected virtual void UpdateRecordRect()
        {
        }

        protected virtual void OnBackgroundFormClosed(object sender, FormClosedEventArgs e)
        {
            if (backgroundForm == sender)
            {
                backgroundForm = null;
            }
        }

        private void OnCountdownFinished(object sender, EventArgs e)
        {
            if (backgroundForm == sender)
            {
                StartEngine();
            }
        }

        private bool StartEngine()
        {
            try
            {
                if (StartRecording())
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed to start the engine, {0}.", ex.Message);
            }
            if (backgroundForm != null)
            {
                backgroundForm.DoClose();
            }
            return false;
        }
    }

    /// <summary>
    /// Records a whole screen: the one named by ScreenDevice when it is set.
    /// </summary>
    internal class FullscreenRecord : RegionRecord
    {
        public FullscreenRecord()
        {
            RecOptions.RecordType = enumRecType.REC_TYPE_FULLSCREEN;
        }

        protected override bool HasGripper { get { return false; } }

        protected override void UpdateRecordRect()
        {
            Screen screen = Screen.AllScreens.FirstOrDefault(s => s.DeviceName == ScreenDevice);
            if (screen != null)
            {
                RecOptions.RecordRect = screen.Bounds;
            }
        }
    }

    /// <summary>
    /// Records an area of the preset size centred on the mouse, which follows the mouse while
    /// recording.
    /// </summary>
    internal class AroundMouseRecord : RegionRecord
    {
        private Timer followTimer;

        public AroundMouseRecord()
        {
            RecOptions.RecordType = enumRecType.REC_TYPE_RECT;
        }

        /// <summary>
        /// The area goes where the mouse goes.
        /// </summary>
        protected override bool HasGripper { get { return false; } }

        public override bool DoRecording()
        {
            if (!base.DoRecording())
            {
                return false;
            }
            followTimer = new Timer { Interval = 50 };
            followTimer.Tick += OnFollowTimerTick;
            followTimer.Start();
            return true;
        }

        protected override void UpdateRecordRect()
        {
            RecOptions.RecordRect = GetRectAroundMouse();
        }

        protected override void OnBackgroundFormClosed(object sender, FormClosedEventArgs e)
        {
            base.OnBackgroundFormClosed(sender, e);
            if (followTimer != null)
            {
                followTimer.Dispose();
                followTimer = null;
            }
        }

        /// <summary>
        /// The area keeps its size and stays on the screen under the mouse.
        /// </summary>
        private Rectangle GetRectAroundMouse()
        {
            Size size = RecOptions.RecordRect.Size;
            Point mouse = Cursor.Position;
            Rectangle screen = Screen.FromPoint(mouse).Bounds;
            int x = Math.Max(screen.Left, Math.Min(mouse.X - size.Width / 2, screen.Right - size.Width));
            int y = Math.Max(screen.Top, Math.Min(mouse.Y - size.Height / 2, screen.Bottom - size.Height));
            return new Rectangle(new Point(x, y), size);
        }

        private void OnFollowTimerTick(object sender, EventArgs e)
        {
            if (backgroundForm == null || Rec.Status != enumRecStatus.recorded)
            {
                return;
            }
            Rectangle rect = GetRectAroundMouse();
            if (rect != RecOptions.RecordRect)
            {
                backgroundForm.SetRecRegion(rect);
                Rec.MoveRegionLocation(rect.X, rect.Y);
                backgroundForm.Refresh();
            }
        }
    }
}
