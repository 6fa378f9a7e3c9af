using System;
using System.Runtime.InteropServices;

namespace RadioControl
{
    /// <summary>
    /// Callback of a timer-queue timer (WinEventHook): the parameter handed in at creation and
    /// whether the timer fired.
    /// </summary>
    internal delegate void WaitCallbackHandler(nint handle, int count);

    /// <summary>
    /// The kernel32 timer-queue calls behind WinEventHook.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The default timer queue.
        /// </summary>
        internal static readonly IntPtr HookTarget = IntPtr.Zero;

        [DllImport("kernel32.dll", EntryPoint = "CreateTimerQueueTimer", SetLastError = true)]
        internal static extern bool CreateHook(ref nint timer, IntPtr timerQueue, WaitCallbackHandler callback, IntPtr parameter, uint dueTime, uint period, uint flags);

        [DllImport("kernel32.dll", EntryPoint = "DeleteTimerQueueTimer", SetLastError = true)]
        internal static extern bool RemoveHook(IntPtr timerQueue, IntPtr timer, IntPtr completionEvent);
    }
}
