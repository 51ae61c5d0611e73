/*
 * Tool strip combo box whose items are numeric strings and whose value is exposed as the integer
 * SelectedNum. Setting SelectedNum selects the matching item. When none matches, it adds one and
 * re-sorts the list numerically. Picking an item in the list writes the number back through the
 * SelectedIndexChanged handler wired up in InitializeComponent. Both paths raise PropertyChanged
 * for SelectedNum.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls
{
    #region TOOLSTRIP WIDTHCOMBOBOX
    /// <summary>
    /// Toolstrip combox box with numbers.
    /// </summary>
    public class ToolstripNumberComboBox : ToolStripComboBox, INotifyPropertyChanged
    {
        private int selectedNum;

        private System.ComponentModel.IContainer components;

        public event PropertyChangedEventHandler PropertyChanged;

        public ToolstripNumberComboBox()
            : base()
        {
            InitializeComponent();

            if (Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets or sets the selected value of combox.
        /// </summary>
        public int SelectedNum
        {
            get
            {
                return selectedNum;
            }
            set
            {
                if (selectedNum != value)
                {
                    selectedNum = value;
                    OnSelectedNumChanged();
                }
            }
        }

        /// <summary>
        /// Gets whether there is a number item in combox.
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool HasNum(int num)
        {
            // Items whose text does not parse as an integer are skipped, never matched.
            foreach (object o in Items)
            {
                int itemValue = 0;
                if (int.TryParse(o.ToString(), out itemValue) && itemValue == num)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Update selected index if SelectedNum changed.
        /// </summary>
        private void OnSelectedNumChanged()
        {
            // When this changes the index, setting SelectedIndex also runs the
            // SelectedIndexChanged handler, which raises its own SelectedNum notification before
            // the one below.
            UpdateSelectedItem();

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("SelectedNum"));
            }
        }

        /// <summary>
        /// Find a match number item, check it.
        /// Insert a match number item to item list when have not found.
        /// </summary>
        private void UpdateSelectedItem()
        {
            string numString = selectedNum.ToString();

            for (int index = 0; index < Items.Count; index++)
            {
                if (Items[index].ToString() == numString)
                {
                    this.SelectedIndex = index;
                    return;
                }
            }

            // Cannot find matching item, insert one
            this.Items.Add(numString);
            // Example: items 1, 3, 5 with SelectedNum 4 become 1, 3, 5, 4 after the add and 1, 3,
            // 4, 5 after sorting, so the second search selects index 2.
            SortItems();

            // Find the match item again
            for (int index = 0; index < Items.Count; index++)
            {
                if (Items[index].ToString() == numString)
                {
                    this.SelectedIndex = index;
                    return;
                }
            }
        }

        /// <summary>
        /// Sort this.Items to drop-down order by size.
        /// </summary>
        private void SortItems()
        {

            // Rebuilds the list in ascending numeric order from SortedList keys, and items that do
            // not parse are dropped. SortedList.Add throws on a key already present, so each
            // number may appear only once among the items.
            SortedList<int, int> list = new SortedList<int, int>();
            for (int index = 0; index < Items.Count; index++)
            {
                int itemInt = 0;
                if (int.TryParse(Items[index].ToString(), out itemInt))
                {
                    list.Add(itemInt, itemInt);
                }
            }

            this.Items.Clear();
            // Repopulate item list
            foreach (var pair in list)
            {
                this.Items.Add(pair.Key.ToString());
            }
        }

        private void ToolstripNumberComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedValue;
            // Index -1 means nothing is selected, and an item that does not parse leaves
            // SelectedNum unchanged.
            if (SelectedIndex != -1 && int.TryParse(Items[SelectedIndex].ToString(), out selectedValue))
            {
                // Writes the field rather than the SelectedNum property, so a pick from the list
                // does not run UpdateSelectedItem again; the notification is raised here instead.
                selectedNum = selectedValue;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("SelectedNum"));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SelectedIndexChanged += new EventHandler(ToolstripNumberComboBox_SelectedIndexChanged);
        }
    }
    #endregion
}
