/*
 * Extension methods freeze and unfreeze a control's repainting through the Win32 LockWindowUpdate
 * call: Suspend and sendRTBSuspend lock the control's window, and Resume and sendRTBResume pass a
 * zero handle, which releases whichever window is locked.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelveTor
{
    public static class ControlExtensions
    {
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        public static void Suspend(this Control control)
        {
            LockWindowUpdate(control.Handle);
        }

        public static void Resume(this Control control)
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
