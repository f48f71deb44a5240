using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Tab control that draws its own tab headers: the selected tab in the background colour of
    /// its page, the others in the accent colour, and the hot tab in the highlight colour.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        protected int hotTabIndex { get; set; } = -1;

        public CustomTabControl() : base()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Skips any index that has no matching page.
            if (e.Index < 0 || e.Index >= TabPages.Count)
            {
                return;
            }
            TabPage page = TabPages[e.Index];
            Rectangle rect = GetTabRect(e.Index);
            Color back;
            if (e.Index == SelectedIndex)
            {
                back = AppConstants.VFP_BACKGROUND_COLOR;
            }
            else if (HotTrack && e.Index == hotTabIndex)
            {
                // The hover colour is used only when HotTrack is set. The selected tab keeps its
                // page colour even under the pointer.
                back = AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            }
            else
            {
                back = AppConstants.VFP_ACCENT_COLOR;
            }
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(AppConstants.VFP_ACCENT_DOWN_COLOR, 1))
            {
                // DrawRectangle draws one pixel past the given width and height, so one is taken
                // off each to keep the border inside the tab: a 60x20 tab gets a 59x19 outline.
                e.Graphics.DrawRectangle(pen, new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1));
            }
            TextRenderer.DrawText(e.Graphics, page.Text, Font, rect, page.Enabled ? Color.Black : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            base.OnDrawItem(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // -1 means the pointer is over no tab. The first tab whose rectangle contains it wins.
            int index = -1;
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    index = i;
                    break;
                }
            }
            // Only a change of the hot tab repaints the headers.
            if (index != hotTabIndex)
            {
                hotTabIndex = index;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotTabIndex != -1)
            {
                // Clears the hover colour when the pointer leaves, so no header stays highlighted.
                hotTabIndex = -1;
                Invalidate();
            }
        }
    }
}
