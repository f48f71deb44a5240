using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// User control on the theme background with a border drawn around its edge.
    /// </summary>
    public class AEBorderedControl : UserControl
    {
        [Category("Appearance"), Description("Specifies the color of the border drawn around the control"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;

        public AEBorderedControl() : base()
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
            // The border must be redrawn in full whenever the size changes.
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(BorderColor, 1))
            {
                // Width - 1 and Height - 1 keep the right and bottom lines inside the control.
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }
    }
}
