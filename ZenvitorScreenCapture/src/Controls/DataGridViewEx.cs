using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    /// <summary>
    /// The recordings grid: zebra rows, a row lookup by y, and the list's command keys raised as
    /// HotKeyEvent instead of the grid's own handling.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        private static readonly Color EvenRowColor = Color.White;
        private static readonly Color OddRowColor = Color.FromArgb(247, 249, 252);
        private static readonly Color SelectedRowColor = Color.FromArgb(235, 242, 255);

        public event KeyEventHandler HotKeyEvent = (s, e) => { };

        /// <summary>
        /// The index of the row at client y, or -1 below the last row and over the headers.
        /// </summary>
        public int GetRowIndexAt(int y)
        {
            for (int i = FirstDisplayedScrollingRowIndex; i >= 0 && i < RowCount; i++)
            {
                Rectangle rect = GetRowDisplayRectangle(i, false);
                if (rect.Height == 0)
                {
                    break;
                }
                if (y >= rect.Top && y < rect.Bottom)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gives the row the background of its stripe, and a light highlight with the grid's text colour
        /// when selected (the grid's own selection style is white text on white).
        /// </summary>
        public void SetRowStyle(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < RowCount)
            {
                Rows[rowIndex].DefaultCellStyle.BackColor = rowIndex % 2 == 0 ? EvenRowColor : OddRowColor;
                Rows[rowIndex].DefaultCellStyle.SelectionBackColor = SelectedRowColor;
                Rows[rowIndex].DefaultCellStyle.SelectionForeColor = DefaultCellStyle.ForeColor;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!IsCurrentCellInEditMode && (keyData == Keys.Delete || keyData == Keys.F2 || keyData == (Keys.Control | Keys.A) || keyData == (Keys.Shift | Keys.Delete)))
            {
                HotKeyEvent(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
