/*
 * Lets the user pick the folder that output is auto-saved to. LoadConfigs copies
 * AppConfig.OutputAutoSaveDir into the text box and SaveConfigs writes the box back, so edits and
 * resets reach the config only when saved. The browse button fills the box from a folder dialog,
 * and the open button opens the saved config folder. A language change re-translates the title and
 * then rebuilds the layout with DPI scaling.
 */
using System;
using System.Windows.Forms;
using Zenvitor.CommUtilities;
using System.IO;

namespace Zenvitor.ScreenCapture.Controls
{
    public partial class SettingCtrlOutput : SettingCtrlBase
    {
        public SettingCtrlOutput()
        {
            InitializeComponent();
        }

        #region 事件处理

        public override void SaveConfigs()
        {
            // The text is stored as typed, even if it is empty, and its existence is not checked
            // here.
            AppConfig.OutputAutoSaveDir = txtOutputFolder.Text;
        }

        public override void LoadConfigs()
        {
            this.txtOutputFolder.Text = AppConfig.OutputAutoSaveDir;
        }

        public override void Reset()
        {
            base.Reset();
            // Only the text box gets the default path, so the config keeps its old value until
            // SaveConfigs runs.
            this.txtOutputFolder.Text = FileDirectoryProcessor.DefaultOutputDirectory;
        }

        protected override void OnLanguageChanged()
        {
            this.lblTitle.Text = LangEx.Get("CommOuputFolder");
            // Layout must follow the text change because the text box is placed below the label's
            // bottom edge.
            this.UpdateLayout();
        }

        private void btnAutoSaveFolder_Click( object sender, EventArgs e )
        {
            using ( FolderBrowserDialog fd = new FolderBrowserDialog( ) )
            {
                fd.Description = LangEx.Get( "OptionsChooseOutputFolder" );
                fd.ShowNewFolderButton = true;
                fd.RootFolder = Environment.SpecialFolder.Desktop;

                // The dialog starts at the saved folder only if it exists; otherwise it starts at
                // the desktop root.
                if ( Directory.Exists( AppConfig.OutputAutoSaveDir ) )
                {
                    fd.SelectedPath = AppConfig.OutputAutoSaveDir;
                }
                if ( fd.ShowDialog( ) == DialogResult.OK )
                {
                    if ( !string.IsNullOrEmpty( fd.SelectedPath ) )
                        txtOutputFolder.Text = fd.SelectedPath;
                }
            }
        }

        private void btnOpenFolder_Click( object sender, EventArgs e )
        {
            // This opens the saved path, not the box's text, so an unsaved edit is ignored.
            FileDirectoryProcessor.OpenDirectory( AppConfig.OutputAutoSaveDir, "" );
        }

        #endregion

        private void UpdateLayout()
        {
            this.SuspendLayout( );

            this.txtOutputFolder.Font = Fonts.Font12;
            this.lblTitle.Font = Fonts.Font14;

            this.txtOutputFolder.AutoSize = true;
            this.txtOutputFolder.Height = DpiProcessor.GetScaledValue( 30, ScaleXY.Y );
            this.txtOutputFolder.Top = lblTitle.Bottom + DpiProcessor.GetScaledValue( 8, ScaleXY.Y );
            // Both buttons are centred on the box: if the box is 30 high and a button 20, they sit
            // 5 below its top.
            this.btnAutoSaveFolder.Top = this.btnOpenFolder.Top = txtOutputFolder.Top + ( txtOutputFolder.Height - this.btnOpenFolder.Height ) / 2;
            this.btnAutoSaveFolder.Left = txtOutputFolder.Right + DpiProcessor.GetScaledValue( 15, ScaleXY.X );
            this.btnOpenFolder.Left = btnAutoSaveFolder.Right + DpiProcessor.GetScaledValue( 14, ScaleXY.X );
            this.btnAutoSaveFolder.SetImages( ResMgr.Table.SelectFolderNormal, ResMgr.Table.SelectFolderHover, ResMgr.Table.SelectFolderDown );
            this.btnOpenFolder.SetImages( ResMgr.Table.OpenFolderNormal, ResMgr.Table.OpenFolderHover, ResMgr.Table.OpenFolderDown );
            this.btnAutoSaveFolder.ImageSize = this.btnOpenFolder.ImageSize = DpiProcessor.GetScaledSize( 20, 20 );
            
            // The 5-pixel bottom margin is not DPI-scaled.
            this.Height = this.txtOutputFolder.Bottom + 5;
            this.ResumeLayout( );
        }
    }
}
