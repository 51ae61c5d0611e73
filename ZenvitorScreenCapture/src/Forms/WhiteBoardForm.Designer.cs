namespace Zenvitor.ScreenCapture.Forms
{
    partial class WhiteBoardForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhiteBoardForm));
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.picEditCfgTri = new System.Windows.Forms.PictureBox();
            this.tsEditCfg = new System.Windows.Forms.ToolStrip();
            this.tsbtnEditCfgThin = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditCfgMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditCfgThick = new System.Windows.Forms.ToolStripButton();
            this.tslblA = new System.Windows.Forms.ToolStripLabel();
            this.tscboFontSize = new Zenvitor.ScreenCapture.Controls.ToolstripNumberComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsColorEditCfg = new Zenvitor.ScreenCapture.Controls.ToolStripColorBox();
            this.tsEditOper = new System.Windows.Forms.ToolStrip();
            this.tsbtnEditRect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditEllipse = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditLine = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditArrow = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditBrush = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditHighlighter = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditText = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEditUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEditClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnScreenShot = new System.Windows.Forms.ToolStripButton();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).BeginInit();
            this.tsEditCfg.SuspendLayout();
            this.tsEditOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.Transparent;
            this.pnlEdit.BackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_edit_bkg;
            this.pnlEdit.Controls.Add(this.picEditCfgTri);
            this.pnlEdit.Controls.Add(this.tsEditCfg);
            this.pnlEdit.Controls.Add(this.tsEditOper);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEdit.Location = new System.Drawing.Point(0, 32);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(356, 88);
            this.pnlEdit.TabIndex = 6;
            // 
            // picEditCfgTri
            // 
            this.picEditCfgTri.BackColor = System.Drawing.Color.Transparent;
            this.picEditCfgTri.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_tri_editbkg;
            this.picEditCfgTri.Location = new System.Drawing.Point(30, 33);
            this.picEditCfgTri.Name = "picEditCfgTri";
            this.picEditCfgTri.Size = new System.Drawing.Size(5, 5);
            this.picEditCfgTri.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditCfgTri.TabIndex = 5;
            this.picEditCfgTri.TabStop = false;
            // 
            // tsEditCfg
            // 
            this.tsEditCfg.AutoSize = false;
            this.tsEditCfg.BackColor = System.Drawing.Color.Transparent;
            this.tsEditCfg.BackgroundImage = Zenvitor.ScreenCapture.Properties.Resources.record_recctrl_editcfg_bkg;
            this.tsEditCfg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsEditCfg.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEditCfg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditCfg.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsEditCfg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditCfgThin,
            this.tsbtnEditCfgMiddle,
            this.tsbtnEditCfgThick,
            this.tslblA,
            this.tscboFontSize,
            this.toolStripSeparator3,
            this.tsColorEditCfg});
            this.tsEditCfg.Location = new System.Drawing.Point(8, 38);
            this.tsEditCfg.Name = "tsEditCfg";
            this.tsEditCfg.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.tsEditCfg.Size = new System.Drawing.Size(340, 40);
            this.tsEditCfg.TabIndex = 3;
            this.tsEditCfg.Tag = "cfg";
            // 
            // tsbtnEditCfgThin
            // 
            this.tsbtnEditCfgThin.AutoSize = false;
            this.tsbtnEditCfgThin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThin.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_small_normal;
            this.tsbtnEditCfgThin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThin.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditCfgThin.Name = "tsbtnEditCfgThin";
            this.tsbtnEditCfgThin.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThin.Click += new System.EventHandler(this.tsbtnEditCfgThin_Click);
            // 
            // tsbtnEditCfgMiddle
            // 
            this.tsbtnEditCfgMiddle.AutoSize = false;
            this.tsbtnEditCfgMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgMiddle.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_middle_normal;
            this.tsbtnEditCfgMiddle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgMiddle.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgMiddle.Name = "tsbtnEditCfgMiddle";
            this.tsbtnEditCfgMiddle.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgMiddle.Click += new System.EventHandler(this.tsbtnEditCfgMiddle_Click);
            // 
            // tsbtnEditCfgThick
            // 
            this.tsbtnEditCfgThick.AutoSize = false;
            this.tsbtnEditCfgThick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditCfgThick.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_large_normal;
            this.tsbtnEditCfgThick.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnEditCfgThick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditCfgThick.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsbtnEditCfgThick.Name = "tsbtnEditCfgThick";
            this.tsbtnEditCfgThick.Size = new System.Drawing.Size(28, 28);
            this.tsbtnEditCfgThick.Click += new System.EventHandler(this.tsbtnEditCfgThick_Click);
            // 
            // tslblA
            // 
            this.tslblA.AutoSize = false;
            this.tslblA.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_text_hover;
            this.tslblA.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tslblA.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tslblA.Name = "tslblA";
            this.tslblA.Size = new System.Drawing.Size(28, 28);
            this.tslblA.Visible = false;
            // 
            // tscboFontSize
            // 
            this.tscboFontSize.AutoSize = false;
            this.tscboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboFontSize.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.tscboFontSize.Name = "tscboFontSize";
            this.tscboFontSize.SelectedNum = 0;
            this.tscboFontSize.Size = new System.Drawing.Size(48, 25);
            this.tscboFontSize.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            this.toolStripSeparator3.Tag = "cfg";
            // 
            // tsColorEditCfg
            // 
            this.tsColorEditCfg.AutoSize = false;
            this.tsColorEditCfg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsColorEditCfg.Margin = new System.Windows.Forms.Padding(0);
            this.tsColorEditCfg.Name = "tsColorEditCfg";
            this.tsColorEditCfg.SelectedColor = System.Drawing.Color.Red;
            this.tsColorEditCfg.Size = new System.Drawing.Size(230, 32);
            // 
            // tsEditOper
            // 
            this.tsEditOper.AutoSize = false;
            this.tsEditOper.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tsEditOper.Dock = System.Windows.Forms.DockStyle.None;
            this.tsEditOper.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEditOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnEditRect,
            this.tsbtnEditEllipse,
            this.tsbtnEditLine,
            this.tsbtnEditArrow,
            this.tsbtnEditBrush,
            this.tsbtnEditHighlighter,
            this.tsbtnEditText,
            this.toolStripSeparator2,
            this.tsbtnEditUndo,
            this.tsbtnEditClear,
            this.tsbtnScreenShot});
            this.tsEditOper.Location = new System.Drawing.Point(8, 5);
            this.tsEditOper.Name = "tsEditOper";
            this.tsEditOper.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tsEditOper.Size = new System.Drawing.Size(340, 28);
            this.tsEditOper.TabIndex = 2;
            this.tsEditOper.Tag = "oper";
            // 
            // tsbtnEditRect
            // 
            this.tsbtnEditRect.AutoSize = false;
            this.tsbtnEditRect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnEditRect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditRect.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_rect_normal;
            this.tsbtnEditRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditRect.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditRect.Name = "tsbtnEditRect";
            this.tsbtnEditRect.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditRect.Text = "Rectangle";
            this.tsbtnEditRect.Click += new System.EventHandler(this.tsbtnEditRect_Click);
            // 
            // tsbtnEditEllipse
            // 
            this.tsbtnEditEllipse.AutoSize = false;
            this.tsbtnEditEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditEllipse.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_ellipse_normal;
            this.tsbtnEditEllipse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditEllipse.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditEllipse.Name = "tsbtnEditEllipse";
            this.tsbtnEditEllipse.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditEllipse.Text = "Ellipse";
            this.tsbtnEditEllipse.Click += new System.EventHandler(this.tsbtnEditEllipse_Click);
            // 
            // tsbtnEditLine
            // 
            this.tsbtnEditLine.AutoSize = false;
            this.tsbtnEditLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditLine.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_line_normal;
            this.tsbtnEditLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditLine.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditLine.Name = "tsbtnEditLine";
            this.tsbtnEditLine.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditLine.Text = "Line";
            this.tsbtnEditLine.Click += new System.EventHandler(this.tsbtnEditLine_Click);
            // 
            // tsbtnEditArrow
            // 
            this.tsbtnEditArrow.AutoSize = false;
            this.tsbtnEditArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditArrow.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_arrow_normal;
            this.tsbtnEditArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditArrow.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditArrow.Name = "tsbtnEditArrow";
            this.tsbtnEditArrow.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditArrow.Text = "Arrow";
            this.tsbtnEditArrow.Click += new System.EventHandler(this.tsbtnEditArrow_Click);
            // 
            // tsbtnEditBrush
            // 
            this.tsbtnEditBrush.AutoSize = false;
            this.tsbtnEditBrush.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditBrush.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_brush_normal;
            this.tsbtnEditBrush.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditBrush.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditBrush.Name = "tsbtnEditBrush";
            this.tsbtnEditBrush.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditBrush.Text = "Curve";
            this.tsbtnEditBrush.Click += new System.EventHandler(this.tsbtnEditBrush_Click);
            // 
            // tsbtnEditHighlighter
            // 
            this.tsbtnEditHighlighter.AutoSize = false;
            this.tsbtnEditHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditHighlighter.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_highlighter_normal;
            this.tsbtnEditHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditHighlighter.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditHighlighter.Name = "tsbtnEditHighlighter";
            this.tsbtnEditHighlighter.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditHighlighter.Text = "Brush";
            this.tsbtnEditHighlighter.Click += new System.EventHandler(this.tsbtnEditHighlighter_Click);
            // 
            // tsbtnEditText
            // 
            this.tsbtnEditText.AutoSize = false;
            this.tsbtnEditText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditText.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_text_normal;
            this.tsbtnEditText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditText.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditText.Name = "tsbtnEditText";
            this.tsbtnEditText.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditText.Text = "Text";
            this.tsbtnEditText.Click += new System.EventHandler(this.tsbtnEditText_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            this.toolStripSeparator2.Tag = "oper";
            // 
            // tsbtnEditUndo
            // 
            this.tsbtnEditUndo.AutoSize = false;
            this.tsbtnEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditUndo.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_undo_normal;
            this.tsbtnEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditUndo.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditUndo.Name = "tsbtnEditUndo";
            this.tsbtnEditUndo.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditUndo.Text = "Undo";
            this.tsbtnEditUndo.Click += new System.EventHandler(this.tsbtnEditUndo_Click);
            // 
            // tsbtnEditClear
            // 
            this.tsbtnEditClear.AutoSize = false;
            this.tsbtnEditClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEditClear.Image = Zenvitor.ScreenCapture.Properties.Resources.record_recctrlv_erase_normal;
            this.tsbtnEditClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEditClear.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.tsbtnEditClear.Name = "tsbtnEditClear";
            this.tsbtnEditClear.Size = new System.Drawing.Size(30, 24);
            this.tsbtnEditClear.Text = "Clear";
            this.tsbtnEditClear.Click += new System.EventHandler(this.tsbtnEditClear_Click);
            // 
            // tsbtnScreenShot
            // 
            this.tsbtnScreenShot.AutoSize = false;
            this.tsbtnScreenShot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnScreenShot.Image = Zenvitor.ScreenCapture.Properties.Resources.advcap_qli_quickcap_normal;
            this.tsbtnScreenShot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnScreenShot.Name = "tsbtnScreenShot";
            this.tsbtnScreenShot.Size = new System.Drawing.Size(30, 24);
            this.tsbtnScreenShot.Text = "Screenshot";
            this.tsbtnScreenShot.Click += new System.EventHandler(this.tsbtnScreenShot_Click);
            // 
            // WhiteBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(356, 120);
            this.Controls.Add(this.pnlEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WhiteBoardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "White board";
            this.pnlEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picEditCfgTri)).EndInit();
            this.tsEditCfg.ResumeLayout(false);
            this.tsEditCfg.PerformLayout();
            this.tsEditOper.ResumeLayout(false);
            this.tsEditOper.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.PictureBox picEditCfgTri;
        private System.Windows.Forms.ToolStrip tsEditCfg;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgThin;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgMiddle;
        private System.Windows.Forms.ToolStripButton tsbtnEditCfgThick;
        private System.Windows.Forms.ToolStripLabel tslblA;
        private Zenvitor.ScreenCapture.Controls.ToolstripNumberComboBox tscboFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private Zenvitor.ScreenCapture.Controls.ToolStripColorBox tsColorEditCfg;
        private System.Windows.Forms.ToolStrip tsEditOper;
        private System.Windows.Forms.ToolStripButton tsbtnEditRect;
        private System.Windows.Forms.ToolStripButton tsbtnEditEllipse;
        private System.Windows.Forms.ToolStripButton tsbtnEditLine;
        private System.Windows.Forms.ToolStripButton tsbtnEditArrow;
        private System.Windows.Forms.ToolStripButton tsbtnEditBrush;
        private System.Windows.Forms.ToolStripButton tsbtnEditHighlighter;
        private System.Windows.Forms.ToolStripButton tsbtnEditText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnEditUndo;
        private System.Windows.Forms.ToolStripButton tsbtnEditClear;
        private System.Windows.Forms.ToolStripButton tsbtnScreenShot;
    }
}
