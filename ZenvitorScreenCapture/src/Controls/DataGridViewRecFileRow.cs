/*
 * A grid row that shows a RecordAVFile across four cells: name with full path as tooltip, the
 * cloud button, duration and size. Assigning RecFile fills every cell and moves the
 * PropertyChanged subscription from the old file to the new one. Later changes to the file update
 * only the matching cell. The button cell either uploads the file or opens its online management
 * page, depending on whether RecCloudUrl is set.
 */
using System;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture;
using Zenvitor.Utils;

namespace Zenvitor.ScreenCapture.Controls {
    class DataGridViewRecFileRow : System.Windows.Forms.DataGridViewRow {
        private RecordAVFile recFile;

        public RecordAVFile RecFile {
            get {
                return this.recFile;
            }
            set {
                // The cells are filled first and then the events are rebound, so the row reflects
                // the new file before any change notification from it arrives.
                if(!object.ReferenceEquals(this.recFile, value)) {
                    RecordAVFile oldRecFile = this.recFile;
                    this.recFile = value;

                    this.SetFileData();

                    this.BindRecFileEvents(oldRecFile, this.recFile);
                }
            }
        }

        public DataGridViewRecFileRow() {
            this.Height = DpiProcessor.GetScaledValue(52, ScaleXY.X);
        }

        private void SetFileData() {
            // A row with fewer than four cells gets no values, and the button handler is not
            // attached.
            if(this.Cells.Count < 4) {
                return;
            }
            this.Cells[0].Value = this.recFile.FileName;
            this.Cells[0].ToolTipText = this.recFile.FullPath;
            this.Cells[2].Value = this.recFile.Duration;
            this.Cells[3].Value = this.recFile.Size;

            DataGridViewImageButtonCell ibtnCell = this.Cells[1] as DataGridViewImageButtonCell;
            if(ibtnCell != null) {
                // Audio files get no active button, since a disabled button is never drawn or
                // clicked.
                ibtnCell.EnableButton = !this.recFile.IsAudio;

                this.UpdateRecCloudCell(ibtnCell);

                // Removing before adding keeps exactly one handler even when SetFileData runs
                // several times for the same cell.
                ibtnCell.ImageButtonClick -= this.OnRecCloudImageButtonClick;
                ibtnCell.ImageButtonClick += this.OnRecCloudImageButtonClick;
            }
        }

        private void OnRecCloudImageButtonClick(object sender, EventArgs e) {
            string url = this.RecFile.RecCloudUrl;
            // An empty RecCloudUrl means the file has not been uploaded yet, so it is uploaded
            // with the grid's form as owner. Otherwise the management page is opened in the
            // browser.
            if(string.IsNullOrEmpty(url)) {
                UploadHelper.UploadRecordAVFile(this.DataGridView?.FindForm(), this.RecFile, "RECCLOUD");
            }
            else {
                FileManager.OpenWebUrl(RecCloud.AddIdToMangeUrl(url));
            }
        }

        private void UpdateRecCloudCell(DataGridViewImageButtonCell ibtnCell) {
            if(ibtnCell != null) {
                ibtnCell.ButtonSize = DpiProcessor.GetScaledSize(22, 22);
                // With no normal image, the button appears only while its row or the button itself
                // is hovered.
                ibtnCell.ButtonImageNormal = null;

                if(string.IsNullOrEmpty(this.RecFile.RecCloudUrl)) {
                    ibtnCell.ButtonImageOn = ResMgr.Table.Upload2Normal;
                    ibtnCell.ButtonImageHover = ResMgr.Table.Upload2Hover;
                    // The localized title has a placeholder that is replaced with the cloud
                    // service's name.
                    ibtnCell.ToolTipText = LangEx.Get("UploadTitle").Replace("[#Website#]", RecCloud.CommInfo.Name);
                }
                else {
                    ibtnCell.ButtonImageOn = ResMgr.Table.ManageNormal;
                    ibtnCell.ButtonImageHover = ResMgr.Table.ManageHover;
                    ibtnCell.ToolTipText = LangEx.Get("Manage");
                }
            }
        }

        private void BindRecFileEvents(RecordAVFile oldValue, RecordAVFile newValue) {
            if(oldValue != null) {
                oldValue.PropertyChanged -= this.OnRecFilePropertyChanged;
            }
            if(newValue != null) {
                newValue.PropertyChanged += this.OnRecFilePropertyChanged;
            }
        }

        private void OnRecFilePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if(this.Cells.Count < 4) {
                return;
            }
            // Each property name refreshes only its own cell. Names not listed here are ignored.
            switch(e.PropertyName) {
                case "FullPath":
                    this.Cells[0].Value = this.recFile.FileName;
                    this.Cells[0].ToolTipText = this.recFile.FullPath;
                    break;
                case "Duration":
                    this.Cells[2].Value = this.recFile.Duration;
                    break;
                case "Size":
                    this.Cells[3].Value = this.recFile.Size;
                    break;
                case "RecCloudUrl":
                    this.UpdateRecCloudCell(this.Cells[1] as DataGridViewImageButtonCell);
                    break;
            }
        }
    }
}
