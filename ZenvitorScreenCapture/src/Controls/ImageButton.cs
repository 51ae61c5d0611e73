/*
 * Draws a centered image chosen by mouse state, with an optional tooltip, as a clickable control.
 * Mouse handlers set the pressed and hover flags and call Invalidate, and OnPaint reads those
 * flags to pick the pressed, hover or normal image. When disabled, it draws the normal image
 * through DisableMask attributes. The tooltip appears on mouse enter and hides on leave.
 */
using Zenvitor.ScreenCapture.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Zenvitor.ScreenCapture.Controls {
  [DefaultEvent("Click")]
  public class ImageButton : UserControl {
    public ImageButton() {
      InitializeComponent();
      // The control paints itself in one double-buffered pass with no separate background erase,
      // which avoids flicker when images swap.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.Cursor = Cursors.Hand;
    }


    [DefaultValue(typeof(Size), "16, 16")]
    public Size ImageSize { get; set; } = new Size(16, 16);

    public Image ImageNormal { get; set; }
    public Image ImageHover { get; set; }
    public Image ImageDown { get; set; }

    public void SetImages(Image imgNormal, Image imgHover, Image imgDown) {
      ImageNormal = imgNormal;
      ImageHover = imgHover;
      ImageDown = imgDown;
    }

    public void SetToolTip(string toolTipText) {
      // Null is stored as empty, so ShowToolTip treats it as no tooltip.
      this.toolTipText = toolTipText ?? "";
    }

    protected override void OnPaint(PaintEventArgs pevent) {
      base.OnPaint(pevent);

      // For a 24x20 client area and a 16x16 ImageSize, the image goes at (4, 2, 16, 16); a larger
      // image gets negative offsets and is clipped.
      var imgRect = new Rectangle((ClientRectangle.Width - ImageSize.Width) / 2,
        (ClientRectangle.Height - ImageSize.Height) / 2,
        ImageSize.Width,
        ImageSize.Height);

      if (Enabled) {
        // Pressed takes priority over hover; a null image for the chosen state draws nothing
        // rather than falling back to the normal image.
        var currImg = mouseIsDown ? ImageDown :
          mouseIsOver ? ImageHover : ImageNormal;
        if (currImg != null) {
          pevent.Graphics.DrawImage(currImg, imgRect, 0, 0, currImg.Width, currImg.Height, GraphicsUnit.Pixel);
        }
      } else {
        var normalImg = ImageNormal;
        if (normalImg != null) {
          pevent.Graphics.DrawImage(ImageNormal, imgRect, 0, 0, normalImg.Width, normalImg.Height,
            GraphicsUnit.Pixel, DisableMask.DisabledImgAttr);
        }
      }

      if (DesignMode) {  // draw a dashed border to visualize the button's size in the designer
        using (var dashedPen = new Pen(Color.Black)) {
          dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
          // Width - 1 and Height - 1 keep the outline's right and bottom edges inside the control.
          pevent.Graphics.DrawRectangle(dashedPen, 0, 0, Width - 1, Height - 1);
        }
      }
    }

    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);
      mouseIsDown = true;
      Invalidate();
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);
      mouseIsDown = false;
      Invalidate();
    }

    protected override void OnMouseEnter(EventArgs e) {
      base.OnMouseEnter(e);
      mouseIsOver = true;
      Invalidate();

      ShowToolTip();
    }

    protected override void OnMouseLeave(EventArgs e) {
      base.OnMouseLeave(e);
      mouseIsOver = false;
      Invalidate();

      toolTip.Hide(this);
    }


    private void ShowToolTip() {
      if (!string.IsNullOrEmpty(toolTipText)) {
        toolTip.Show(toolTipText, this);
      }
    }

    private bool mouseIsDown;
    private bool mouseIsOver;
    private string toolTipText = "";

    private IContainer components;
    private ToolTip toolTip;

    protected override void Dispose(bool disposing) {
      // The tooltip was created inside components, so disposing components also disposes it.
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      toolTip = new System.Windows.Forms.ToolTip(components);
      this.SuspendLayout();
      // 
      // ImageButton
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Name = "ImageButton";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
