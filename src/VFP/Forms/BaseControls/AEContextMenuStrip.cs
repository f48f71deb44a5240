using System.Drawing;
using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Context menu drawn in the theme colours: background colour, accent highlight and border.
    /// </summary>
    public class AEContextMenuStrip : ContextMenuStrip
    {
        public AEContextMenuStrip() : base()
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
            Renderer = new ToolStripProfessionalRenderer(new AEMenuColorTable());
        }

        public AEContextMenuStrip(System.ComponentModel.IContainer container) : base(container)
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
            Renderer = new ToolStripProfessionalRenderer(new AEMenuColorTable());
        }

        /// <summary>
        /// Colours of the menu items: the hovered item takes the highlight, the pressed one the
        /// down colour, and the image margin the background colour.
        /// </summary>
        protected class AEMenuColorTable : ProfessionalColorTable
        {
            public override Color ToolStripDropDownBackground => AppConstants.VFP_BACKGROUND_COLOR;
            public override Color ImageMarginGradientBegin => AppConstants.VFP_BACKGROUND_COLOR;
            public override Color ImageMarginGradientMiddle => AppConstants.VFP_BACKGROUND_COLOR;
            public override Color ImageMarginGradientEnd => AppConstants.VFP_BACKGROUND_COLOR;
            public override Color MenuBorder => AppConstants.VFP_ACCENT_DOWN_COLOR;
            public override Color MenuItemBorder => AppConstants.VFP_ACCENT_DOWN_COLOR;
            public override Color MenuItemSelected => AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            public override Color MenuItemSelectedGradientBegin => AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            public override Color MenuItemSelectedGradientEnd => AppConstants.VFP_ACCENT_HILIGHT_COLOR;
            public override Color MenuItemPressedGradientBegin => AppConstants.VFP_ACCENT_DOWN_COLOR;
            public override Color MenuItemPressedGradientEnd => AppConstants.VFP_ACCENT_DOWN_COLOR;
            public override Color SeparatorDark => AppConstants.VFP_ACCENT_COLOR;
        }
    }
}
