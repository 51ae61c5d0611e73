/*
 * Freehand eraser element: the stroke path is widened by the line thickness, and the area it
 * covers is painted with the canvas background. On export the area is filled with a brush; on
 * screen it is cleared through a clip. The element cannot be clicked, moved, copied or rotated,
 * and on mouse up the parent surface flattens it into the image.
 */
using System;
namespace Zenvitor.ScreenCapture.Drawing
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using Zenvitor.ScreenCaptureImage;

	/// <summary>
	/// This class handles the eraser
	/// Paint myself with the background color
	/// </summary>
	public class EraserContainer : PathContainer {
        /// <summary>
        /// Pen whose width sets the erased band; rebuilt when the thickness field changes.
        /// </summary>
        [NonSerialized]
		Pen widenPen;


		public EraserContainer(Surface parent) : base(parent) {
			// Default thickness is 8, so a stroke erases a band about 8 pixels wide centred on the
			// drawn line.
			AddField(GetType(), FieldType.LINE_THICKNESS, 8, false);
			InitializeThis();
		}

		private void InitializeThis() {
			CanMove=false;
			CanDrawOutsideCanvas=false;
			CanCopy=false;
			AutoFlatten=true;
			CanRotate=false;
			widenPen=new Pen(Color.White, GetFieldValueAsFloat(FieldType.LINE_THICKNESS));
			FieldChanged += new FieldChangedEventHandler(EraserDcOnFieldChanged);
		}

		public override void Draw(Graphics graphics, Bitmap bmp, RenderMode rm) {
			// Builds a new path from the stroke's points and types, so widening works on a copy
			// and freehandPath keeps its points.
			using (GraphicsPath destinationPath = new GraphicsPath(freehandPath.PathPoints, freehandPath.PathTypes)) {
				Widen(destinationPath, widenPen);
				using (Region clipRegion = new Region(destinationPath)) {
					if (rm == RenderMode.EXPORT) {
						// An image without alpha cannot hold transparency, so the background
						// colour is forced to alpha 255.
						if (!Image.IsAlphaPixelFormat(parent.Image.PixelFormat))
                        {
							using (Brush backgroundBrush = new SolidBrush(Color.FromArgb(255, parent.CanvasBackgroundColor)))
                            {
								graphics.FillRegion(backgroundBrush, clipRegion);
							}
                        }
                        else
                        {
							// 如果是透明背景，则橡皮擦的颜色取canvas的背景颜色
                            Brush eraserBrush = parent.CanvasBackgroundBrush != null ? parent.CanvasBackgroundBrush : Brushes.White;
							graphics.FillRegion(eraserBrush, clipRegion);
						}
					} else {
						// The saved state is restored after clearing, so the clip does not limit
						// later drawing on this Graphics.
						GraphicsState state = graphics.Save();
						graphics.SetClip(clipRegion, CombineMode.Replace);
						if (bmp != null && !Image.IsAlphaPixelFormat(bmp.PixelFormat)) {
							graphics.Clear(Color.FromArgb(255, parent.CanvasBackgroundColor));
						} else {
							// With an alpha bitmap or a null bmp, the background colour keeps its
							// own alpha.
							graphics.Clear(parent.CanvasBackgroundColor);
						}
						graphics.Restore(state);
					}
				}
			}
		}

		public override bool ClickableAt(int x, int y) {
			// Never reports a hit, so the eraser cannot be selected once drawn.
			return false;
		}

		public override void HandleMouseUp(int mouseX, int mouseY)
		{
			base.HandleMouseUp(mouseX, mouseY);
			// Flattening runs after the base handler, once the stroke is finished.
			parent.FlattenElement(this);
		}

		private void EraserDcOnFieldChanged(object sender, FieldChangedEventArgs e) {
			if (widenPen != null) {
				widenPen.Dispose();
			}

			if(e.Field.FieldType == FieldType.LINE_THICKNESS) {
				widenPen=new Pen(Color.White, GetFieldValueAsFloat(FieldType.LINE_THICKNESS));
			}
		}
	}
}
