using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VFP.Tools
{
    /// <summary>
    /// Freezes the drawing of a rich text box while a caller changes many selections and colors,
    /// and draws it once when unfrozen. Freezes nest: only the last unfreeze redraws.
    /// </summary>
    public class RichTextBoxUtility
    {
        private const int WM_SETREDRAW = 0x000B;

        private readonly RichTextBox richTextBox;
        private int freezeCount;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Wraps the given rich text box.
        /// </summary>
        public RichTextBoxUtility(RichTextBox richTextBox)
        {
            this.richTextBox = richTextBox;
        }

        /// <summary>
        /// Stops the text box from redrawing until the matching UnfreezeITextDoc.
        /// </summary>
        public void FreezeITextDoc()
        {
            if (freezeCount++ == 0)
            {
                SetRedraw(false);
            }
        }

        /// <summary>
        /// Ends one freeze; the last one lets the text box redraw and draws it.
        /// </summary>
        public void UnfreezeITextDoc()
        {
            if (freezeCount > 0 && --freezeCount == 0)
            {
                SetRedraw(true);
                richTextBox.Invalidate();
            }
        }

        private void SetRedraw(bool redraw)
        {
            // Windows stops painting on WM_SETREDRAW; Mono's text box has no such message, so
            // there the layout is suspended instead.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && richTextBox.IsHandleCreated)
            {
                SendMessage(richTextBox.Handle, WM_SETREDRAW, (IntPtr)(redraw ? 1 : 0), IntPtr.Zero);
            }
            else if (redraw)
            {
                richTextBox.ResumeLayout();
            }
            else
            {
                richTextBox.SuspendLayout();
            }
        }
    }
}
