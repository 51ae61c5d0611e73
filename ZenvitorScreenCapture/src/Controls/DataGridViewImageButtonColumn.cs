/*
 * A DataGridViewImageColumn whose cell template is a DataGridViewImageButtonCell. Any other cell
 * type is rejected.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture.Controls {
    public class DataGridViewImageButtonColumn : DataGridViewImageColumn {
        public DataGridViewImageButtonColumn() : base() {
            this.CellTemplate = new DataGridViewImageButtonCell();
        }

        public override DataGridViewCell CellTemplate {
            get {
                return base.CellTemplate;
            }
            set {
                // Null passes through to the base class. A cell of an unrelated type throws a
                // general Exception.
                if(value != null && !typeof(DataGridViewImageButtonCell).IsAssignableFrom(value.GetType())) {
                    throw new Exception("DataGridViewImageButtonColumn must bind DataGridViewImageButtonCell");
                }
                base.CellTemplate = value;
            }
        }
    }
}
