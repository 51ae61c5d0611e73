// Stand-in for the vendor cloud's client names (namespace RecCloud): the site's name and its quota-upgrade notice, a plain window.
using System.Drawing;
using System.Windows.Forms;

namespace RecCloud
{
    public static class CommInfo
    {
        public static string Name { get { return "RecCloud"; } }
    }

    public class FileUplaodUpgradeForm : Form
    {
        public FileUplaodUpgradeForm()
        {
            Text = CommInfo.Name;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "The cloud space of this account is used up; an upgraded account is needed to upload more."
            });
        }
    }
}
