/*
 * A tool strip button that flips its own Checked state on each click and then raises
 * PropertyChanged for "Checked", so a data binding on Checked can follow the toggle. The
 * constructor hooks the Click handler through InitializeComponent. Dispose releases the components
 * container before the base dispose, and that container stays null here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    public class ToolStripBindableButton : ToolStripButton, INotifyPropertyChanged
    {
        private IContainer components = null;

        public ToolStripBindableButton()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Click toggles Checked here and then reports "Checked". Setting Checked from code raises
        /// no PropertyChanged.
        /// </summary>
        private void ToolStripBindableButton_Click(object sender, EventArgs e)
        {
            // The toggle runs before the notification, so subscribers already read the new Checked
            // value.
            this.Checked = !this.Checked;
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("Checked"));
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
            this.Click += new System.EventHandler(this.ToolStripBindableButton_Click);
        }
    }
}
