using System;
using System.Runtime.InteropServices;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// The user32 scroll functions AERichTextBox uses to keep its own scroll bars in step with the
    /// text box. Where user32 is not there (Mono), the calls report no scroll range and do nothing.
    /// </summary>
    internal static class User32Dll
    {
        /// <summary>
        /// Which members of SCROLLINFO a call reads or writes.
        /// </summary>
        [Flags]
        public enum SIF : uint
        {
            RANGE = 0x0001,
            PAGE = 0x0002,
            POS = 0x0004,
            DISABLENOSCROLL = 0x0008,
            TRACKPOS = 0x0010,
            ALL = RANGE | PAGE | POS | TRACKPOS
        }

        /// <summary>
        /// Scroll bar of a window.
        /// </summary>
        public enum SB : int
        {
            HORZ = 0,
            VERT = 1
        }

        /// <summary>
        /// Scroll messages.
        /// </summary>
        public enum WM : uint
        {
            HSCROLL = 0x0114,
            VSCROLL = 0x0115
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            public uint cbSize;
            public SIF fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll", EntryPoint = "GetScrollInfo")]
        private static extern bool NativeGetScrollInfo(IntPtr hwnd, SB fnBar, ref SCROLLINFO lpsi);

        [DllImport("user32.dll", EntryPoint = "SetScrollInfo")]
        private static extern int NativeSetScrollInfo(IntPtr hwnd, SB fnBar, ref SCROLLINFO lpsi, bool fRedraw);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Reads the scroll range and position of a window's bar; false when it has none.
        /// </summary>
        public static bool GetScrollInfo(IntPtr hwnd, SB fnBar, ref SCROLLINFO lpsi)
        {
            try
            {
                return NativeGetScrollInfo(hwnd, fnBar, ref lpsi);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the scroll position of a window's bar and returns the new position.
        /// </summary>
        public static int SetScrollInfo(IntPtr hwnd, SB fnBar, ref SCROLLINFO lpsi, bool fRedraw)
        {
            try
            {
                return NativeSetScrollInfo(hwnd, fnBar, ref lpsi, fRedraw);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends a scroll message to a window.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, WM msg, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                return NativeSendMessage(hWnd, msg, wParam, lParam);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
