using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Operation toolbar beside the canvas of a fresh screenshot: one column with share, pin to
    /// screen, select the region again, cancel and finish. The share button opens a second column
    /// of share targets beside the first, on the side away from the canvas (left when Inverse).
    /// </summary>
    public class QuickEditOperTool : QuickEditTool
    {
        private static readonly Size ButtonSize = DpiProcessor.GetScaledSize(32, 32);

        /// <summary>
        /// Width with the share column open; the narrow toolbar is one button wide.
        /// </summary>
        public static readonly int WideWidth = ButtonSize.Width * 2;

        private readonly QuickEditToolbarButton btnShare = new QuickEditToolbarButton();
        private readonly QuickEditToolbarButton btnPin = new QuickEditToolbarButton();
        private readonly QuickEditToolbarButton btnResume = new QuickEditToolbarButton();
        private readonly QuickEditToolbarSeperator seperator = new QuickEditToolbarSeperator();
        private readonly QuickEditToolbarButton btnClose = new QuickEditToolbarButton();
        private readonly QuickEditToolbarButton btnFinish = new QuickEditToolbarButton();
        private readonly Panel pnlOper = new Panel();
        private readonly Panel pnlShare = new Panel();

        public event EventHandler Resumed;
        public event EventHandler SharingTo;
        public event EventHandler PinScreen;

        public QuickEditOperTool()
        {
            BackColor = Color.Transparent;
            pnlOper.BackColor = pnlShare.BackColor = Color.AliceBlue;

            btnShare.Checkable = true;
            btnShare.ShowSubArrow = true;
            seperator.Direction = QuickEditToolbarSeperator.DirectionValue.Horizontal;
            seperator.Size = new Size(ButtonSize.Width, DpiProcessor.GetScaledValue(3, ScaleXY.Y));
            btnShare.SetImages(ResMgr.Table.QuickEditToolbarShareNormal, ResMgr.Table.QuickEditToolbarShareHover, ResMgr.Table.QuickEditToolbarShareDown);
            btnPin.SetImages(ResMgr.Table.QuickEditToolbarPinNormal, ResMgr.Table.QuickEditToolbarPinHover, ResMgr.Table.QuickEditToolbarPinDown);
            btnResume.SetImages(ResMgr.Table.QuickEditToolbarSelectNormal, ResMgr.Table.QuickEditToolbarSelectHover, ResMgr.Table.QuickEditToolbarSelectDown);
            btnClose.SetImages(ResMgr.Table.QuickEditToolbarCloseNormal, ResMgr.Table.QuickEditToolbarCloseHover, ResMgr.Table.QuickEditToolbarCloseDown);
            btnFinish.SetImages(ResMgr.Table.QuickEditToolbarFinishNormal, ResMgr.Table.QuickEditToolbarFinishHover, ResMgr.Table.QuickEditToolbarFinishDown);
            btnShare.ToolTipText = LangEx.Get("ButtonShare");
            btnPin.ToolTipText = LangEx.Get("PinToScreen") + "(Ctrl+T)";
            btnResume.ToolTipText = LangEx.Get("CommSelectRegion");
            btnClose.ToolTipText = LangEx.Get("ButtonClose");
            btnFinish.ToolTipText = LangEx.Get("ButtonOK");
            LayoutColumn(pnlOper, btnShare, btnPin, btnResume, seperator, btnClose, btnFinish);

            AddShareButton(ShareDestionation.ShareDest.Cloud, LangEx.Get("ButtonUpload"), ResMgr.Table.QuickEditToolbarUploadNormal, ResMgr.Table.QuickEditToolbarUploadHover, ResMgr.Table.QuickEditToolbarUploadDown);
            AddShareButton(ShareDestionation.ShareDest.Email, "Email", ResMgr.Table.QuickEditToolbarEmailNormal, ResMgr.Table.QuickEditToolbarEmailHover, ResMgr.Table.QuickEditToolbarEmailDown);
            AddShareButton(ShareDestionation.ShareDest.Facebook, "Facebook", ResMgr.Table.QuickEditToolbarFacebookNormal, ResMgr.Table.QuickEditToolbarFacebookHover, ResMgr.Table.QuickEditToolbarFacebookDown);
            AddShareButton(ShareDestionation.ShareDest.Twitter, "Twitter", ResMgr.Table.QuickEditToolbarTwitterNormal, ResMgr.Table.QuickEditToolbarTwitterHover, ResMgr.Table.QuickEditToolbarTwitterDown);
            AddShareButton(ShareDestionation.ShareDest.GooglePlus, "Google+", ResMgr.Table.QuickEditToolbarGooglePlusNormal, ResMgr.Table.QuickEditToolbarGooglePlusHover, ResMgr.Table.QuickEditToolbarGooglePlusDown);
            AddShareButton(ShareDestionation.ShareDest.Pinterest, "Pinterest", ResMgr.Table.QuickEditToolbarPinterestNormal, ResMgr.Table.QuickEditToolbarPinterestHover, ResMgr.Table.QuickEditToolbarPinterestDown);
            LayoutColumn(pnlShare);
            pnlShare.Visible = false;

            Controls.Add(pnlOper);
            Controls.Add(pnlShare);
            Size = new Size(ButtonSize.Width, pnlOper.Height);
            UpdateLayout();

            btnShare.CheckedChanged += (o, e) => ShowShareColumn(btnShare.Checked);
            btnPin.Click += (o, e) => PinScreen?.Invoke(this, EventArgs.Empty);
            btnResume.Click += (o, e) => Resumed?.Invoke(this, EventArgs.Empty);
            btnClose.Click += (o, e) => RaiseEvent(EventType.Canceled);
            btnFinish.Click += (o, e) => RaiseEvent(EventType.Finished);
        }

        private void AddShareButton(ShareDestionation.ShareDest dest, string tip, Image normal, Image hover, Image down)
        {
            QuickEditToolbarButton btn = new QuickEditToolbarButton();
            btn.SetImages(normal, hover, down);
            btn.ToolTipText = tip;
            btn.Click += (o, e) =>
            {
                btnShare.Checked = false;
                SharingDest = dest;
                SharingTo?.Invoke(this, EventArgs.Empty);
            };
            pnlShare.Controls.Add(btn);
        }

        /// <summary>
        /// Stacks the controls top to bottom, each one button wide, and sizes the panel to them.
        /// </summary>
        private static void LayoutColumn(Panel panel, params Control[] ctrls)
        {
            foreach (Control ctrl in ctrls)
            {
                panel.Controls.Add(ctrl);
            }
            int top = 0;
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl is QuickEditToolbarButton)
                {
                    ctrl.Size = ButtonSize;
                }
                ctrl.Location = new Point(0, top);
                top += ctrl.Height;
            }
            panel.Size = new Size(ButtonSize.Width, top);
        }

        /// <summary>
        /// Opening the share column widens the toolbar; when Inverse it grows to the left, so the
        /// edge next to the canvas stays where it is. It grows upward, so the bottom stays too.
        /// </summary>
        private void ShowShareColumn(bool show)
        {
            int width = show ? WideWidth : ButtonSize.Width;
            int height = show ? Math.Max(pnlOper.Height, pnlShare.Height) : pnlOper.Height;
            if (Inverse)
            {
                Left -= width - Width;
            }
            Top -= height - Height;
            Size = new Size(width, height);
            UpdateLayout();
            pnlShare.Visible = show;
        }

        protected override void OnInverseChanged()
        {
            base.OnInverseChanged();
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            bool open = Width > ButtonSize.Width;
            pnlOper.Location = new Point(Inverse && open ? ButtonSize.Width : 0, Height - pnlOper.Height);
            pnlShare.Location = new Point(Inverse ? 0 : ButtonSize.Width, Height - pnlShare.Height);
        }

        protected override void BindAndControlMouseKeyEvent()
        {
            foreach (Control ctrl in new Control[] { this, pnlOper, pnlShare })
            {
                ctrl.MouseUp += (o, e) => RaiseEvent(EventType.AnyControlMouseUp);
                ctrl.KeyDown += (o, e) => OnCtrlsKeyDown(e);
                ctrl.KeyUp += (o, e) => OnCtrlsKeyUp(e);
                if (ctrl == this)
                {
                    continue;
                }
                foreach (Control item in ctrl.Controls)
                {
                    item.MouseUp += (o, e) => RaiseEvent(EventType.AnyControlMouseUp);
                    item.KeyDown += (o, e) => OnCtrlsKeyDown(e);
                    item.KeyUp += (o, e) => OnCtrlsKeyUp(e);
                }
            }
        }
    }
}
