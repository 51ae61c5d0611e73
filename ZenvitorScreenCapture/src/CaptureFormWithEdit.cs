/*
 * Runs a full-screen capture session: the user drags out a region, then, when editing is on, marks
 * it up with a drawing toolbar and an operation toolbar hosted on the capture surface. The form
 * ends with a DialogResult and flags set for the caller. Shortcuts, the context menu,
 * double-clicks and toolbar events all lead to a few output helpers that copy, save, share or pin
 * the surface, and each sets OK on success. CurrentCaptureState controls toolbar visibility.
 * Mouse-up times and the last drawing tool are tracked so copy shortcuts can be ignored right
 * after a click and a temporary tool can be reverted on key release.
 */
using Zenvitor;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCaptureImage;
using Zenvitor.WinAPI;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
	public partial class CaptureFormWithEdit : CaptureFormEditable
	{
		#region Fields & Properties

		private static readonly ILog log = LogManager.GetLogger(typeof(CaptureFormWithEdit));

		private QuickEditDrawTool drawToolbar;
		private QuickEditOperTool operToolbar;
		/// <summary>
		/// Minimum gap in milliseconds between the last mouse-up and a Ctrl+C or Ctrl+X before the
		/// copy shortcut acts.
		/// </summary>
		private readonly uint MsgDelayFromMouseUp = 350;
		/// <summary>
		/// Tick count of the latest mouse-up on the form, the surface or either toolbar; zero until
		/// the first release.
		/// </summary>
		private uint lastMouseUpTime = 0;
        /// <summary>
        /// Button name of the tool that was checked before a held key switched tools, matched in
        /// WhenKeyUp to reselect that tool on release.
        /// </summary>
        private string lastCheckedButton = "";

        /// <summary>
        /// When false, finishing a selection closes the form with OK instead of entering the
        /// editing state.
        /// </summary>
        public bool EnableEdit { get; set; }

		/// <summary>
		/// Set to true, together with an OK result, only by the toolbar's advanced edit request.
		/// </summary>
		public bool ResultOpenInEditor { get; set; }

		/// <summary>
		/// Set to true, together with an OK result, only when the surface is pinned via Ctrl+T or
		/// the operation toolbar.
		/// </summary>
		public bool ResultPinToScreen { get; set; }

		/// <summary>
		/// True while a held key has temporarily switched the drawing tool; it stops auto-repeated
		/// key messages from saving the temporary tool, and it tells WhenKeyUp to restore the saved
		/// one.
		/// </summary>
		private bool LongClick { get; set; }

		#endregion

		#region Construct & Destroy

		/// <summary>
		/// Order matters: the designer components must exist before LoadVisualStyles styles the
		/// menu, and the surface from the base constructor must exist before the toolbars and
		/// surface events are attached. The form takes the bounds returned for all screens, so a
		/// capture can span monitors.
		/// </summary>
		public CaptureFormWithEdit(CaptureSurface surf, List<WindowDetails> winDetails, bool showTips) : base(surf, winDetails)
		{
			InitializeComponent();
			LoadVisualStyles();
			Bounds = ScreenProcessor.GetAllScreenBounds();
			CreateToolbar();
			Surf.MouseUp += OnSurfaceMouseUp;
			Surf.WhenKeyUp += WhenKeyUp;
			EnableEdit = true;
            ShowCurColor = true;

			// Tips and localized menu text are set up only at run time, not in the designer.
			if (!DesignMode)
			{
				showCaptureTips = showTips;
				if (showCaptureTips)
				{
					captureTips = new CaptureTips(LangEx.Get("CommCaptureImageTips"));
					// The tip covers the client area; OnPaint draws it at the cursor while a
					// region is being chosen.
					captureTips.Bounds = this.ClientRectangle;
				}
				OnLanguageChanged();
			}
		}

		#endregion

		#region Override methods

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Feeds the copy-shortcut delay check in OnKeyMsg.
			lastMouseUpTime = Kernel32.GetTickCount();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The tip is drawn only while capturing with the mouse not held, so it vanishes during
			// a drag.
			if (CurrentCaptureState == CaptureState.CAPTURING && !mouseIsDown && showCaptureTips && captureTips != null)
			{
				captureTips.Draw(e.Graphics, mouseCurPos);
			}
		}

		/// <summary>
		/// Runs the base key handling first, then maps shortcuts that act only while editing; the
		/// base result is returned unless a branch marks the key handled.
		/// </summary>
		protected override bool OnKeyMsg(ref Message msg, Keys keyData)
		{
			bool handled = base.OnKeyMsg(ref msg, keyData);

			switch (keyData)
			{
				case Keys.U | Keys.Control:// 上传
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						OutputSurfaceToShare(ShareDestionation.ShareDest.Cloud);
					}
					break;
				case Keys.T | Keys.Control:// 快速Pin到屏幕
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						OutputSurfaceToScreenPaste();
					}
					break;
				case Keys.Enter: // 保存并复制到剪贴板
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						OutputSurfaceWithCopyTips(AppConfig.OutputPressEnterAutoSave);
						handled = true;
					}
					break;
				case Keys.C | Keys.Control:
				case Keys.X | Keys.Control:// 复制到剪贴板
					// Copy is ignored too soon after a mouse-up: a release at tick 1000 and Ctrl+C
					// at tick 1200 give a gap of 200, which is not above 350, so nothing is
					// copied.
					if (CurrentCaptureState == CaptureState.EDITING && Kernel32.GetTickCount() - lastMouseUpTime > MsgDelayFromMouseUp)
					{
						OutputSurfaceWithCopyTips(false);
						handled = true;
					}
					break;
				case Keys.S | Keys.Control:
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						// The form closes only if the file dialog export succeeds, but the key
						// counts as handled either way.
						using (FileDialogDestionation dest = new FileDialogDestionation())
						{
							if (dest.Export(Surf))
							{
								DialogResult = System.Windows.Forms.DialogResult.OK;
							}
						}

						handled = true;
					}
					break;
				case Keys.Z | Keys.Control:// 撤销
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						UndoSurfaceOperation();
						handled = true;
					}
					break;
				// These flags add up to the Ctrl key itself with the Control modifier, so holding
				// Ctrl alone switches to the rectangle tool until release.
				case Keys.LButton | Keys.ShiftKey | Keys.Control:// 矩形
					if (CurrentCaptureState == CaptureState.EDITING)
					{
                        // Saves the current tool only on the first message of a hold; repeats
                        // arrive with LongClick already true.
                        SaveLastCheckedButton(LongClick);
                        LongClick = true;
						drawToolbar.ExecuteHotKeys(DrawingModes.Rectangle);
						handled = true;
					}
					break;
				case Keys.Back:
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						drawToolbar.ExecuteUndo();
						handled = true;
					}
					break;
				case Keys.Delete:
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						drawToolbar.ExecuteDelete();
						handled = true;
					}
					break;
				// Shift pressed while Ctrl is held selects the ellipse tool temporarily.
				case Keys.Shift | Keys.Control | Keys.ShiftKey:// 椭圆
					if (CurrentCaptureState == CaptureState.EDITING)
					{
                        SaveLastCheckedButton(LongClick);
                        LongClick = true;
						drawToolbar.ExecuteHotKeys(DrawingModes.Ellipse);
						handled = true;
					}
					break;
				// Shift alone selects the line tool temporarily, but not while rectangle or
				// ellipse is checked; the tool is still saved and LongClick still set.
				case Keys.Shift | Keys.ShiftKey:// 直线
					if (CurrentCaptureState == CaptureState.EDITING)
					{
                        SaveLastCheckedButton(LongClick);
                        LongClick = true;
						if (drawToolbar.checkedButton != "btnRect" && drawToolbar.checkedButton != "btnEllipse")
						{
							drawToolbar.ExecuteHotKeys(DrawingModes.Line);
						}
						handled = true;
					}
					break;
				// These flags add up to the Alt key itself with the Alt modifier, so holding Alt
				// alone selects the arrow tool.
				case Keys.RButton | Keys.Alt | Keys.ShiftKey:// 带箭头的线
					if (CurrentCaptureState == CaptureState.EDITING)
					{
                        SaveLastCheckedButton(LongClick);
                        LongClick = true;
						drawToolbar.ExecuteHotKeys(DrawingModes.Arrow);
						handled = true;
					}
					break;
				// Bare letter keys set the pen colour; any modifier changes keyData so these cases
				// no longer match.
				case Keys.R:// 红色画笔
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						drawToolbar.SetColor(Color.Red);
						handled = true;
					}
					break;
				case Keys.G:// 绿色画笔
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						drawToolbar.SetColor(Color.Green);
						handled = true;
					}
					break;
				case Keys.B:// 蓝色画笔
					if (CurrentCaptureState == CaptureState.EDITING)
					{
						drawToolbar.SetColor(Color.Blue);
						handled = true;
					}
					break;
				default:
					break;
			}

			return handled;
		}

		/// <summary>
		/// After the base handles the release, a non-empty selection either enters editing or, with
		/// editing off, closes with OK; zero width or height changes nothing.
		/// </summary>
		protected override void HandleLeftMouseUp(Point mouseLocation)
		{
			base.HandleLeftMouseUp(mouseLocation);
			if (CaptureRect.Width > 0 && CaptureRect.Height > 0)
			{
				if (EnableEdit)
				{
					CurrentCaptureState = CaptureState.EDITING;
				}
				else
				{
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
		}

		protected override void OnSurfaceCanvasRectChanged()
		{
			UpdateToolbarLocation();
		}

		/// <summary>
		/// Toolbars are hidden only while both flags are true and shown again otherwise.
		/// </summary>
		protected override void OnSurfaceCanvasResizing(bool reszing, bool changing)
		{
			ShowToolbar(!reszing || !changing);
		}

		protected override void OnSurfaceRightClickInsideCanvas()
		{
			// The menu opens at the cursor only when no drawing tool is active.
			if (Surf.DrawingMode == DrawingModes.None)
			{
				Point pt = GetCursorLocation();
				contextMenu.Show(pt);
			}
		}

		protected override void OnSurfaceLeftDoubleClickInsideCanvas()
		{
			// Double-clicks inside and outside the canvas both output the image under the
			// double-click auto-save setting, and only with no tool active.
			if (Surf.DrawingMode == DrawingModes.None)
			{
				OutputSurfaceWithCopyTips(AppConfig.OutputDoubleClickAutoSave);
			}
		}

		protected override void OnSurfaceLeftDoubleClickOutsideCanvas()
		{
			if (Surf.DrawingMode == DrawingModes.None)
			{
				OutputSurfaceWithCopyTips(AppConfig.OutputDoubleClickAutoSave);
			}
		}

		private void OnSurfaceMouseUp(object sender, MouseEventArgs e)
		{
			lastMouseUpTime = Kernel32.GetTickCount();
		}

		/// <summary>
		/// Going back to capturing clears the drawing tool and hides both toolbars; entering
		/// editing shows them.
		/// </summary>
		protected override void OnCurrentCaptureStateChanged()
		{
			base.OnCurrentCaptureStateChanged();
			switch(CurrentCaptureState)
			{
				case CaptureState.CAPTURING:
                    Surf.DrawingMode = DrawingModes.None;
					ShowToolbar(false);
					break;
				case CaptureState.EDITING:
					ShowToolbar(true);
					break;
				default:
					break;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Returns true only if the clipboard export reports success; an exception is logged, shown
		/// in an error box and gives false.
		/// </summary>
		private bool CopySurfaceImageToClipboard()
		{
			try
			{
				using (ClipboardDestionation dest = new ClipboardDestionation())
				{
					return dest.Export(Surf);
				}
			}
			catch (Exception ex)
			{
				String message = LangEx.Get("CommFaildCopyToClipboard") + "\n" + ex.Message;
				log.Error(message);
				MessageBoxForm.Show(message, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// savedPath stays empty unless the export to the last save location succeeds; exceptions
		/// are logged, shown and give false.
		/// </summary>
		private bool SaveSurfaceToLastDir(out string savedPath)
		{
			savedPath = "";
			try
			{
				using (LastSaveFileDestionation dest = new LastSaveFileDestionation())
				{
					if (dest.Export(Surf))
					{
						savedPath = dest.SavedPath;
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				String message = LangEx.Get("CommFaildSaveFile") + "\n" + ex.Message;
				log.Error(message);
				MessageBoxForm.Show(message, LangEx.Get("CommError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}

		/// <summary>
		/// The clipboard is always tried, saving only with needAutoSave; if either succeeds, an
		/// optional tips dialog reports which ones did and the form closes with OK. If both fail,
		/// the form stays open.
		/// </summary>
		private void OutputSurfaceWithCopyTips(bool needAutoSave)
		{
			bool copyed = CopySurfaceImageToClipboard();
			string savedPath = "";
			bool saved = needAutoSave ? SaveSurfaceToLastDir(out savedPath) : false;
			if (copyed || saved)
			{
				if (AppConfig.CaptureShowCopyTips)
				{
					// The capture form is hidden before the modal tips dialog appears.
					Hide();
					using (CopyImageTipsForm frm = new CopyImageTipsForm())
					{
						frm.ShowCopy = copyed;
						frm.ShowSave = saved;
						if (saved)
						{
							frm.SavedPath = savedPath;
						}
						frm.ShowDialog();
					}
				}
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void OutputSurfaceToScreenPaste()
		{
			// Records where the canvas sits on screen, converting its location from surface
			// coordinates and keeping its size.
			Surf.ResultRectInScreen = new Rectangle(Surf.PointToScreen(Surf.CanvasRectangle.Location), Surf.CanvasRectangle.Size);
			this.ResultPinToScreen = true;
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// The form is hidden and given an OK result before the export runs; the modal form closes
		/// once control returns to its message loop.
		/// </summary>
		private void OutputSurfaceToShare(ShareDestionation.ShareDest shareDst)
		{
			Hide();
			DialogResult = System.Windows.Forms.DialogResult.OK;
			using (ShareDestionation dst = new ShareDestionation(shareDst))
			{
				dst.Export(Surf);
			}
		}

		/// <summary>
		/// Clears any selection first, then undoes only when the surface has a step; with nothing
		/// to undo, only the deselection happens.
		/// </summary>
		private void UndoSurfaceOperation()
		{
			if (Surf.HasSelectedElements)
			{
				Surf.DeselectAllElements();
			}

			if (Surf.CanUndo)
			{
				Surf.Undo();
			}
		}

		/// <summary>
		/// Only the first press of a hold (longCheck false) records the tool, so the temporary tool
		/// never replaces the saved one.
		/// </summary>
		private void SaveLastCheckedButton(bool longCheck)
		{
			if (!longCheck)
            {
                lastCheckedButton = drawToolbar.checkedButton;
            }
		}

		/// <summary>
		/// Releasing Ctrl clears IsRGB. Any key release ends a temporary switch and, while editing,
		/// reselects the saved tool by button name; an empty or unlisted name leaves the temporary
		/// tool in place.
		/// </summary>
		private void WhenKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Control)
			{
				IsRGB = false;
			}
			if (LongClick)
			{
				LongClick = false;
				if (CurrentCaptureState == CaptureState.EDITING)
				{
					switch (lastCheckedButton)
					{
						case "btnRect":
							drawToolbar.ExecuteHotKeys(DrawingModes.Rectangle);
							break;
						case "btnEllipse":
							drawToolbar.ExecuteHotKeys(DrawingModes.Ellipse);
							break;
						case "btnLine":
							drawToolbar.ExecuteHotKeys(DrawingModes.Line);
							break;
						case "btnArrow":
							drawToolbar.ExecuteHotKeys(DrawingModes.Arrow);
							break;
						case "btnCurveArrow":
							drawToolbar.ExecuteHotKeys(DrawingModes.CurveArrow);
							break;
						case "btnBrush":
							drawToolbar.ExecuteHotKeys(DrawingModes.Brush);
							break;
						case "btnHighlighter":
							// Highlighter, blur and eraser are restored through their click
							// handlers, not ExecuteHotKeys.
							drawToolbar.btnHighLighterClick();
							break;
						case "btnText":
							drawToolbar.ExecuteHotKeys(DrawingModes.Text);
							break;
						case "btnSerialNumber":
							drawToolbar.ExecuteHotKeys(DrawingModes.SerialNumber);
							break;
						case "btnBlur":
							drawToolbar.btnBlurClick(true);
							break;
						case "btnEraser":
							drawToolbar.btnEraserClick();
							break;
					}
				}
			}
		}

		#endregion

		#region 右键菜单管理
		private void tsmiUndo_Click(object sender, EventArgs e)
		{
			UndoSurfaceOperation();
		}

		private void tsmiCopy_Click(object sender, EventArgs e)
		{
			if (CopySurfaceImageToClipboard())
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
		}

		private void tsmiSave_Click(object sender, EventArgs e)
		{
			using (FileDialogDestionation dest = new FileDialogDestionation())
			{
				if (dest.Export(Surf))
				{
					DialogResult = System.Windows.Forms.DialogResult.OK;
				}
			}
		}

		private void tsmiCancel_Click(object sender, EventArgs e)
		{
			// Cancel in the menu returns to choosing a region instead of closing.
			CurrentCaptureState = CaptureState.CAPTURING;
		}
		#endregion

		#region UI methods

		/// <summary>
		/// Scales menu images to the current DPI and gives each item a normal and a hover image.
		/// </summary>
		private void LoadVisualStyles()
		{
			// 右键菜单
			contextMenu.ImageScalingSize = DpiProcessor.GetScaledSize(16, 16);
			contextMenu.Renderer = new AdvcapMainMenuRender() { ImageSize = DpiProcessor.GetScaledSize(16, 16) };
			tsmiCancel.SetImages(ResMgr.Table.MenuCloseNormal, ResMgr.Table.MenuCloseHover);
			tsmiUndo.SetImages(ResMgr.Table.MenuUndoNormal, ResMgr.Table.MenuUndoHover);
			tsmiSave.SetImages(ResMgr.Table.MenuSaveNormal, ResMgr.Table.MenuSaveHover);
			tsmiCopy.SetImages(ResMgr.Table.MenuCopyNormal, ResMgr.Table.MenuCopyHover);
		}

		/// <summary>
		/// Replaces the designer's menu text with localized strings and sets the title.
		/// </summary>
		private void OnLanguageChanged()
		{
			Text = App.Name;
			tsmiUndo.Text = LangEx.Get("PaintEditUndo");
			tsmiCopy.Text = LangEx.Get("ButtonCopyToClipboard");
			tsmiSave.Text = LangEx.Get("ButtonSave");
			tsmiCancel.Text = LangEx.Get("ButtonCancel");
		}
		#endregion

		#region Toolbar methods

		private void OnScreenshotToolbarFinished(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void OnScreenshotToolbarCanceled(object sender, EventArgs e)
		{
			// Cancel closes with a Cancel result; Resumed below goes back to choosing a region.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void OnScreenshotToolbarResumed(object sender, EventArgs e)
		{
			CurrentCaptureState = CaptureState.CAPTURING;
		}

		private void OnScreenshotToolbarSharingTo(object sender, EventArgs e)
		{
			// Only a QuickEditTool sender supplies a share target; any other sender is ignored.
			QuickEditTool tool = sender as QuickEditTool;
			if (tool != null)
			{
				OutputSurfaceToShare(tool.SharingDest);
			}
		}

		private void CreateToolbar()
		{
			// Both toolbars start hidden as children of the surface, so their Top and Left use the
			// same surface coordinates as CanvasRectangle.
			drawToolbar = new QuickEditDrawTool();
            drawToolbar.Visible = false;
            drawToolbar.Surf = Surf;
			Surf.Controls.Add(drawToolbar);
			drawToolbar.Finished += OnScreenshotToolbarFinished;
			drawToolbar.Canceled += OnScreenshotToolbarCanceled;
			drawToolbar.SizeChanged += (o, e) => Surf?.Refresh();
			drawToolbar.AdvancedEdit += (o, e) =>
			{
				Surf.AdvanceEdit = true;
				this.ResultOpenInEditor = true;
				DialogResult = System.Windows.Forms.DialogResult.OK;
			};
			// Toolbar clicks also count as mouse-ups for the copy-shortcut delay.
			drawToolbar.AnyControlMouseUp += (o, e) => lastMouseUpTime = Kernel32.GetTickCount();

			operToolbar = new QuickEditOperTool();
			operToolbar.Visible = false;
			operToolbar.Surf = Surf;
			Surf.Controls.Add(operToolbar);
			operToolbar.Finished += OnScreenshotToolbarFinished;
			operToolbar.Canceled += OnScreenshotToolbarCanceled;
			operToolbar.Resumed += OnScreenshotToolbarResumed;
			operToolbar.SharingTo += OnScreenshotToolbarSharingTo;
			operToolbar.SizeChanged += (o, e) => Surf?.Refresh();
			operToolbar.PinScreen += (o, e) => OutputSurfaceToScreenPaste();
			operToolbar.AnyControlMouseUp += (o, e) => lastMouseUpTime = Kernel32.GetTickCount();
		}

		private void ShowToolbar(bool show)
		{
			// Both toolbars share one visibility; showing them raises both above the surface's
			// other children, the operation toolbar on top.
			operToolbar.Visible = drawToolbar.Visible = show;
			if (show)
			{
				drawToolbar.BringToFront();
				operToolbar.BringToFront();
			}
		}

		/// <summary>
		/// The draw toolbar goes below the canvas, else above it, else inside the bottom edge,
		/// aligned to the canvas right; the operation toolbar goes to the right, else the left,
		/// else inside the right edge, aligned to the bottom. Inverse is true whenever a toolbar is
		/// not in its first choice.
		/// </summary>
		private void UpdateToolbarLocation()
		{
			SuspendLayout();

			int spacing = DpiProcessor.GetScaledValue(4, ScaleXY.Y);

			Rectangle surfRect = Surf.CanvasRectangle;
			// Each fit check uses the screen holding that toolbar. With spacing 4 and HighHeight
			// 40, a canvas bottom of 900 on a screen ending at 1080 gives 944 ≤ 1080, so Top is
			// 904; a bottom of 1060 gives 1104 and fails.
			Rectangle screenRect = ScreenProcessor.GetControlInsideScreenBounds(drawToolbar, true);

			// Draw toolbar
			if (surfRect.Bottom + spacing + QuickEditDrawTool.HighHeight <= screenRect.Bottom)
			{
				drawToolbar.Top = surfRect.Bottom + spacing;
				drawToolbar.Inverse = false;
			}
			else if (surfRect.Top - spacing - QuickEditDrawTool.HighHeight >= screenRect.Top)
			{
				drawToolbar.Top = surfRect.Top - spacing - drawToolbar.Height;
				drawToolbar.Inverse = true;
			}
			else
			{
				drawToolbar.Top = surfRect.Bottom - spacing - drawToolbar.Height;
				drawToolbar.Inverse = true;
			}

			// Right-aligned with the canvas unless its left edge would drop below zero, then
			// left-aligned.
			if (surfRect.Right - drawToolbar.Width >= 0)
			{
				drawToolbar.Left = surfRect.Right - drawToolbar.Width;
			}
			else
			{
				drawToolbar.Left = surfRect.Left;
			}

			// Operation toolbar
			screenRect = ScreenProcessor.GetControlInsideScreenBounds(operToolbar, true);

			if (surfRect.Right + spacing + QuickEditOperTool.WideWidth <= screenRect.Right)
			{
				operToolbar.Left = surfRect.Right + spacing;
				operToolbar.Inverse = false;
			}
			else if (surfRect.Left - spacing - QuickEditOperTool.WideWidth >= screenRect.Left)
			{
				operToolbar.Left = surfRect.Left - spacing - operToolbar.Width;
				operToolbar.Inverse = true;
			}
			else
			{
				operToolbar.Left = surfRect.Right - spacing - operToolbar.Width;
				operToolbar.Inverse = true;
			}

			// Bottom-aligned with the canvas unless its top would drop below zero, then
			// top-aligned.
			if (surfRect.Bottom - operToolbar.Height >= 0)
			{
				operToolbar.Top = surfRect.Bottom - operToolbar.Height;
			}
			else
			{
				operToolbar.Top = surfRect.Top;
			}

			// Check overlap
			if (drawToolbar.Bounds.IntersectsWith(operToolbar.Bounds))
			{
				// On overlap the operation toolbar moves above the draw toolbar with half the
				// spacing; if that would leave the screen, it moves beside the draw toolbar, on
				// the side where it already was.
				int halfSpacing = spacing / 2;
				if (drawToolbar.Top - halfSpacing - operToolbar.Height >= screenRect.Top)
				{
					operToolbar.Top = drawToolbar.Top - halfSpacing - operToolbar.Height;
				}
				else
				{
					operToolbar.Left = operToolbar.Left > surfRect.Right ? (drawToolbar.Right + halfSpacing) :
																	   (drawToolbar.Left - halfSpacing - operToolbar.Width);
				}
			}

			drawToolbar.Refresh();
			operToolbar.Refresh();
			ResumeLayout();
		}
		#endregion
	}
}
