using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// A list box that draws its own items (with DrawMode set to owner draw): text centred in the
    /// row height, the selected row in the program's blue, grey text while disabled.
    /// </summary>
    public class ListBoxEx : ListBox
    {
        private static readonly Color SelectedBackColor = Color.FromArgb(0x2A, 0x7B, 0xF4);

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected && Enabled ? SelectedBackColor : BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            Color fore = !Enabled ? SystemColors.GrayText : selected ? Color.White : ForeColor;
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawItem(e);
        }
    }
}
