/*
 * Runs a tabbed image editor window: each open image is an EditSurface kept in the surfaces list,
 * whose order matches the tab pages of tabImages, and only the selected one is placed in panelImg.
 * Images come in through OpenFile, NewImage, the clipboard or AddSurface. Every switch of image
 * goes through the EdittingSurface setter to SetSurface, which detaches the old surface, binds the
 * property toolbar to the new surface's fields, sizes it and wires the status bar. Toolbar buttons
 * and menu items act on edittingSurface directly, while ribbon commands arrive through
 * OnEditorOperation and are split into window-level and surface-level work. Closing a tab or the
 * window asks about unsaved images and saves them through SaveSurface, and a closed tab's surface
 * is removed from the list at the same index and then disposed. One window exists at a time,
 * reached through Instance, which builds a new one once the old one is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Drawing.Containers;
using Zenvitor.ScreenCapture.Drawing.Fields;
using Zenvitor.ScreenCapture.Drawing.Binding;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCaptureImage;

using log4net;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Zenvitor.Utils.Controls;

namespace Zenvitor.ScreenCapture {
	/// <summary>
	/// Editor window that hosts one EditSurface inside panelImg and routes toolbar, menu and
	/// property controls to it. Most handlers dereference edittingSurface directly, so they assume
	/// a surface has been attached through EdittingSurface first.
	/// </summary>
	public partial class ImageEditorForm : Form {
        /// <summary>
        /// Written to when opening a file or copying to the clipboard fails; the same errors are
        /// also shown to the user.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(ImageEditorForm));
        private System.Windows.Forms.ToolStrip toolStripDrawing;
        private System.Windows.Forms.ToolStripButton tsDrawBtnSelect;
        private System.Windows.Forms.ToolStripButton tsDrawBtnLine;
        private System.Windows.Forms.ToolStripButton tsDrawBtnArrow;
        private System.Windows.Forms.ToolStripButton tsDrawBtnRectangle;
        private System.Windows.Forms.ToolStripButton tsDrawBtnEllipse;
        private System.Windows.Forms.ToolStripButton tsDrawBtnText;
        private System.Windows.Forms.Panel panelImg;
        private System.Windows.Forms.StatusStrip statusStripBottom;
        private System.Windows.Forms.ToolStripStatusLabel staLabelImgSize;
        private System.Windows.Forms.ToolStripStatusLabel staLabelCursorPos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsEffBtnPixelize;
        private System.Windows.Forms.ToolStripButton tsEffBtnHightLight;
        private System.Windows.Forms.ToolStripButton tsOperBtnCut;
        private System.Windows.Forms.ToolStripButton tsOperBtnRotate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.MenuStrip menuEditorMain;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffects;
        private System.Windows.Forms.ToolStripMenuItem menuMoreOper;
        private System.Windows.Forms.ToolStripButton tsOperBtnMagnify;
        private System.Windows.Forms.ToolStripButton tsOperBtnRotateMinify;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffBorder;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffShadow;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffGrayScale;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffReverse;
        private System.Windows.Forms.ToolStripMenuItem menuMoreOperHR;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffVR;
        private System.Windows.Forms.ToolStripButton tsDrawBtnCurve;
        private System.Windows.Forms.ToolStripButton tsDrawBtnStep;
        private System.Windows.Forms.ToolStripButton tsEffBtnBlur;
        private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem menuFileSave;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffBlur;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffSharpen;
        private System.Windows.Forms.ToolStripMenuItem menuMoreEffTornEdge;
        private System.Windows.Forms.ToolStripMenuItem menuMoreOperChgCanvas;
        private System.Windows.Forms.ToolStrip toolStripProperties;
        private System.Windows.Forms.ToolStripSplitButton tsPropSplitBtnLineWidth;
        private System.Windows.Forms.ToolStripSplitButton tsPropSplitBtnArrowHead;
        private System.Windows.Forms.ToolStripMenuItem 像素ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 像素ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 像素ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 终点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 起点ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 两端ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 两端都无ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuEditCancel;
        private System.Windows.Forms.ToolStripMenuItem menuEditRedo;
        private System.Windows.Forms.ToolStripLabel tsPropLabelLineFont;
        private Controls.ToolStripFontFamilyComboBox tsPropCBLineFont;
        private System.Windows.Forms.ToolStripLabel tsPropLabelSize;
        private Controls.ToolStripBindableComboBox tsPropCBSize;
        private Controls.ToolStripBindableButton tsPropBtnBold;
        private Controls.ToolStripBindableButton tsPropBtnItalic;
        private Controls.ToolStripBindableButton tsPropBtnUnderline;
        private Controls.ToolStripBindableDropDownButton tsPropDDBtnHAlign;
        private Controls.ToolStripBindableDropDownButton tsPropDDBtnVAlign;
        private System.Windows.Forms.ToolStripMenuItem tsMenuHALeft;
        private System.Windows.Forms.ToolStripMenuItem tsMenuHACenter;
        private System.Windows.Forms.ToolStripMenuItem tsMenuHARight;
        private System.Windows.Forms.ToolStripMenuItem tsMenuVATop;
        private System.Windows.Forms.ToolStripMenuItem tsMenuVACenter;
        private System.Windows.Forms.ToolStripMenuItem tsMenuVABottom;
        private Controls.ToolStripFillColorButton tsPropLabelFillColor;
        private Controls.ToolStripLineColorButton tsPropLabelLineColor;

        /// <summary>
        /// The surface currently shown in panelImg, or null when no image is open. Only SetSurface
        /// and RemoveSurface assign it, and most handlers below dereference it without a null
        /// check.
        /// </summary>
        private EditSurface edittingSurface = null;
        private System.Windows.Forms.ToolStripMenuItem menuFileCopy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuEditCopy;
        private System.Windows.Forms.ToolStripMenuItem menuEditCut;
        private System.Windows.Forms.ToolStripMenuItem menuEditPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuEditDepulate;
        private System.Windows.Forms.ToolStripMenuItem menuEditDelete;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Backing field for Instance; it keeps pointing at a closed, disposed window until
        /// Instance next replaces it.
        /// </summary>
        private static ImageEditorForm instance;
        /// <summary>
        /// The open images, in the order of their tabs.
        /// </summary>
        private readonly List<EditSurface> surfaces = new List<EditSurface>();
        /// <summary>
        /// Built in InitializeTabs rather than InitializeComponent. Its page at index i belongs to
        /// surfaces[i], so every add and remove must keep both in step.
        /// </summary>
        private ImageTabControl tabImages;

        /// <summary>
        /// The one editor window, made on first use and again after it was closed.
        /// </summary>
        public static ImageEditorForm Instance {
            get {
                // A shown, non-modal form is disposed when it closes, so a closed window leaves a
                // non-null but unusable reference; the IsDisposed check makes a fresh window in
                // that case.
                if (instance == null || instance.IsDisposed) {
                    instance = new ImageEditorForm();
                }
                return instance;
            }
        }

        /// <summary>
        /// Show alone does not restore a minimized window, so the state is reset to Normal and the
        /// window is then activated. Calling this while the window is already open reuses that
        /// window.
        /// </summary>
        public static void ShowForm() {
            ImageEditorForm form = Instance;
            form.Show();
            if (form.WindowState == FormWindowState.Minimized) {
                form.WindowState = FormWindowState.Normal;
            }
            form.Activate();
        }

        /// <summary>
        /// Opens the surface in a new tab and makes it the one being edited.
        /// </summary>
        public static void AddSurface(EditSurface surf) {
            // Going through Instance creates the window if needed but does not show it; ShowForm
            // does that.
            Instance.AddSurfaceTab(surf);
        }

        /// <summary>
        /// The image is copied out of the file, so the file stays free to be saved over.
        /// </summary>
        public static void OpenFile(string path) {
            // Any exception from Image.FromFile, such as for a file that cannot be read as an
            // image, reaches the caller before a surface is made; menuFileOpen_Click catches it.
            Image img;
            using (Image fileImage = Image.FromFile(path)) {
                img = new Bitmap(fileImage);
            }
            // Keeping the source path in ImageFullName lets SaveSurface write back to the same
            // file later without a dialog.
            AddSurface(new EditSurface(img) { ImageFullName = path });
        }

        /// <summary>
        /// The surface is added to the list before its tab page, because selecting the page raises
        /// SelectedIndexChanged, whose handler reads surfaces by index. For example, with two
        /// images open the new surface becomes surfaces[2] and SelectedIndex is set to 2.
        /// </summary>
        private void AddSurfaceTab(EditSurface surf) {
            surfaces.Add(surf);
            tabImages.RelatedSurfaceList = surfaces;
            // The tab shows only the file name; the full name goes into the tooltip.
            tabImages.TabPages.Add(new TabPage(Path.GetFileName(surf.ImageFullName)) { ToolTipText = surf.ImageFullName });
            tabImages.SelectedIndex = surfaces.Count - 1;
            // If the SelectedIndexChanged handler has already attached the surface, this check
            // keeps SetSurface from running a second time; otherwise the surface is attached here.
            if (edittingSurface != surf) {
                EdittingSurface = surf;
            }
        }

        /// <summary>
        /// The tabs only show the names; the selected tab's surface is shown in panelImg.
        /// </summary>
        private void InitializeTabs() {
            // AutoSize is off and the height is set to one row of tab headers plus 2 pixels, so
            // the control shows only the headers and takes no room for page content.
            tabImages = new ImageTabControl { Dock = DockStyle.Top, AutoSize = false };
            tabImages.Height = tabImages.ItemSize.Height + 2;
            tabImages.SelectedIndexChanged += (sender, e) => {
                int index = tabImages.SelectedIndex;
                // SelectedIndex is -1 when no tab is selected, and the range check keeps that from
                // indexing surfaces. Reselecting the tab of the surface already being edited does
                // nothing.
                if (index >= 0 && index < surfaces.Count && surfaces[index] != edittingSurface) {
                    EdittingSurface = surfaces[index];
                }
            };
            tabImages.PageClosing += OnPageClosing;
            tabImages.PageClosed += OnPageClosed;
            Controls.Add(tabImages);
            // Fill docking replaces the anchored layout set in InitializeComponent, so the panel
            // takes whatever space the docked bars and the tab strip leave.
            panelImg.Dock = DockStyle.Fill;
            // The window starts 300 pixels wider and 200 taller than designed; from the 738x486
            // client size set in InitializeComponent it becomes 1038x686.
            ClientSize = new Size(ClientSize.Width + 300, ClientSize.Height + 200);
        }

        /// <summary>
        /// A modified image is offered for saving first; cancelling the question or the save keeps the tab.
        /// </summary>
        private void OnPageClosing(object sender, PageClosingEventArgs e) {
            // Returning without setting Canceled lets an unmodified image close with no question.
            EditSurface surf = surfaces[e.ClosingPageIndex];
            if (!surf.Modified) {
                return;
            }
            // The closing tab is selected first, so the image the question is about is the one on
            // screen.
            tabImages.SelectedIndex = e.ClosingPageIndex;
            DialogResult answer = MessageBoxForm.Show(LangEx.Get("ImageEditorMessageSaveModified"), tabImages.TabPages[e.ClosingPageIndex].Text,
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel keeps the tab. Yes keeps it only when SaveSurface returns false. No closes it
            // and drops the changes.
            e.Canceled = answer == DialogResult.Cancel || (answer == DialogResult.Yes && !SaveSurface(surf, null));
        }

        private void OnPageClosed(object sender, PageClosedEventArgs e) {
            EditSurface surf = surfaces[e.ClosedPageIndex];
            // The surface is removed at the closed page's index so that surfaces keeps matching
            // the remaining tabs.
            surfaces.RemoveAt(e.ClosedPageIndex);
            if (surf == edittingSurface) {
                // The next surface is the one now at the closed index, or the last one if the
                // closed tab was last. For example, closing index 2 of three leaves two surfaces
                // and picks Math.Min(2, 1), index 1; closing index 0 of three picks the image that
                // was at index 1. With none left the editing surface becomes null.
                EdittingSurface = surfaces.Count > 0 ? surfaces[Math.Min(e.ClosedPageIndex, surfaces.Count - 1)] : null;
            }
            // By now the surface is out of panelImg: either it was not the editing surface and
            // RemoveSurface took it out earlier, or SetSurface has just detached it.
            surf.Dispose();
        }

        /// <summary>
        /// Saves to the surface's own file when it has one, otherwise (or with a format) through the save dialog.
        /// </summary>
        private bool SaveSurface(EditSurface surf, string format) {
            // The direct route needs no format, a rooted path and an existing file; a name without
            // a directory, a file that has since been deleted, or any explicit format goes through
            // the dialog instead.
            string path = surf.ImageFullName;
            // The ?? "" hands IsPathRooted an empty string for an image with no name, which counts
            // as not rooted.
            if (format == null && Path.IsPathRooted(path ?? "") && File.Exists(path)) {
                using (FileDestination dest = new FileDestination(path)) {
                    // A false result from either Export returns at once, so ImageFullName,
                    // Modified and the tab title stay as they were; OnPageClosing relies on this
                    // to keep the tab open.
                    if (!dest.Export(surf)) {
                        return false;
                    }
                }
            } else {
                // The dialog is seeded with the current base name, and format, when given, goes to
                // the destination; a Save As PNG of shot.bmp starts with shot and the format
                // string png.
                using (FileDialogDestionation dest = new FileDialogDestionation(format) { FileName = Path.GetFileNameWithoutExtension(path) }) {
                    if (!dest.Export(surf)) {
                        return false;
                    }
                    // The path the user picked replaces the old name, so a later plain Save writes
                    // there without asking.
                    path = dest.DstFilePath;
                }
            }
            // Clearing Modified here is what lets the tab close afterwards without another
            // question.
            surf.ImageFullName = path;
            surf.Modified = false;
            // The tab is found by the surface's index in surfaces, so this works for any open
            // surface, not only the selected one.
            tabImages.TabPages[surfaces.IndexOf(surf)].Text = Path.GetFileName(path);
            tabImages.Invalidate();
            return true;
        }

        /// <summary>
        /// Carries out what the ribbon asks for.
        /// </summary>
        private void OnEditorOperation(EditorOperation operation) {
            // The surface is read once up front; commands that need no image are handled directly,
            // and the rest go to OnSurfaceOperation only while an image is open, so with no tabs
            // they do nothing.
            EditSurface surf = edittingSurface;
            switch (operation) {
                case EditorOperation.New:
                    NewImage();
                    break;
                case EditorOperation.Open:
                    menuFileOpen_Click(this, EventArgs.Empty);
                    break;
                case EditorOperation.OpenFromClipboard:
                    // A null result from GetImage opens nothing.
                    Image clipboardImage = ClipboardProcessor.GetImage();
                    if (clipboardImage != null) {
                        // Like NewImage, this names the image with a generated name instead of a
                        // file path, so its first Save goes through the dialog whenever that name
                        // is not a rooted path to an existing file.
                        AddSurface(new EditSurface(clipboardImage) { ImageFullName = FileNameProcessor.GenerateFileName(FileNameRule.Simple) });
                    }
                    break;
                case EditorOperation.Close:
                    tabImages.CloseSelectedPage();
                    break;
                case EditorOperation.Exit:
                    // Close raises FormClosing, whose handler closes every tab and can cancel the
                    // exit.
                    Close();
                    break;
                case EditorOperation.SaveAll:
                    SaveAll();
                    break;
                default:
                    if (surf != null) {
                        OnSurfaceOperation(surf, operation);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only called with a non-null surface; an operation not listed here falls through and does
        /// nothing.
        /// </summary>
        private void OnSurfaceOperation(EditSurface surf, EditorOperation operation) {
            switch (operation) {
                case EditorOperation.Save:
                    SaveSurface(surf, null);
                    break;
                case EditorOperation.SaveAsPng:
                case EditorOperation.SaveAsJpg:
                case EditorOperation.SaveAsBmp:
                case EditorOperation.SaveAsGif:
                case EditorOperation.SaveAsTiff:
                    // The format string is cut from the enum member's name: SaveAsPng gives Png
                    // and then png, SaveAsTiff gives tiff. A new member in this group must keep
                    // the SaveAs prefix.
                    SaveSurface(surf, operation.ToString().Substring("SaveAs".Length).ToLower());
                    break;
                case EditorOperation.SaveAsPdf:
                    // The suggested name keeps the image's base name with a pdf extension, so
                    // shot.png is offered as shot.pdf.
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PDF|*.pdf", FileName = Path.GetFileNameWithoutExtension(surf.ImageFullName) + ".pdf" }) {
                        if (dialog.ShowDialog(this) == DialogResult.OK) {
                            // Unlike SaveSurface, this leaves ImageFullName and Modified
                            // unchanged, so a PDF export does not count as saving the image.
                            SavePdf(surf, dialog.FileName);
                        }
                    }
                    break;
                case EditorOperation.Print:
                    using (PrintDestionation printer = new PrintDestionation()) {
                        printer.Export(surf);
                    }
                    break;
                // Every share target receives the surface and this window as its owner.
                case EditorOperation.Upload: ShareImage.ToCloud(surf, this); break;
                case EditorOperation.ShareToFacebook: ShareImage.ToFacebook(surf, this); break;
                case EditorOperation.ShareToTwitter: ShareImage.ToTwitter(surf, this); break;
                case EditorOperation.ShareToGooglePlus: ShareImage.ToGooglePlus(surf, this); break;
                case EditorOperation.ShareToPinterest: ShareImage.ToPinterest(surf, this); break;
                case EditorOperation.ShareToEmail: ShareImage.ToEmail(surf, this); break;
                case EditorOperation.ShareToSinaWeibo: ShareImage.ToSinaWeibo(surf, this); break;
                case EditorOperation.ShareToDouban: ShareImage.ToDouban(surf, this); break;
                case EditorOperation.ShareToQZone: ShareImage.ToQZone(surf, this); break;
                case EditorOperation.ShareToQQ: ShareImage.ToQQ(surf, this); break;
                case EditorOperation.ShareToLinkedIn: ShareImage.ToLinkedIn(surf, this); break;
                case EditorOperation.Select:
                    // Freeze is used here, not the Undefined mode that the toolbar's select button
                    // sets.
                    surf.DrawingMode = DrawingModes.Freeze;
                    break;
                case EditorOperation.SelectAll:
                    surf.SelectAllElements();
                    break;
                case EditorOperation.FullScreenShow:
                    ShowFullScreen(surf);
                    break;
            }
        }

        /// <summary>
        /// Writes a PDF of one page the size of the image, holding the image.
        /// </summary>
        internal static void SavePdf(ISurface surf, string path) {
            using (MemoryStream png = new MemoryStream())
            using (PdfDocument document = new PdfDocument()) {
                // The surface is rendered to PNG in memory first, because the XImage below is
                // built from a stream.
                ImageOutput.SaveToStream(surf, png, new OutputSettings { Format = OutputFormat.png });
                // Rewinding is needed, since writing left the position at the end and XImage would
                // otherwise read nothing.
                png.Position = 0;
                PdfPage page = document.AddPage();
                using (XImage image = XImage.FromStream(png)) {
                    // Sizing the page from PointWidth and PointHeight makes the image fill the
                    // page from (0,0); these follow the image's resolution, so an 800x600 pixel
                    // image at 96 dpi gives a 600x450 point page.
                    page.Width = XUnit.FromPoint(image.PointWidth);
                    page.Height = XUnit.FromPoint(image.PointHeight);
                    // The graphics object is disposed before document.Save, so the drawing is
                    // complete when the file is written.
                    using (XGraphics graphics = XGraphics.FromPdfPage(page)) {
                        graphics.DrawImage(image, 0, 0);
                    }
                }
                document.Save(path);
            }
        }

        private void NewImage() {
            using (NewImageSettingForm form = new NewImageSettingForm()) {
                // Cancelling the dialog adds nothing.
                if (form.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                // When the clipboard option is chosen but GetImage returns null, this falls back
                // to a blank bitmap of the dialog's width, height and background colour, 32-bit
                // ARGB at 96 dpi.
                Image img = form.CreateFromClipboard ? ClipboardProcessor.GetImage() : null;
                if (img == null) {
                    img = ImageOperator.CreateEmptyBitmap(form.ResultWidth, form.ResultHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb, form.ResultBackColor, 96f, 96f);
                }
                AddSurface(new EditSurface(img) { ImageFullName = FileNameProcessor.GenerateFileName(FileNameRule.Simple) });
            }
        }

        /// <summary>
        /// Writes each image (only the modified ones unless the user asks for all) into the chosen folder and format.
        /// </summary>
        private void SaveAll() {
            using (SaveAllForm form = new SaveAllForm()) {
                // Cancelling the dialog saves nothing.
                if (form.ShowDialog(this) != DialogResult.OK) {
                    return;
                }
                foreach (EditSurface surf in surfaces) {
                    // An unmodified image is skipped unless the dialog's SaveUnmodified is set.
                    if (!surf.Modified && !form.SaveUnmodified) {
                        continue;
                    }
                    // Each file takes the image's current base name inside the chosen folder and
                    // format, so shot.png saved as jpg is written under the base name shot in
                    // SaveDirectory.
                    using (FileDestination dest = new FileDestination(form.SaveDirectory, Path.GetFileNameWithoutExtension(surf.ImageFullName), form.FileFormat)) {
                        // A failed export leaves that image marked modified under its old name and
                        // moves on to the next one; only successes take the new full path.
                        if (dest.Export(surf)) {
                            surf.ImageFullName = dest.FullPath;
                            surf.Modified = false;
                        }
                    }
                }
                tabImages.Invalidate();
            }
        }

        /// <summary>
        /// Shows the image alone on the whole screen until a click or a key.
        /// </summary>
        private void ShowFullScreen(EditSurface surf) {
            // The view is borderless, covers the whole screen this editor is on and has KeyPreview
            // set, so its KeyDown sees keys even while the PictureBox holds focus.
            using (Form view = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = Screen.FromControl(this).Bounds, BackColor = Color.Black, KeyPreview = true })
            using (PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, Image = surf.GetImageForExport() }) {
                view.Controls.Add(picture);
                picture.Click += (sender, e) => view.Close();
                view.KeyDown += (sender, e) => view.Close();
                // ShowDialog blocks until the click or key handler closes the view.
                view.ShowDialog(this);
                // The exported image is disposed once the dialog returns, reached through
                // picture.Image before the using blocks dispose the box and the view.
                picture.Image.Dispose();
            }
        }

        /// <summary>
        /// The setter goes through SetSurface so that binding, sizing and event wiring happen on
        /// every assignment, not only on the first.
        /// </summary>
        public EditSurface EdittingSurface {
            get { return edittingSurface; }
            private set { SetSurface(value); }
        }

        /// <summary>
        /// Both constructors are private, so instances can only be created from inside this class.
        /// </summary>
        private ImageEditorForm() {
            // InitializeComponent must run first, since InitializeTabs, the language texts and the
            // loop below all use the controls it creates.
            InitializeComponent();
            InitializeTabs();
            InitializeRibbon();
            OnLanguageChanged();
            // A handler on a static event keeps this form reachable; Dispose removes it.
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
            // Docked controls are laid out from the back of the z-order to the front, so bringing
            // them forward in this order docks the menu, tool bars, status bar and tab strip first
            // and leaves the frontmost panelImg to fill the rest.
            foreach (Control control in new Control[] { menuEditorMain, toolStripDrawing, toolStripProperties, statusStripBottom, tabImages, panelImg }) {
                control.BringToFront();
            }
        }

        /// <summary>
        /// A partial method: when no other part of the class implements it, the compiler drops the
        /// call in the constructor.
        /// </summary>
        partial void InitializeRibbon();

        /// <summary>
        /// Called from SetSurface with the previous and the new surface, either of which may be
        /// null; like InitializeRibbon, its calls vanish without an implementation.
        /// </summary>
        partial void OnRibbonSurfaceChanged(EditSurface oldSurf, EditSurface newSurf);

        /// <summary>
        /// Sets the editing surface after full construction but adds it neither to surfaces nor to
        /// a tab.
        /// </summary>
        private ImageEditorForm(EditSurface surf) : this() {
            EdittingSurface = surf;
        }

        /// <summary>
        /// The order matters here. Fields are bound before the surface is attached, so the property
        /// toolbar already reflects the surface's values. The surface is then sized against the
        /// panel before it is added as a child control.
        /// </summary>
        private void SetSurface(EditSurface surf) {
            // The old surface is read before RemoveSurface clears the field, so the ribbon hears
            // about both.
            EditSurface oldSurf = edittingSurface;
            RemoveSurface();
            // With null the panel stays empty and the toolbar bindings are not renewed.
            if (surf == null) {
                OnRibbonSurfaceChanged(oldSurf, null);
                return;
            }
            BindSurfaceFieldAndControls(surf);

            // Attach surface
            edittingSurface = surf;
            // Measure parent
            edittingSurface.ResizeByParent(panelImg.ClientSize.Width, panelImg.ClientSize.Height);

            // Visible is set again because RemoveSurface hid the surface when it was last swapped
            // out.
            this.panelImg.Controls.Add(edittingSurface);
            edittingSurface.Visible = true;

            // Stretch the surface so it at least fills the panel's client area. For example, a
            // 400x300 surface in a panel with a 734x335 client area becomes 734x335. A larger
            // surface keeps its size, and the panel's AutoScroll scrolls it.
            if (edittingSurface.Width < panelImg.ClientSize.Width) {
                edittingSurface.Width = panelImg.ClientSize.Width;
            }
            if (edittingSurface.Height < panelImg.ClientSize.Height) {
                edittingSurface.Height = panelImg.ClientSize.Height;
            }

            // RemoveSurface takes this handler off again, so only the attached surface updates the
            // cursor label.
            edittingSurface.MouseMove += OnSurfaceMouseMove;
            // This subscribes on every SetSurface call. The direct call below fills the size label
            // right away instead of waiting for the first size change.
            surf.SurfaceSizeChanged += OnSurfaceSizeChanged;
            OnSurfaceSizeChanged(this, null);
            OnRibbonSurfaceChanged(oldSurf, surf);
        }

        /// <summary>
        /// The surface put aside is hidden, so bindings that check the editing surface leave it alone.
        /// </summary>
        private void RemoveSurface() {
            // Each step undoes one in SetSurface: both handlers come off, the surface is hidden
            // and leaves the panel, and the field is cleared. Nothing is disposed; the surface
            // stays in surfaces until its tab closes.
            if (edittingSurface != null) {
                edittingSurface.MouseMove -= OnSurfaceMouseMove;
                edittingSurface.SurfaceSizeChanged -= OnSurfaceSizeChanged;
                edittingSurface.Visible = false;
                panelImg.Controls.Remove(edittingSurface);
                edittingSurface = null;
            }
        }

        /// <summary>
        /// The label shows the image size, then the panel client size, for example "800x600 734,
        /// 335". The event arguments are never read, which is why passing null is allowed.
        /// </summary>
        private void OnSurfaceSizeChanged(object sender, EventArgs eventArgs) {
            // Reads edittingSurface without a check, so it may run only while a surface is
            // attached: from SetSurface and from that surface's own size event.
            staLabelImgSize.Text =
                edittingSurface.Image.Width +
                "x" +
                edittingSurface.Image.Height +
                " " +
                panelImg.ClientSize.Width +
                ", " +
                panelImg.ClientSize.Height;
        }

        /// <summary>
        /// Resize can fire before any surface is attached, so the null check is needed here even
        /// though most other handlers omit it.
        /// </summary>
        private void ImageEditorForm_Resize(object sender, EventArgs e) {
            // Only ResizeByParent runs here; the stretch to the panel size that SetSurface does
            // after attaching is not repeated.
            if (edittingSurface != null) {
                edittingSurface.ResizeByParent(panelImg.ClientSize.Width, panelImg.ClientSize.Height);
            }
        }

        /// <summary>
        /// The coordinates are in surface control space, as reported by the surface's MouseMove.
        /// </summary>
        private void OnSurfaceMouseMove(object sender, MouseEventArgs e) {
            staLabelCursorPos.Text =
                e.Location.X.ToString() +
                "," + e.Location.Y.ToString();
        }

        /// <summary>
        /// Undefined means no drawing tool is active, which puts the surface in plain selection
        /// mode.
        /// </summary>
        private void tsDrawBtnSelect_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Undefined;
        }

        /// <summary>
        /// These drawing buttons only change DrawingMode; no element is created at this point.
        /// </summary>
        private void tsDrawBtnLine_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Line;
        }

        private void tsDrawBtnArrow_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Arrow;
        }

        private void tsDrawBtnRectangle_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Rectangle;
        }

        private void tsDrawBtnEllipse_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Ellipse;
        }

        private void tsDrawBtnCurve_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Curve;
        }

        private void tsDrawBtnText_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Text;
        }

        private void tsDrawBtnStep_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Step;
        }

        /// <summary>
        /// Each filter tool has its own drawing mode, which gives the filter kind; the kind is no
        /// shared field, so a highlight drawn after a pixelate still highlights.
        /// </summary>
        private void tsEffBtnPixelize_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Pixelate;
        }

        private void tsEffBtnHightLight_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Highlight;
        }
        
        private void tsOperBtnCut_Click(object sender, EventArgs e) {
            // Crop is a drawing mode, so the area is picked on the surface, unlike the rotate and
            // resize buttons, which change the bitmap at once.
            edittingSurface.DrawingMode = DrawingModes.Crop;
        }

        private void tsOperBtnRotate_Click(object sender, EventArgs e) {
            // Each click rotates by another 90 degrees. Four clicks bring the image back to its
            // starting orientation.
            edittingSurface.ApplyBitmapEffect(new RotateEffect(90));
        }

        private void tsOperBtnMagnify_Click(object sender, EventArgs e) {
            Msgbox.warning("放大后再缩小会变模糊，要改：放大或缩小地查看，不能模糊；图像本身的缩放，可以模糊。", "");
            // Doubles both dimensions. For example, 800x600 becomes 1600x1200.
            ResizeEffect resizer = new ResizeEffect(edittingSurface.Image.Width * 2, edittingSurface.Image.Height * 2, true);
            edittingSurface.ApplyBitmapEffect(resizer);
        }

        private void tsOperBtnRotateMinify_Click(object sender, EventArgs e) {
            // Integer division truncates odd sizes. For example, 801x601 becomes 400x300, and a
            // 1x1 image would ask for 0x0.
            ResizeEffect resizer = new ResizeEffect(edittingSurface.Image.Width / 2, edittingSurface.Image.Height / 2, true);
            edittingSurface.ApplyBitmapEffect(resizer);
        }

        /// <summary>
        /// InitializeComponent wires both the Blur menu item and the tsEffBtnBlur toolbar button to
        /// this handler.
        /// </summary>
        private void menuMoreEffBlur_Click(object sender, EventArgs e) {
            edittingSurface.DrawingMode = DrawingModes.Blur;
        }

        private void menuMoreEffTornEdge_Click(object sender, EventArgs e) {
            // This and the next four menu effects each build an effect with its parameterless
            // constructor and hand it to ApplyBitmapEffect, as the rotate and resize buttons do.
            TornEdgeEffect effect = new TornEdgeEffect();
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreEffBorder_Click(object sender, EventArgs e) {
            BorderEffect effect = new BorderEffect();
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreEffGrayScale_Click(object sender, EventArgs e) {
            GrayscaleEffect effect = new GrayscaleEffect();
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreEffShadow_Click(object sender, EventArgs e) {
            DropShadowEffect effect = new DropShadowEffect();
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreEffReverse_Click(object sender, EventArgs e) {
            InvertEffect effect = new InvertEffect();
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreEffSharpen_Click(object sender, EventArgs e) {
            Msgbox.warning("锐化问题：只支持部分像素格式的图片，24位的和32位的，其它的不支持。", "");
            // 0.5f is the sharpen strength handed to SharpenEffect.
            SharpenEffect effect = new SharpenEffect(0.5f);
            edittingSurface.ApplyBitmapEffect(effect);
        }

        private void menuMoreOperHR_Click(object sender, EventArgs e) {
            // RotateFlip changes the bitmap in place rather than going through ApplyBitmapEffect.
            // Invalidate is required, or the old pixels stay on screen until the next repaint.
            edittingSurface.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            edittingSurface.Invalidate();
        }

        private void menuMoreEffVR_Click(object sender, EventArgs e) {
            // Rotate180FlipX gives the same result as RotateNoneFlipY, which is a vertical flip.
            edittingSurface.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
            edittingSurface.Invalidate();
        }

        private void menuMoreOperChgCanvas_Click(object sender, EventArgs e) {
            // Adds 20 pixels on each of the four sides. For example, 800x600 becomes 840x640.
            ResizeCanvasEffect effect = new ResizeCanvasEffect(20, 20, 20, 20);
            edittingSurface.ApplyBitmapEffect(effect);
        }

        /// <summary>
        /// If the dialog is cancelled, the field is left unchanged.
        /// </summary>
        private void tsPropBtnFillColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                // The Field only carries a type and a value: SetFieldValue stores the colour on
                // the aggregator, and OwnPropertyChanged then reports the change to it. The
                // thickness and arrow-head items below use the same two steps.
                Field fFillColor = new Field(FieldType.FILL_COLOR);
                fFillColor.Value = colorDialog.Color;
                edittingSurface.FieldAggregator.SetFieldValue(fFillColor.FieldType, fFillColor.Value);
                edittingSurface.FieldAggregator.OwnPropertyChanged(fFillColor, new PropertyChangedEventArgs(""));
            }
        }

        private void tsPropBtnLineColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                Field fLineColor = new Field(FieldType.LINE_COLOR);
                fLineColor.Value = colorDialog.Color;
                edittingSurface.FieldAggregator.SetFieldValue(fLineColor.FieldType, fLineColor.Value);
                edittingSurface.FieldAggregator.OwnPropertyChanged(fLineColor, new PropertyChangedEventArgs(""));
            }
        }

        private void tsPropSplitBtnLineWidth_ButtonClick(object sender, EventArgs e) {

        }

        /// <summary>
        /// The three thickness items set 1, 2 and 5 pixels, matching their menu texts.
        /// </summary>
        private void 像素ToolStripMenuItem_Click(object sender, EventArgs e) {
            Field fLineThickness = new Field(FieldType.LINE_THICKNESS);
            fLineThickness.Value = 1;
            edittingSurface.FieldAggregator.SetFieldValue(fLineThickness.FieldType, fLineThickness.Value);
            // The value is stored before the change is reported, so listeners read the new
            // thickness.
            edittingSurface.FieldAggregator.OwnPropertyChanged(fLineThickness, new PropertyChangedEventArgs(""));
        }

        private void 像素ToolStripMenuItem1_Click(object sender, EventArgs e) {
            Field fLineThickness = new Field(FieldType.LINE_THICKNESS);
            fLineThickness.Value = 2;
            edittingSurface.FieldAggregator.SetFieldValue(fLineThickness.FieldType, fLineThickness.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fLineThickness, new PropertyChangedEventArgs(""));
        }

        private void 像素ToolStripMenuItem2_Click(object sender, EventArgs e) {
            Field fLineThickness = new Field(FieldType.LINE_THICKNESS);
            fLineThickness.Value = 5;
            edittingSurface.FieldAggregator.SetFieldValue(fLineThickness.FieldType, fLineThickness.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fLineThickness, new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// The four arrow-head items differ only in the ArrowHeadCombination value they store.
        /// </summary>
        private void 终点ToolStripMenuItem_Click(object sender, EventArgs e) {
            Field fArrowHeads = new Field(FieldType.ARROWHEADS);
            fArrowHeads.Value = ArrowContainer.ArrowHeadCombination.END_POINT;
            edittingSurface.FieldAggregator.SetFieldValue(fArrowHeads.FieldType, fArrowHeads.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fArrowHeads, new PropertyChangedEventArgs(""));
        }

        private void 起点ToolStripMenuItem_Click(object sender, EventArgs e) {
            Field fArrowHeads = new Field(FieldType.ARROWHEADS);
            fArrowHeads.Value = ArrowContainer.ArrowHeadCombination.START_POINT;
            edittingSurface.FieldAggregator.SetFieldValue(fArrowHeads.FieldType, fArrowHeads.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fArrowHeads, new PropertyChangedEventArgs(""));
        }

        private void 两端ToolStripMenuItem_Click(object sender, EventArgs e) {
            Field fArrowHeads = new Field(FieldType.ARROWHEADS);
            fArrowHeads.Value = ArrowContainer.ArrowHeadCombination.BOTH;
            edittingSurface.FieldAggregator.SetFieldValue(fArrowHeads.FieldType, fArrowHeads.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fArrowHeads, new PropertyChangedEventArgs(""));
        }

        private void 两端都无ToolStripMenuItem_Click(object sender, EventArgs e) {
            Field fArrowHeads = new Field(FieldType.ARROWHEADS);
            fArrowHeads.Value = ArrowContainer.ArrowHeadCombination.NONE;
            edittingSurface.FieldAggregator.SetFieldValue(fArrowHeads.FieldType, fArrowHeads.Value);
            edittingSurface.FieldAggregator.OwnPropertyChanged(fArrowHeads, new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// The CanUndo guard makes a shortcut press with nothing to undo a no-op. The enabled state
        /// is refreshed afterwards so the menu matches the remaining history.
        /// </summary>
        private void menuEditCancel_Click(object sender, EventArgs e) {
            if (edittingSurface.CanUndo) {
                edittingSurface.Undo();
            }
            menuEditCancel.Enabled = edittingSurface.CanUndo;
        }

        private void menuEditRedo_Click(object sender, EventArgs e) {
            if (edittingSurface.CanRedo) {
                edittingSurface.Redo();
            }
            menuEditRedo.Enabled = edittingSurface.CanRedo;
        }

        /// <summary>
        /// The undo and redo items start disabled and are only re-evaluated here and after each
        /// undo or redo.
        /// </summary>
        private void menuEdit_Click(object sender, EventArgs e) {
            // With no image open the items keep whatever state they had.
            if (edittingSurface != null) {
                menuEditCancel.Enabled = edittingSurface.CanUndo;
                menuEditRedo.Enabled = edittingSurface.CanRedo;
            }
        }

        /// <summary>
        /// The menu's Save does what the ribbon's does: back into the image's file, or through the save dialog.
        /// </summary>
        private void menuFileSave_Click(object sender, EventArgs e) {
            if (edittingSurface != null) {
                SaveSurface(edittingSurface, null);
            }
        }

        private void tsPropLabelFillColor_Click(object sender, EventArgs e) {

        }

        private void tsPropLabelLineColor_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Each binding keeps a toolbar control and a surface field in sync in both directions.
        /// Font size goes through StringFloatConverter, so the combo text "12" becomes 12f. The
        /// checked-state and alignment bindings have no validator.
        /// </summary>
        private void BindSurfaceFieldAndControls(Surface surf) {
            new BidirectionalBinding(this.tsPropLabelFillColor, "SelectedColor",
                                     surf.FieldAggregator.GetField(FieldType.FILL_COLOR), "Value",
                                     NotNullValidator.GetInstance());
            new BidirectionalBinding(this.tsPropLabelLineColor, "SelectedColor",
                                     surf.FieldAggregator.GetField(FieldType.LINE_COLOR), "Value",
                                     NotNullValidator.GetInstance());
            new BidirectionalBinding(this.tsPropCBLineFont, "Text",
                                     surf.FieldAggregator.GetField(FieldType.FONT_FAMILY), "Value",
                                     NotNullValidator.GetInstance());
            new BidirectionalBinding(this.tsPropCBSize, "Text",
                                     surf.FieldAggregator.GetField(FieldType.FONT_SIZE), "Value",
                                     StringFloatConverter.GetInstance(),
                                     NotNullValidator.GetInstance());
            new BidirectionalBinding(this.tsPropBtnBold, "Checked",
                                     surf.FieldAggregator.GetField(FieldType.FONT_BOLD), "Value");
            new BidirectionalBinding(this.tsPropBtnItalic, "Checked",
                                     surf.FieldAggregator.GetField(FieldType.FONT_ITALIC), "Value");
            new BidirectionalBinding(this.tsPropBtnUnderline, "Checked",
                                     surf.FieldAggregator.GetField(FieldType.FONT_UNDERLINE), "Value");
            // The values travel through the Tag of each drop-down item, set in
            // InitializeComponent; choosing tsMenuHACenter stores HAlignment.Center in the field.
            new BidirectionalBinding(this.tsPropDDBtnHAlign, "SelectedTag",
                                     surf.FieldAggregator.GetField(FieldType.TEXT_HORIZONTAL_ALIGNMENT),
                                     "Value");
            // The vertical alignment button starts disabled in InitializeComponent; the binding is
            // created for it all the same.
            new BidirectionalBinding(this.tsPropDDBtnVAlign, "SelectedTag",
                                     surf.FieldAggregator.GetField(FieldType.TEXT_VERTICAL_ALIGNMENT),
                                     "Value");
        }

        /// <summary>
        /// Every tab is closed, each modified image offered for saving; cancelling keeps the window.
        /// </summary>
        private void ImageEditorForm_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = !tabImages.CloseAllPages();
        }

        /// <summary>
        /// These values are written into the controls, and through the bindings into the surface's
        /// fields if a surface is already bound. "12" must be one of tsPropCBSize's items, because
        /// that combo box is a DropDownList.
        /// </summary>
        private void ImageEditorForm_Load(object sender, EventArgs e) {
            // Init Property Controls
            this.tsPropCBSize.Text = "12";
            this.tsPropDDBtnHAlign.SelectedTag = HAlignment.Left;
            this.tsPropDDBtnVAlign.SelectedTag = VAlignment.Top;
        }

        /// <summary>
        /// The chosen file opens in a new tab; if it cannot be read, nothing changes.
        /// </summary>
        private void menuFileOpen_Click(object sender, EventArgs e) {
            // The dialog has no owner and no initial folder. The filter has three entries: all
            // listed image types, then those other than png, then png alone.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All image files|*.bmp;*.jpg;*.jpeg;*.gif;*.ico;*.png" +
                "|Bitmap files(*.bmp;*.jpg;*.jpeg;*.gif;*.ico)|*.bmp;*.jpg;*.jpeg;*.gif;*.ico" +
                "|Meta files(*.png)|*.png";
            openFileDialog.Title = "Pictor image editor";
            openFileDialog.ShowHelp = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    OpenFile(openFileDialog.FileName);
                } catch (Exception ex) {
                    Msgbox.error(ex.Message, "");
                    // The log line carries the file name as well as the exception message.
                    log.Error("Failed to open file " + openFileDialog.FileName + ", " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies the whole surface, not the selected elements. Any failure is logged and shown
        /// rather than propagated.
        /// </summary>
        private void menuFileCopy_Click(object sender, EventArgs e) {
            try {
                // The using block disposes the exported image once it has been handed to
                // ClipboardProcessor.
                using (Image image = edittingSurface.GetImageForExport()) {
                    ClipboardProcessor.SetClipboardData(image);
                }
            } catch (Exception ex) {
                string errorMsg = "Failed to copy surface to clipboard, " + ex.Message;
                log.Error(errorMsg);
                Msgbox.error(errorMsg, "");
            }
        }

        /// <summary>
        /// With no selection, Ctrl+C falls back to copying the whole image to the clipboard.
        /// </summary>
        private void menuEditCopy_Click(object sender, EventArgs e) {
            if (edittingSurface.HasSelectedElements) {
                edittingSurface.CopySelectedElements();
            } else {
                menuFileCopy_Click(sender, e);
            }
        }

        /// <summary>
        /// Cut and paste have Ctrl+X and Ctrl+V shortcuts set in InitializeComponent; delete and
        /// duplicate have none. Each of these calls acts on the surface without a null check.
        /// </summary>
        private void menuEditCut_Click(object sender, EventArgs e) {
            edittingSurface.CutSelectedElements();
        }

        private void menuEditPaste_Click(object sender, EventArgs e) {
            edittingSurface.PasteElementFromClipboard();
        }

        private void menuEditDepulate_Click(object sender, EventArgs e) {
            edittingSurface.DuplicateSelectedElements();
        }

        private void menuEditDelete_Click(object sender, EventArgs e) {
            edittingSurface.RemoveSelectedElements();
        }
      
        /// <summary>
        /// The surface gets the first chance at a key. Only unhandled keys reach the base class,
        /// which runs menu shortcuts such as Ctrl+Z. While KeysLocked is set, returning false
        /// without calling the base class also suppresses those menu shortcuts.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // With no image open every key goes straight to the base handling, so the menu
            // shortcuts still work.
            if (edittingSurface == null) {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (!edittingSurface.KeysLocked) {
                // A key the surface handles is consumed here and reaches neither the menus nor the
                // focused control.
                if (edittingSurface.ProcessCmdKey(keyData)) {
                    return true;
                }

                // Unhandled keys reach the menu shortcuts. A menu item answers its shortcut only
                // while enabled, so Ctrl+Z and Ctrl+Y act once menuEdit_Click, or a previous undo
                // or redo, has enabled them.
                return base.ProcessCmdKey(ref msg, keyData);
            }

            return false;
        }

        /// <summary>
        /// The title names the program; the older menu and tool bars speak the chosen language.
        /// </summary>
        private void OnLanguageChanged() {
            // Runs once from the constructor and again on every LanguageChanged. Items not set
            // here, such as the File menu, the effects and operations menus and the vertical
            // alignment items, keep the text from InitializeComponent.
            Text = App.Name;
            menuEdit.Text = LangEx.Get("ButtonEdit");
            menuEditCancel.Text = LangEx.Get("editorUndo");
            menuEditRedo.Text = LangEx.Get("ImageEditorMenuRedo");
            menuEditCopy.Text = LangEx.Get("ImageEditorMenuCopy");
            menuEditCut.Text = LangEx.Get("ImageEditorMenuCut");
            menuEditPaste.Text = LangEx.Get("ImageEditorMenuPaste");
            menuEditDelete.Text = LangEx.Get("ImageEditorMenuDelete");
            menuEditDepulate.Text = LangEx.Get("ImageEditorMenuDuplicate");
            tsDrawBtnSelect.Text = LangEx.Get("ImageEditorRibbonSelect");
            tsDrawBtnLine.Text = LangEx.Get("editorLine");
            tsDrawBtnArrow.Text = LangEx.Get("editorArrow");
            tsDrawBtnRectangle.Text = LangEx.Get("editorRectangle");
            tsDrawBtnEllipse.Text = LangEx.Get("editorEllipse");
            tsDrawBtnText.Text = LangEx.Get("editorText");
            tsDrawBtnCurve.Text = LangEx.Get("ImageEditorRibbonCurve");
            tsDrawBtnStep.Text = LangEx.Get("ImageEditorRibbonStep");
            tsEffBtnPixelize.Text = LangEx.Get("ImageEditorRibbonPixelate");
            tsEffBtnBlur.Text = LangEx.Get("ImageEditorRibbonSmoothBlur");
            tsEffBtnHightLight.Text = LangEx.Get("editorHighLight");
            tsOperBtnCut.Text = LangEx.Get("ImageEditorRibbonCrop");
            tsMenuHALeft.Text = LangEx.Get("Left");
            tsMenuHACenter.Text = LangEx.Get("Center");
            tsMenuHARight.Text = LangEx.Get("Right");
        }

        protected override void Dispose(bool disposing) {
            // The static event handler is removed first, on every Dispose call, so the language
            // processor no longer calls into this form or keeps it alive.
            LanguageProcessor.LanguageChanged -= OnLanguageChanged;
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, item and Click wiring of the menus and tool bars and sets their
        /// initial state: undo and redo disabled, vertical alignment disabled, the size list from 5
        /// to 128 as a DropDownList, an auto-scrolling panelImg, and the form's FormClosing, Load
        /// and Resize handlers. tabImages is not created here, and the docking order is set later
        /// in the constructor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditorForm));
            this.toolStripDrawing = new System.Windows.Forms.ToolStrip();
            this.tsDrawBtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnLine = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnArrow = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnText = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnCurve = new System.Windows.Forms.ToolStripButton();
            this.tsDrawBtnStep = new System.Windows.Forms.ToolStripButton();
            this.tsEffBtnBlur = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsEffBtnPixelize = new System.Windows.Forms.ToolStripButton();
            this.tsEffBtnHightLight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOperBtnCut = new System.Windows.Forms.ToolStripButton();
            this.tsOperBtnRotate = new System.Windows.Forms.ToolStripButton();
            this.tsOperBtnMagnify = new System.Windows.Forms.ToolStripButton();
            this.tsOperBtnRotateMinify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panelImg = new System.Windows.Forms.Panel();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.staLabelImgSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.staLabelCursorPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuEditorMain = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditDepulate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffects = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffBorder = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffShadow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffGrayScale = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffBlur = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffSharpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffTornEdge = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreOper = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreOperHR = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreEffVR = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMoreOperChgCanvas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripProperties = new System.Windows.Forms.ToolStrip();
            this.tsPropLabelFillColor = new Zenvitor.ScreenCapture.Controls.ToolStripFillColorButton();
            this.tsPropLabelLineColor = new Zenvitor.ScreenCapture.Controls.ToolStripLineColorButton();
            this.tsPropSplitBtnLineWidth = new System.Windows.Forms.ToolStripSplitButton();
            this.像素ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.像素ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.像素ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPropSplitBtnArrowHead = new System.Windows.Forms.ToolStripSplitButton();
            this.终点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.起点ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.两端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.两端都无ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPropLabelLineFont = new System.Windows.Forms.ToolStripLabel();
            this.tsPropCBLineFont = new Zenvitor.ScreenCapture.Controls.ToolStripFontFamilyComboBox();
            this.tsPropLabelSize = new System.Windows.Forms.ToolStripLabel();
            this.tsPropCBSize = new Zenvitor.ScreenCapture.Controls.ToolStripBindableComboBox();
            this.tsPropBtnBold = new Zenvitor.ScreenCapture.Controls.ToolStripBindableButton();
            this.tsPropBtnItalic = new Zenvitor.ScreenCapture.Controls.ToolStripBindableButton();
            this.tsPropBtnUnderline = new Zenvitor.ScreenCapture.Controls.ToolStripBindableButton();
            this.tsPropDDBtnHAlign = new Zenvitor.ScreenCapture.Controls.ToolStripBindableDropDownButton();
            this.tsMenuHALeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuHACenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuHARight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPropDDBtnVAlign = new Zenvitor.ScreenCapture.Controls.ToolStripBindableDropDownButton();
            this.tsMenuVATop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuVACenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuVABottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDrawing.SuspendLayout();
            this.statusStripBottom.SuspendLayout();
            this.menuEditorMain.SuspendLayout();
            this.toolStripProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripDrawing
            // 
            this.toolStripDrawing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsDrawBtnSelect,
                this.tsDrawBtnLine,
                this.tsDrawBtnArrow,
                this.tsDrawBtnRectangle,
                this.tsDrawBtnEllipse,
                this.tsDrawBtnText,
                this.tsDrawBtnCurve,
                this.tsDrawBtnStep,
                this.toolStripSeparator2,
                this.tsEffBtnPixelize,
                this.tsEffBtnBlur,
                this.tsEffBtnHightLight,
                this.toolStripSeparator1,
                this.tsOperBtnCut,
                this.tsOperBtnRotate,
                this.tsOperBtnMagnify,
                this.tsOperBtnRotateMinify,
                this.toolStripSeparator3});
            this.toolStripDrawing.Location = new System.Drawing.Point(0, 25);
            this.toolStripDrawing.Name = "toolStripDrawing";
            this.toolStripDrawing.Size = new System.Drawing.Size(738, 55);
            this.toolStripDrawing.TabIndex = 0;
            this.toolStripDrawing.Text = "toolStrip1";
            // 
            // tsDrawBtnSelect
            // 
            this.tsDrawBtnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnSelect.Image")));
            this.tsDrawBtnSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnSelect.Name = "tsDrawBtnSelect";
            this.tsDrawBtnSelect.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnSelect.Text = "清除操作状态";
            this.tsDrawBtnSelect.Click += new System.EventHandler(this.tsDrawBtnSelect_Click);
            // 
            // tsDrawBtnLine
            // 
            this.tsDrawBtnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnLine.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnLine.Image")));
            this.tsDrawBtnLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnLine.Name = "tsDrawBtnLine";
            this.tsDrawBtnLine.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnLine.Text = "直线";
            this.tsDrawBtnLine.Click += new System.EventHandler(this.tsDrawBtnLine_Click);
            // 
            // tsDrawBtnArrow
            // 
            this.tsDrawBtnArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnArrow.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnArrow.Image")));
            this.tsDrawBtnArrow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnArrow.Name = "tsDrawBtnArrow";
            this.tsDrawBtnArrow.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnArrow.Text = "箭头";
            this.tsDrawBtnArrow.Click += new System.EventHandler(this.tsDrawBtnArrow_Click);
            // 
            // tsDrawBtnRectangle
            // 
            this.tsDrawBtnRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnRectangle.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnRectangle.Image")));
            this.tsDrawBtnRectangle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnRectangle.Name = "tsDrawBtnRectangle";
            this.tsDrawBtnRectangle.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnRectangle.Text = "矩形";
            this.tsDrawBtnRectangle.Click += new System.EventHandler(this.tsDrawBtnRectangle_Click);
            // 
            // tsDrawBtnEllipse
            // 
            this.tsDrawBtnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnEllipse.Image")));
            this.tsDrawBtnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnEllipse.Name = "tsDrawBtnEllipse";
            this.tsDrawBtnEllipse.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnEllipse.Text = "椭圆";
            this.tsDrawBtnEllipse.Click += new System.EventHandler(this.tsDrawBtnEllipse_Click);
            // 
            // tsDrawBtnText
            // 
            this.tsDrawBtnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnText.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnText.Image")));
            this.tsDrawBtnText.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnText.Name = "tsDrawBtnText";
            this.tsDrawBtnText.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnText.Text = "文字";
            this.tsDrawBtnText.Click += new System.EventHandler(this.tsDrawBtnText_Click);
            // 
            // tsDrawBtnCurve
            // 
            this.tsDrawBtnCurve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnCurve.Image = ((System.Drawing.Image)(resources.GetObject("tsDrawBtnCurve.Image")));
            this.tsDrawBtnCurve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnCurve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDrawBtnCurve.Name = "tsDrawBtnCurve";
            this.tsDrawBtnCurve.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnCurve.Text = "toolStripButton1";
            this.tsDrawBtnCurve.Click += new System.EventHandler(this.tsDrawBtnCurve_Click);
            // 
            // tsDrawBtnStep
            // 
            this.tsDrawBtnStep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDrawBtnStep.Image = ResMgr.Table.QuickEditToolbarSeriesNormal;
            this.tsDrawBtnStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsDrawBtnStep.Name = "tsDrawBtnStep";
            this.tsDrawBtnStep.Size = new System.Drawing.Size(52, 52);
            this.tsDrawBtnStep.Click += new System.EventHandler(this.tsDrawBtnStep_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // tsEffBtnPixelize
            // 
            this.tsEffBtnPixelize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEffBtnPixelize.Image = ((System.Drawing.Image)(resources.GetObject("tsEffBtnPixelize.Image")));
            this.tsEffBtnPixelize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsEffBtnPixelize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEffBtnPixelize.Name = "tsEffBtnPixelize";
            this.tsEffBtnPixelize.Size = new System.Drawing.Size(52, 52);
            this.tsEffBtnPixelize.Text = "像素化";
            this.tsEffBtnPixelize.Click += new System.EventHandler(this.tsEffBtnPixelize_Click);
            // 
            // tsEffBtnBlur
            // 
            this.tsEffBtnBlur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEffBtnBlur.Image = ResMgr.Table.QuickEditToolbarBlurNormal;
            this.tsEffBtnBlur.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsEffBtnBlur.Name = "tsEffBtnBlur";
            this.tsEffBtnBlur.Size = new System.Drawing.Size(52, 52);
            this.tsEffBtnBlur.Click += new System.EventHandler(this.menuMoreEffBlur_Click);
            // 
            // tsEffBtnHightLight
            // 
            this.tsEffBtnHightLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEffBtnHightLight.Image = ((System.Drawing.Image)(resources.GetObject("tsEffBtnHightLight.Image")));
            this.tsEffBtnHightLight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsEffBtnHightLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEffBtnHightLight.Name = "tsEffBtnHightLight";
            this.tsEffBtnHightLight.Size = new System.Drawing.Size(52, 52);
            this.tsEffBtnHightLight.Text = "高亮";
            this.tsEffBtnHightLight.Click += new System.EventHandler(this.tsEffBtnHightLight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // tsOperBtnCut
            // 
            this.tsOperBtnCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOperBtnCut.Image = ((System.Drawing.Image)(resources.GetObject("tsOperBtnCut.Image")));
            this.tsOperBtnCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsOperBtnCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperBtnCut.Name = "tsOperBtnCut";
            this.tsOperBtnCut.Size = new System.Drawing.Size(52, 52);
            this.tsOperBtnCut.Text = "裁剪";
            this.tsOperBtnCut.Click += new System.EventHandler(this.tsOperBtnCut_Click);
            // 
            // tsOperBtnRotate
            // 
            this.tsOperBtnRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOperBtnRotate.Image = ((System.Drawing.Image)(resources.GetObject("tsOperBtnRotate.Image")));
            this.tsOperBtnRotate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsOperBtnRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperBtnRotate.Name = "tsOperBtnRotate";
            this.tsOperBtnRotate.Size = new System.Drawing.Size(52, 52);
            this.tsOperBtnRotate.Text = "旋转";
            this.tsOperBtnRotate.Click += new System.EventHandler(this.tsOperBtnRotate_Click);
            // 
            // tsOperBtnMagnify
            // 
            this.tsOperBtnMagnify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOperBtnMagnify.Image = ((System.Drawing.Image)(resources.GetObject("tsOperBtnMagnify.Image")));
            this.tsOperBtnMagnify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsOperBtnMagnify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperBtnMagnify.Name = "tsOperBtnMagnify";
            this.tsOperBtnMagnify.Size = new System.Drawing.Size(52, 52);
            this.tsOperBtnMagnify.Text = "放大为200%";
            this.tsOperBtnMagnify.Click += new System.EventHandler(this.tsOperBtnMagnify_Click);
            // 
            // tsOperBtnRotateMinify
            // 
            this.tsOperBtnRotateMinify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOperBtnRotateMinify.Image = ((System.Drawing.Image)(resources.GetObject("tsOperBtnRotateMinify.Image")));
            this.tsOperBtnRotateMinify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsOperBtnRotateMinify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOperBtnRotateMinify.Name = "tsOperBtnRotateMinify";
            this.tsOperBtnRotateMinify.Size = new System.Drawing.Size(52, 52);
            this.tsOperBtnRotateMinify.Text = "缩小为50%";
            this.tsOperBtnRotateMinify.Click += new System.EventHandler(this.tsOperBtnRotateMinify_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // panelImg
            // 
            this.panelImg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelImg.AutoScroll = true;
            this.panelImg.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelImg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelImg.Location = new System.Drawing.Point(0, 122);
            this.panelImg.Name = "panelImg";
            this.panelImg.Size = new System.Drawing.Size(738, 339);
            this.panelImg.TabIndex = 1;
            // 
            // statusStripBottom
            // 
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.staLabelImgSize,
                this.staLabelCursorPos});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 464);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.Size = new System.Drawing.Size(738, 22);
            this.statusStripBottom.TabIndex = 3;
            this.statusStripBottom.Text = "statusStrip1";
            // 
            // staLabelImgSize
            // 
            this.staLabelImgSize.Name = "staLabelImgSize";
            this.staLabelImgSize.Size = new System.Drawing.Size(102, 17);
            this.staLabelImgSize.Text = "";
            // 
            // staLabelCursorPos
            // 
            this.staLabelCursorPos.Name = "staLabelCursorPos";
            this.staLabelCursorPos.Size = new System.Drawing.Size(116, 17);
            this.staLabelCursorPos.Text = "";
            // 
            // menuEditorMain
            // 
            this.menuEditorMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuFile,
                this.menuEdit,
                this.menuMoreEffects,
                this.menuMoreOper});
            this.menuEditorMain.Location = new System.Drawing.Point(0, 0);
            this.menuEditorMain.Name = "menuEditorMain";
            this.menuEditorMain.Size = new System.Drawing.Size(738, 25);
            this.menuEditorMain.TabIndex = 4;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuFileOpen,
                this.menuFileSave,
                this.menuFileCopy});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(44, 21);
            this.menuFile.Text = "文件";
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Size = new System.Drawing.Size(148, 22);
            this.menuFileOpen.Text = "打开";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            // 
            // menuFileSave
            // 
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Size = new System.Drawing.Size(148, 22);
            this.menuFileSave.Text = "保存";
            this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
            // 
            // menuFileCopy
            // 
            this.menuFileCopy.Name = "menuFileCopy";
            this.menuFileCopy.Size = new System.Drawing.Size(148, 22);
            this.menuFileCopy.Text = "复制到剪贴板";
            this.menuFileCopy.Click += new System.EventHandler(this.menuFileCopy_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuEditCancel,
                this.menuEditRedo,
                this.toolStripSeparator4,
                this.menuEditCopy,
                this.menuEditCut,
                this.menuEditPaste,
                this.menuEditDelete,
                this.toolStripSeparator5,
                this.menuEditDepulate});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(44, 21);
            this.menuEdit.Text = "编辑";
            this.menuEdit.Click += new System.EventHandler(this.menuEdit_Click);
            // 
            // menuEditCancel
            // 
            this.menuEditCancel.Enabled = false;
            this.menuEditCancel.Name = "menuEditCancel";
            this.menuEditCancel.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
            this.menuEditCancel.Size = new System.Drawing.Size(184, 22);
            this.menuEditCancel.Text = "撤消";
            this.menuEditCancel.Click += new System.EventHandler(this.menuEditCancel_Click);
            // 
            // menuEditRedo
            // 
            this.menuEditRedo.Enabled = false;
            this.menuEditRedo.Name = "menuEditRedo";
            this.menuEditRedo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y;
            this.menuEditRedo.Size = new System.Drawing.Size(184, 22);
            this.menuEditRedo.Text = "重做";
            this.menuEditRedo.Click += new System.EventHandler(this.menuEditRedo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(181, 6);
            // 
            // menuEditCopy
            // 
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.menuEditCopy.Size = new System.Drawing.Size(184, 22);
            this.menuEditCopy.Text = "复制元素";
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuEditCut
            // 
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            this.menuEditCut.Size = new System.Drawing.Size(184, 22);
            this.menuEditCut.Text = "剪切元素";
            this.menuEditCut.Click += new System.EventHandler(this.menuEditCut_Click);
            // 
            // menuEditPaste
            // 
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.menuEditPaste.Size = new System.Drawing.Size(184, 22);
            this.menuEditPaste.Text = "粘贴元素";
            this.menuEditPaste.Click += new System.EventHandler(this.menuEditPaste_Click);
            // 
            // menuEditDelete
            // 
            this.menuEditDelete.Name = "menuEditDelete";
            this.menuEditDelete.Size = new System.Drawing.Size(184, 22);
            this.menuEditDelete.Text = "删除元素";
            this.menuEditDelete.Click += new System.EventHandler(this.menuEditDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(181, 6);
            // 
            // menuEditDepulate
            // 
            this.menuEditDepulate.Name = "menuEditDepulate";
            this.menuEditDepulate.Size = new System.Drawing.Size(184, 22);
            this.menuEditDepulate.Text = "为选中元素创建副本";
            this.menuEditDepulate.Click += new System.EventHandler(this.menuEditDepulate_Click);
            // 
            // menuMoreEffects
            // 
            this.menuMoreEffects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuMoreEffBorder,
                this.menuMoreEffShadow,
                this.menuMoreEffGrayScale,
                this.menuMoreEffReverse,
                this.menuMoreEffBlur,
                this.menuMoreEffSharpen,
                this.menuMoreEffTornEdge});
            this.menuMoreEffects.Name = "menuMoreEffects";
            this.menuMoreEffects.Size = new System.Drawing.Size(68, 21);
            this.menuMoreEffects.Text = "更多特效";
            // 
            // menuMoreEffBorder
            // 
            this.menuMoreEffBorder.Name = "menuMoreEffBorder";
            this.menuMoreEffBorder.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffBorder.Text = "边框";
            this.menuMoreEffBorder.Click += new System.EventHandler(this.menuMoreEffBorder_Click);
            // 
            // menuMoreEffShadow
            // 
            this.menuMoreEffShadow.Name = "menuMoreEffShadow";
            this.menuMoreEffShadow.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffShadow.Text = "阴影";
            this.menuMoreEffShadow.Click += new System.EventHandler(this.menuMoreEffShadow_Click);
            // 
            // menuMoreEffGrayScale
            // 
            this.menuMoreEffGrayScale.Name = "menuMoreEffGrayScale";
            this.menuMoreEffGrayScale.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffGrayScale.Text = "灰度";
            this.menuMoreEffGrayScale.Click += new System.EventHandler(this.menuMoreEffGrayScale_Click);
            // 
            // menuMoreEffReverse
            // 
            this.menuMoreEffReverse.Name = "menuMoreEffReverse";
            this.menuMoreEffReverse.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffReverse.Text = "反转";
            this.menuMoreEffReverse.Click += new System.EventHandler(this.menuMoreEffReverse_Click);
            // 
            // menuMoreEffBlur
            // 
            this.menuMoreEffBlur.Name = "menuMoreEffBlur";
            this.menuMoreEffBlur.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffBlur.Text = "模糊";
            this.menuMoreEffBlur.Click += new System.EventHandler(this.menuMoreEffBlur_Click);
            // 
            // menuMoreEffSharpen
            // 
            this.menuMoreEffSharpen.Name = "menuMoreEffSharpen";
            this.menuMoreEffSharpen.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffSharpen.Text = "锐化";
            this.menuMoreEffSharpen.Click += new System.EventHandler(this.menuMoreEffSharpen_Click);
            // 
            // menuMoreEffTornEdge
            // 
            this.menuMoreEffTornEdge.Name = "menuMoreEffTornEdge";
            this.menuMoreEffTornEdge.Size = new System.Drawing.Size(124, 22);
            this.menuMoreEffTornEdge.Text = "撕裂边缘";
            this.menuMoreEffTornEdge.Click += new System.EventHandler(this.menuMoreEffTornEdge_Click);
            // 
            // menuMoreOper
            // 
            this.menuMoreOper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuMoreOperHR,
                this.menuMoreEffVR,
                this.menuMoreOperChgCanvas});
            this.menuMoreOper.Name = "menuMoreOper";
            this.menuMoreOper.Size = new System.Drawing.Size(68, 21);
            this.menuMoreOper.Text = "更多操作";
            // 
            // menuMoreOperHR
            // 
            this.menuMoreOperHR.Name = "menuMoreOperHR";
            this.menuMoreOperHR.Size = new System.Drawing.Size(148, 22);
            this.menuMoreOperHR.Text = "水平翻转";
            this.menuMoreOperHR.Click += new System.EventHandler(this.menuMoreOperHR_Click);
            // 
            // menuMoreEffVR
            // 
            this.menuMoreEffVR.Name = "menuMoreEffVR";
            this.menuMoreEffVR.Size = new System.Drawing.Size(148, 22);
            this.menuMoreEffVR.Text = "垂直翻转";
            this.menuMoreEffVR.Click += new System.EventHandler(this.menuMoreEffVR_Click);
            // 
            // menuMoreOperChgCanvas
            // 
            this.menuMoreOperChgCanvas.Name = "menuMoreOperChgCanvas";
            this.menuMoreOperChgCanvas.Size = new System.Drawing.Size(148, 22);
            this.menuMoreOperChgCanvas.Text = "改变画布大小";
            this.menuMoreOperChgCanvas.Click += new System.EventHandler(this.menuMoreOperChgCanvas_Click);
            // 
            // toolStripProperties
            // 
            this.toolStripProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsPropLabelFillColor,
                this.tsPropLabelLineColor,
                this.tsPropSplitBtnLineWidth,
                this.tsPropSplitBtnArrowHead,
                this.tsPropLabelLineFont,
                this.tsPropCBLineFont,
                this.tsPropLabelSize,
                this.tsPropCBSize,
                this.tsPropBtnBold,
                this.tsPropBtnItalic,
                this.tsPropBtnUnderline,
                this.tsPropDDBtnHAlign,
                this.tsPropDDBtnVAlign});
            this.toolStripProperties.Location = new System.Drawing.Point(0, 80);
            this.toolStripProperties.Name = "toolStripProperties";
            this.toolStripProperties.Size = new System.Drawing.Size(738, 39);
            this.toolStripProperties.TabIndex = 5;
            this.toolStripProperties.Text = "toolStrip1";
            // 
            // tsPropLabelFillColor
            // 
            this.tsPropLabelFillColor.Name = "tsPropLabelFillColor";
            this.tsPropLabelFillColor.SelectedColor = System.Drawing.Color.Transparent;
            this.tsPropLabelFillColor.Size = new System.Drawing.Size(48, 36);
            this.tsPropLabelFillColor.Text = "填充色";
            this.tsPropLabelFillColor.ToolTipText = "填充色：使用以选定颜色填充自己的按钮";
            this.tsPropLabelFillColor.Click += new System.EventHandler(this.tsPropLabelFillColor_Click);
            // 
            // tsPropLabelLineColor
            // 
            this.tsPropLabelLineColor.Image = ((System.Drawing.Image)(resources.GetObject("tsPropLabelLineColor.Image")));
            this.tsPropLabelLineColor.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsPropLabelLineColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPropLabelLineColor.Name = "tsPropLabelLineColor";
            this.tsPropLabelLineColor.SelectedColor = System.Drawing.Color.Transparent;
            this.tsPropLabelLineColor.Size = new System.Drawing.Size(28, 36);
            this.tsPropLabelLineColor.ToolTipText = "线条色：使用在图标下方画出选定颜色的按钮";
            this.tsPropLabelLineColor.Click += new System.EventHandler(this.tsPropLabelLineColor_Click);
            // 
            // tsPropSplitBtnLineWidth
            // 
            this.tsPropSplitBtnLineWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropSplitBtnLineWidth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.像素ToolStripMenuItem,
                this.像素ToolStripMenuItem1,
                this.像素ToolStripMenuItem2});
            this.tsPropSplitBtnLineWidth.Image = ((System.Drawing.Image)(resources.GetObject("tsPropSplitBtnLineWidth.Image")));
            this.tsPropSplitBtnLineWidth.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPropSplitBtnLineWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropSplitBtnLineWidth.Name = "tsPropSplitBtnLineWidth";
            this.tsPropSplitBtnLineWidth.Size = new System.Drawing.Size(48, 36);
            this.tsPropSplitBtnLineWidth.Text = "线条粗细";
            this.tsPropSplitBtnLineWidth.ButtonClick += new System.EventHandler(this.tsPropSplitBtnLineWidth_ButtonClick);
            // 
            // 像素ToolStripMenuItem
            // 
            this.像素ToolStripMenuItem.Name = "像素ToolStripMenuItem";
            this.像素ToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.像素ToolStripMenuItem.Text = "1像素";
            this.像素ToolStripMenuItem.Click += new System.EventHandler(this.像素ToolStripMenuItem_Click);
            // 
            // 像素ToolStripMenuItem1
            // 
            this.像素ToolStripMenuItem1.Name = "像素ToolStripMenuItem1";
            this.像素ToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.像素ToolStripMenuItem1.Text = "2像素";
            this.像素ToolStripMenuItem1.Click += new System.EventHandler(this.像素ToolStripMenuItem1_Click);
            // 
            // 像素ToolStripMenuItem2
            // 
            this.像素ToolStripMenuItem2.Name = "像素ToolStripMenuItem2";
            this.像素ToolStripMenuItem2.Size = new System.Drawing.Size(107, 22);
            this.像素ToolStripMenuItem2.Text = "5像素";
            this.像素ToolStripMenuItem2.Click += new System.EventHandler(this.像素ToolStripMenuItem2_Click);
            // 
            // tsPropSplitBtnArrowHead
            // 
            this.tsPropSplitBtnArrowHead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropSplitBtnArrowHead.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.终点ToolStripMenuItem,
                this.起点ToolStripMenuItem,
                this.两端ToolStripMenuItem,
                this.两端都无ToolStripMenuItem});
            this.tsPropSplitBtnArrowHead.Image = ((System.Drawing.Image)(resources.GetObject("tsPropSplitBtnArrowHead.Image")));
            this.tsPropSplitBtnArrowHead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsPropSplitBtnArrowHead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropSplitBtnArrowHead.Name = "tsPropSplitBtnArrowHead";
            this.tsPropSplitBtnArrowHead.Size = new System.Drawing.Size(48, 36);
            this.tsPropSplitBtnArrowHead.Text = "箭头方向";
            // 
            // 终点ToolStripMenuItem
            // 
            this.终点ToolStripMenuItem.Name = "终点ToolStripMenuItem";
            this.终点ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.终点ToolStripMenuItem.Text = "仅终端有";
            this.终点ToolStripMenuItem.Click += new System.EventHandler(this.终点ToolStripMenuItem_Click);
            // 
            // 起点ToolStripMenuItem
            // 
            this.起点ToolStripMenuItem.Name = "起点ToolStripMenuItem";
            this.起点ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.起点ToolStripMenuItem.Text = "仅起端有";
            this.起点ToolStripMenuItem.Click += new System.EventHandler(this.起点ToolStripMenuItem_Click);
            // 
            // 两端ToolStripMenuItem
            // 
            this.两端ToolStripMenuItem.Name = "两端ToolStripMenuItem";
            this.两端ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.两端ToolStripMenuItem.Text = "两端都有";
            this.两端ToolStripMenuItem.Click += new System.EventHandler(this.两端ToolStripMenuItem_Click);
            // 
            // 两端都无ToolStripMenuItem
            // 
            this.两端都无ToolStripMenuItem.Name = "两端都无ToolStripMenuItem";
            this.两端都无ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.两端都无ToolStripMenuItem.Text = "两端都无";
            this.两端都无ToolStripMenuItem.Click += new System.EventHandler(this.两端都无ToolStripMenuItem_Click);
            // 
            // tsPropLabelLineFont
            // 
            this.tsPropLabelLineFont.Name = "tsPropLabelLineFont";
            this.tsPropLabelLineFont.Size = new System.Drawing.Size(32, 36);
            this.tsPropLabelLineFont.Text = "字体";
            // 
            // tsPropCBLineFont
            // 
            this.tsPropCBLineFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsPropCBLineFont.Name = "tsPropCBLineFont";
            this.tsPropCBLineFont.Size = new System.Drawing.Size(200, 39);
            this.tsPropCBLineFont.Text = "Agency FB";
            // 
            // tsPropLabelSize
            // 
            this.tsPropLabelSize.Name = "tsPropLabelSize";
            this.tsPropLabelSize.Size = new System.Drawing.Size(32, 36);
            this.tsPropLabelSize.Text = "大小";
            // 
            // tsPropCBSize
            // 
            this.tsPropCBSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsPropCBSize.Items.AddRange(new object[] {
                "5", "6", "7", "8", "9", "10", "12", "14", "16",
                "18", "20", "24", "28", "36", "48", "72", "96", "128"});
            this.tsPropCBSize.Name = "tsPropCBSize";
            this.tsPropCBSize.Size = new System.Drawing.Size(75, 39);
            // 
            // tsPropBtnBold
            // 
            this.tsPropBtnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropBtnBold.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.tsPropBtnBold.Image = ((System.Drawing.Image)(resources.GetObject("tsPropBtnBold.Image")));
            this.tsPropBtnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropBtnBold.Name = "tsPropBtnBold";
            this.tsPropBtnBold.Size = new System.Drawing.Size(23, 36);
            this.tsPropBtnBold.Text = "B";
            // 
            // tsPropBtnItalic
            // 
            this.tsPropBtnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropBtnItalic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic);
            this.tsPropBtnItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsPropBtnItalic.Image")));
            this.tsPropBtnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropBtnItalic.Name = "tsPropBtnItalic";
            this.tsPropBtnItalic.Size = new System.Drawing.Size(23, 36);
            this.tsPropBtnItalic.Text = "I";
            // 
            // tsPropBtnUnderline
            // 
            this.tsPropBtnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropBtnUnderline.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline);
            this.tsPropBtnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tsPropBtnUnderline.Image")));
            this.tsPropBtnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropBtnUnderline.Name = "tsPropBtnUnderline";
            this.tsPropBtnUnderline.Size = new System.Drawing.Size(23, 36);
            this.tsPropBtnUnderline.Text = "U";
            // 
            // tsPropDDBtnHAlign
            // 
            this.tsPropDDBtnHAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropDDBtnHAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsMenuHALeft,
                this.tsMenuHACenter,
                this.tsMenuHARight});
            this.tsPropDDBtnHAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsPropDDBtnHAlign.Image")));
            this.tsPropDDBtnHAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropDDBtnHAlign.Name = "tsPropDDBtnHAlign";
            this.tsPropDDBtnHAlign.SelectedTag = null;
            this.tsPropDDBtnHAlign.Size = new System.Drawing.Size(29, 36);
            this.tsPropDDBtnHAlign.Text = "水平对齐";
            // 
            // tsMenuHALeft
            // 
            this.tsMenuHALeft.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuHALeft.Image")));
            this.tsMenuHALeft.Name = "tsMenuHALeft";
            this.tsMenuHALeft.Size = new System.Drawing.Size(112, 22);
            this.tsMenuHALeft.Tag = HAlignment.Left;
            this.tsMenuHALeft.Text = "左对齐";
            // 
            // tsMenuHACenter
            // 
            this.tsMenuHACenter.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuHACenter.Image")));
            this.tsMenuHACenter.Name = "tsMenuHACenter";
            this.tsMenuHACenter.Size = new System.Drawing.Size(112, 22);
            this.tsMenuHACenter.Tag = HAlignment.Center;
            this.tsMenuHACenter.Text = "居中";
            // 
            // tsMenuHARight
            // 
            this.tsMenuHARight.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuHARight.Image")));
            this.tsMenuHARight.Name = "tsMenuHARight";
            this.tsMenuHARight.Size = new System.Drawing.Size(112, 22);
            this.tsMenuHARight.Tag = HAlignment.Right;
            this.tsMenuHARight.Text = "右对齐";
            // 
            // tsPropDDBtnVAlign
            // 
            this.tsPropDDBtnVAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropDDBtnVAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsMenuVATop,
                this.tsMenuVACenter,
                this.tsMenuVABottom});
            this.tsPropDDBtnVAlign.Enabled = false;
            this.tsPropDDBtnVAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsPropDDBtnVAlign.Image")));
            this.tsPropDDBtnVAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropDDBtnVAlign.Name = "tsPropDDBtnVAlign";
            this.tsPropDDBtnVAlign.SelectedTag = null;
            this.tsPropDDBtnVAlign.Size = new System.Drawing.Size(29, 36);
            this.tsPropDDBtnVAlign.Text = "垂直对齐";
            // 
            // tsMenuVATop
            // 
            this.tsMenuVATop.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuVATop.Image")));
            this.tsMenuVATop.Name = "tsMenuVATop";
            this.tsMenuVATop.Size = new System.Drawing.Size(100, 22);
            this.tsMenuVATop.Tag = VAlignment.Top;
            this.tsMenuVATop.Text = "向上";
            // 
            // tsMenuVACenter
            // 
            this.tsMenuVACenter.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuVACenter.Image")));
            this.tsMenuVACenter.Name = "tsMenuVACenter";
            this.tsMenuVACenter.Size = new System.Drawing.Size(100, 22);
            this.tsMenuVACenter.Tag = VAlignment.Center;
            this.tsMenuVACenter.Text = "居中";
            // 
            // tsMenuVABottom
            // 
            this.tsMenuVABottom.Image = ((System.Drawing.Image)(resources.GetObject("tsMenuVABottom.Image")));
            this.tsMenuVABottom.Name = "tsMenuVABottom";
            this.tsMenuVABottom.Size = new System.Drawing.Size(100, 22);
            this.tsMenuVABottom.Tag = VAlignment.Bottom;
            this.tsMenuVABottom.Text = "向下";
            // 
            // ImageEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(738, 486);
            this.Controls.Add(this.toolStripProperties);
            this.Controls.Add(this.statusStripBottom);
            this.Controls.Add(this.panelImg);
            this.Controls.Add(this.toolStripDrawing);
            this.Controls.Add(this.menuEditorMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuEditorMain;
            this.Name = "ImageEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImageEditorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEditorForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageEditorForm_Load);
            this.Resize += new System.EventHandler(this.ImageEditorForm_Resize);
            this.toolStripDrawing.ResumeLayout(false);
            this.toolStripDrawing.PerformLayout();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.menuEditorMain.ResumeLayout(false);
            this.menuEditorMain.PerformLayout();
            this.toolStripProperties.ResumeLayout(false);
            this.toolStripProperties.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	} //End class
} // End namespace
