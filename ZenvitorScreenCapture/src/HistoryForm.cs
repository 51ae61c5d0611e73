/*
 * Shows saved screen captures as a grid of thumbnails in a dialog, with copy, open-in-folder,
 * delete and clear-all actions. RefreshHistory is the one rebuild path: it disposes the old boxes
 * and labels, LoadHistoryCount creates one box and one label per listed path not in deletedFiles,
 * LoadHistoryDetails reads the image files on a background task and hands bitmaps back to the UI
 * thread, and UpdateLayout places them in five columns and sizes the form. pictureBoxes and labels
 * are parallel lists, and each box's Tag holds its file path. The shared context menu acts on
 * selectedPic, which a right mouse-down sets.
 */
using Zenvitor.CommUtilities;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Processors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Derives from FrameForm, whose HeaderHeight and BottomPanel are used here for layout and the
    /// bottom button strip.
    /// </summary>
    public class HistoryForm : FrameForm
    {
        #region 全局变量

        /// <summary>
        /// The box last right-clicked, cleared after a delete; while null, Copy and Delete do
        /// nothing and View passes a null file name.
        /// </summary>
        private PictureBox selectedPic;
        /// <summary>
        /// Thumbnails in listing order; index i here matches labels[i], which UpdateLayout and the
        /// image callback rely on.
        /// </summary>
        private readonly List<PictureBox> pictureBoxes = new List<PictureBox>();
        private readonly List<Label> labels = new List<Label>();
        /// <summary>
        /// Paths removed while this dialog is open. LoadHistoryCount skips them, so a capture stays
        /// hidden even if GetFilesShow still lists it, for example after a failed delete.
        /// </summary>
        private readonly List<string> deletedFiles = new List<string>();
        /// <summary>
        /// Hover hint on each thumbnail, removed from a box before it is disposed.
        /// </summary>
        private readonly ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Balloon that confirms a copy to the clipboard.
        /// </summary>
        private readonly ToolTip tooltipB = new ToolTip();
        /// <summary>
        /// DPI-scaled thumbnail size, also used as the column width in UpdateLayout and the label's
        /// maximum width.
        /// </summary>
        private readonly Size picSize = DpiProcessor.GetScaledSize(148, 92);

        #endregion

        public HistoryForm()
        {
            this.InitializeComponent();

            this.LoadVisualStyles();

            this.tooltipB.IsBalloon = true;
            // The balloon is shown only by explicit Show calls, never as an automatic hover
            // reshow.
            this.tooltipB.ReshowDelay = int.MaxValue;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // History is not loaded in the designer.
            if (!this.DesignMode)
            {
                this.RefreshHistory();

                // Runs after the refresh so the localized texts replace the designer defaults; it
                // lays out the grid a second time.
                this.OnLanguageChanged();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // With no thumbnails shown, nothing is asked or cleared.
            if (this.pictureBoxes.Count == 0)
            {
                return;
            }

            if (MessageBoxForm.Show(LangEx.Get("ClearHistoryConfirm"), LangEx.Get("CommConfirm"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (var p in this.pictureBoxes)
                {
                    var file = p?.Tag as string;

                    if (!String.IsNullOrEmpty(file))
                    {
                        // Every shown path is recorded before ClearAll, so nothing reappears from
                        // a listing taken after the clear.
                        this.deletedFiles.Add(file);
                    }
                }

                // The refresh after ClearAll rebuilds from a new listing, which deletedFiles then
                // filters.
                HistoryProcessor.ClearAll();

                this.RefreshHistory();
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Passes an empty file name, while the View menu item passes the selected file.
            FileDirectoryProcessor.OpenDirectory(HistoryProcessor.HistoryDir, "");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            this.DialogResult = DialogResult.Cancel;
        }

        private void csmiCopy_Click(object sender, EventArgs e)
        {
            if (this.selectedPic != null)
            {
                // Reuses the left-click path, so the copy and the balloon behave the same way.
                this.OnPicClick(this.selectedPic, EventArgs.Empty);
            }
        }

        private void csmiView_Click(object sender, EventArgs e)
        {
            // With no right-clicked box the file name passed is null.
            FileDirectoryProcessor.OpenDirectory(HistoryProcessor.HistoryDir, this.selectedPic?.Tag as string);
        }

        private void csmiDelete_Click(object sender, EventArgs e)
        {
            if (this.selectedPic != null)
            {
                var file = this.selectedPic?.Tag as string;

                if (!String.IsNullOrEmpty(file))
                {
                    // Recorded before deleting, so the thumbnail is hidden even when TryDeleteFile
                    // does not remove the file.
                    this.deletedFiles.Add(file);

                    FileDirectoryProcessor.TryDeleteFile(file, true);

                    // The box it pointed to is removed by the refresh below.
                    this.selectedPic = null;

                    this.RefreshHistory();
                }
            }
        }

        private void OnPicClick(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            var image = pic?.Image;

            // A box whose bitmap LoadHistoryDetails has not yet delivered has a null Image, so
            // clicking it early copies nothing.
            if (image != null && ClipboardProcessor.SetClipboardData(image))
            {
                // The balloon shows only when the clipboard accepted the image, and it closes
                // after 1000 ms.
                tooltipB.Show(LangEx.Get("Copied"), pic, 1000);
            }
        }

        private void RefreshHistory()
        {
            // Old controls are detached and the lists emptied, so the indexes restart at 0 for the
            // new set.
            foreach (var p in this.pictureBoxes)
            {
                this.Controls.Remove(p);
                this.tooltip.SetToolTip(p, null);
                // The image is taken before the box is disposed and then disposed itself, so the
                // bitmap made in LoadHistoryDetails is released.
                var img = p.Image;
                p.Dispose();
                img?.Dispose();
            }

            this.pictureBoxes.Clear();

            foreach (var l in this.labels)
            {
                this.Controls.Remove(l);
                l.Dispose();
            }

            this.labels.Clear();

            // Boxes must exist before LoadHistoryDetails snapshots them, and labels must exist
            // before UpdateLayout reads their AutoSize widths.
            this.LoadHistoryCount();

            this.LoadHistoryDetails();

            this.UpdateLayout();
        }

        private void LoadHistoryCount()
        {
            var files = HistoryProcessor.GetFilesShow();

            foreach (var file in files)
            {
                // A linear Contains on a list, so the cost grows with both the listing and the
                // number of deleted paths.
                if (!this.deletedFiles.Contains(file))
                {
                    // Tag carries the full path that delete, view and the image loader read back.
                    var pic = new PictureBox
                    {
                        SizeMode = PictureBoxSizeMode.Zoom,
                        Tag = file,
                        Size = picSize,
                        Cursor = Cursors.Hand,
                        ContextMenuStrip = this.contextMenu
                    };

                    // The enter and leave events repaint the box, so Paint can switch the border
                    // between the hover and normal colours.
                    pic.MouseEnter += (s, e) => (s as PictureBox)?.Invalidate();
                    pic.MouseLeave += (s, e) => (s as PictureBox)?.Invalidate();

                    pic.Paint += (s, e) =>
                    {
                        var pb = s as PictureBox;

                        // pb.Location is relative to this form, so the form converts it to screen
                        // coordinates before comparing it with the cursor.
                        var rect = new Rectangle(this.PointToScreen(pb.Location), pb.Size);

                        var pen = rect.Contains(System.Windows.Forms.Cursor.Position) ? Pens.SkyBlue : Pens.LightGray;

                        e.Graphics.DrawRectangle(pen, 0, 0, pic.Width - 1, pic.Height - 1);
                    };

                    // All thumbnails share one context menu. The menu items act on the box that
                    // was right-clicked last.
                    pic.MouseDown += (s, e) =>
                    {
                        if (e.Button == MouseButtons.Right)
                        {
                            this.selectedPic = pic;
                        }
                    };

                    pic.Click += this.OnPicClick;

                    this.pictureBoxes.Add(pic);

                    this.Controls.Add(pic);

                    this.tooltip.SetToolTip(pic, LangEx.Get("HistoryCopyTip"));

                    // AutoSize with MaximumSize wraps long names at the thumbnail width and caps
                    // the label at 40 pixels high.
                    var label = new Label
                    {
                        Text = Path.GetFileNameWithoutExtension(file),
                        TextAlign = ContentAlignment.MiddleCenter,
                        MaximumSize = new Size(picSize.Width, 40),
                        ForeColor = Color.FromArgb(0x666666),
                        AutoSize = true
                    };

                    this.labels.Add(label);

                    this.Controls.Add(label);
                }
            }
        }

        private void LoadHistoryDetails()
        {
            // The worker reads this array rather than the live list, which a later RefreshHistory
            // may clear while the task runs.
            var pics = this.pictureBoxes.ToArray();

            Task.Factory.StartNew(() =>
            {
                var dicImages = new Dictionary<int, Image>();

                // Indexes are positions in a snapshot of pictureBoxes. The callback uses each box's
                // current index for labels, so both lists must stay in step, with one label added
                // per picture box and in the same order.
                for (var i = 0; i < pics.Length; i++)
                {
                    var file = pics[i].Tag as string;

                    if (File.Exists(file))
                    {
                        // A file that cannot be opened or decoded is skipped, and its box stays
                        // without an image.
                        try
                        {
                            // FileShare.ReadWrite lets the file open even while another process
                            // holds it open for writing.
                            using (var fs = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            using (var img = Image.FromStream(fs))
                            {
                                // new Bitmap copies the pixels, so the result stays valid after
                                // the stream and the decoded image are disposed; Image.FromStream
                                // needs its stream kept open.
                                dicImages.Add(i, new Bitmap(img));
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // When no file could be read, no UI callback is queued at all.
                if (dicImages.Count == 0)
                {
                    return;
                }

                // Images are read off the UI thread, and the controls are touched only inside this
                // callback.
                this.SafeInvokeCallback(() =>
                {
                    foreach (var d in dicImages)
                    {
                        var pic = pics[d.Key];

                        // If a refresh ran while the task worked, the snapshot box is no longer in
                        // pictureBoxes, IndexOf gives -1 and the fresh bitmap is disposed instead
                        // of shown.
                        var index = this.pictureBoxes.IndexOf(pic);

                        if (index < 0)
                        {
                            d.Value.Dispose();
                            continue;
                        }

                        // The box now holds the bitmap until RefreshHistory disposes it.
                        pic.Image = d.Value;

                        pic.Visible = true;

                        this.labels[index].Visible = true;
                    }
                });
            });
        }

        private void LoadVisualStyles()
        {
            this.Font = Fonts.Font12;

            // The custom renderer and the scaled 24-pixel image size apply to the context menu
            // shared by all thumbnails.
            this.contextMenu.Renderer = new AdvcapMainMenuRender();

            this.contextMenu.ImageScalingSize = DpiProcessor.GetScaledSize(24, 24);
        }

        private void UpdateLayout()
        {
            this.SuspendLayout();

            // Five columns with six equal gaps. For example, an 800-pixel client and 148-pixel
            // thumbnails give (800 - 740) / 6 = 10.
            var margin = (this.ClientSize.Width - this.picSize.Width * 5) / (5 + 1);

            // A scaled 32-pixel step: rows are m32 apart, the grid starts a quarter of it below
            // the header, and labels sit an eighth of it below their thumbnail.
            var m32 = DpiProcessor.GetScaledValue(32, ScaleXY.Y);

            var left = margin;

            var top = this.HeaderHeight + m32 / 4;

            var x = 0;

            var y = 0;

            // Stays 0 when there are no thumbnails, so the height falls back to the scaled 400.
            var maxBottom = 0;

            for (var i = 0; i < this.pictureBoxes.Count; i++)
            {
                var pic = this.pictureBoxes[i];

                // With a margin of 10, m32 of 32 and a 148 by 92 thumbnail, item 6 is at column 1
                // and row 1, so it lands at (10 + 158, top + 124).
                var dest = new Point(left + (margin + this.picSize.Width) * x, top + (m32 + this.picSize.Height) * y);

                pic.Location = dest;

                var label = this.labels[i];

                // The label is centred under its thumbnail. MaximumSize caps its width at the
                // thumbnail width, so the offset is never negative.
                label.Location = new Point(dest.X + (this.picSize.Width - label.Width) / 2,
                    dest.Y + this.picSize.Height + m32 / 8);

                // The last item is in the lowest row, so its label bottom sets the grid's height.
                maxBottom = label.Bottom + m32;

                // After the fifth column the counter wraps to 0 and a new row starts.
                if (++x >= 5)
                {
                    x = 0;

                    y++;
                }
            }

            // The height is never below the scaled 400.
            this.Height = Math.Max(maxBottom + this.HeaderHeight, DpiProcessor.GetScaledValue(400, ScaleXY.Y));

            // Centred again because the height has just changed.
            this.CenterToParent();

            this.ResumeLayout();
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("CaptureHistory");

            // csmiView and btnOpenFolder share the same "View" text.
            this.btnClose.Text = LangEx.Get("ButtonClose");
            this.csmiCopy.Text = LangEx.Get("ButtonCopyToClipboard");
            this.csmiDelete.Text = LangEx.Get("RecordDelete");
            this.csmiView.Text = LangEx.Get("View");
            this.btnOpenFolder.Text = LangEx.Get("View");
            this.btnClear.Text = LangEx.Get("ClearAll");

            this.UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes contextMenu, which was created with it as its
            // container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout in 96-DPI units, which AutoScaleMode.Dpi scales; btnClose is both the
        /// accept and the cancel button, so Enter and Esc both close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();

            var resources = new ComponentResourceManager(typeof(HistoryForm));
            this.btnClose = new CustomButton();
            this.btnClear = new CustomButton();
            this.btnOpenFolder = new CustomButton();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.csmiCopy = new ToolStripMenuItemEx();
            this.csmiView = new ToolStripMenuItemEx();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.csmiDelete = new ToolStripMenuItemEx();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();

            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.IsCancel = false;
            this.btnClose.Location = new Point(696, 454);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(92, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.btnClear.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnClear.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.ForeColor = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnClear.IsCancel = true;
            this.btnClear.Location = new Point(12, 454);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(148, 28);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);

            this.btnOpenFolder.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnOpenFolder.BackColor = Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnOpenFolder.FlatStyle = FlatStyle.Flat;
            this.btnOpenFolder.ForeColor = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnOpenFolder.IsCancel = true;
            this.btnOpenFolder.Location = new Point(172, 454);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(148, 28);
            this.btnOpenFolder.TabIndex = 2;
            this.btnOpenFolder.Text = "Open folder";
            this.btnOpenFolder.UseVisualStyleBackColor = false;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);

            this.contextMenu.Items.AddRange(new ToolStripItem[]
            {
                this.csmiCopy,
                this.csmiView,
                this.toolStripSeparator1,
                this.csmiDelete
            });
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(181, 98);

            this.csmiCopy.Name = "csmiCopy";
            this.csmiCopy.Size = new Size(180, 22);
            this.csmiCopy.Text = "Copy";
            this.csmiCopy.Click += new EventHandler(this.csmiCopy_Click);

            this.csmiView.Name = "csmiView";
            this.csmiView.Size = new Size(180, 22);
            this.csmiView.Text = "View";
            this.csmiView.Click += new EventHandler(this.csmiView_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(177, 6);

            this.csmiDelete.Name = "csmiDelete";
            this.csmiDelete.Size = new Size(180, 22);
            this.csmiDelete.Text = "Delete";
            this.csmiDelete.Click += new EventHandler(this.csmiDelete_Click);

            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(800, 294 + 200);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Location = new Point(0, 0);
            this.MaximumSize = new Size(0, 0);
            this.Name = "HistoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "History";
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; the thumbnails and labels are built at run time and held in
        /// the lists above instead.
        /// </summary>
        private IContainer components;
        private CustomButton btnClose;
        private CustomButton btnClear;
        private CustomButton btnOpenFolder;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItemEx csmiCopy;
        private ToolStripMenuItemEx csmiView;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItemEx csmiDelete;
    }
}
