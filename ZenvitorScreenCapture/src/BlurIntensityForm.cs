using System;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.ScreenCapture.Controls;

namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// Asks for an intensity between MinValue and MaxValue on a track bar, described by Desc.
    /// </summary>
    public class BlurIntensityForm : FrameForm
    {
        private GroupBox gbxValue;
        private TrackBar tkbValue;
        private CustomButton btnOk;
        private CustomButton btnCancel;
        private string desc = "";

        public string Desc
        {
            get { return desc; }
            set
            {
                desc = value;
                gbxValue.Text = desc + " " + Value;
            }
        }

        public int MinValue
        {
            get { return tkbValue.Minimum; }
            set { tkbValue.Minimum = value; }
        }

        public int MaxValue
        {
            get { return tkbValue.Maximum; }
            set { tkbValue.Maximum = value; }
        }

        /// <summary>
        /// Kept within MinValue and MaxValue.
        /// </summary>
        public int Value
        {
            get { return tkbValue.Value; }
            set
            {
                tkbValue.Value = Math.Max(MinValue, Math.Min(MaxValue, value));
                gbxValue.Text = desc + " " + Value;
            }
        }

        public BlurIntensityForm()
        {
            InitializeComponent();
            btnOk.Text = LangEx.Get("ButtonOK");
            btnCancel.Text = LangEx.Get("ButtonCancel");
        }

        private void InitializeComponent()
        {
            this.gbxValue = new GroupBox { Location = new Point(16, 52), Size = new Size(342, 84) };
            this.tkbValue = new TrackBar { Location = new Point(40, 33), Size = new Size(262, 45), TickStyle = TickStyle.None };
            this.btnOk = new CustomButton
            {
                BackColor = Color.FromArgb(51, 153, 255), FlatStyle = FlatStyle.Flat, ForeColor = Color.White,
                Location = new Point(172, 174), Size = new Size(84, 28), Text = "OK"
            };
            this.btnCancel = new CustomButton
            {
                BackColor = Color.FromArgb(162, 162, 162), FlatStyle = FlatStyle.Flat, ForeColor = Color.White, IsCancel = true,
                DialogResult = DialogResult.Cancel, Location = new Point(274, 174), Size = new Size(84, 28), Text = "Cancel"
            };
            this.tkbValue.Scroll += (s, e) => { gbxValue.Text = desc + " " + Value; };
            this.btnOk.Click += (s, e) => { DialogResult = DialogResult.OK; };
            this.btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
            this.SuspendLayout();
            this.gbxValue.Controls.Add(this.tkbValue);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BottomPanel = true;
            this.ClientSize = new Size(374, 212);
            this.Controls.AddRange(new Control[] { this.gbxValue, this.btnOk, this.btnCancel });
            this.Name = "BlurIntensityForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
