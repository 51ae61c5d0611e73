/*
 * Declares an IUnknown-based COM interface imported by its GUID.
 */
using System;
using System.Runtime.InteropServices;
using Zenvitor.WinAPI;

namespace Zenvitor.ScreenCapture
{
    [ComImport]
    [Guid("2246EA2D-CAEA-4444-A3C4-6DE827E44313")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAppVisibility
    {
        /// <summary>
        /// COM calls go by vtable slot, so these members must stay in the declared order.
        /// </summary>
        MONITOR_APP_VISIBILITY GetAppVisibilityOnMonitor(IntPtr hMonitor);
        bool IsLauncherVisible
        { get; }
    }
}
