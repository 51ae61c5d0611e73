/*
 * A user control that serves as the image editor's application menu. It has a left column of file
 * commands, a right column of capture modes, and two flyout panels, one for save-as formats and
 * one for share targets. It pops up by hosting itself inside a ToolStripDropDown through
 * ShowOnDropDown, and each opening refreshes the repeat-last and open-from-clipboard items from
 * processor state. A click on an item first closes the popup, then either sends an EditorOperation
 * to OperHandler or starts a screen capture owned by OwnerForm. Flyouts open on the items'
 * dropdown events and hide once a screen-space hit test finds the mouse outside them; while one is
 * open, the right column turns gray. Language changes relabel every item and rerun the layout,
 * which resizes both columns and the control to fit their contents.
 */
using System;
using Zenvitor.ScreenCapture.Processors;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using log4net;
using Zenvitor.ScreenCapture.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class RibbonOrbNew : UserControl
    {
        #region Data

        /// <summary>
        /// Shared by every instance; one pen colours the left column's separators, its right border
        /// and the one-pixel frames of both flyout panels.
        /// </summary>
        static readonly Pen seperatorPen = new Pen(Color.FromArgb(230, 233, 237));

        /// <summary>
        /// Written to only when the clipboard check in OnDropDownOpenning throws.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(RibbonOrbNew));

        /// <summary>
        /// Popup window that hosts this control. Each item click closes it before acting, so the
        /// menu is already gone when the operation or capture starts.
        /// </summary>
        private ToolStripDropDown dropDown = new ToolStripDropDown();
        /// <summary>
        /// Null until the first ShowOnDropDown, which wraps this control in it and adds it to
        /// dropDown exactly once.
        /// </summary>
        private ToolStripControlHost toolStripControlHost;
        #endregion

        #region Properties

        /// <summary>
        /// Passed unchanged to CaptureProcessor.ScreenCapture by both DoCapture and RepeateCapture;
        /// nothing in this class assigns it, so the host must set it.
        /// </summary>
        public Form OwnerForm { get; set; }

        /// <summary>
        /// Receives every command except captures. Because it is invoked with ?., a click made
        /// while no handler is set only closes the popup.
        /// </summary>
        public Action<EditorOperation> OperHandler { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Handler wiring depends on InitializeComponent running first, because every item and
        /// panel field referenced below is created there.
        /// </summary>
        public RibbonOrbNew()
        {
            InitializeComponent();
            // Opening is raised before each display, not only the first, so item enablement always
            // reflects the current capture and clipboard state.
            dropDown.Opening += new System.ComponentModel.CancelEventHandler(OnDropDownOpenning);
            // SaveAs and Share are the two items with HasDropDown set; their open and close events
            // drive the flyout panels instead of Click.
            ribOrbMnuiSaveAs.DropDownOpenning += new Action(OnRibOrbMnuiSaveAsDropDownOpenning);
            ribOrbMnuiSaveAs.DropDownClosing += new Action(OnRibOrbMnuiSaveAsDropDownClosing);
            ribOrbMnuiShare.DropDownOpenning += OnRibOrbMnuiShareDropDownOpenning;
            ribOrbMnuiShare.DropDownClosing += OnRibOrbMnuiShareDropDownClosing;

            // MouseLeave also fires when the pointer moves from one child to another or from a
            // child onto the panel, so the handler runs a hit test rather than hiding the flyout
            // outright.
            foreach (var ctrl in new Control[] { pnlSubSaveAs, itiPng, itiBmp, itiJpg, itiGif, itiTiff, itiPdf })
            {
                ctrl.MouseLeave += (o,e)=>{ UpdateSaveAsDropDownVisiable(); };
            }

            // All ten share items get the handler, although ShareItemShow leaves only five of them
            // visible at any time.
            foreach (var ctrl in new Control[] { pnlShare, itiFacebook, itiTwitter, ititGooglePlus, itiPinterest, itiEmail, itiSinaWeibo,itiDouban,itiQZone,itiQQ,itiLinkedIn })
            {
                ctrl.MouseLeave += (o, e) => { UpdateShareDropDownVisiable(); };
            }

            // Called once directly so texts, icons and sizes are ready before the first show, then
            // subscribed so later language switches relabel and re-measure.
            OnLanguageChanged();
            LanguageProcessor.LanguageChanged += OnLanguageChanged;

        }
        #endregion

        #region Methods
        
        /// <summary>
        /// One chained assignment gives all seven items the same flag: they are enabled only while
        /// an editing surface exists. Items that need no surface, such as New, Open and Exit, stay
        /// as they are.
        /// </summary>
        public void OnEditingSurfaceChanged(EditSurface oldEditingSurf, EditSurface newEditingSurf)
        {
            ribOrbMnuiPrint.Enabled = ribOrbMnuiSaveAll.Enabled
                = ribOrbMnuiSaveAs.Enabled
                = ribOrbMnuiSave.Enabled
                = ribOrbMnuiClose.Enabled
                = ribOrbMnuiUpload.Enabled 
                = ribOrbMnuiShare.Enabled
                = (newEditingSurf != null);
        }

        /// <summary>
        /// screenLocation is in screen coordinates. The host is created on the first call only;
        /// repeated calls reuse it, so the control is never added to the dropdown twice.
        /// </summary>
        public void ShowOnDropDown(Point screenLocation)
        {
            if (toolStripControlHost == null)
            {
                toolStripControlHost = new ToolStripControlHost(this);
                dropDown.Items.Add(toolStripControlHost);
            }

            dropDown.Show(screenLocation);
        }

        #endregion

        #region UI
        /// <summary>
        /// Runs on every Opening. If the clipboard query throws, the item is enabled anyway, so a
        /// failed check never blocks the command.
        /// </summary>
        private void OnDropDownOpenning(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Read again on each opening because a capture made since the last show can change
            // whether repeat-last is possible.
            ribOrbRtCaptureRepeat.Enabled = CaptureProcessor.CanRepeatLast;

            try
            {
                ribOrbMnuiOpenFromClipboard.Enabled = ClipboardProcessor.ContainsImage();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error in enabling open from clipboard according to clipborad data, {0}. Just enable it.", ex.Message);
                ribOrbMnuiOpenFromClipboard.Enabled = true;
            }
        }

        /// <summary>
        /// Draws separators below Close and below SaveAll, plus a vertical border on the panel's
        /// right edge. The inset is scaled along Y but used horizontally; at unit scale it is 32,
        /// so a 200-wide panel gets lines from x=32 to x=168.
        /// </summary>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            int y = ribOrbMnuiClose.Bottom;
            int padding = DpiProcessor.GetScaledValue(32, ScaleXY.Y);

            e.Graphics.DrawLine(seperatorPen, padding, y, pnlLeft.Width - padding, y);

            y = ribOrbMnuiSaveAll.Bottom;
            e.Graphics.DrawLine(seperatorPen, padding, y, pnlLeft.Width - padding, y);

            // Stretched to the control's height on every paint, so the right border runs the full
            // height even when the right column is taller than the left items.
            pnlLeft.Height = this.Height;
            // Drawn at Width - 1 because a one-pixel line at x = Width would fall outside the
            // client area and be clipped.
            e.Graphics.DrawLine(seperatorPen, pnlLeft.Width - 1, 0, pnlLeft.Width - 1, pnlLeft.Height);
        }

        /// <summary>
        /// DrawRectangle covers one pixel past the given width and height, so the size is reduced
        /// by one to keep the right and bottom edges visible.
        /// </summary>
        private void pnlSubSaveAs_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(seperatorPen, 0, 0, pnlSubSaveAs.Width - 1, pnlSubSaveAs.Height - 1);
        }

        /// <summary>
        /// Every command handler follows the same order, closing the popup and then invoking
        /// OperHandler with the matching operation.
        /// </summary>
        private void ribOrbMnuiNew_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.New);
        }

        /// <summary>
        /// Every show or hide of the flyout, whatever its cause, updates the SaveAs item's dropdown
        /// state and grays or restores the right column.
        /// </summary>
        private void pnlSubSaveAs_VisibleChanged(object sender, EventArgs e)
        {
            ribOrbMnuiSaveAs.IsShowingDropDown = pnlSubSaveAs.Visible;
            SetGrayBackground(pnlSubSaveAs.Visible);
        }

        private void pnlShare_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(seperatorPen, 0, 0, pnlShare.Width - 1, pnlShare.Height - 1);
        }

        /// <summary>
        /// Same coupling as the save-as flyout, applied to the Share item and pnlShare.
        /// </summary>
        private void pnlShare_VisibleChanged(object sender, EventArgs e)
        {
            ribOrbMnuiShare.IsShowingDropDown = pnlShare.Visible;
            SetGrayBackground(pnlShare.Visible);
        }
        
        /// <summary>
        /// Both the flyout and pnlLeft are children of this control, and pnlLeft sits at the
        /// origin, so the item's coordinates can be used directly. The flyout overlaps the item by
        /// one pixel and its top is clamped to stay inside the control. For example, with a
        /// 330-tall control, a 180-tall panel and the item at 160, Top = min(160, 150) = 150.
        /// </summary>
        private void OnRibOrbMnuiSaveAsDropDownOpenning()
        {
            pnlSubSaveAs.Left = ribOrbMnuiSaveAs.Right - 1;
            pnlSubSaveAs.Top = Math.Min(ribOrbMnuiSaveAs.Top, Height - pnlSubSaveAs.Height);
            pnlSubSaveAs.Visible = true;
        }

        /// <summary>
        /// Does not hide the flyout outright: if the pointer has already moved onto it, the hit
        /// test keeps it open.
        /// </summary>
        private void OnRibOrbMnuiSaveAsDropDownClosing()
        {
            UpdateSaveAsDropDownVisiable();
        }

        /// <summary>
        /// ShareItemShow runs first because it sets pnlShare.Height, which the clamp on the next
        /// lines depends on.
        /// </summary>
        private void OnRibOrbMnuiShareDropDownOpenning()
        {
            ShareItemShow();

            pnlShare.Left = ribOrbMnuiShare.Right - 1;
            pnlShare.Top = Math.Min(ribOrbMnuiShare.Top, Height - pnlShare.Height);
            pnlShare.Visible = true;
        }

        private void OnRibOrbMnuiShareDropDownClosing()
        {
            UpdateShareDropDownVisiable();
        }

        /// <summary>
        /// Converts the panel's origin to screen coordinates so it can be compared with
        /// Control.MousePosition, which is in screen coordinates. Rectangle.Contains includes the
        /// left and top edges and excludes the right and bottom ones. A pointer over any child item
        /// counts as inside, since the children lie within the panel's bounds.
        /// </summary>
        private void UpdateSaveAsDropDownVisiable()
        {
            var loc = pnlSubSaveAs.PointToScreen(new Point(0, 0));
            Rectangle rect = new Rectangle(loc, pnlSubSaveAs.Size);
            if (rect.Contains(Control.MousePosition))
                pnlSubSaveAs.Visible = true;
            else
                pnlSubSaveAs.Visible = false;
        }

        /// <summary>
        /// Decide whether share dropdown should be visible or not.
        /// </summary>
        private void UpdateShareDropDownVisiable()
        {
            // Setting Visible to the value it already has raises no VisibleChanged, so repeated
            // calls while the pointer stays inside cause no repaint of the gray state.
            var loc = pnlShare.PointToScreen(new Point(0, 0));
            Rectangle rect = new Rectangle(loc, pnlShare.Size);
            if (rect.Contains(Control.MousePosition))
                pnlShare.Visible = true;
            else
                pnlShare.Visible = false;
        }
        
        /// <summary>
        /// Each column is as wide as its widest item and as tall as its items stacked. The control
        /// takes the sum of the two widths and the taller of the two heights; the capture column
        /// counts its title too. MinimumSize is set to the same value so the host cannot shrink it.
        /// </summary>
        private void UpdateLayout()
        {
            int leftPanelWidth = 0;
            int leftHeight = 0;
            // Upload and Share are left out of this list, so their heights never count toward the
            // control's height and their widths never affect the column width.
            foreach (var ctrl in new ImageTextItem[]{
                ribOrbMnuiNew,
                ribOrbMnuiOpen,
                ribOrbMnuiOpenFromClipboard,
                ribOrbMnuiClose, 
                ribOrbMnuiSave,
                ribOrbMnuiSaveAs,
                ribOrbMnuiSaveAll,
                ribOrbMnuiPrint,
                ribOrbMnuiExit})
            {
                // The width is re-measured from the current text before it is compared, so a
                // longer translation widens the whole column.
                ctrl.UpdateWidth();
                if(leftPanelWidth<ctrl.Width)
                    leftPanelWidth = ctrl.Width;
                leftHeight += ctrl.Height;
            }
            pnlLeft.Width = leftPanelWidth;

            int rightPanelWidth = 0;
            // Starts from the title label's height because the label is docked above the capture
            // items in the same panel.
            int rightHeight = lblTitle.Height;
            foreach (var ctrl in new ImageTextItem[]{
                ribOrbRtCaptureRepeat,
                ribOrbRtCaptureAllinone,
                ribOrbRtCaptureFullscreen,
                ribOrbRtCaptureWin,
                ribOrbRtCaptureMenu,
                ribOrbRtCaptureFixect,
                ribOrbRtCaptureScrollwin,
                ribOrbRtCaptureFreehand,
                ribOrbRtPolygon})
            {
                ctrl.UpdateWidth();
                if (rightPanelWidth < ctrl.Width)
                    rightPanelWidth = ctrl.Width;
                rightHeight += ctrl.Height;
            }
            pnlRight.Width = rightPanelWidth;

            // With the designer sizes, the left column is 9 × 32 = 288 and the right is 28 + 9 ×
            // 30 = 298, giving a 400 × 298 control.
            this.Size = new Size(pnlLeft.Width + pnlRight.Width, Math.Max(leftHeight, rightHeight));
            this.MinimumSize = new System.Drawing.Size(pnlLeft.Width + pnlRight.Width, Math.Max(leftHeight, rightHeight));
            // Because the total width equals the sum of both columns, this places pnlRight flush
            // against pnlLeft's right edge.
            pnlRight.Location = new Point(this.Width - pnlRight.Width, 0);

            // Each item receives the same image in all three slots, so its icon does not change
            // between normal, hover and pressed states.
            ribOrbMnuiNew.SetImages(ResMgr.Table.NewBlack, ResMgr.Table.NewBlack, ResMgr.Table.NewBlack);
            ribOrbMnuiOpen.SetImages(ResMgr.Table.OpenFolderNormal, ResMgr.Table.OpenFolderNormal, ResMgr.Table.OpenFolderNormal);
            ribOrbMnuiOpenFromClipboard.SetImages(ResMgr.Table.MenuOpenFromClipboardNormal, ResMgr.Table.MenuOpenFromClipboardNormal, ResMgr.Table.MenuOpenFromClipboardNormal);
            ribOrbMnuiClose.SetImages(ResMgr.Table.Close2Black, ResMgr.Table.Close2Black, ResMgr.Table.Close2Black);
            ribOrbMnuiSave.SetImages(ResMgr.Table.SaveBlack, ResMgr.Table.SaveBlack, ResMgr.Table.SaveBlack);
            ribOrbMnuiSaveAll.SetImages(ResMgr.Table.SaveAllBlack, ResMgr.Table.SaveAllBlack, ResMgr.Table.SaveAllBlack);
            ribOrbMnuiSaveAs.SetImages(ResMgr.Table.SaveAsBlack, ResMgr.Table.SaveAsBlack, ResMgr.Table.SaveAsBlack);
            ribOrbMnuiPrint.SetImages(ResMgr.Table.PrintBlack, ResMgr.Table.PrintBlack, ResMgr.Table.PrintBlack);
            ribOrbMnuiUpload.SetImages(ResMgr.Table.UploadBlack, ResMgr.Table.UploadBlack, ResMgr.Table.UploadBlack);
            ribOrbMnuiShare.SetImages(ResMgr.Table.ShareBlack, ResMgr.Table.ShareBlack, ResMgr.Table.ShareBlack);
            ribOrbMnuiExit.SetImages(ResMgr.Table.ExitBlack, ResMgr.Table.ExitBlack, ResMgr.Table.ExitBlack);

            ribOrbRtCaptureRepeat.SetImages(ResMgr.Table.RepeatBlack, ResMgr.Table.RepeatBlack, ResMgr.Table.RepeatBlack);
            ribOrbRtCaptureAllinone.SetImages(ResMgr.Table.OneButtonBlack, ResMgr.Table.OneButtonBlack, ResMgr.Table.OneButtonBlack);
            ribOrbRtCaptureFullscreen.SetImages(ResMgr.Table.AllScreenBlack, ResMgr.Table.AllScreenBlack, ResMgr.Table.AllScreenBlack);
            ribOrbRtCaptureWin.SetImages(ResMgr.Table.ShotWindowBlack, ResMgr.Table.ShotWindowBlack, ResMgr.Table.ShotWindowBlack);
            ribOrbRtCaptureMenu.SetImages(ResMgr.Table.ShotMenuBlack, ResMgr.Table.ShotMenuBlack, ResMgr.Table.ShotMenuBlack);
            ribOrbRtCaptureFixect.SetImages(ResMgr.Table.RecShotBlack, ResMgr.Table.RecShotBlack, ResMgr.Table.RecShotBlack);
            ribOrbRtCaptureScrollwin.SetImages(ResMgr.Table.ScrollShotBlack, ResMgr.Table.ScrollShotBlack, ResMgr.Table.ScrollShotBlack);
            ribOrbRtCaptureFreehand.SetImages(ResMgr.Table.FreeShotBlack, ResMgr.Table.FreeShotBlack, ResMgr.Table.FreeShotBlack);
            ribOrbRtPolygon.SetImages(ResMgr.Table.PolygonShotBlack, ResMgr.Table.PolygonShotBlack, ResMgr.Table.PolygonShotBlack);

            itiFacebook.SetImages(Properties.Resources.editor_mainmenu_share_facebook, Properties.Resources.editor_mainmenu_share_facebook, Properties.Resources.editor_mainmenu_share_facebook);
            itiTwitter.SetImages(Properties.Resources.editor_mainmenu_share_twitter, Properties.Resources.editor_mainmenu_share_twitter, Properties.Resources.editor_mainmenu_share_twitter);
            ititGooglePlus.SetImages(Properties.Resources.editor_mainmenu_share_googleplus, Properties.Resources.editor_mainmenu_share_googleplus, Properties.Resources.editor_mainmenu_share_googleplus);
            itiPinterest.SetImages(Properties.Resources.editor_mainmenu_share_pinterest, Properties.Resources.editor_mainmenu_share_pinterest, Properties.Resources.editor_mainmenu_share_pinterest);
            itiEmail.SetImages(Properties.Resources.editor_mainmenu_share_email, Properties.Resources.editor_mainmenu_share_email, Properties.Resources.editor_mainmenu_share_email);

            itiDouban.SetImages(ResMgr.Table.ShareDouban, ResMgr.Table.ShareDouban, ResMgr.Table.ShareDouban);
            itiLinkedIn.SetImages(ResMgr.Table.ShareLinkedin, ResMgr.Table.ShareLinkedin, ResMgr.Table.ShareLinkedin);
            itiQQ.SetImages(ResMgr.Table.ShareQQ, ResMgr.Table.ShareQQ, ResMgr.Table.ShareQQ);
            itiQZone.SetImages(ResMgr.Table.ShareQzone, ResMgr.Table.ShareQzone, ResMgr.Table.ShareQzone);
            itiSinaWeibo.SetImages(ResMgr.Table.ShareSinaWeibo, ResMgr.Table.ShareSinaWeibo, ResMgr.Table.ShareSinaWeibo);

            itiPng.SetImages(Properties.Resources.editor_mainmenu_saveas_png, Properties.Resources.editor_mainmenu_saveas_png, Properties.Resources.editor_mainmenu_saveas_png);
            itiJpg.SetImages(Properties.Resources.editor_mainmenu_saveas_jpg, Properties.Resources.editor_mainmenu_saveas_jpg, Properties.Resources.editor_mainmenu_saveas_jpg);
            itiBmp.SetImages(Properties.Resources.editor_mainmenu_saveas_bmp, Properties.Resources.editor_mainmenu_saveas_bmp, Properties.Resources.editor_mainmenu_saveas_bmp);
            itiGif.SetImages(Properties.Resources.editor_mainmenu_saveas_gif, Properties.Resources.editor_mainmenu_saveas_gif, Properties.Resources.editor_mainmenu_saveas_gif);
            itiTiff.SetImages(Properties.Resources.editor_mainmenu_saveas_tiff, Properties.Resources.editor_mainmenu_saveas_tiff, Properties.Resources.editor_mainmenu_saveas_tiff);
            itiPdf.SetImages(Properties.Resources.editor_mainmenu_saveas_pdf, Properties.Resources.editor_mainmenu_saveas_pdf, Properties.Resources.editor_mainmenu_saveas_pdf);

            // Main menu and capture items use 20-pixel icons scaled by DPI.
            ribOrbMnuiNew.ImageSize =
            ribOrbMnuiOpen.ImageSize =
            ribOrbMnuiOpenFromClipboard.ImageSize =
            ribOrbMnuiClose.ImageSize =
            ribOrbMnuiSave.ImageSize =
            ribOrbMnuiSaveAll.ImageSize =
            ribOrbMnuiSaveAs.ImageSize =
            ribOrbMnuiPrint.ImageSize =
            ribOrbMnuiUpload.ImageSize =
            ribOrbMnuiShare.ImageSize =
            ribOrbMnuiExit.ImageSize =
            ribOrbRtCaptureRepeat.ImageSize =
            ribOrbRtCaptureAllinone.ImageSize = 
            ribOrbRtCaptureFullscreen.ImageSize =
            ribOrbRtCaptureWin.ImageSize =
            ribOrbRtCaptureMenu.ImageSize =
            ribOrbRtCaptureFixect.ImageSize =
            ribOrbRtCaptureScrollwin.ImageSize =
            ribOrbRtCaptureFreehand.ImageSize =
            ribOrbRtPolygon.ImageSize =
                DpiProcessor.GetScaledSize(20, 20);

            // The save-as formats and the international share group use smaller 16-pixel icons.
            itiPng.ImageSize = 
            itiJpg.ImageSize =
            itiBmp.ImageSize =
            itiGif.ImageSize =
            itiTiff.ImageSize =
            itiPdf.ImageSize = 
            itiFacebook.ImageSize =
            itiTwitter.ImageSize =
            ititGooglePlus.ImageSize =
            itiPinterest.ImageSize =
            itiEmail.ImageSize = DpiProcessor.GetScaledSize(16, 16) ;

            // The other share group keeps 20-pixel icons like the main items.
            itiLinkedIn.ImageSize =
            itiDouban.ImageSize =
            itiSinaWeibo.ImageSize =
            itiQQ.ImageSize =
            itiQZone.ImageSize = DpiProcessor.GetScaledSize(20,20);
        }

        /// <summary>
        /// Labels come from LangEx keys, except the five share labels set below, which are fixed
        /// literals and do not change with the language.
        /// </summary>
        private void OnLanguageChanged()
        {
            lblTitle.Text = LangEx.Get("ImageEditorRibbonCaptureEdit");

            ribOrbRtCaptureRepeat.TextStr = LangEx.Get("ScreenshotModeRepeateLast");
            ribOrbRtCaptureAllinone.TextStr = LangEx.Get("ScreenshotModeAllInOne");
            ribOrbRtCaptureFullscreen.TextStr = LangEx.Get("ScreenshotModeFullScreen");
            ribOrbRtCaptureWin.TextStr = LangEx.Get("ScreenshotModeWindow");
            ribOrbRtCaptureMenu.TextStr = LangEx.Get("ScreenshotModeMenu");
            ribOrbRtCaptureFixect.TextStr = LangEx.Get("ScreenshotModeFixedRegion");
            ribOrbRtCaptureScrollwin.TextStr = LangEx.Get("ScreenshotModeScrollWindow");
            ribOrbRtCaptureFreehand.TextStr = LangEx.Get("ScreenshotModeFreeHand");
            ribOrbRtPolygon.TextStr = LangEx.Get("ScreenshotModePolygon");

            ribOrbMnuiNew.TextStr = LangEx.Get("ImageEditorRibbonNew");
            ribOrbMnuiOpen.TextStr = LangEx.Get("ImageEditorRibbonOpen");
            ribOrbMnuiOpenFromClipboard.TextStr = LangEx.Get("OpenFromClipboard");
            ribOrbMnuiClose.TextStr = LangEx.Get("ImageEditorRibbonClose");
            ribOrbMnuiSave.TextStr = LangEx.Get("ImageEditorRibbonSave");
            ribOrbMnuiSaveAs.TextStr = LangEx.Get("ImageEditorRibbonSaveAs");
            ribOrbMnuiSaveAll.TextStr = LangEx.Get("ImageEditorRibbonSaveAll");
            ribOrbMnuiPrint.TextStr = LangEx.Get("ImageEditorRibbonPrint");
            ribOrbMnuiUpload.TextStr = LangEx.Get("ImageEditorRibbonUpload");
            ribOrbMnuiShare.TextStr = LangEx.Get("ImageEditorRibbonShare");
            ribOrbMnuiExit.TextStr = LangEx.Get("ImageEditorRibbonExit");

            itiLinkedIn.TextStr = "领英";
            itiDouban.TextStr = "豆瓣";
            itiQQ.TextStr = "QQ";
            itiQZone.TextStr = "QQ空间";
            itiSinaWeibo.TextStr = "新浪微博";

            // Visibility of the share group is re-evaluated here too, then UpdateLayout
            // re-measures everything, so it must come after all texts are assigned.
            ShareItemShow();

            UpdateLayout();
        }

        /// <summary>
        /// Grays the right column while a flyout is open. ImageTextItem children use their own gray
        /// flag, while other children such as the title label get a plain back colour.
        /// </summary>
        private void SetGrayBackground(bool isGray)
        {
            foreach (Control c in pnlRight.Controls)
            {
                if (c is ImageTextItem)
                    (c as ImageTextItem).SetGrayBackground = isGray;
                else
                    c.BackColor = isGray ? Color.FromArgb(220, 220, 220) : Color.White;
            }
            // The panel itself is recoloured too, so no white shows between or around the items.
            pnlRight.BackColor = isGray ? Color.FromArgb(220, 220, 220) : Color.White;
        }

        private void ribOrbMnuiOpen_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Open);
        }

        private void ribOrbMnuiOpenFromClipboard_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.OpenFromClipboard);
        }

        /// <summary>
        /// Like every command, Close is passed to OperHandler as an EditorOperation; this control
        /// does not act on the editor itself.
        /// </summary>
        private void ribOrbMnuiClose_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Close);
        }

        private void ribOrbMnuiSave_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Save);
        }

        private void ribOrbMnuiSaveAs_Click(object sender, EventArgs e)
        {
            
        }

        private void ribOrbMnuiSaveAll_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAll);
        }

        private void ribOrbMnuiPrint_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Print);
        }

        private void ribOrbMnuiUpload_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Upload);
        }

        private void ribOrbMnuiShare_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exit is sent to OperHandler too; whatever shuts down the application is outside this
        /// control.
        /// </summary>
        private void ribOrbMnuiExit_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.Exit);
        }
        #endregion

        #region Ribbon Capture

        /// <summary>
        /// Capture handlers close the popup before capturing, so the menu is not part of the screen
        /// being captured.
        /// </summary>
        private void ribOrbRtCaptureRepeat_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            RepeateCapture();
        }

        private void ribOrbRtCaptureAllinone_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.AllInOne);
        }

        private void ribOrbRtCaptureFullscreen_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.FullScreen);
        }

        private void ribOrbRtCaptureWin_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.Window);
        }

        private void ribOrbRtCaptureMenu_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.Menu);
        }

        private void ribOrbRtCaptureFixect_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.FixedRectangle);
        }

        private void ribOrbRtCaptureScrollwin_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.ScrollWindow);
        }

        private void ribOrbRtCaptureFreehand_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.FreeHand);
        }

        private void ribOrbRtPolygon_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            DoCapture(CaptureMode.Polygon);
        }

        /// <summary>
        /// Does nothing unless repeat-last is allowed and earlier parameters exist. Only the
        /// earlier capture mode is reused; output always goes to the image editor.
        /// </summary>
        private void RepeateCapture()
        {
            if (CaptureProcessor.CanRepeatLast && AdvancedCaptureForm.Instance.LastCaptureParams != null)
            {
                CaptureParams cp = new CaptureParams(AdvancedCaptureForm.Instance.LastCaptureParams.Mode, CaptureOutputType.ImageEditor);
                CaptureProcessor.ScreenCapture(OwnerForm, cp);
            }
        }

        /// <summary>
        /// Every capture started from this menu sends its result to the image editor and uses
        /// OwnerForm as the owning window.
        /// </summary>
        private void DoCapture(CaptureMode mode)
        {
            CaptureParams cp = new CaptureParams(mode, CaptureOutputType.ImageEditor);
            CaptureProcessor.ScreenCapture(OwnerForm, cp);
        }

        #endregion

        #region Share
        
        /// <summary>
        /// Share handlers map each target one-to-one onto its EditorOperation and leave the sharing
        /// itself to OperHandler.
        /// </summary>
        private void itiFacebook_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToFacebook);
        }

        private void itiTwitter_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToTwitter);
        }

        private void ititGooglePlus_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToGooglePlus);
        }

        private void itiPinterest_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToPinterest);
        }

        private void itiEmail_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToEmail);
        }

        private void itiSinaWeibo_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToSinaWeibo);
        }

        private void itiDouban_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToDouban);
        }

        private void itiQZone_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToQZone);
        }

        private void itiQQ_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToQQ);
        }

        private void itiLinkedIn_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.ShareToLinkedIn);
        }


        /// <summary>
        /// Save-as handlers each send one format-specific operation; choosing a file is left to
        /// whatever handles it.
        /// </summary>
        private void itiPng_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsPng);
        }

        private void itiJpg_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsJpg);
        }

        private void itiBmp_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsBmp);
        }

        private void itiGif_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsGif);
        }

        private void itiTiff_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsTiff);
        }

        private void itiPdf_Click(object sender, EventArgs e)
        {
            dropDown.Close();
            OperHandler?.Invoke(EditorOperation.SaveAsPdf);
        }
        #endregion

        /// <summary>
        /// Shows exactly one of two groups of five share items, chosen by App.IsCHS, and hides the
        /// other group. Items are docked to the top, so the visible ones stack from the panel's top
        /// edge in order.
        /// </summary>
        private void ShareItemShow()
        {
            ImageTextItem[] chsItems = {itiLinkedIn,itiDouban,itiSinaWeibo, itiQQ, itiQZone};
            ImageTextItem[] intlItems = { itiFacebook, itiEmail, itiPinterest, ititGooglePlus, itiTwitter };

            foreach (var item in chsItems)
            {
                item.Visible = App.IsCHS;
            }

            foreach (var item in intlItems)
            {
                item.Visible = !App.IsCHS;
            }
            // Height is fixed at five 30-pixel rows scaled along Y, giving 150 pixels at unit
            // scale, which matches the five items visible in either group.
            pnlShare.Height = DpiProcessor.GetScaledValue(30 * 5, ScaleXY.Y);
        }
    }
}
