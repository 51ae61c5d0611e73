namespace Zenvitor.ScreenCapture
{
    /// <summary>
    /// 网页截图
    /// </summary>
    class UrlCapture : AbstractCapture
    {
        
    }
}
