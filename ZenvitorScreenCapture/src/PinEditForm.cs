/*
 * Shows a QuickEditDrawTool toolbar in a borderless window that takes the toolbar's size and
 * passes on its actions. The public constructor requires a PinSurface, gives it to the toolbar,
 * then links toolbar resizing, advanced-edit and finish to the form's size and its OpenInEditor
 * and Finished events; Escape also raises Finished.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Zenvitor.ScreenCapture.Drawing;
using Zenvitor.ScreenCapture.Controls;
using Zenvitor.ScreenCapture.BaseForms;

namespace Zenvitor.ScreenCapture
{
    public partial class PinEditForm : BaseForm
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // The tool-window style is skipped in the designer and otherwise keeps the window
                // out of the taskbar and Alt+Tab list.
                if (!DesignMode)
                    param.ExStyle |= (int)Native.ExtendedWindowStyles.WS_EX_TOOLWINDOW;

                return param;
            }
        }

        private readonly QuickEditDrawTool drawToolbar = new QuickEditDrawTool();

        public PinEditForm(PinSurface surf) : this()
        {
            if (surf == null)
            {
                throw new NoNullAllowedException("Surf of pin edit form should not set to be null.");
            }

            Surf = surf;

            // Must follow the Surf assignment, because InitializeToolbar copies Surf into the
            // toolbar.
            InitializeToolbar();
        }

        private PinEditForm()
        {
            InitializeComponent();
        }

        public PinSurface Surf { get; set; }

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event EventHandler OpenInEditor = (a, b) => { };
        public event EventHandler Finished = (a, b) => { };

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Needed because the toolbar may already have its final size, so SizeChanged would not
            // fire again.
            Size = drawToolbar.Size;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Finished(this, EventArgs.Empty);
                // Returning true consumes Escape so the base handling never sees it.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeToolbar()
        {
            Controls.Add(drawToolbar);
            drawToolbar.Surf = Surf;

            drawToolbar.ShowFinish = true;

            // Placed at the client origin so that, with matching sizes, the toolbar fills the
            // form.
            drawToolbar.Location = ClientRectangle.Location;
            drawToolbar.SizeChanged += (o, e) =>
                                           {
                                               Size = drawToolbar.Size;
                                           };

            drawToolbar.AdvancedEdit += (o, e) =>
                                            {
                                                OpenInEditor(this, EventArgs.Empty);
                                            };

            drawToolbar.Finished += (o, e) =>
                                        {
                                            Finished(this, EventArgs.Empty);
                                        };
        }
    }
}
