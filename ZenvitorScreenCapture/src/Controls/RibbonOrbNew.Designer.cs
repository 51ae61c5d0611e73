namespace Zenvitor.ScreenCapture.Controls
{
    partial class RibbonOrbNew
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSubSaveAs = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlShare = new System.Windows.Forms.Panel();
            this.itiPdf = new ImageTextItem();
            this.itiTiff = new ImageTextItem();
            this.itiGif = new ImageTextItem();
            this.itiBmp = new ImageTextItem();
            this.itiJpg = new ImageTextItem();
            this.itiPng = new ImageTextItem();
            this.itiLinkedIn = new ImageTextItem();
            this.itiQQ = new ImageTextItem();
            this.itiQZone = new ImageTextItem();
            this.itiDouban = new ImageTextItem();
            this.itiSinaWeibo = new ImageTextItem();
            this.itiEmail = new ImageTextItem();
            this.itiPinterest = new ImageTextItem();
            this.ititGooglePlus = new ImageTextItem();
            this.itiTwitter = new ImageTextItem();
            this.itiFacebook = new ImageTextItem();
            this.ribOrbRtPolygon = new ImageTextItem();
            this.ribOrbRtCaptureFreehand = new ImageTextItem();
            this.ribOrbRtCaptureScrollwin = new ImageTextItem();
            this.ribOrbRtCaptureFixect = new ImageTextItem();
            this.ribOrbRtCaptureMenu = new ImageTextItem();
            this.ribOrbRtCaptureWin = new ImageTextItem();
            this.ribOrbRtCaptureFullscreen = new ImageTextItem();
            this.ribOrbRtCaptureAllinone = new ImageTextItem();
            this.ribOrbRtCaptureRepeat = new ImageTextItem();
            this.ribOrbMnuiExit = new ImageTextItem();
            this.ribOrbMnuiShare = new ImageTextItem();
            this.ribOrbMnuiUpload = new ImageTextItem();
            this.ribOrbMnuiPrint = new ImageTextItem();
            this.ribOrbMnuiSaveAll = new ImageTextItem();
            this.ribOrbMnuiSaveAs = new ImageTextItem();
            this.ribOrbMnuiSave = new ImageTextItem();
            this.ribOrbMnuiClose = new ImageTextItem();
            this.ribOrbMnuiOpenFromClipboard = new ImageTextItem();
            this.ribOrbMnuiOpen = new ImageTextItem();
            this.ribOrbMnuiNew = new ImageTextItem();
            this.pnlLeft.SuspendLayout();
            this.pnlSubSaveAs.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlShare.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.ribOrbMnuiExit);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiShare);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiUpload);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiPrint);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiSaveAll);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiSaveAs);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiSave);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiClose);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiOpenFromClipboard);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiOpen);
            this.pnlLeft.Controls.Add(this.ribOrbMnuiNew);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(200, 330);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
            // 
            // pnlSubSaveAs
            // 
            this.pnlSubSaveAs.Controls.Add(this.itiPdf);
            this.pnlSubSaveAs.Controls.Add(this.itiTiff);
            this.pnlSubSaveAs.Controls.Add(this.itiGif);
            this.pnlSubSaveAs.Controls.Add(this.itiBmp);
            this.pnlSubSaveAs.Controls.Add(this.itiJpg);
            this.pnlSubSaveAs.Controls.Add(this.itiPng);
            this.pnlSubSaveAs.Location = new System.Drawing.Point(228, 346);
            this.pnlSubSaveAs.Name = "pnlSubSaveAs";
            this.pnlSubSaveAs.Size = new System.Drawing.Size(100, 180);
            this.pnlSubSaveAs.TabIndex = 11;
            this.pnlSubSaveAs.Visible = false;
            this.pnlSubSaveAs.VisibleChanged += new System.EventHandler(this.pnlSubSaveAs_VisibleChanged);
            this.pnlSubSaveAs.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSubSaveAs_Paint);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.ribOrbRtPolygon);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureFreehand);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureScrollwin);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureFixect);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureMenu);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureWin);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureFullscreen);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureAllinone);
            this.pnlRight.Controls.Add(this.ribOrbRtCaptureRepeat);
            this.pnlRight.Controls.Add(this.lblTitle);
            this.pnlRight.Location = new System.Drawing.Point(200, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(200, 330);
            this.pnlRight.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(200, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Capture and edit";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlShare
            // 
            this.pnlShare.Controls.Add(this.itiLinkedIn);
            this.pnlShare.Controls.Add(this.itiQQ);
            this.pnlShare.Controls.Add(this.itiQZone);
            this.pnlShare.Controls.Add(this.itiDouban);
            this.pnlShare.Controls.Add(this.itiSinaWeibo);
            this.pnlShare.Controls.Add(this.itiEmail);
            this.pnlShare.Controls.Add(this.itiPinterest);
            this.pnlShare.Controls.Add(this.ititGooglePlus);
            this.pnlShare.Controls.Add(this.itiTwitter);
            this.pnlShare.Controls.Add(this.itiFacebook);
            this.pnlShare.Location = new System.Drawing.Point(38, 346);
            this.pnlShare.Name = "pnlShare";
            this.pnlShare.Size = new System.Drawing.Size(124, 315);
            this.pnlShare.TabIndex = 12;
            this.pnlShare.Visible = false;
            this.pnlShare.VisibleChanged += new System.EventHandler(this.pnlShare_VisibleChanged);
            this.pnlShare.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlShare_Paint);
            // 
            // itiPdf
            // 
            this.itiPdf.BackColor = System.Drawing.Color.Transparent;
            this.itiPdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiPdf.DownImage = null;
            this.itiPdf.HoverImage = null;
            this.itiPdf.HPadding = 16;
            this.itiPdf.ImageSize = new System.Drawing.Size(20, 20);
            this.itiPdf.ImageTextSpacing = 4;
            this.itiPdf.Location = new System.Drawing.Point(0, 150);
            this.itiPdf.Name = "itiPdf";
            this.itiPdf.NormalImage = null;
            this.itiPdf.SetGrayBackground = false;
            this.itiPdf.Size = new System.Drawing.Size(100, 30);
            this.itiPdf.TabIndex = 6;
            this.itiPdf.TextStr = "PDF";
            this.itiPdf.Click += new System.EventHandler(this.itiPdf_Click);
            // 
            // itiTiff
            // 
            this.itiTiff.BackColor = System.Drawing.Color.Transparent;
            this.itiTiff.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiTiff.DownImage = null;
            this.itiTiff.HoverImage = null;
            this.itiTiff.HPadding = 16;
            this.itiTiff.ImageSize = new System.Drawing.Size(20, 20);
            this.itiTiff.ImageTextSpacing = 4;
            this.itiTiff.Location = new System.Drawing.Point(0, 120);
            this.itiTiff.Name = "itiTiff";
            this.itiTiff.NormalImage = null;
            this.itiTiff.SetGrayBackground = false;
            this.itiTiff.Size = new System.Drawing.Size(100, 30);
            this.itiTiff.TabIndex = 5;
            this.itiTiff.TextStr = "TIFF";
            this.itiTiff.Click += new System.EventHandler(this.itiTiff_Click);
            // 
            // itiGif
            // 
            this.itiGif.BackColor = System.Drawing.Color.Transparent;
            this.itiGif.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiGif.DownImage = null;
            this.itiGif.HoverImage = null;
            this.itiGif.HPadding = 16;
            this.itiGif.ImageSize = new System.Drawing.Size(20, 20);
            this.itiGif.ImageTextSpacing = 4;
            this.itiGif.Location = new System.Drawing.Point(0, 90);
            this.itiGif.Name = "itiGif";
            this.itiGif.NormalImage = null;
            this.itiGif.SetGrayBackground = false;
            this.itiGif.Size = new System.Drawing.Size(100, 30);
            this.itiGif.TabIndex = 4;
            this.itiGif.TextStr = "GIF";
            this.itiGif.Click += new System.EventHandler(this.itiGif_Click);
            // 
            // itiBmp
            // 
            this.itiBmp.BackColor = System.Drawing.Color.Transparent;
            this.itiBmp.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiBmp.DownImage = null;
            this.itiBmp.HoverImage = null;
            this.itiBmp.HPadding = 16;
            this.itiBmp.ImageSize = new System.Drawing.Size(20, 20);
            this.itiBmp.ImageTextSpacing = 4;
            this.itiBmp.Location = new System.Drawing.Point(0, 60);
            this.itiBmp.Name = "itiBmp";
            this.itiBmp.NormalImage = null;
            this.itiBmp.SetGrayBackground = false;
            this.itiBmp.Size = new System.Drawing.Size(100, 30);
            this.itiBmp.TabIndex = 3;
            this.itiBmp.TextStr = "BMP";
            this.itiBmp.Click += new System.EventHandler(this.itiBmp_Click);
            // 
            // itiJpg
            // 
            this.itiJpg.BackColor = System.Drawing.Color.Transparent;
            this.itiJpg.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiJpg.DownImage = null;
            this.itiJpg.HoverImage = null;
            this.itiJpg.HPadding = 16;
            this.itiJpg.ImageSize = new System.Drawing.Size(20, 20);
            this.itiJpg.ImageTextSpacing = 4;
            this.itiJpg.Location = new System.Drawing.Point(0, 30);
            this.itiJpg.Name = "itiJpg";
            this.itiJpg.NormalImage = null;
            this.itiJpg.SetGrayBackground = false;
            this.itiJpg.Size = new System.Drawing.Size(100, 30);
            this.itiJpg.TabIndex = 2;
            this.itiJpg.TextStr = "JPG";
            this.itiJpg.Click += new System.EventHandler(this.itiJpg_Click);
            // 
            // itiPng
            // 
            this.itiPng.BackColor = System.Drawing.Color.Transparent;
            this.itiPng.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiPng.DownImage = null;
            this.itiPng.HoverImage = null;
            this.itiPng.HPadding = 16;
            this.itiPng.ImageSize = new System.Drawing.Size(20, 20);
            this.itiPng.ImageTextSpacing = 4;
            this.itiPng.Location = new System.Drawing.Point(0, 0);
            this.itiPng.Name = "itiPng";
            this.itiPng.NormalImage = null;
            this.itiPng.SetGrayBackground = false;
            this.itiPng.Size = new System.Drawing.Size(100, 30);
            this.itiPng.TabIndex = 1;
            this.itiPng.TextStr = "PNG";
            this.itiPng.Click += new System.EventHandler(this.itiPng_Click);
            // 
            // itiLinkedIn
            // 
            this.itiLinkedIn.BackColor = System.Drawing.Color.Transparent;
            this.itiLinkedIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiLinkedIn.DownImage = null;
            this.itiLinkedIn.HoverImage = null;
            this.itiLinkedIn.HPadding = 16;
            this.itiLinkedIn.ImageSize = new System.Drawing.Size(20, 20);
            this.itiLinkedIn.ImageTextSpacing = 4;
            this.itiLinkedIn.Location = new System.Drawing.Point(0, 274);
            this.itiLinkedIn.Name = "itiLinkedIn";
            this.itiLinkedIn.NormalImage = null;
            this.itiLinkedIn.SetGrayBackground = false;
            this.itiLinkedIn.Size = new System.Drawing.Size(124, 30);
            this.itiLinkedIn.TabIndex = 10;
            this.itiLinkedIn.TextStr = "LinkedIn";
            this.itiLinkedIn.Click += new System.EventHandler(this.itiLinkedIn_Click);
            // 
            // itiQQ
            // 
            this.itiQQ.BackColor = System.Drawing.Color.Transparent;
            this.itiQQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiQQ.DownImage = null;
            this.itiQQ.HoverImage = null;
            this.itiQQ.HPadding = 16;
            this.itiQQ.ImageSize = new System.Drawing.Size(20, 20);
            this.itiQQ.ImageTextSpacing = 4;
            this.itiQQ.Location = new System.Drawing.Point(0, 244);
            this.itiQQ.Name = "itiQQ";
            this.itiQQ.NormalImage = null;
            this.itiQQ.SetGrayBackground = false;
            this.itiQQ.Size = new System.Drawing.Size(124, 30);
            this.itiQQ.TabIndex = 9;
            this.itiQQ.TextStr = "QQ";
            this.itiQQ.Click += new System.EventHandler(this.itiQQ_Click);
            // 
            // itiQZone
            // 
            this.itiQZone.BackColor = System.Drawing.Color.Transparent;
            this.itiQZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiQZone.DownImage = null;
            this.itiQZone.HoverImage = null;
            this.itiQZone.HPadding = 16;
            this.itiQZone.ImageSize = new System.Drawing.Size(20, 20);
            this.itiQZone.ImageTextSpacing = 4;
            this.itiQZone.Location = new System.Drawing.Point(0, 214);
            this.itiQZone.Name = "itiQZone";
            this.itiQZone.NormalImage = null;
            this.itiQZone.SetGrayBackground = false;
            this.itiQZone.Size = new System.Drawing.Size(124, 30);
            this.itiQZone.TabIndex = 8;
            this.itiQZone.TextStr = "QZone";
            this.itiQZone.Click += new System.EventHandler(this.itiQZone_Click);
            // 
            // itiDouban
            // 
            this.itiDouban.BackColor = System.Drawing.Color.Transparent;
            this.itiDouban.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiDouban.DownImage = null;
            this.itiDouban.HoverImage = null;
            this.itiDouban.HPadding = 16;
            this.itiDouban.ImageSize = new System.Drawing.Size(20, 20);
            this.itiDouban.ImageTextSpacing = 4;
            this.itiDouban.Location = new System.Drawing.Point(0, 180);
            this.itiDouban.Name = "itiDouban";
            this.itiDouban.NormalImage = null;
            this.itiDouban.SetGrayBackground = false;
            this.itiDouban.Size = new System.Drawing.Size(124, 34);
            this.itiDouban.TabIndex = 7;
            this.itiDouban.TextStr = "Douban";
            this.itiDouban.Click += new System.EventHandler(this.itiDouban_Click);
            // 
            // itiSinaWeibo
            // 
            this.itiSinaWeibo.BackColor = System.Drawing.Color.Transparent;
            this.itiSinaWeibo.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiSinaWeibo.DownImage = null;
            this.itiSinaWeibo.HoverImage = null;
            this.itiSinaWeibo.HPadding = 16;
            this.itiSinaWeibo.ImageSize = new System.Drawing.Size(20, 20);
            this.itiSinaWeibo.ImageTextSpacing = 4;
            this.itiSinaWeibo.Location = new System.Drawing.Point(0, 150);
            this.itiSinaWeibo.Name = "itiSinaWeibo";
            this.itiSinaWeibo.NormalImage = null;
            this.itiSinaWeibo.SetGrayBackground = false;
            this.itiSinaWeibo.Size = new System.Drawing.Size(124, 30);
            this.itiSinaWeibo.TabIndex = 6;
            this.itiSinaWeibo.TextStr = "SinaWeibo";
            this.itiSinaWeibo.Click += new System.EventHandler(this.itiSinaWeibo_Click);
            // 
            // itiEmail
            // 
            this.itiEmail.BackColor = System.Drawing.Color.Transparent;
            this.itiEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiEmail.DownImage = null;
            this.itiEmail.HoverImage = null;
            this.itiEmail.HPadding = 16;
            this.itiEmail.ImageSize = new System.Drawing.Size(20, 20);
            this.itiEmail.ImageTextSpacing = 4;
            this.itiEmail.Location = new System.Drawing.Point(0, 120);
            this.itiEmail.Name = "itiEmail";
            this.itiEmail.NormalImage = null;
            this.itiEmail.SetGrayBackground = false;
            this.itiEmail.Size = new System.Drawing.Size(124, 30);
            this.itiEmail.TabIndex = 5;
            this.itiEmail.TextStr = "Email";
            this.itiEmail.Click += new System.EventHandler(this.itiEmail_Click);
            // 
            // itiPinterest
            // 
            this.itiPinterest.BackColor = System.Drawing.Color.Transparent;
            this.itiPinterest.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiPinterest.DownImage = null;
            this.itiPinterest.HoverImage = null;
            this.itiPinterest.HPadding = 16;
            this.itiPinterest.ImageSize = new System.Drawing.Size(20, 20);
            this.itiPinterest.ImageTextSpacing = 4;
            this.itiPinterest.Location = new System.Drawing.Point(0, 90);
            this.itiPinterest.Name = "itiPinterest";
            this.itiPinterest.NormalImage = null;
            this.itiPinterest.SetGrayBackground = false;
            this.itiPinterest.Size = new System.Drawing.Size(124, 30);
            this.itiPinterest.TabIndex = 4;
            this.itiPinterest.TextStr = "Pinterest";
            this.itiPinterest.Click += new System.EventHandler(this.itiPinterest_Click);
            // 
            // ititGooglePlus
            // 
            this.ititGooglePlus.BackColor = System.Drawing.Color.Transparent;
            this.ititGooglePlus.Dock = System.Windows.Forms.DockStyle.Top;
            this.ititGooglePlus.DownImage = null;
            this.ititGooglePlus.HoverImage = null;
            this.ititGooglePlus.HPadding = 16;
            this.ititGooglePlus.ImageSize = new System.Drawing.Size(20, 20);
            this.ititGooglePlus.ImageTextSpacing = 4;
            this.ititGooglePlus.Location = new System.Drawing.Point(0, 60);
            this.ititGooglePlus.Name = "ititGooglePlus";
            this.ititGooglePlus.NormalImage = null;
            this.ititGooglePlus.SetGrayBackground = false;
            this.ititGooglePlus.Size = new System.Drawing.Size(124, 30);
            this.ititGooglePlus.TabIndex = 3;
            this.ititGooglePlus.TextStr = "Google+";
            this.ititGooglePlus.Click += new System.EventHandler(this.ititGooglePlus_Click);
            // 
            // itiTwitter
            // 
            this.itiTwitter.BackColor = System.Drawing.Color.Transparent;
            this.itiTwitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiTwitter.DownImage = null;
            this.itiTwitter.HoverImage = null;
            this.itiTwitter.HPadding = 16;
            this.itiTwitter.ImageSize = new System.Drawing.Size(20, 20);
            this.itiTwitter.ImageTextSpacing = 4;
            this.itiTwitter.Location = new System.Drawing.Point(0, 30);
            this.itiTwitter.Name = "itiTwitter";
            this.itiTwitter.NormalImage = null;
            this.itiTwitter.SetGrayBackground = false;
            this.itiTwitter.Size = new System.Drawing.Size(124, 30);
            this.itiTwitter.TabIndex = 2;
            this.itiTwitter.TextStr = "Twitter";
            this.itiTwitter.Click += new System.EventHandler(this.itiTwitter_Click);
            // 
            // itiFacebook
            // 
            this.itiFacebook.BackColor = System.Drawing.Color.Transparent;
            this.itiFacebook.Dock = System.Windows.Forms.DockStyle.Top;
            this.itiFacebook.DownImage = null;
            this.itiFacebook.HoverImage = null;
            this.itiFacebook.HPadding = 16;
            this.itiFacebook.ImageSize = new System.Drawing.Size(20, 20);
            this.itiFacebook.ImageTextSpacing = 4;
            this.itiFacebook.Location = new System.Drawing.Point(0, 0);
            this.itiFacebook.Name = "itiFacebook";
            this.itiFacebook.NormalImage = null;
            this.itiFacebook.SetGrayBackground = false;
            this.itiFacebook.Size = new System.Drawing.Size(124, 30);
            this.itiFacebook.TabIndex = 1;
            this.itiFacebook.TextStr = "Facebook";
            this.itiFacebook.Click += new System.EventHandler(this.itiFacebook_Click);
            // 
            // ribOrbRtPolygon
            // 
            this.ribOrbRtPolygon.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtPolygon.DownImage = null;
            this.ribOrbRtPolygon.HoverImage = null;
            this.ribOrbRtPolygon.HPadding = 16;
            this.ribOrbRtPolygon.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtPolygon.ImageTextSpacing = 4;
            this.ribOrbRtPolygon.Location = new System.Drawing.Point(0, 268);
            this.ribOrbRtPolygon.Name = "ribOrbRtPolygon";
            this.ribOrbRtPolygon.NormalImage = null;
            this.ribOrbRtPolygon.SetGrayBackground = false;
            this.ribOrbRtPolygon.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtPolygon.TabIndex = 9;
            this.ribOrbRtPolygon.TextStr = "Polygn";
            this.ribOrbRtPolygon.Click += new System.EventHandler(this.ribOrbRtPolygon_Click);
            // 
            // ribOrbRtCaptureFreehand
            // 
            this.ribOrbRtCaptureFreehand.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureFreehand.DownImage = null;
            this.ribOrbRtCaptureFreehand.HoverImage = null;
            this.ribOrbRtCaptureFreehand.HPadding = 16;
            this.ribOrbRtCaptureFreehand.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureFreehand.ImageTextSpacing = 4;
            this.ribOrbRtCaptureFreehand.Location = new System.Drawing.Point(0, 238);
            this.ribOrbRtCaptureFreehand.Name = "ribOrbRtCaptureFreehand";
            this.ribOrbRtCaptureFreehand.NormalImage = null;
            this.ribOrbRtCaptureFreehand.SetGrayBackground = false;
            this.ribOrbRtCaptureFreehand.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureFreehand.TabIndex = 8;
            this.ribOrbRtCaptureFreehand.TextStr = "Freehand";
            this.ribOrbRtCaptureFreehand.Click += new System.EventHandler(this.ribOrbRtCaptureFreehand_Click);
            // 
            // ribOrbRtCaptureScrollwin
            // 
            this.ribOrbRtCaptureScrollwin.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureScrollwin.DownImage = null;
            this.ribOrbRtCaptureScrollwin.HoverImage = null;
            this.ribOrbRtCaptureScrollwin.HPadding = 16;
            this.ribOrbRtCaptureScrollwin.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureScrollwin.ImageTextSpacing = 4;
            this.ribOrbRtCaptureScrollwin.Location = new System.Drawing.Point(0, 208);
            this.ribOrbRtCaptureScrollwin.Name = "ribOrbRtCaptureScrollwin";
            this.ribOrbRtCaptureScrollwin.NormalImage = null;
            this.ribOrbRtCaptureScrollwin.SetGrayBackground = false;
            this.ribOrbRtCaptureScrollwin.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureScrollwin.TabIndex = 7;
            this.ribOrbRtCaptureScrollwin.TextStr = "Scroll";
            this.ribOrbRtCaptureScrollwin.Click += new System.EventHandler(this.ribOrbRtCaptureScrollwin_Click);
            // 
            // ribOrbRtCaptureFixect
            // 
            this.ribOrbRtCaptureFixect.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureFixect.DownImage = null;
            this.ribOrbRtCaptureFixect.HoverImage = null;
            this.ribOrbRtCaptureFixect.HPadding = 16;
            this.ribOrbRtCaptureFixect.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureFixect.ImageTextSpacing = 4;
            this.ribOrbRtCaptureFixect.Location = new System.Drawing.Point(0, 178);
            this.ribOrbRtCaptureFixect.Name = "ribOrbRtCaptureFixect";
            this.ribOrbRtCaptureFixect.NormalImage = null;
            this.ribOrbRtCaptureFixect.SetGrayBackground = false;
            this.ribOrbRtCaptureFixect.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureFixect.TabIndex = 6;
            this.ribOrbRtCaptureFixect.TextStr = "Region";
            this.ribOrbRtCaptureFixect.Click += new System.EventHandler(this.ribOrbRtCaptureFixect_Click);
            // 
            // ribOrbRtCaptureMenu
            // 
            this.ribOrbRtCaptureMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureMenu.DownImage = null;
            this.ribOrbRtCaptureMenu.HoverImage = null;
            this.ribOrbRtCaptureMenu.HPadding = 16;
            this.ribOrbRtCaptureMenu.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureMenu.ImageTextSpacing = 4;
            this.ribOrbRtCaptureMenu.Location = new System.Drawing.Point(0, 148);
            this.ribOrbRtCaptureMenu.Name = "ribOrbRtCaptureMenu";
            this.ribOrbRtCaptureMenu.NormalImage = null;
            this.ribOrbRtCaptureMenu.SetGrayBackground = false;
            this.ribOrbRtCaptureMenu.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureMenu.TabIndex = 5;
            this.ribOrbRtCaptureMenu.TextStr = "Menu";
            this.ribOrbRtCaptureMenu.Click += new System.EventHandler(this.ribOrbRtCaptureMenu_Click);
            // 
            // ribOrbRtCaptureWin
            // 
            this.ribOrbRtCaptureWin.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureWin.DownImage = null;
            this.ribOrbRtCaptureWin.HoverImage = null;
            this.ribOrbRtCaptureWin.HPadding = 16;
            this.ribOrbRtCaptureWin.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureWin.ImageTextSpacing = 4;
            this.ribOrbRtCaptureWin.Location = new System.Drawing.Point(0, 118);
            this.ribOrbRtCaptureWin.Name = "ribOrbRtCaptureWin";
            this.ribOrbRtCaptureWin.NormalImage = null;
            this.ribOrbRtCaptureWin.SetGrayBackground = false;
            this.ribOrbRtCaptureWin.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureWin.TabIndex = 4;
            this.ribOrbRtCaptureWin.TextStr = "Window";
            this.ribOrbRtCaptureWin.Click += new System.EventHandler(this.ribOrbRtCaptureWin_Click);
            // 
            // ribOrbRtCaptureFullscreen
            // 
            this.ribOrbRtCaptureFullscreen.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureFullscreen.DownImage = null;
            this.ribOrbRtCaptureFullscreen.HoverImage = null;
            this.ribOrbRtCaptureFullscreen.HPadding = 16;
            this.ribOrbRtCaptureFullscreen.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureFullscreen.ImageTextSpacing = 4;
            this.ribOrbRtCaptureFullscreen.Location = new System.Drawing.Point(0, 88);
            this.ribOrbRtCaptureFullscreen.Name = "ribOrbRtCaptureFullscreen";
            this.ribOrbRtCaptureFullscreen.NormalImage = null;
            this.ribOrbRtCaptureFullscreen.SetGrayBackground = false;
            this.ribOrbRtCaptureFullscreen.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureFullscreen.TabIndex = 3;
            this.ribOrbRtCaptureFullscreen.TextStr = "Fullscreen";
            this.ribOrbRtCaptureFullscreen.Click += new System.EventHandler(this.ribOrbRtCaptureFullscreen_Click);
            // 
            // ribOrbRtCaptureAllinone
            // 
            this.ribOrbRtCaptureAllinone.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureAllinone.DownImage = null;
            this.ribOrbRtCaptureAllinone.HoverImage = null;
            this.ribOrbRtCaptureAllinone.HPadding = 16;
            this.ribOrbRtCaptureAllinone.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureAllinone.ImageTextSpacing = 4;
            this.ribOrbRtCaptureAllinone.Location = new System.Drawing.Point(0, 58);
            this.ribOrbRtCaptureAllinone.Name = "ribOrbRtCaptureAllinone";
            this.ribOrbRtCaptureAllinone.NormalImage = null;
            this.ribOrbRtCaptureAllinone.SetGrayBackground = false;
            this.ribOrbRtCaptureAllinone.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureAllinone.TabIndex = 2;
            this.ribOrbRtCaptureAllinone.TextStr = "All in one";
            this.ribOrbRtCaptureAllinone.Click += new System.EventHandler(this.ribOrbRtCaptureAllinone_Click);
            // 
            // ribOrbRtCaptureRepeat
            // 
            this.ribOrbRtCaptureRepeat.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbRtCaptureRepeat.DownImage = null;
            this.ribOrbRtCaptureRepeat.HoverImage = null;
            this.ribOrbRtCaptureRepeat.HPadding = 16;
            this.ribOrbRtCaptureRepeat.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbRtCaptureRepeat.ImageTextSpacing = 4;
            this.ribOrbRtCaptureRepeat.Location = new System.Drawing.Point(0, 28);
            this.ribOrbRtCaptureRepeat.Name = "ribOrbRtCaptureRepeat";
            this.ribOrbRtCaptureRepeat.NormalImage = null;
            this.ribOrbRtCaptureRepeat.SetGrayBackground = false;
            this.ribOrbRtCaptureRepeat.Size = new System.Drawing.Size(200, 30);
            this.ribOrbRtCaptureRepeat.TabIndex = 1;
            this.ribOrbRtCaptureRepeat.TextStr = "Repeat last";
            this.ribOrbRtCaptureRepeat.Click += new System.EventHandler(this.ribOrbRtCaptureRepeat_Click);
            // 
            // ribOrbMnuiExit
            // 
            this.ribOrbMnuiExit.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiExit.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiExit.DownImage = null;
            this.ribOrbMnuiExit.HoverImage = null;
            this.ribOrbMnuiExit.HPadding = 16;
            this.ribOrbMnuiExit.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiExit.ImageTextSpacing = 4;
            this.ribOrbMnuiExit.Location = new System.Drawing.Point(0, 320);
            this.ribOrbMnuiExit.Name = "ribOrbMnuiExit";
            this.ribOrbMnuiExit.NormalImage = null;
            this.ribOrbMnuiExit.SetGrayBackground = false;
            this.ribOrbMnuiExit.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiExit.TabIndex = 10;
            this.ribOrbMnuiExit.TextStr = "Exit";
            this.ribOrbMnuiExit.Click += new System.EventHandler(this.ribOrbMnuiExit_Click);
            // 
            // ribOrbMnuiShare
            // 
            this.ribOrbMnuiShare.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiShare.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiShare.DownImage = null;
            this.ribOrbMnuiShare.Enabled = false;
            this.ribOrbMnuiShare.HasDropDown = true;
            this.ribOrbMnuiShare.HoverImage = null;
            this.ribOrbMnuiShare.HPadding = 16;
            this.ribOrbMnuiShare.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiShare.ImageTextSpacing = 4;
            this.ribOrbMnuiShare.Location = new System.Drawing.Point(0, 288);
            this.ribOrbMnuiShare.Name = "ribOrbMnuiShare";
            this.ribOrbMnuiShare.NormalImage = null;
            this.ribOrbMnuiShare.SetGrayBackground = false;
            this.ribOrbMnuiShare.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiShare.TabIndex = 9;
            this.ribOrbMnuiShare.TextStr = "Share";
            this.ribOrbMnuiShare.Visible = false;
            this.ribOrbMnuiShare.Click += new System.EventHandler(this.ribOrbMnuiShare_Click);
            // 
            // ribOrbMnuiUpload
            // 
            this.ribOrbMnuiUpload.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiUpload.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiUpload.DownImage = null;
            this.ribOrbMnuiUpload.Enabled = false;
            this.ribOrbMnuiUpload.HoverImage = null;
            this.ribOrbMnuiUpload.HPadding = 16;
            this.ribOrbMnuiUpload.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiUpload.ImageTextSpacing = 4;
            this.ribOrbMnuiUpload.Location = new System.Drawing.Point(0, 256);
            this.ribOrbMnuiUpload.Name = "ribOrbMnuiUpload";
            this.ribOrbMnuiUpload.NormalImage = null;
            this.ribOrbMnuiUpload.SetGrayBackground = false;
            this.ribOrbMnuiUpload.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiUpload.TabIndex = 8;
            this.ribOrbMnuiUpload.TextStr = "Upload";
            this.ribOrbMnuiUpload.Visible = false;
            this.ribOrbMnuiUpload.Click += new System.EventHandler(this.ribOrbMnuiUpload_Click);
            // 
            // ribOrbMnuiPrint
            // 
            this.ribOrbMnuiPrint.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiPrint.DownImage = null;
            this.ribOrbMnuiPrint.HoverImage = null;
            this.ribOrbMnuiPrint.HPadding = 16;
            this.ribOrbMnuiPrint.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiPrint.ImageTextSpacing = 4;
            this.ribOrbMnuiPrint.Location = new System.Drawing.Point(0, 224);
            this.ribOrbMnuiPrint.Name = "ribOrbMnuiPrint";
            this.ribOrbMnuiPrint.NormalImage = null;
            this.ribOrbMnuiPrint.SetGrayBackground = false;
            this.ribOrbMnuiPrint.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiPrint.TabIndex = 7;
            this.ribOrbMnuiPrint.TextStr = "Print";
            this.ribOrbMnuiPrint.Click += new System.EventHandler(this.ribOrbMnuiPrint_Click);
            // 
            // ribOrbMnuiSaveAll
            // 
            this.ribOrbMnuiSaveAll.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiSaveAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiSaveAll.DownImage = null;
            this.ribOrbMnuiSaveAll.HoverImage = null;
            this.ribOrbMnuiSaveAll.HPadding = 16;
            this.ribOrbMnuiSaveAll.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiSaveAll.ImageTextSpacing = 4;
            this.ribOrbMnuiSaveAll.Location = new System.Drawing.Point(0, 192);
            this.ribOrbMnuiSaveAll.Name = "ribOrbMnuiSaveAll";
            this.ribOrbMnuiSaveAll.NormalImage = null;
            this.ribOrbMnuiSaveAll.SetGrayBackground = false;
            this.ribOrbMnuiSaveAll.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiSaveAll.TabIndex = 6;
            this.ribOrbMnuiSaveAll.TextStr = "SaveAll";
            this.ribOrbMnuiSaveAll.Click += new System.EventHandler(this.ribOrbMnuiSaveAll_Click);
            // 
            // ribOrbMnuiSaveAs
            // 
            this.ribOrbMnuiSaveAs.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiSaveAs.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiSaveAs.DownImage = null;
            this.ribOrbMnuiSaveAs.HasDropDown = true;
            this.ribOrbMnuiSaveAs.HoverImage = null;
            this.ribOrbMnuiSaveAs.HPadding = 16;
            this.ribOrbMnuiSaveAs.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiSaveAs.ImageTextSpacing = 4;
            this.ribOrbMnuiSaveAs.Location = new System.Drawing.Point(0, 160);
            this.ribOrbMnuiSaveAs.Name = "ribOrbMnuiSaveAs";
            this.ribOrbMnuiSaveAs.NormalImage = null;
            this.ribOrbMnuiSaveAs.SetGrayBackground = false;
            this.ribOrbMnuiSaveAs.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiSaveAs.TabIndex = 5;
            this.ribOrbMnuiSaveAs.TextStr = "SaveAs";
            this.ribOrbMnuiSaveAs.Click += new System.EventHandler(this.ribOrbMnuiSaveAs_Click);
            // 
            // ribOrbMnuiSave
            // 
            this.ribOrbMnuiSave.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiSave.DownImage = null;
            this.ribOrbMnuiSave.HoverImage = null;
            this.ribOrbMnuiSave.HPadding = 16;
            this.ribOrbMnuiSave.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiSave.ImageTextSpacing = 4;
            this.ribOrbMnuiSave.Location = new System.Drawing.Point(0, 128);
            this.ribOrbMnuiSave.Name = "ribOrbMnuiSave";
            this.ribOrbMnuiSave.NormalImage = null;
            this.ribOrbMnuiSave.SetGrayBackground = false;
            this.ribOrbMnuiSave.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiSave.TabIndex = 4;
            this.ribOrbMnuiSave.TextStr = "Save";
            this.ribOrbMnuiSave.Click += new System.EventHandler(this.ribOrbMnuiSave_Click);
            // 
            // ribOrbMnuiClose
            // 
            this.ribOrbMnuiClose.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiClose.DownImage = null;
            this.ribOrbMnuiClose.HoverImage = null;
            this.ribOrbMnuiClose.HPadding = 16;
            this.ribOrbMnuiClose.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiClose.ImageTextSpacing = 4;
            this.ribOrbMnuiClose.Location = new System.Drawing.Point(0, 96);
            this.ribOrbMnuiClose.Name = "ribOrbMnuiClose";
            this.ribOrbMnuiClose.NormalImage = null;
            this.ribOrbMnuiClose.SetGrayBackground = false;
            this.ribOrbMnuiClose.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiClose.TabIndex = 3;
            this.ribOrbMnuiClose.TextStr = "Close";
            this.ribOrbMnuiClose.Click += new System.EventHandler(this.ribOrbMnuiClose_Click);
            // 
            // ribOrbMnuiOpenFromClipboard
            // 
            this.ribOrbMnuiOpenFromClipboard.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiOpenFromClipboard.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiOpenFromClipboard.DownImage = null;
            this.ribOrbMnuiOpenFromClipboard.HoverImage = null;
            this.ribOrbMnuiOpenFromClipboard.HPadding = 16;
            this.ribOrbMnuiOpenFromClipboard.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiOpenFromClipboard.ImageTextSpacing = 4;
            this.ribOrbMnuiOpenFromClipboard.Location = new System.Drawing.Point(0, 64);
            this.ribOrbMnuiOpenFromClipboard.Name = "ribOrbMnuiOpenFromClipboard";
            this.ribOrbMnuiOpenFromClipboard.NormalImage = null;
            this.ribOrbMnuiOpenFromClipboard.SetGrayBackground = false;
            this.ribOrbMnuiOpenFromClipboard.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiOpenFromClipboard.TabIndex = 2;
            this.ribOrbMnuiOpenFromClipboard.TextStr = "OpenFromClipboard";
            this.ribOrbMnuiOpenFromClipboard.Click += new System.EventHandler(this.ribOrbMnuiOpenFromClipboard_Click);
            // 
            // ribOrbMnuiOpen
            // 
            this.ribOrbMnuiOpen.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiOpen.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiOpen.DownImage = null;
            this.ribOrbMnuiOpen.HoverImage = null;
            this.ribOrbMnuiOpen.HPadding = 16;
            this.ribOrbMnuiOpen.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiOpen.ImageTextSpacing = 4;
            this.ribOrbMnuiOpen.Location = new System.Drawing.Point(0, 32);
            this.ribOrbMnuiOpen.Name = "ribOrbMnuiOpen";
            this.ribOrbMnuiOpen.NormalImage = null;
            this.ribOrbMnuiOpen.SetGrayBackground = false;
            this.ribOrbMnuiOpen.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiOpen.TabIndex = 1;
            this.ribOrbMnuiOpen.TextStr = "Open";
            this.ribOrbMnuiOpen.Click += new System.EventHandler(this.ribOrbMnuiOpen_Click);
            // 
            // ribOrbMnuiNew
            // 
            this.ribOrbMnuiNew.BackColor = System.Drawing.Color.Transparent;
            this.ribOrbMnuiNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribOrbMnuiNew.DownImage = null;
            this.ribOrbMnuiNew.HoverImage = null;
            this.ribOrbMnuiNew.HPadding = 16;
            this.ribOrbMnuiNew.ImageSize = new System.Drawing.Size(20, 20);
            this.ribOrbMnuiNew.ImageTextSpacing = 4;
            this.ribOrbMnuiNew.Location = new System.Drawing.Point(0, 0);
            this.ribOrbMnuiNew.Name = "ribOrbMnuiNew";
            this.ribOrbMnuiNew.NormalImage = null;
            this.ribOrbMnuiNew.SetGrayBackground = false;
            this.ribOrbMnuiNew.Size = new System.Drawing.Size(200, 32);
            this.ribOrbMnuiNew.TabIndex = 0;
            this.ribOrbMnuiNew.TextStr = "New";
            this.ribOrbMnuiNew.Click += new System.EventHandler(this.ribOrbMnuiNew_Click);
            // 
            // RibbonOrbNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlSubSaveAs);
            this.Controls.Add(this.pnlShare);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Name = "RibbonOrbNew";
            this.Size = new System.Drawing.Size(400, 682);
            this.pnlLeft.ResumeLayout(false);
            this.pnlSubSaveAs.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlShare.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private ImageTextItem ribOrbMnuiExit;
        private ImageTextItem ribOrbMnuiShare;
        private ImageTextItem ribOrbMnuiUpload;
        private ImageTextItem ribOrbMnuiPrint;
        private ImageTextItem ribOrbMnuiSaveAll;
        private ImageTextItem ribOrbMnuiSaveAs;
        private ImageTextItem ribOrbMnuiSave;
        private ImageTextItem ribOrbMnuiClose;
        private ImageTextItem ribOrbMnuiOpenFromClipboard;
        private ImageTextItem ribOrbMnuiOpen;
        private ImageTextItem ribOrbMnuiNew;
        private ImageTextItem ribOrbRtPolygon;
        private ImageTextItem ribOrbRtCaptureFreehand;
        private ImageTextItem ribOrbRtCaptureScrollwin;
        private ImageTextItem ribOrbRtCaptureFixect;
        private ImageTextItem ribOrbRtCaptureMenu;
        private ImageTextItem ribOrbRtCaptureWin;
        private ImageTextItem ribOrbRtCaptureFullscreen;
        private ImageTextItem ribOrbRtCaptureAllinone;
        private ImageTextItem ribOrbRtCaptureRepeat;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSubSaveAs;
        private ImageTextItem itiPdf;
        private ImageTextItem itiTiff;
        private ImageTextItem itiGif;
        private ImageTextItem itiBmp;
        private ImageTextItem itiJpg;
        private ImageTextItem itiPng;
        private System.Windows.Forms.Panel pnlShare;
        private ImageTextItem itiEmail;
        private ImageTextItem itiPinterest;
        private ImageTextItem ititGooglePlus;
        private ImageTextItem itiTwitter;
        private ImageTextItem itiFacebook;
        private ImageTextItem itiSinaWeibo;
        private ImageTextItem itiQQ;
        private ImageTextItem itiQZone;
        private ImageTextItem itiDouban;
        private ImageTextItem itiLinkedIn;
    }
}
