using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Forms;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// A screenshot pinned on the screen: a borderless window on top of the others. Dragging moves
    /// it, its close button or Esc closes it, and a double-click edits it with the pin toolbar.
    /// </summary>
    public class ScreenPinForm : Form
    {
        private readonly PinSurface surface;
        private PinEditForm editForm;
        private Point dragStart;
        private bool dragging;

        public static void ShowPin(string imagePath, Rectangle rect)
        {
            Image image;
            // Read through a file stream, which takes the program's Windows-style paths where the platform maps them.
            using (System.IO.FileStream stream = System.IO.File.OpenRead(imagePath))
            using (Image file = Image.FromStream(stream))
            {
                image = new Bitmap(file);
            }
            ScreenPinForm form = new ScreenPinForm(image, rect.IsEmpty ? new Rectangle(Cursor.Position, image.Size) : rect);
            form.Show();
            // Comes over the windows that the capture brings back after its output (TopMost needs a window manager).
            form.BeginInvoke(new Action(form.BringToFront));
        }

        private ScreenPinForm(Image image, Rectangle rect)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Bounds = new Rectangle(rect.Location, image.Size);
            surface = new PinSurface(image) { Dock = DockStyle.Fill };
            surface.MouseEnter += (s, e) => surface.CloseVisible = true;
            surface.MouseLeave += (s, e) => surface.CloseVisible = false;
            surface.MouseDown += OnSurfaceMouseDown;
            surface.MouseMove += OnSurfaceMouseMove;
            surface.MouseUp += OnSurfaceMouseUp;
            surface.DoubleClick += (s, e) => StartEditing();
            surface.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape && !surface.Editing) Close(); };
            Controls.Add(surface);
        }

        private void OnSurfaceMouseDown(object sender, MouseEventArgs e)
        {
            dragging = e.Button == MouseButtons.Left && !surface.Editing && !surface.GetCloseButtonRect().Contains(e.Location);
            dragStart = e.Location;
        }

        private void OnSurfaceMouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
        }

        private void OnSurfaceMouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            if (e.Button == MouseButtons.Left && !surface.Editing && surface.GetCloseButtonRect().Contains(e.Location))
            {
                Close();
            }
        }

        private void StartEditing()
        {
            if (surface.Editing)
            {
                return;
            }
            surface.Editing = true;
            editForm = new PinEditForm(surface) { StartPosition = FormStartPosition.Manual, TopMost = true };
            editForm.Location = new Point(Left, Bottom + 2);
            editForm.OpenInEditor += (s, e) =>
            {
                StopEditing();
                ImageEditorForm.AddSurface(new EditSurface(surface.GetImageForExport()));
                ImageEditorForm.ShowForm();
            };
            editForm.Finished += (s, e) => StopEditing();
            editForm.Show(this);
        }

        private void StopEditing()
        {
            surface.Editing = false;
            if (editForm != null)
            {
                editForm.Close();
                editForm = null;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            StopEditing();
            surface.Dispose();
            base.OnFormClosed(e);
        }
    }
}
