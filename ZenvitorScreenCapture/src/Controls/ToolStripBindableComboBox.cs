/*
 * A tool strip combo box that raises PropertyChanged for "Text" whenever the selected index
 * changes, so a binding on Text follows selections from the list. InitializeComponent, called from
 * the constructor, hooks SelectedIndexChanged. Dispose releases the components container, which
 * stays null here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripBindableComboBox : ToolStripComboBox, INotifyPropertyChanged
    {
        private IContainer components = null;

        public ToolStripBindableComboBox()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only a change of selected index reports "Text". Typed text that does not change the
        /// index sends no notification.
        /// </summary>
        private void ToolStripBindableComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("Text"));
            }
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
            this.SelectedIndexChanged += new System.EventHandler(this.ToolStripBindableComboBox_SelectedIndexChanged);
        }
    }
}
