/*
 * Shows a ribbon panel with two image buttons, one opening a support page and one opening an about
 * window. The constructor builds both buttons, positions them and wires their WholeClick handlers.
 * At that point they have no icons, because their ImageSize is 0x0 and their images are null. On
 * load and on every language change, the title, button texts and tooltips are read from LangEx,
 * and UpdateLayout applies a 32x32 image set scaled to the screen DPI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Forms;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// Ribbon panel with two buttons: one opens the support page, the other shows the about window.
    /// </summary>
    public class RibbonPanelOthersNew : RibbonPanelNew
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// btnHelp sits left at x=10 and btnAbout right at x=57, each 47 pixels wide in design
        /// units.
        /// </summary>
        private SelectRegionButton btnHelp;
        private SelectRegionButton btnAbout;

        public RibbonPanelOthersNew()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Texts and images are applied only on load and on each language change, not in the
            // constructor.
            OnLanguageChanged();
        }

        protected override void OnLanguageChanged()
        {
            // The panel caption is localized along with the buttons, so it also follows a language
            // switch.
            this.TitleText = LangEx.Get("ImageEditorRibbonOthers");

            btnHelp.Text = LangEx.Get("ImageEditorRibbonHelp");
            btnAbout.Text = LangEx.Get("ImageEditorRibbonAbout");
            btnHelp.SetToolTip(LangEx.Get("ImageEditorRibbonHelp"));
            btnAbout.SetToolTip(LangEx.Get("ImageEditorRibbonAbout"));

            // Images are re-applied on every language change, so button icons follow the current
            // DPI scale.
            UpdateLayout();
        }

        private void UpdateLayout()
        {
            // Suspending layout groups the size and image changes for both buttons into a single
            // layout pass.
            SuspendLayout();

            // 32x32 is a logical size, scaled to the screen DPI before use.
            this.btnHelp.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            // The three images are the normal, hover and pressed states of the button.
            this.btnHelp.SetImage(
                ResMgr.Table.Help,
                ResMgr.Table.HelpHover,
                ResMgr.Table.HelpDown);
            this.btnAbout.ImageSize = DpiProcessor.GetScaledSize(32, 32);
            this.btnAbout.SetImage(
                ResMgr.Table.About,
                ResMgr.Table.AboutHover,
                ResMgr.Table.AboutDown);

            ResumeLayout();
        }

        #region 事件区

        void btnHelp_WholeClick(object sender, EventArgs e)
        {
            // Opens the support address through FileManager rather than in the editor itself.
            FileManager.OpenWebUrl(Urls.Support);
        }

        void btnAbout_WholeClick(object sender, EventArgs e)
        {
            // OwnerForm is passed so the about window is shown over the panel's owning form.
            AboutForm.ShowForm(this.OwnerForm);
        }

        #endregion

        #region 释放

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after any owned components are released.
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonPanelOthersNew));
            this.btnAbout = new SelectRegionButton();
            this.btnHelp = new SelectRegionButton();
            this.SuspendLayout();
            this.btnAbout.Check = false;
            this.btnAbout.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.DownArrowImage")));
            this.btnAbout.DownImage = null;
            this.btnAbout.DropDownMenu = null;
            this.btnAbout.DropDownRect = new System.Drawing.Rectangle(0, 34, 47, 55);
            this.btnAbout.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.HoverArrowImage")));
            this.btnAbout.HoverImage = null;
            this.btnAbout.ImageSize = new System.Drawing.Size(0, 0);
            this.btnAbout.IsSelected = false;
            this.btnAbout.Location = new System.Drawing.Point(57, 11);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnAbout.NormalArrowImage")));
            this.btnAbout.NormalImage = null;
            this.btnAbout.ShowArrow = false;
            this.btnAbout.Size = new System.Drawing.Size(47, 55);
            this.btnAbout.TabIndex = 1;
            this.btnAbout.WholeClick += new System.EventHandler(this.btnAbout_WholeClick);
            this.btnHelp.Check = false;
            this.btnHelp.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.DownArrowImage")));
            this.btnHelp.DownImage = null;
            this.btnHelp.DropDownMenu = null;
            this.btnHelp.DropDownRect = new System.Drawing.Rectangle(0, 34, 47, 55);
            this.btnHelp.HoverArrowImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.HoverArrowImage")));
            this.btnHelp.HoverImage = null;
            this.btnHelp.ImageSize = new System.Drawing.Size(0, 0);
            this.btnHelp.IsSelected = false;
            this.btnHelp.Location = new System.Drawing.Point(10, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.NormalArrowImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.NormalArrowImage")));
            this.btnHelp.NormalImage = null;
            this.btnHelp.ShowArrow = false;
            this.btnHelp.Size = new System.Drawing.Size(47, 55);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.WholeClick += new System.EventHandler(this.btnHelp_WholeClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnHelp);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "RibbonPanelOthersNew";
            this.Size = new System.Drawing.Size(110, 128);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
