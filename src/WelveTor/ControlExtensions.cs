using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// LockWindowUpdate can lock only one window at a time, so a second Suspend replaces the first
    /// lock.
    /// </summary>
    public static class WindowUpdateExtensions
    {
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        public static void SuspendRedraw(this Control richTextBox1)
        {
            LockWindowUpdate(richTextBox1.Handle);
        }

        /// <summary>
        /// Passing zero releases whatever window is locked, not just this control.
        /// </summary>
        public static void ResumeRedraw(this Control richTextBox1)
        {
            LockWindowUpdate(IntPtr.Zero);
        }

        public static void sendRTBSuspend(this Control sendRTB)
        {
            LockWindowUpdate(sendRTB.Handle);
        }

        public static void sendRTBResume(this Control sendRTB)
        {
            LockWindowUpdate(IntPtr.Zero);
        }
    }
}
