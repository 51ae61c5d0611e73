/*
 * Drop-down toolbar button that keeps its selected value in Tag and exposes it for data binding
 * through INotifyPropertyChanged. Clicking a drop-down item sets SelectedTag to that item's Tag; a
 * real change copies the matching item's text and image onto the button, checks only that item and
 * raises PropertyChanged for SelectedTag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripBindableDropDownButton : ToolStripDropDownButton, INotifyPropertyChanged
    {
        private IContainer components = null;

        public ToolStripBindableDropDownButton()
        {
            InitializeComponent();
            this.Tag = null;
        }

        public object SelectedTag
        {
            get
            {
                return this.Tag;
            }
            set
            {
                // Assigns only on a change, either from null to a value or from a value to
                // anything it doesn't Equals; setting the same tag again does nothing and raises
                // no event.
                if (this.Tag == null && value != null || this.Tag != null && !this.Tag.Equals(value))
                {
                    this.Tag = value;
                    OnSelectedChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnSelectedChanged()
        {
            // Clearing the selection to null leaves the text, image and check marks as they were
            // and raises no PropertyChanged.
            if (SelectedTag == null)
            {
                return;
            }

            // Every drop-down item is cast to ToolStripMenuItem; if several items share the tag,
            // all are checked and the last one's text and image win.
            foreach (ToolStripMenuItem item in DropDownItems)
            {
                if (SelectedTag.Equals(item.Tag))
                {
                    this.Text = item.Text;
                    this.Image = item.Image;
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }

            //trigger event
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("SelectedTag"));
            }
        }

        private void ToolStripBindableDropDownButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SelectedTag = e.ClickedItem.Tag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DropDownItemClicked += new ToolStripItemClickedEventHandler(ToolStripBindableDropDownButton_DropDownItemClicked);
        }
    }
}
