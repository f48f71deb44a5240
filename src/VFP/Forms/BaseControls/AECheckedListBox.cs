using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Checked list box on the theme background with a flat border.
    /// </summary>
    public class AECheckedListBox : CheckedListBox
    {
        public AECheckedListBox() : base()
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
            BorderStyle = BorderStyle.FixedSingle;
        }
    }
}
