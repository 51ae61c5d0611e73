using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenvitor.ScreenCapture;

namespace Zenvitor.Tests
{
    public class MessageBoxFormTests
    {
        /// <summary>
        /// Once the box is up, clicks the button with the given result (and ticks its check box).
        /// </summary>
        private static void ClickWhenShown(DialogResult button, bool tick)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                MessageBoxForm box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible);
                if (box == null)
                {
                    return;
                }
                Application.Idle -= idle;
                if (tick)
                {
                    box.CheckBox.Checked = true;
                }
                box.Buttons.Single(b => b.DialogResult == button).PerformClick();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void ReturnsTheClickedButtonAndTheCheckState()
        {
            ClickWhenShown(DialogResult.No, false);
            Assert.Equal(DialogResult.No, MessageBoxForm.Show("Overwrite?", "Test", MessageBoxButtons.YesNo, MessageBoxIcon.Question));

            bool deleteFromDisk = false;
            ClickWhenShown(DialogResult.OK, true);
            Assert.Equal(DialogResult.OK, MessageBoxFormNew.Show(null, "Delete?", "Test", "Delete from disk", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, true, ref deleteFromDisk));
            Assert.True(deleteFromDisk);
        }
    }
}
