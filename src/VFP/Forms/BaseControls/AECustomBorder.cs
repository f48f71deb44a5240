using System;
using System.Drawing;
using System.Windows.Forms;

using VFP.Forms.BaseControls;
using VFP.Lib;

namespace VFP.Tools
{
    /// <summary>
    /// Draws a group box frame with its caption in the theme colours.
    /// </summary>
    public static class AECustomBorder
    {
        /// <summary>
        /// Clears the control in its background colour, draws the frame borderWidth wide from half
        /// the caption height down to the bottom edge, and the caption over the top line. The frame
        /// takes the control's BorderColor where it has one, else the accent colour.
        /// </summary>
        public static void DrawBorder(Control control, PaintEventArgs e, string text, float borderWidth)
        {
            Graphics g = e.Graphics;
            g.Clear(control.BackColor);

            Color borderColor = control is AEGroupBox ? ((AEGroupBox)control).BorderColor : AppConstants.VFP_ACCENT_COLOR;
            Size textSize = string.IsNullOrEmpty(text) ? Size.Empty : TextRenderer.MeasureText(g, text, control.Font);
            int top = string.IsNullOrEmpty(text) ? 0 : textSize.Height / 2;
            // The pen is centred on the rectangle's edge, so half its width is kept inside.
            float inset = borderWidth / 2f;
            using (Pen pen = new Pen(control.Enabled ? borderColor : SystemColors.ControlDark, borderWidth))
            {
                g.DrawRectangle(pen, inset, top + inset, control.Width - borderWidth, control.Height - top - borderWidth);
            }

            if (!string.IsNullOrEmpty(text))
            {
                Rectangle textRect = new Rectangle(6, 0, textSize.Width, textSize.Height);
                using (SolidBrush brush = new SolidBrush(control.BackColor))
                {
                    g.FillRectangle(brush, textRect);
                }
                TextRenderer.DrawText(g, text, control.Font, textRect, control.Enabled ? control.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.SingleLine);
            }
        }
    }
}
