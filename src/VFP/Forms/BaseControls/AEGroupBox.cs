/*
 * Group box whose painting is handed entirely to AECustomBorder.DrawBorder, with its text and
 * border width; the base paint is not called. Setting BorderWidth invalidates the box so the new
 * width is drawn at once. BorderColor defaults to the application accent color, and BackColor is
 * redeclared only to keep it out of designer serialization.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.BaseControls
{
    public class AEGroupBox : GroupBox
    {
        [Category("Appearance"), Description("Specifies the color of the border drawn around the panel"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor { get; set; } = AppConstants.VFP_ACCENT_COLOR;
        private float borderWidth = 1.0f;
        public AEGroupBox() : base()
        {

        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Color BackColor { get => base.BackColor; set => base.BackColor = value; }
        public float BorderWidth
        {
            get { return borderWidth; }
            set
            {
                borderWidth = value;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            AECustomBorder.DrawBorder(this, e, Text, BorderWidth);
        }
    }
}
