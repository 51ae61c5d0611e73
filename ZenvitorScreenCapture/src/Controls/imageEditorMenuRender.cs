/*
 * Menu renderer that takes all its drawing from AdvcapMainMenuRender; the image override only
 * defers to the base.
 */
namespace Zenvitor.ScreenCapture.Controls
{
    using System.Windows.Forms;

    internal class ImageEditorMenuRender : AdvcapMainMenuRender
    {
        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            base.OnRenderItemImage(e);
        }
    }
}
