/*
 * Builds the image ribbon panel of the editor: select, crop, resize, rotate/flip and effect
 * buttons whose clicks and menu items act on the surface held in base.EditingSurface. Most changes
 * that rewrite the bitmap first pass through WarnForFlatten, which asks the user to confirm
 * whenever the surface holds drawn elements other than a lone SelectMoveContainer. Surface events
 * hooked in OnBindProperties enable the crop button from HasSelectPart on each SelectionChanged
 * message and highlight the select button while the surface is in Freeze mode. OnLoad assigns the
 * menu renderers and then runs OnLanguageChanged, which sets localized text and ends in
 * UpdateLayout for DPI-scaled images, fonts and positions.
 */
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.ScreenCapture.ResourceMgr;
using Zenvitor.ScreenCaptureImage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
	public class RibbonPanelImageNew : RibbonPanelNew
	{
		private IContainer components;

		private SelectRegionButton btnSelectRegion;

		private DropDownButton btnCrop;

		private DropDownButton btnResize;

		private DropDownButton btnRotate;

		private SelectRegionButton btnEffct;

		private ContextMenuStrip cmsSelectRegion;

		private ContextMenuStrip cmsRotate;

		private ContextMenuStrip cmsResize;

		private ContextMenuStrip cmsEffct;

		private ToolStripMenuItemEx tsmiSelectAll;

		private ToolStripMenuItemEx tsmiRotateLeft;

		private ToolStripMenuItemEx tsmiRotateRight;

		private ToolStripMenuItemEx tsmiFlipHorizonal;

		private ToolStripMenuItemEx tsmiFlipVertical;

		private ToolStripMenuItemEx tsmiImageSize;

		private ToolStripMenuItemEx tsmiCanvasSize;

		private ToolStripMenuItemEx tsmiGray;

		private ToolStripMenuItemEx tsmiInvert;

		private ToolStripMenuItemEx tsmiBorder;

		private ToolStripMenuItemEx tsmiTornEdge;

		private ToolStripMenuItemEx tsmiShadow;

		private ToolStripMenuItemEx tsmiBlur;

		private ToolStripMenuItemEx tsmiPixelate;

		private ToolStripMenuItemEx tsmiSharpen;

		private ToolStripSeparatorEx tToolStripMenuItem;

		/// <summary>
		/// Callback that returns an int for a named setting; this panel asks it for "LineWidth" and
		/// "SelectedForeColor". When it is null, GetLineWidth and GetSelectedForeColor fall back to
		/// 4 and black.
		/// </summary>
		public RibbonPanelImage.RequiringHandler RequiringFieldHandler
		{
			get;
			set;
		}

		/// <summary>
		/// Only toggles btnCrop, which InitializeComponent creates disabled, so cropping stays
		/// unavailable until a selection message or an outside call enables it.
		/// </summary>
		public void EnableCorp(bool enable)
		{
			this.btnCrop.Enabled = enable;
		}

		public RibbonPanelImageNew()
		{
			this.InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.cmsEffct.Renderer = new AdvcapMainMenuRender();
			// The resize and select menus share a single renderer instance with scaled 16x16
			// images; the rotate menu gets its own with 20x20, and the effects menu keeps the
			// renderer's default image size.
			this.cmsResize.Renderer = (this.cmsSelectRegion.Renderer = new AdvcapMainMenuRender
			{
				ImageSize = DpiProcessor.GetScaledSize(16, 16)
			});
			this.cmsRotate.Renderer = new AdvcapMainMenuRender
			{
				ImageSize = DpiProcessor.GetScaledSize(20, 20)
			};
			// Runs after the renderers are set so the first text and layout pass, including
			// UpdateLayout, happens once the control is loaded.
			this.OnLanguageChanged();
		}

		protected override void OnBindProperties(EditSurface surf)
		{
			base.OnBindProperties(surf);
			// Handlers are added on each bind, so both handlers below compare sender with
			// EditingSurface to ignore events from any surface bound earlier.
			surf.SurfaceMessage += new SurfaceMessageEventHandler(this.OnSurfaceMessage);
			surf.DrawingModeChanged += new SurfaceDrawingModeEventHandler(this.ONSurfaceDrawingModeChanged);
		}

		protected override void OnLanguageChanged()
		{
			this.TitleText = LangEx.Get("ImageEditorRibbonImage");
			this.btnSelectRegion.Text = LangEx.Get("ImageEditorRibbonSelect");
			this.tsmiSelectAll.Text = LangEx.Get("ImageEditorRibbonSelectAll");
			this.btnCrop.Text = LangEx.Get("ImageEditorRibbonCrop");
			this.btnResize.Text = LangEx.Get("ImageEditorRibbonResize");
			this.tsmiImageSize.Text = LangEx.Get("ImageEditorRibbonResizeImage");
			this.tsmiCanvasSize.Text = LangEx.Get("ImageEditorRibbonResizeCanvas");
			this.btnRotate.Text = LangEx.Get("ImageEditorRibbonRotate");
			this.tsmiRotateLeft.Text = LangEx.Get("ImageEditorRibbonRotateClockwhile");
			this.tsmiRotateRight.Text = LangEx.Get("ImageEditorRibbonRotateCounterClockwhile");
			this.tsmiFlipHorizonal.Text = LangEx.Get("ImageEditorRibbonHFlip");
			this.tsmiFlipVertical.Text = LangEx.Get("ImageEditorRibbonVFlip");
			// Resize and rotate items have AutoSize off, so after their text changes their widths
			// are copied from their menus to keep items as wide as the menu.
			this.tsmiImageSize.Width = (this.tsmiCanvasSize.Width = this.cmsResize.Width);
			int menuWidth = this.tsmiFlipVertical.Width = this.cmsRotate.Width;
			this.tsmiFlipHorizonal.Width = menuWidth;
			this.tsmiRotateRight.Width = menuWidth;
			this.tsmiRotateLeft.Width = menuWidth;
			this.btnEffct.Text = LangEx.Get("ImageEditorRibbonEffects");
			this.tsmiGray.Text = LangEx.Get("ImageEditorRibbonGrayscale");
			this.tsmiInvert.Text = LangEx.Get("ImageEditorRibbonInvert");
			this.tsmiBorder.Text = LangEx.Get("ImageEditorRibbonBorder");
			this.tsmiTornEdge.Text = LangEx.Get("ImageEditorRibbonTornEdge");
			this.tsmiShadow.Text = LangEx.Get("ImageEditorRibbonShadow");
			this.tsmiBlur.Text = LangEx.Get("ImageEditorRibbonSmoothBlur");
			this.tsmiPixelate.Text = LangEx.Get("ImageEditorRibbonPixelate");
			this.tsmiSharpen.Text = LangEx.Get("ImageEditorRibbonSharpen");
			this.btnSelectRegion.SetToolTip(LangEx.Get("ImageEditorRibbonSelect"));
			this.btnEffct.SetToolTip(LangEx.Get("ImageEditorRibbonEffects"));
			this.UpdateLayout();
		}

		/// <summary>
		/// Layout is suspended while images, fonts and positions change, so the panel is re-laid
		/// out once at ResumeLayout instead of after every property.
		/// </summary>
		private void UpdateLayout()
		{
			this.SuspendLayout();
			this.btnSelectRegion.ImageSize = DpiProcessor.GetScaledSize(32, 32);
			this.btnSelectRegion.SetImage(ResMgr.Table.Select, ResMgr.Table.SelectHover, ResMgr.Table.SelectDown);
			this.btnCrop.ImageSize = DpiProcessor.GetScaledSize(20, 20);
			this.btnCrop.SetImage(ResMgr.Table.RightShotBlue, ResMgr.Table.RightShotHover, ResMgr.Table.RightShotDown);
			this.btnCrop.ShowArrow = false;
			this.btnResize.ImageSize = DpiProcessor.GetScaledSize(20, 20);
			this.btnResize.SetImage(ResMgr.Table.Zoom, ResMgr.Table.ZoomHover, ResMgr.Table.ZoomDown);
			this.btnRotate.ImageSize = DpiProcessor.GetScaledSize(20, 20);
			this.btnRotate.SetImage(ResMgr.Table.RotateLeft, ResMgr.Table.RotateLeftHover, ResMgr.Table.RotateLeftDown);
			this.btnEffct.ImageSize = DpiProcessor.GetScaledSize(32, 32);
			this.btnEffct.SetImage(ResMgr.Table.Effct, ResMgr.Table.EffctHover, ResMgr.Table.EffctDown);
			// Replaces the designer's fixed 70x68 drop-down area with the button's current,
			// possibly DPI-scaled, size.
			this.btnEffct.DropDownRect = new Rectangle(0, 0, this.btnEffct.Width, this.btnEffct.Height);
			this.tsmiSelectAll.Image = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.editor_ribbtn_selectall;
			this.tsmiImageSize.Image = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.editor_ribbtn_resizeimg;
			this.tsmiCanvasSize.Image = Zenvitor.ScreenCapture.ResourceMgr.ResourceAdv.editor_ribbtn_resizecanvas;
			this.tsmiRotateLeft.SetImages(ResMgr.Table.RotateLeft, ResMgr.Table.RotateLeftHover);
			this.tsmiRotateRight.SetImages(ResMgr.Table.RotateRight, ResMgr.Table.RotateRightHover);
			this.tsmiFlipHorizonal.SetImages(ResMgr.Table.MirroH, ResMgr.Table.MirroHHover);
			this.tsmiFlipVertical.SetImages(ResMgr.Table.MirroV, ResMgr.Table.MirroVHover);
			Font font = this.btnEffct.Font = Fonts.Font12;
			this.btnRotate.Font = font;
			this.btnResize.Font = font;
			this.btnCrop.Font = font;
			this.btnSelectRegion.Font = font;
			// Places btnEffct 2 scaled pixels right of btnResize and sizes the panel to end 3
			// scaled pixels past btnEffct; with the designer values (btnResize at 70, width 63,
			// right edge 133) and an unscaled gap of 2, btnEffct would start at 135.
			this.btnEffct.Left = this.btnResize.Right + DpiProcessor.GetScaledValue(2, ScaleXY.X);
			this.Width = this.btnEffct.Right + DpiProcessor.GetScaledValue(3, ScaleXY.X);
			this.ResumeLayout();
		}

		private int GetLineWidth()
		{
			if (this.RequiringFieldHandler == null)
			{
				return 4;
			}
			return this.RequiringFieldHandler("LineWidth");
		}

		private Color GetSelectedForeColor()
		{
			if (this.RequiringFieldHandler == null)
			{
				return Color.Black;
			}
			// The handler's int is read as a packed ARGB value, so its alpha byte decides the
			// opacity of the border colour.
			return Color.FromArgb(this.RequiringFieldHandler("SelectedForeColor"));
		}

		/// <summary>
		/// Returns true with no prompt when the surface has no elements or only one
		/// SelectMoveContainer; otherwise a Yes/No dialog is shown and only Yes returns true.
		/// Because of short-circuit evaluation, the dialog appears only when it is needed.
		/// </summary>
		private bool WarnForFlatten(Surface surf)
		{
			return surf.Elements.Count == 0 || (surf.Elements.Count == 1 && surf.Elements[0] is SelectMoveContainer) || MessageBoxForm.Show(LangEx.Get("ImageEditorMessageFlattenWarn"), LangEx.Get("CommConfirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
		}

		private void ONSurfaceDrawingModeChanged(object sender, SurfaceDrawingModeEventArgs eventArgs)
		{
			if (sender == base.EditingSurface)
			{
				// True only in Freeze mode; any other mode, or a null surface, clears the
				// highlight.
				this.btnSelectRegion.IsSelected = (base.EditingSurface != null && base.EditingSurface.DrawingMode == DrawingModes.Freeze);
			}
		}

		private void OnSurfaceMessage(object sender, SurfaceMessageEventArgs eventArgs)
		{
			if (eventArgs.MessageType == SurfaceMessageType.SelectionChanged && sender == base.EditingSurface && base.EditingSurface != null)
			{
				this.EnableCorp(base.EditingSurface.HasSelectPart);
			}
		}

		/// <summary>
		/// Clears the highlight on all five buttons so that each click handler below can then mark
		/// exactly one as selected.
		/// </summary>
		private void ResetAllBtn()
		{
			this.btnCrop.IsSelected = false;
			this.btnEffct.IsSelected = false;
			this.btnResize.IsSelected = false;
			this.btnRotate.IsSelected = false;
			this.btnSelectRegion.IsSelected = false;
		}

		private void cmsSelectRegion_Opening(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// WholeClick only moves the highlight; the separate ButtonClick handler sends
		/// EditorOperation.Select through OperHandler.
		/// </summary>
		private void btnSelectRegion_WholeClick(object sender, EventArgs e)
		{
			this.ResetAllBtn();
			this.btnSelectRegion.IsSelected = true;
		}

		private void btnCrop_ButtonClick(object sender, EventArgs e)
		{
			this.ResetAllBtn();
			this.btnCrop.IsSelected = true;
			if (base.EditingSurface != null)
			{
				Rectangle selectedRect = base.EditingSurface.GetSelectedRect();
				// A selection with zero width or height skips both the confirmation and the crop;
				// with a valid rectangle, Corp runs only after WarnForFlatten returns true.
				if (selectedRect.Width > 0 && selectedRect.Height > 0 && this.WarnForFlatten(base.EditingSurface))
				{
					base.EditingSurface.Corp(selectedRect);
				}
			}
		}

		private void btnResize_ButtonClick(object sender, EventArgs e)
		{
			this.ResetAllBtn();
			this.btnResize.IsSelected = true;
		}

		private void btnRotate_ButtonClick(object sender, EventArgs e)
		{
			this.ResetAllBtn();
			this.btnRotate.IsSelected = true;
		}

		private void btnEffct_WholeClick(object sender, EventArgs e)
		{
			this.ResetAllBtn();
			this.btnEffct.IsSelected = true;
		}

		private void btnSelectRegion_ButtonClick(object sender, EventArgs e)
		{
			if (base.OperHandler != null)
			{
				base.OperHandler(EditorOperation.Select);
			}
		}

		private void tsmiSelectAll_Click(object sender, EventArgs e)
		{
			if (base.OperHandler != null)
			{
				base.OperHandler(EditorOperation.SelectAll);
			}
		}

		/// <summary>
		/// Returns early with no surface or when the user declines the flatten warning; the dialog
		/// is then seeded with the current image width and height.
		/// </summary>
		private void tsmiImageSize_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface == null || !this.WarnForFlatten(base.EditingSurface))
			{
				return;
			}
			Size size = base.EditingSurface.Image.Size;
			using (ResizeSettingForm resizeSettingForm = new ResizeSettingForm(size.Width, size.Height))
			{
				if (resizeSettingForm.ShowDialog(base.OwnerForm) == DialogResult.OK)
				{
					base.EditingSurface.ResizeImage(resizeSettingForm.ResultWidht, resizeSettingForm.ResultHeight);
				}
			}
		}

		/// <summary>
		/// Unlike tsmiImageSize_Click, no WarnForFlatten check runs before the dialog; an OK result
		/// passes the dialog's width and height to ResizeCanvas.
		/// </summary>
		private void tsmiCanvasSize_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null)
			{
				Size size = base.EditingSurface.Image.Size;
				using (ResizeSettingForm resizeSettingForm = new ResizeSettingForm(size.Width, size.Height))
				{
					if (resizeSettingForm.ShowDialog(base.OwnerForm) == DialogResult.OK)
					{
						base.EditingSurface.ResizeCanvas(resizeSettingForm.ResultWidht, resizeSettingForm.ResultHeight);
					}
				}
			}
		}

		private void tsmiRotateLeft_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null)
			{
				// With a selection present, rotation proceeds without a prompt; without one, the
				// user must confirm flattening first. The same rule applies to the other rotate
				// and flip items.
				if (!base.EditingSurface.HasSelectPart && !this.WarnForFlatten(base.EditingSurface))
				{
					return;
				}
				// This item passes 90 to RotateEffect, while tsmiRotateRight_Click passes 270.
				base.EditingSurface.ApplyBitmapEffect(new RotateEffect(90));
			}
		}

		private void tsmiRotateRight_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null)
			{
				if (!base.EditingSurface.HasSelectPart && !this.WarnForFlatten(base.EditingSurface))
				{
					return;
				}
				base.EditingSurface.ApplyBitmapEffect(new RotateEffect(270));
			}
		}

		private void tsmiFlipHorizonal_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null)
			{
				if (!base.EditingSurface.HasSelectPart && !this.WarnForFlatten(base.EditingSurface))
				{
					return;
				}
				base.EditingSurface.ApplyBitmapEffect(new FlipEffect(FlipEffect.FlipEffectType.FlipHorizontal));
			}
		}

		private void tsmiFlipVertical_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null)
			{
				if (!base.EditingSurface.HasSelectPart && !this.WarnForFlatten(base.EditingSurface))
				{
					return;
				}
				base.EditingSurface.ApplyBitmapEffect(new FlipEffect(FlipEffect.FlipEffectType.FlipVertical));
			}
		}

		/// <summary>
		/// Every effect item below returns without action when there is no surface or the flatten
		/// warning is declined, whether or not a selection exists.
		/// </summary>
		private void tsmiGray_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				base.EditingSurface.ApplyBitmapEffect(new GrayscaleEffect());
			}
		}

		private void tsmiInvert_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				base.EditingSurface.ApplyBitmapEffect(new InvertEffect());
			}
		}

		private void tsmiBorder_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				// Width and colour come from RequiringFieldHandler; with no handler the border
				// uses width 4 and black.
				BorderEffect borderEffect = new BorderEffect();
				borderEffect.Width = this.GetLineWidth();
				borderEffect.Color = this.GetSelectedForeColor();
				base.EditingSurface.ApplyBitmapEffect(borderEffect);
			}
		}

		private void tsmiTornEdge_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				// The selection is cleared before this effect, unlike the other effects, which
				// keep any current selection.
				base.EditingSurface.DeSelect();
				base.EditingSurface.ApplyBitmapEffect(new TornEdgeEffect());
			}
		}

		private void tsmiShadow_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				base.EditingSurface.ApplyBitmapEffect(new DropShadowEffect());
			}
		}

		private void tsmiBlur_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				// Blur, pixelate and sharpen use fixed constructor arguments (5, 3 and 0.5f); the
				// user cannot change them from this panel.
				base.EditingSurface.ApplyBitmapEffect(new BlurEffect(5));
			}
		}

		private void tsmiPixelate_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				base.EditingSurface.ApplyBitmapEffect(new PixelateEffect(3));
			}
		}

		private void tsmiSharpen_Click(object sender, EventArgs e)
		{
			if (base.EditingSurface != null && this.WarnForFlatten(base.EditingSurface))
			{
				SharpenEffect effect = new SharpenEffect(0.5f);
				base.EditingSurface.ApplyBitmapEffect(effect);
			}
		}

		/// <summary>
		/// components owns the four ContextMenuStrips, which were created with it in
		/// InitializeComponent, so disposing it releases them along with the panel.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: builds the menus and buttons, wires each click handler and adds the
		/// buttons to the panel. btnCrop starts disabled, and UpdateLayout later replaces the
		/// images, fonts, btnEffct's left edge and drop-down area, and the panel width set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RibbonPanelImageNew));
			this.cmsSelectRegion = new ContextMenuStrip(this.components);
			this.tsmiSelectAll = new ToolStripMenuItemEx();
			this.cmsResize = new ContextMenuStrip(this.components);
			this.tsmiImageSize = new ToolStripMenuItemEx();
			this.tsmiCanvasSize = new ToolStripMenuItemEx();
			this.cmsRotate = new ContextMenuStrip(this.components);
			this.tsmiRotateLeft = new ToolStripMenuItemEx();
			this.tsmiRotateRight = new ToolStripMenuItemEx();
			this.tToolStripMenuItem = new ToolStripSeparatorEx();
			this.tsmiFlipHorizonal = new ToolStripMenuItemEx();
			this.tsmiFlipVertical = new ToolStripMenuItemEx();
			this.cmsEffct = new ContextMenuStrip(this.components);
			this.tsmiGray = new ToolStripMenuItemEx();
			this.tsmiInvert = new ToolStripMenuItemEx();
			this.tsmiBorder = new ToolStripMenuItemEx();
			this.tsmiTornEdge = new ToolStripMenuItemEx();
			this.tsmiShadow = new ToolStripMenuItemEx();
			this.tsmiBlur = new ToolStripMenuItemEx();
			this.tsmiPixelate = new ToolStripMenuItemEx();
			this.tsmiSharpen = new ToolStripMenuItemEx();
			this.btnEffct = new SelectRegionButton();
			this.btnRotate = new DropDownButton();
			this.btnResize = new DropDownButton();
			this.btnCrop = new DropDownButton();
			this.btnSelectRegion = new SelectRegionButton();
			this.cmsSelectRegion.SuspendLayout();
			this.cmsResize.SuspendLayout();
			this.cmsRotate.SuspendLayout();
			this.cmsEffct.SuspendLayout();
			this.SuspendLayout();
			// cmsSelectRegion
			this.cmsSelectRegion.Items.AddRange(new ToolStripItem[]
			{
				this.tsmiSelectAll
			});
			this.cmsSelectRegion.Name = "cmsSelectRegion";
			this.cmsSelectRegion.Size = new Size(127, 32);
			this.cmsSelectRegion.Opening += new CancelEventHandler(this.cmsSelectRegion_Opening);
			// tsmiSelectAll
			this.tsmiSelectAll.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiSelectAll.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiSelectAll.MouseDown = false;
			this.tsmiSelectAll.MouseHover = false;
			this.tsmiSelectAll.Name = "tsmiSelectAll";
			this.tsmiSelectAll.Padding = new Padding(0, 4, 0, 4);
			this.tsmiSelectAll.Size = new Size(126, 28);
			this.tsmiSelectAll.Text = "select all";
			this.tsmiSelectAll.Value = null;
			this.tsmiSelectAll.Click += new EventHandler(this.tsmiSelectAll_Click);
			// cmsResize
			this.cmsResize.Items.AddRange(new ToolStripItem[]
			{
				this.tsmiImageSize,
				this.tsmiCanvasSize
			});
			this.cmsResize.Name = "cmsRotate";
			this.cmsResize.Size = new Size(139, 80);
			// tsmiImageSize
			this.tsmiImageSize.AutoSize = false;
			this.tsmiImageSize.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiImageSize.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiImageSize.MouseDown = false;
			this.tsmiImageSize.MouseHover = false;
			this.tsmiImageSize.Name = "tsmiImageSize";
			this.tsmiImageSize.Padding = new Padding(0, 4, 0, 4);
			this.tsmiImageSize.Size = new Size(152, 38);
			this.tsmiImageSize.Text = "imageSize";
			this.tsmiImageSize.Value = null;
			this.tsmiImageSize.Click += new EventHandler(this.tsmiImageSize_Click);
			// tsmiCanvasSize
			this.tsmiCanvasSize.AutoSize = false;
			this.tsmiCanvasSize.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiCanvasSize.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiCanvasSize.MouseDown = false;
			this.tsmiCanvasSize.MouseHover = false;
			this.tsmiCanvasSize.Name = "tsmiCanvasSize";
			this.tsmiCanvasSize.Padding = new Padding(0, 4, 0, 4);
			this.tsmiCanvasSize.Size = new Size(152, 38);
			this.tsmiCanvasSize.Text = "canvasSize";
			this.tsmiCanvasSize.Value = null;
			this.tsmiCanvasSize.Click += new EventHandler(this.tsmiCanvasSize_Click);
			// cmsRotate
			this.cmsRotate.Items.AddRange(new ToolStripItem[]
			{
				this.tsmiRotateLeft,
				this.tsmiRotateRight,
				this.tToolStripMenuItem,
				this.tsmiFlipHorizonal,
				this.tsmiFlipVertical
			});
			this.cmsRotate.Name = "cmsResize";
			this.cmsRotate.Size = new Size(151, 162);
			// tsmiRotateLeft
			this.tsmiRotateLeft.AutoSize = false;
			this.tsmiRotateLeft.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiRotateLeft.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiRotateLeft.MouseDown = false;
			this.tsmiRotateLeft.MouseHover = false;
			this.tsmiRotateLeft.Name = "tsmiRotateLeft";
			this.tsmiRotateLeft.Padding = new Padding(0, 4, 0, 4);
			this.tsmiRotateLeft.ShowShortcutKeys = false;
			this.tsmiRotateLeft.Size = new Size(152, 38);
			this.tsmiRotateLeft.Text = "rotateLeft";
			this.tsmiRotateLeft.Value = null;
			this.tsmiRotateLeft.Click += new EventHandler(this.tsmiRotateLeft_Click);
			// tsmiRotateRight
			this.tsmiRotateRight.AutoSize = false;
			this.tsmiRotateRight.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiRotateRight.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiRotateRight.MouseDown = true;
			this.tsmiRotateRight.MouseHover = false;
			this.tsmiRotateRight.Name = "tsmiRotateRight";
			this.tsmiRotateRight.Padding = new Padding(0, 4, 0, 4);
			this.tsmiRotateRight.Size = new Size(152, 38);
			this.tsmiRotateRight.Text = "rotateRight";
			this.tsmiRotateRight.Value = null;
			this.tsmiRotateRight.Click += new EventHandler(this.tsmiRotateRight_Click);
			// tToolStripMenuItem
			this.tToolStripMenuItem.Name = "tToolStripMenuItem";
			this.tToolStripMenuItem.Size = new Size(147, 6);
			// tsmiFlipHorizonal
			this.tsmiFlipHorizonal.AutoSize = false;
			this.tsmiFlipHorizonal.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiFlipHorizonal.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiFlipHorizonal.MouseDown = false;
			this.tsmiFlipHorizonal.MouseHover = false;
			this.tsmiFlipHorizonal.Name = "tsmiFlipHorizonal";
			this.tsmiFlipHorizonal.Padding = new Padding(0, 4, 0, 4);
			this.tsmiFlipHorizonal.Size = new Size(152, 38);
			this.tsmiFlipHorizonal.Text = "flipHorizonal";
			this.tsmiFlipHorizonal.Value = null;
			this.tsmiFlipHorizonal.Click += new EventHandler(this.tsmiFlipHorizonal_Click);
			// tsmiFlipVertical
			this.tsmiFlipVertical.AutoSize = false;
			this.tsmiFlipVertical.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiFlipVertical.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiFlipVertical.MouseDown = false;
			this.tsmiFlipVertical.MouseHover = false;
			this.tsmiFlipVertical.Name = "tsmiFlipVertical";
			this.tsmiFlipVertical.Padding = new Padding(0, 4, 0, 4);
			this.tsmiFlipVertical.Size = new Size(152, 38);
			this.tsmiFlipVertical.Text = "flipVertical";
			this.tsmiFlipVertical.Value = null;
			this.tsmiFlipVertical.Click += new EventHandler(this.tsmiFlipVertical_Click);
			// cmsEffct
			this.cmsEffct.Items.AddRange(new ToolStripItem[]
			{
				this.tsmiGray,
				this.tsmiInvert,
				this.tsmiBorder,
				this.tsmiTornEdge,
				this.tsmiShadow,
				this.tsmiBlur,
				this.tsmiPixelate,
				this.tsmiSharpen
			});
			this.cmsEffct.Name = "cmsEffct";
			this.cmsEffct.Size = new Size(153, 250);
			// tsmiGray
			this.tsmiGray.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiGray.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiGray.MouseDown = false;
			this.tsmiGray.MouseHover = false;
			this.tsmiGray.Name = "tsmiGray";
			this.tsmiGray.Padding = new Padding(0, 4, 0, 4);
			this.tsmiGray.Size = new Size(152, 28);
			this.tsmiGray.Text = "Gray";
			this.tsmiGray.Value = null;
			this.tsmiGray.Click += new EventHandler(this.tsmiGray_Click);
			// tsmiInvert
			this.tsmiInvert.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiInvert.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiInvert.MouseDown = false;
			this.tsmiInvert.MouseHover = false;
			this.tsmiInvert.Name = "tsmiInvert";
			this.tsmiInvert.Padding = new Padding(0, 4, 0, 4);
			this.tsmiInvert.Size = new Size(152, 28);
			this.tsmiInvert.Text = "Invert";
			this.tsmiInvert.Value = null;
			this.tsmiInvert.Click += new EventHandler(this.tsmiInvert_Click);
			// tsmiBorder
			this.tsmiBorder.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiBorder.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiBorder.MouseDown = false;
			this.tsmiBorder.MouseHover = false;
			this.tsmiBorder.Name = "tsmiBorder";
			this.tsmiBorder.Padding = new Padding(0, 4, 0, 4);
			this.tsmiBorder.Size = new Size(152, 28);
			this.tsmiBorder.Text = "border";
			this.tsmiBorder.Value = null;
			this.tsmiBorder.Click += new EventHandler(this.tsmiBorder_Click);
			// tsmiTornEdge
			this.tsmiTornEdge.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiTornEdge.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiTornEdge.MouseDown = false;
			this.tsmiTornEdge.MouseHover = false;
			this.tsmiTornEdge.Name = "tsmiTornEdge";
			this.tsmiTornEdge.Padding = new Padding(0, 4, 0, 4);
			this.tsmiTornEdge.Size = new Size(152, 28);
			this.tsmiTornEdge.Text = "TornEdge";
			this.tsmiTornEdge.Value = null;
			this.tsmiTornEdge.Click += new EventHandler(this.tsmiTornEdge_Click);
			// tsmiShadow
			this.tsmiShadow.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiShadow.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiShadow.MouseDown = false;
			this.tsmiShadow.MouseHover = false;
			this.tsmiShadow.Name = "tsmiShadow";
			this.tsmiShadow.Padding = new Padding(0, 4, 0, 4);
			this.tsmiShadow.Size = new Size(152, 28);
			this.tsmiShadow.Text = "shadow";
			this.tsmiShadow.Value = null;
			this.tsmiShadow.Click += new EventHandler(this.tsmiShadow_Click);
			// tsmiBlur
			this.tsmiBlur.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiBlur.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiBlur.MouseDown = false;
			this.tsmiBlur.MouseHover = false;
			this.tsmiBlur.Name = "tsmiBlur";
			this.tsmiBlur.Padding = new Padding(0, 4, 0, 4);
			this.tsmiBlur.Size = new Size(152, 28);
			this.tsmiBlur.Text = "blur";
			this.tsmiBlur.Value = null;
			this.tsmiBlur.Click += new EventHandler(this.tsmiBlur_Click);
			// tsmiPixelate
			this.tsmiPixelate.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiPixelate.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiPixelate.MouseDown = false;
			this.tsmiPixelate.MouseHover = false;
			this.tsmiPixelate.Name = "tsmiPixelate";
			this.tsmiPixelate.Padding = new Padding(0, 4, 0, 4);
			this.tsmiPixelate.Size = new Size(152, 28);
			this.tsmiPixelate.Text = "Pixelate";
			this.tsmiPixelate.Value = null;
			this.tsmiPixelate.Click += new EventHandler(this.tsmiPixelate_Click);
			// tsmiSharpen
			this.tsmiSharpen.Font = new Font("Microsoft YaHei UI", 9f);
			this.tsmiSharpen.ForeColor = Color.FromArgb(51, 51, 51);
			this.tsmiSharpen.MouseDown = false;
			this.tsmiSharpen.MouseHover = false;
			this.tsmiSharpen.Name = "tsmiSharpen";
			this.tsmiSharpen.Padding = new Padding(0, 4, 0, 4);
			this.tsmiSharpen.Size = new Size(152, 28);
			this.tsmiSharpen.Text = "sharpen";
			this.tsmiSharpen.Value = null;
			this.tsmiSharpen.Click += new EventHandler(this.tsmiSharpen_Click);
			// btnEffct
			this.btnEffct.Check = false;
			this.btnEffct.DownArrowImage = (Image)resources.GetObject("btnEffct.DownArrowImage");
			this.btnEffct.DownImage = null;
			this.btnEffct.DropDownMenu = this.cmsEffct;
			this.btnEffct.DropDownRect = new Rectangle(0, 42, 70, 68);
			this.btnEffct.HoverArrowImage = (Image)resources.GetObject("btnEffct.HoverArrowImage");
			this.btnEffct.HoverImage = null;
			this.btnEffct.ImageSize = new Size(0, 0);
			this.btnEffct.IsSelected = false;
			this.btnEffct.Location = new Point(133, 14);
			this.btnEffct.Name = "btnEffct";
			this.btnEffct.NormalArrowImage = (Image)resources.GetObject("btnEffct.NormalArrowImage");
			this.btnEffct.NormalImage = null;
			this.btnEffct.ShowArrow = true;
			this.btnEffct.Size = new Size(70, 68);
			this.btnEffct.TabIndex = 5;
			this.btnEffct.WholeClick += new EventHandler(this.btnEffct_WholeClick);
			// btnRotate
			this.btnRotate.Check = false;
			this.btnRotate.DisableImage = null;
			this.btnRotate.DownArrowImage = (Image)resources.GetObject("btnRotate.DownArrowImage");
			this.btnRotate.DownImage = null;
			this.btnRotate.DropDownMenu = this.cmsRotate;
			this.btnRotate.DropDownRect = new Rectangle(0, 12, 63, 20);
			this.btnRotate.HoverArrowImage = (Image)resources.GetObject("btnRotate.HoverArrowImage");
			this.btnRotate.HoverImage = null;
			this.btnRotate.ImageSize = new Size(0, 0);
			this.btnRotate.IsSelected = false;
			this.btnRotate.Location = new Point(70, 70);
			this.btnRotate.Name = "btnRotate";
			this.btnRotate.NormalArrowImage = (Image)resources.GetObject("btnRotate.NormalArrowImage");
			this.btnRotate.NormalImage = null;
			this.btnRotate.ShowArrow = true;
			this.btnRotate.Size = new Size(63, 20);
			this.btnRotate.SpaceLeft = 0;
			this.btnRotate.SpaceRight = 0;
			this.btnRotate.TabIndex = 4;
			this.btnRotate.ButtonClick += new EventHandler(this.btnRotate_ButtonClick);
			// btnResize
			this.btnResize.Check = false;
			this.btnResize.DisableImage = null;
			this.btnResize.DownArrowImage = (Image)resources.GetObject("btnResize.DownArrowImage");
			this.btnResize.DownImage = null;
			this.btnResize.DropDownMenu = this.cmsResize;
			this.btnResize.DropDownRect = new Rectangle(0, 12, 63, 20);
			this.btnResize.HoverArrowImage = (Image)resources.GetObject("btnResize.HoverArrowImage");
			this.btnResize.HoverImage = null;
			this.btnResize.ImageSize = new Size(0, 0);
			this.btnResize.IsSelected = false;
			this.btnResize.Location = new Point(70, 42);
			this.btnResize.Name = "btnResize";
			this.btnResize.NormalArrowImage = (Image)resources.GetObject("btnResize.NormalArrowImage");
			this.btnResize.NormalImage = null;
			this.btnResize.ShowArrow = true;
			this.btnResize.Size = new Size(63, 20);
			this.btnResize.SpaceLeft = 0;
			this.btnResize.SpaceRight = 0;
			this.btnResize.TabIndex = 3;
			this.btnResize.ButtonClick += new EventHandler(this.btnResize_ButtonClick);
			// btnCrop
			this.btnCrop.Check = false;
			this.btnCrop.DisableImage = null;
			this.btnCrop.DownArrowImage = (Image)resources.GetObject("btnCrop.DownArrowImage");
			this.btnCrop.DownImage = null;
			this.btnCrop.DropDownMenu = null;
			this.btnCrop.DropDownRect = new Rectangle(0, 12, 63, 20);
			this.btnCrop.Enabled = false;
			this.btnCrop.HoverArrowImage = (Image)resources.GetObject("btnCrop.HoverArrowImage");
			this.btnCrop.HoverImage = null;
			this.btnCrop.ImageSize = new Size(0, 0);
			this.btnCrop.IsSelected = false;
			this.btnCrop.Location = new Point(70, 14);
			this.btnCrop.Name = "btnCrop";
			this.btnCrop.NormalArrowImage = (Image)resources.GetObject("btnCrop.NormalArrowImage");
			this.btnCrop.NormalImage = null;
			this.btnCrop.ShowArrow = true;
			this.btnCrop.Size = new Size(63, 20);
			this.btnCrop.SpaceLeft = 0;
			this.btnCrop.SpaceRight = 0;
			this.btnCrop.TabIndex = 2;
			this.btnCrop.ButtonClick += new EventHandler(this.btnCrop_ButtonClick);
			// btnSelectRegion
			this.btnSelectRegion.Check = false;
			this.btnSelectRegion.DownArrowImage = (Image)resources.GetObject("btnSelectRegion.DownArrowImage");
			this.btnSelectRegion.DownImage = null;
			this.btnSelectRegion.DropDownMenu = this.cmsSelectRegion;
			this.btnSelectRegion.DropDownRect = new Rectangle(0, 42, 70, 68);
			this.btnSelectRegion.HoverArrowImage = (Image)resources.GetObject("btnSelectRegion.HoverArrowImage");
			this.btnSelectRegion.HoverImage = null;
			this.btnSelectRegion.ImageSize = new Size(0, 0);
			this.btnSelectRegion.IsSelected = false;
			this.btnSelectRegion.Location = new Point(0, 14);
			this.btnSelectRegion.Name = "btnSelectRegion";
			this.btnSelectRegion.NormalArrowImage = (Image)resources.GetObject("btnSelectRegion.NormalArrowImage");
			this.btnSelectRegion.NormalImage = null;
			this.btnSelectRegion.ShowArrow = true;
			this.btnSelectRegion.Size = new Size(70, 68);
			this.btnSelectRegion.TabIndex = 0;
			this.btnSelectRegion.ButtonClick += new EventHandler(this.btnSelectRegion_ButtonClick);
			this.btnSelectRegion.WholeClick += new EventHandler(this.btnSelectRegion_WholeClick);
			// RibbonPanelImageNew
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.White;
			this.Controls.Add(this.btnEffct);
			this.Controls.Add(this.btnRotate);
			this.Controls.Add(this.btnResize);
			this.Controls.Add(this.btnCrop);
			this.Controls.Add(this.btnSelectRegion);
			this.Name = "RibbonPanelImageNew";
			this.Size = new Size(214, 128);
			this.TitleText = "Image";
			this.cmsSelectRegion.ResumeLayout(false);
			this.cmsResize.ResumeLayout(false);
			this.cmsRotate.ResumeLayout(false);
			this.cmsEffct.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
