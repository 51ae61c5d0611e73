using System;
using System.ComponentModel;
using Zenvitor.ScreenCapture.Properties;
using Zenvitor.ScreenCaptureLanguage;

using System.Windows.Forms;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Controls
{
    public class MenuStripMainWindow : UserControl
	{
        private MenuStrip menu;
		private ToolStripMenuItem menuTools;
		private ToolStripMenuItem menuToolsOptions;
		private ToolStripMenuItem menuToolsLanguage;
		private ToolStripMenuItem menuShare;
		private ToolStripMenuItem menuHelp;
		private ToolStripMenuItem menuHelpOnline;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem menuHelpCheckUpdates;
		private ToolStripMenuItem menuHelpForum;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem menuHelpAbout;

		private Color foreColorNormal = Color.FromArgb(84, 84, 84);
		private Color foreColorMouseOver = Color.FromArgb(16, 142, 175);

		private IContainer components = null;

		public void OnLanguageChanged()
		{
			menuTools.Text = Lang.commTools;
			menuToolsOptions.Text = Lang.commOptions;
			menuToolsLanguage.Text = Lang.commLanguage;

			menuShare.Text = Lang.btnShare;
			loadShareItems();


			menuHelp.Text = Lang.commHelp;
			menuHelpOnline.Text = Lang.commOnlineSupport;
			menuHelpCheckUpdates.Text = Lang.commUpdates + "...";
			menuHelpForum.Text = Lang.commForum;
			menuHelpAbout.Text = Lang.commAbout + "...";

			this.Size = menu.Size;
			this.Left = this.Parent.Width - this.Width - 60;
		}

		private void loadShareItems()
		{
			menuShare.DropDownItems.Clear();
			Zenvitor.Utils.ShareTo.LoadShareTo(menuShare, App.ShareText, App.URL.HomePage, Config.appLanguage, foreColorNormal);
			foreach (var item in menuShare.DropDownItems)
			{
				if (item is ToolStripMenuItem)
				{
					var toolStripMenuItem1 = item as ToolStripMenuItem;
					toolStripMenuItem1.ForeColor = foreColorNormal;
					toolStripMenuItem1.MouseEnter += item_MouseEnter;
					toolStripMenuItem1.MouseLeave += item_MouseLeave;
				}
			}
		}

		public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                menu.Font = value;
            }
        }

		public override bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
			set
			{
				base.AutoSize = value;
				Size = menu.Size;
			}
		}

		public MenuStripMainWindow()
		{
			InitializeComponent();
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.UpdateStyles();
			Size = menu.Size;
			menu.Renderer=new menuStripRenderer();
			menu.Location=new System.Drawing.Point(0,0);
			menuToolsOptions.Click += (sender, e) => { Forms.OptionsForm.Show(this.Parent); };
			menuHelpAbout.Click += (sender, e) => { Forms.AboutForm.Show(this.Parent); };
			menuHelpForum.Click += (sender, e) => { Zenvitor.Utils.FileManager.OpenURL(App.URL.Forum); };
			menuHelpOnline.Click += (sender, e) => { Zenvitor.Utils.FileManager.OpenURL(App.URL.Support); };
			menuHelpCheckUpdates.Click += (sender, e) => { Updater.startCheck(false, this, false); };

			Lang.OnLanguageChanged += OnLanguageChanged;
			

			if (!DesignMode)
			{
				menuToolsLanguage.ImageScaling = ToolStripItemImageScaling.None;
				var languages = LanguageInfo.Languages;
                if (languages != null)
                {
                    foreach (var item in languages)
                    {
                        ToolStripMenuItem langMenuItem = new ToolStripMenuItem()
                        {
                            Text = item.DisplayName,
                            Image = item.Image,
                            Tag = item.FileSafeName,
                            ImageScaling = ToolStripItemImageScaling.None,
                            Checked = Config.appLanguage == item.FileSafeName,
							ForeColor= foreColorNormal
                        };
						langMenuItem.MouseEnter += item_MouseEnter;
						langMenuItem.MouseLeave += item_MouseLeave;
						langMenuItem.Click += delegate (object sender, EventArgs e)
						{
							string lang = langMenuItem.Tag.ToString();
							if (Config.appLanguage != lang)
							{
								Config.appLanguage = lang;
								Zenvitor.ScreenCaptureLanguage.Lang.ChangeLanguage(lang);
								foreach (ToolStripMenuItem toolStripMenuItem in menuToolsLanguage.DropDownItems)
								{
									toolStripMenuItem.Checked = toolStripMenuItem == langMenuItem;
								}
								menuToolsLanguage.Image = langMenuItem.Image;
							}
						};
						if (langMenuItem.Checked)
							this.menuToolsLanguage.Image = langMenuItem.Image;
						menuToolsLanguage.DropDownItems.Add(langMenuItem);
                    }
                }
			}

			loadShareItems();
			foreach (ToolStripMenuItem item in this.menu.Items)
            {
				item.ForeColor= foreColorNormal;
				foreach (var item1 in item.DropDownItems)
				{
					if (item1 is ToolStripMenuItem)
					{
						var toolStripMenuItem1 = item1 as ToolStripMenuItem;
						toolStripMenuItem1.ForeColor = foreColorNormal;
						toolStripMenuItem1.MouseEnter += item_MouseEnter;
						toolStripMenuItem1.MouseLeave += item_MouseLeave;
					}
				}
				item.MouseEnter += item_MouseEnter;
				item.MouseLeave += item_MouseLeave;
			}
		}

		private void item_MouseEnter(object sender, EventArgs e)
		{
			var item = sender as ToolStripMenuItem;
			item.ForeColor = foreColorMouseOver;
		}

		private void item_MouseLeave(object sender, EventArgs e)
		{
			var item = sender as ToolStripMenuItem;
			item.ForeColor = foreColorNormal;
		}

		/// <summary>
		/// Disposes resources used by this control.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				Lang.OnLanguageChanged -= OnLanguageChanged;
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.menu = new MenuStrip();
			this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
			this.menuToolsOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuToolsLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShare = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuHelpCheckUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpForum = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// menu
			// 
			this.menu.BackColor = System.Drawing.Color.Transparent;
			this.menu.Dock = DockStyle.None;
			this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuTools,
			this.menuShare,
			this.menuHelp});
			this.menu.Location = new System.Drawing.Point(0, 0);
			this.menu.Name = "menu";
			this.menu.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
			this.menu.RenderMode=ToolStripRenderMode.Professional;
			this.menu.ShowItemToolTips = true;
			this.menu.Size = new System.Drawing.Size(243, 25);
			this.menu.TabIndex = 5;
			this.menu.Text = "menuStrip1";
			// 
			// menuTools
			// 
			this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuToolsOptions,
			this.menuToolsLanguage});
			this.menuTools.Name = "menuTools";
			this.menuTools.Size = new System.Drawing.Size(48, 19);
			this.menuTools.Text = "Tools";
			// 
			// menuToolsOptions
			// 
			this.menuToolsOptions.Image = global::Zenvitor.ScreenCapture.Properties.Resources.settings_normal;
			this.menuToolsOptions.Name = "menuToolsOptions";
			this.menuToolsOptions.Size = new System.Drawing.Size(126, 22);
			this.menuToolsOptions.Text = "Options...";
			// 
			// menuToolsLanguage
			// 
			this.menuToolsLanguage.Name = "menuToolsLanguage";
			this.menuToolsLanguage.Size = new System.Drawing.Size(126, 22);
			this.menuToolsLanguage.Text = "Language";
			// 
			// menuShare
			// 
			this.menuShare.Name = "menuShare";
			this.menuShare.Size = new System.Drawing.Size(48, 19);
			this.menuShare.Text = "Share";
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuHelpOnline,
			this.toolStripMenuItem1,
			this.menuHelpCheckUpdates,
			this.menuHelpForum,
			this.toolStripMenuItem2,
			this.menuHelpAbout});
			this.menuHelp.Name = "menuHelp";
			this.menuHelp.Size = new System.Drawing.Size(44, 19);
			this.menuHelp.Text = "Help";
			// 
			// menuHelpOnline
			// 
			this.menuHelpOnline.Image = global::Zenvitor.ScreenCapture.Properties.Resources.questionIcon16;
			this.menuHelpOnline.Name = "menuHelpOnline";
			this.menuHelpOnline.Size = new System.Drawing.Size(180, 22);
			this.menuHelpOnline.Text = "Online Help";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
			// 
			// menuHelpCheckUpdates
			// 
			this.menuHelpCheckUpdates.Name = "menuHelpCheckUpdates";
			this.menuHelpCheckUpdates.Size = new System.Drawing.Size(180, 22);
			this.menuHelpCheckUpdates.Text = "Check for Updates...";
			// 
			// menuHelpForum
			// 
			this.menuHelpForum.Name = "menuHelpForum";
			this.menuHelpForum.Size = new System.Drawing.Size(180, 22);
			this.menuHelpForum.Text = "Forum";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
			// 
			// menuHelpAbout
			// 
			this.menuHelpAbout.Image = global::Zenvitor.ScreenCapture.Properties.Resources.infoIcon;
			this.menuHelpAbout.Name = "menuHelpAbout";
			this.menuHelpAbout.Size = new System.Drawing.Size(180, 22);
			this.menuHelpAbout.Text = "About...";
			// 
			// MenuStripMainWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.menu);
			this.ForeColor = Color.FromArgb(84, 84, 84);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "MenuStripMainWindow";
			this.Size = new System.Drawing.Size(271, 37);
			this.menu.ResumeLayout(false);
			this.menu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		private class menuStripRenderer : ToolStripProfessionalRenderer
		{
			public menuStripRenderer() : base(new menuStripColors())
			{
			}
		}
		private class menuStripColors : ProfessionalColorTable
		{
			public override Color MenuItemSelected
			{
				get { return Color.Transparent; }
			}
			public override Color MenuItemSelectedGradientBegin
			{
				get { return Color.Transparent; }
			}
			public override Color MenuItemSelectedGradientEnd
			{
				get { return Color.Transparent; }
			}
			public override Color MenuItemBorder
			{
				get { return Color.Transparent; }
			}
			public override Color MenuBorder
			{
				get { return Color.FromArgb(16, 142, 175); }
			}
		}
	}
}
