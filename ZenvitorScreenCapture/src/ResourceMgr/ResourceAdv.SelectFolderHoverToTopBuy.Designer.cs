namespace Zenvitor.ScreenCapture.ResourceMgr {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class ResourceAdv {
        
        internal static System.Drawing.Bitmap selectFolderHover {
            get {
                object obj = ResourceManager.GetObject("selectFolderHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectFolderHover_2x {
            get {
                object obj = ResourceManager.GetObject("selectFolderHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectHover {
            get {
                object obj = ResourceManager.GetObject("selectHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selectHover_2x {
            get {
                object obj = ResourceManager.GetObject("selectHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_down {
            get {
                object obj = ResourceManager.GetObject("selection_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_down_2x {
            get {
                object obj = ResourceManager.GetObject("selection_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_hover {
            get {
                object obj = ResourceManager.GetObject("selection_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_hover_2x {
            get {
                object obj = ResourceManager.GetObject("selection_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_normal {
            get {
                object obj = ResourceManager.GetObject("selection_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap selection_normal_2x {
            get {
                object obj = ResourceManager.GetObject("selection_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap set {
            get {
                object obj = ResourceManager.GetObject("set", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap set_2x {
            get {
                object obj = ResourceManager.GetObject("set_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setDown {
            get {
                object obj = ResourceManager.GetObject("setDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setDown_2x {
            get {
                object obj = ResourceManager.GetObject("setDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setHover {
            get {
                object obj = ResourceManager.GetObject("setHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap setHover_2x {
            get {
                object obj = ResourceManager.GetObject("setHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadow {
            get {
                object obj = ResourceManager.GetObject("shadow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadow_2x {
            get {
                object obj = ResourceManager.GetObject("shadow_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadowDown {
            get {
                object obj = ResourceManager.GetObject("shadowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadowDown_2x {
            get {
                object obj = ResourceManager.GetObject("shadowDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadowHover {
            get {
                object obj = ResourceManager.GetObject("shadowHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shadowHover_2x {
            get {
                object obj = ResourceManager.GetObject("shadowHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_down {
            get {
                object obj = ResourceManager.GetObject("share_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_down_2x {
            get {
                object obj = ResourceManager.GetObject("share_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_hover {
            get {
                object obj = ResourceManager.GetObject("share_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_hover_2x {
            get {
                object obj = ResourceManager.GetObject("share_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_normal {
            get {
                object obj = ResourceManager.GetObject("share_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap share_normal_2x {
            get {
                object obj = ResourceManager.GetObject("share_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shareBlack {
            get {
                object obj = ResourceManager.GetObject("shareBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shareBlack_2x {
            get {
                object obj = ResourceManager.GetObject("shareBlack_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shot {
            get {
                object obj = ResourceManager.GetObject("shot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shot_2x {
            get {
                object obj = ResourceManager.GetObject("shot_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shot_hover {
            get {
                object obj = ResourceManager.GetObject("shot_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shot_hover_2x {
            get {
                object obj = ResourceManager.GetObject("shot_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotcutArrow {
            get {
                object obj = ResourceManager.GetObject("shotcutArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotcutArrow_2x {
            get {
                object obj = ResourceManager.GetObject("shotcutArrow_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuBlack {
            get {
                object obj = ResourceManager.GetObject("shotMenuBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuBlack_2x {
            get {
                object obj = ResourceManager.GetObject("shotMenuBlack_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuDown {
            get {
                object obj = ResourceManager.GetObject("shotMenuDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuDown_2x {
            get {
                object obj = ResourceManager.GetObject("shotMenuDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuHover {
            get {
                object obj = ResourceManager.GetObject("shotMenuHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotMenuHover_2x {
            get {
                object obj = ResourceManager.GetObject("shotMenuHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotmode {
            get {
                object obj = ResourceManager.GetObject("shotmode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotmode_2x {
            get {
                object obj = ResourceManager.GetObject("shotmode_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStart {
            get {
                object obj = ResourceManager.GetObject("shotStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStart_2x {
            get {
                object obj = ResourceManager.GetObject("shotStart_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStartDown {
            get {
                object obj = ResourceManager.GetObject("shotStartDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStartDown_2x {
            get {
                object obj = ResourceManager.GetObject("shotStartDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStartHover {
            get {
                object obj = ResourceManager.GetObject("shotStartHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotStartHover_2x {
            get {
                object obj = ResourceManager.GetObject("shotStartHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowBlack {
            get {
                object obj = ResourceManager.GetObject("shotWindowBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowBlack_2x {
            get {
                object obj = ResourceManager.GetObject("shotWindowBlack_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowDown {
            get {
                object obj = ResourceManager.GetObject("shotWindowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowDown_2x {
            get {
                object obj = ResourceManager.GetObject("shotWindowDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowHover {
            get {
                object obj = ResourceManager.GetObject("shotWindowHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shotWindowHover_2x {
            get {
                object obj = ResourceManager.GetObject("shotWindowHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmore {
            get {
                object obj = ResourceManager.GetObject("showmore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmore_2x {
            get {
                object obj = ResourceManager.GetObject("showmore_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreBlack {
            get {
                object obj = ResourceManager.GetObject("showmoreBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreBlack_2x {
            get {
                object obj = ResourceManager.GetObject("showmoreBlack_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreDown {
            get {
                object obj = ResourceManager.GetObject("showmoreDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreDown_2x {
            get {
                object obj = ResourceManager.GetObject("showmoreDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreHover {
            get {
                object obj = ResourceManager.GetObject("showmoreHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showmoreHover_2x {
            get {
                object obj = ResourceManager.GetObject("showmoreHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass {
            get {
                object obj = ResourceManager.GetObject("showPass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass_2x {
            get {
                object obj = ResourceManager.GetObject("showPass_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass_down {
            get {
                object obj = ResourceManager.GetObject("showPass_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass_down_2x {
            get {
                object obj = ResourceManager.GetObject("showPass_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass_hover {
            get {
                object obj = ResourceManager.GetObject("showPass_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap showPass_hover_2x {
            get {
                object obj = ResourceManager.GetObject("showPass_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAll {
            get {
                object obj = ResourceManager.GetObject("sizeAll", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAll_2x {
            get {
                object obj = ResourceManager.GetObject("sizeAll_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAllDown {
            get {
                object obj = ResourceManager.GetObject("sizeAllDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAllDown_2x {
            get {
                object obj = ResourceManager.GetObject("sizeAllDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAllHover {
            get {
                object obj = ResourceManager.GetObject("sizeAllHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeAllHover_2x {
            get {
                object obj = ResourceManager.GetObject("sizeAllHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeRea {
            get {
                object obj = ResourceManager.GetObject("sizeRea", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeRea_2x {
            get {
                object obj = ResourceManager.GetObject("sizeRea_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeReaDown {
            get {
                object obj = ResourceManager.GetObject("sizeReaDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeReaDown_2x {
            get {
                object obj = ResourceManager.GetObject("sizeReaDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeReaHover {
            get {
                object obj = ResourceManager.GetObject("sizeReaHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sizeReaHover_2x {
            get {
                object obj = ResourceManager.GetObject("sizeReaHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slt {
            get {
                object obj = ResourceManager.GetObject("slt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap slt_2x {
            get {
                object obj = ResourceManager.GetObject("slt_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sltDown {
            get {
                object obj = ResourceManager.GetObject("sltDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sltDown_2x {
            get {
                object obj = ResourceManager.GetObject("sltDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sltHover {
            get {
                object obj = ResourceManager.GetObject("sltHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap sltHover_2x {
            get {
                object obj = ResourceManager.GetObject("sltHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_down {
            get {
                object obj = ResourceManager.GetObject("small_close_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_down_2x {
            get {
                object obj = ResourceManager.GetObject("small_close_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_hover {
            get {
                object obj = ResourceManager.GetObject("small_close_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_hover_2x {
            get {
                object obj = ResourceManager.GetObject("small_close_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_normal {
            get {
                object obj = ResourceManager.GetObject("small_close_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_close_normal_2x {
            get {
                object obj = ResourceManager.GetObject("small_close_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_down {
            get {
                object obj = ResourceManager.GetObject("small_copy_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_down_2x {
            get {
                object obj = ResourceManager.GetObject("small_copy_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_hover {
            get {
                object obj = ResourceManager.GetObject("small_copy_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_hover_2x {
            get {
                object obj = ResourceManager.GetObject("small_copy_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_normal {
            get {
                object obj = ResourceManager.GetObject("small_copy_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_copy_normal_2x {
            get {
                object obj = ResourceManager.GetObject("small_copy_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_down {
            get {
                object obj = ResourceManager.GetObject("small_save_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_down_2x {
            get {
                object obj = ResourceManager.GetObject("small_save_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_hover {
            get {
                object obj = ResourceManager.GetObject("small_save_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_hover_2x {
            get {
                object obj = ResourceManager.GetObject("small_save_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_normal {
            get {
                object obj = ResourceManager.GetObject("small_save_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_save_normal_2x {
            get {
                object obj = ResourceManager.GetObject("small_save_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_down {
            get {
                object obj = ResourceManager.GetObject("small_undo_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_down_2x {
            get {
                object obj = ResourceManager.GetObject("small_undo_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_hover {
            get {
                object obj = ResourceManager.GetObject("small_undo_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_hover_2x {
            get {
                object obj = ResourceManager.GetObject("small_undo_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_normal {
            get {
                object obj = ResourceManager.GetObject("small_undo_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap small_undo_normal_2x {
            get {
                object obj = ResourceManager.GetObject("small_undo_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap smoothblur32 {
            get {
                object obj = ResourceManager.GetObject("smoothblur32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solid {
            get {
                object obj = ResourceManager.GetObject("solid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solid_2x {
            get {
                object obj = ResourceManager.GetObject("solid_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solid1 {
            get {
                object obj = ResourceManager.GetObject("solid1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solid1_2x {
            get {
                object obj = ResourceManager.GetObject("solid1_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solidDown {
            get {
                object obj = ResourceManager.GetObject("solidDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solidDown_2x {
            get {
                object obj = ResourceManager.GetObject("solidDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solidHover {
            get {
                object obj = ResourceManager.GetObject("solidHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap solidHover_2x {
            get {
                object obj = ResourceManager.GetObject("solidHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_down {
            get {
                object obj = ResourceManager.GetObject("square_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_down_2x {
            get {
                object obj = ResourceManager.GetObject("square_down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_hover {
            get {
                object obj = ResourceManager.GetObject("square_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_hover_2x {
            get {
                object obj = ResourceManager.GetObject("square_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_normal {
            get {
                object obj = ResourceManager.GetObject("square_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap square_normal_2x {
            get {
                object obj = ResourceManager.GetObject("square_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecord {
            get {
                object obj = ResourceManager.GetObject("startRecord", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecord_2x {
            get {
                object obj = ResourceManager.GetObject("startRecord_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecordDown {
            get {
                object obj = ResourceManager.GetObject("startRecordDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecordDown_2x {
            get {
                object obj = ResourceManager.GetObject("startRecordDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecordHover {
            get {
                object obj = ResourceManager.GetObject("startRecordHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap startRecordHover_2x {
            get {
                object obj = ResourceManager.GetObject("startRecordHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1 {
            get {
                object obj = ResourceManager.GetObject("stop1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1_2x {
            get {
                object obj = ResourceManager.GetObject("stop1_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1Down {
            get {
                object obj = ResourceManager.GetObject("stop1Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1Down_2x {
            get {
                object obj = ResourceManager.GetObject("stop1Down_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1Hover {
            get {
                object obj = ResourceManager.GetObject("stop1Hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap stop1Hover_2x {
            get {
                object obj = ResourceManager.GetObject("stop1Hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap target {
            get {
                object obj = ResourceManager.GetObject("target", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap target_2x {
            get {
                object obj = ResourceManager.GetObject("target_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap targetConvert {
            get {
                object obj = ResourceManager.GetObject("targetConvert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap targetConvert_2x {
            get {
                object obj = ResourceManager.GetObject("targetConvert_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskScheduler {
            get {
                object obj = ResourceManager.GetObject("taskScheduler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskScheduler_2x {
            get {
                object obj = ResourceManager.GetObject("taskScheduler_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerBlack {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerBlack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerBlack_2x {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerBlack_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerDown {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerDown_2x {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerDown_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerHover {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerHover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap taskSchedulerHover_2x {
            get {
                object obj = ResourceManager.GetObject("taskSchedulerHover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tip {
            get {
                object obj = ResourceManager.GetObject("tip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tip_x2 {
            get {
                object obj = ResourceManager.GetObject("tip_x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips1 {
            get {
                object obj = ResourceManager.GetObject("tips1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips1_2x {
            get {
                object obj = ResourceManager.GetObject("tips1_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips2 {
            get {
                object obj = ResourceManager.GetObject("tips2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips2_2x {
            get {
                object obj = ResourceManager.GetObject("tips2_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips3 {
            get {
                object obj = ResourceManager.GetObject("tips3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap tips3_2x {
            get {
                object obj = ResourceManager.GetObject("tips3_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titleLine {
            get {
                object obj = ResourceManager.GetObject("titleLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titleLine_2x {
            get {
                object obj = ResourceManager.GetObject("titleLine_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titleVolume {
            get {
                object obj = ResourceManager.GetObject("titleVolume", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titleVolume_2x {
            get {
                object obj = ResourceManager.GetObject("titleVolume_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titltDelete {
            get {
                object obj = ResourceManager.GetObject("titltDelete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap titltDelete_2x {
            get {
                object obj = ResourceManager.GetObject("titltDelete_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap to_record {
            get {
                object obj = ResourceManager.GetObject("to_record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap to_record_2x {
            get {
                object obj = ResourceManager.GetObject("to_record_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap topBuy {
            get {
                object obj = ResourceManager.GetObject("topBuy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
