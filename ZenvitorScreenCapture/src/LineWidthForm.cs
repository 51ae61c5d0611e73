/*
 * Dialog for choosing a line width in pixels with a track bar; the chosen width is kept in Value
 * and shown in the group box caption as "Npx", and OK or Cancel close it with the matching dialog
 * result.
 */
using Zenvitor.ScreenCapture.Controls;
using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    public partial class LineWidthForm : FrameForm
    {
        public int Value
        {
            get { return val; }
            set
            {
                if (val != value)
                {
                    // Out-of-range input is clamped to min..max, so 0 becomes 1 and 150 becomes
                    // 99; the caption is refreshed only when the incoming value differs from the
                    // stored one.
                    val = value < min ? min : (value > max ? max : value);
                    this.gbxPercent.Text = val.ToString() + "px";
                }
            }
        }

        private readonly int min = 1;
        private readonly int max = 99;
        private int val = 2;

        public LineWidthForm()
        {
            InitializeComponent();
            OnLanguageChanged();
            LanguageProcessor.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bounds are copied to the track bar before its Value, so a Value set by the caller
            // before showing lands inside the track bar's range.
            this.tkbWidth.Maximum = max;
            this.tkbWidth.Minimum = min;
            this.tkbWidth.Value = Value;
            this.gbxPercent.Text = Value.ToString() + "px";
        }

        private void tkbWidth_Scroll(object sender, EventArgs e)
        {
            this.Value = tkbWidth.Value;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void OnLanguageChanged()
        {
            this.Text = LangEx.Get("CommWidth");
            this.btnOk.Text = LangEx.Get("ButtonOK");
            this.btnCancel.Text = LangEx.Get("ButtonCancel");
        }
    }
}
