/*
 * A freehand eraser that shows the original capture again under its stroke. Draw widens the
 * recorded path with widenPen into a region and fills it with a texture brush made from
 * parent.OriginalImage, covering whatever was drawn there. The pen width is the LINE_THICKNESS
 * field scaled for DPI, and the pen is rebuilt when that field changes. After each stroke the
 * container deselects itself.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Zenvitor.ScreenCaptureImage;

namespace Zenvitor.ScreenCapture.Drawing
{
	public class FreeEraserContainer : PathContainer
	{
		[NonSerialized]
		private Pen widenPen;

        public FreeEraserContainer(Surface parent) : base(parent)
		{
            // The default eraser thickness is 8.
            AddField(GetType(), FieldType.LINE_THICKNESS, 8, false);
            InitializeThis();
		}
		
        private void InitializeThis()
		{
			CanMove = false;
			CanDrawOutsideCanvas = false;
			CanCopy = false;
            CanRotate = false;
			
			float lineThickness = GetFieldValueAsFloat(FieldType.LINE_THICKNESS);
			// The initial pen width is the thickness scaled for DPI on the X axis, the same
			// scaling used when the field changes.
			widenPen = new Pen(Color.White, DpiProcessor.GetScaledValue(lineThickness, ScaleXY.X));
			FieldChanged += new FieldChangedEventHandler(EraserDcOnFieldChanged);
		}

		public override void Draw(Graphics graphics, Bitmap bmp, Zenvitor.ScreenCaptureImage.RenderMode rm)
		{
			using (var path = new GraphicsPath(freehandPath.PathPoints, freehandPath.PathTypes))
			{
				Widen(path, widenPen);
				using (var r = new Region(path))
				using(var appliedBrush = new TextureBrush(parent.OriginalImage))
				{
					graphics.FillRegion(appliedBrush, r);
				}
			}
		}

        public override bool ClickableAt(int x, int y)
        {
            // The eraser never reports a hit at any point.
            return false;
        }

        public override void HandleMouseUp(int mouseX, int mouseY)
        {
            base.HandleMouseUp(mouseX, mouseY);
            Selected = false;
        }

        private void EraserDcOnFieldChanged(object sender, FieldChangedEventArgs e)
		{
			if(widenPen !=null)
			{
				widenPen.Dispose();
			}
			if(e.Field.FieldType == FieldType.LINE_THICKNESS)
			{
				// A new pen is built from the updated thickness, with a round dash cap.
				widenPen = new Pen(Color.White, DpiProcessor.GetScaledValue(GetFieldValueAsFloat(FieldType.LINE_THICKNESS), ScaleXY.X));
				widenPen.DashCap = DashCap.Round;
			}
		}
	}
}
