using System;
using System.Runtime.InteropServices;

/// <summary>
///     Windows' user32 calls that show and place windows
/// </summary>
static class WinApi
{
    const int SW_SHOWNOACTIVATE = 4;

    [DllImport("user32.dll")]
    public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    [DllImport("user32.dll")]
    public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    /// <summary>
    ///     Shows the window without activating it
    /// </summary>
    public static bool ShowWindow(IntPtr hWnd)
    {
        return ShowWindow(hWnd, SW_SHOWNOACTIVATE);
    }
}
