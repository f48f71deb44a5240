/*
 * Tab page that paints its background with the application background color, whether or not a
 * title is given.
 */
using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    public class AETabPage : System.Windows.Forms.TabPage
    {
        public AETabPage() : base()
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
        }

        public AETabPage(string text) : base(text)
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
        }
    }
}
