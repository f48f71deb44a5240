using System.Windows.Forms;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Data grid with headers, grid lines and selection in the theme colours.
    /// </summary>
    public class AEDataGridView : DataGridView
    {
        public AEDataGridView() : base()
        {
            BackgroundColor = AppConstants.VFP_BACKGROUND_COLOR;
            GridColor = AppConstants.VFP_ACCENT_COLOR;
            // Header styles only apply once the visual style headers are turned off.
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = AppConstants.VFP_ACCENT_COLOR;
            ColumnHeadersDefaultCellStyle.SelectionBackColor = AppConstants.VFP_ACCENT_COLOR;
            RowHeadersDefaultCellStyle.BackColor = AppConstants.VFP_ACCENT_COLOR;
            RowHeadersDefaultCellStyle.SelectionBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
            DefaultCellStyle.SelectionBackColor = AppConstants.VFP_ACCENT_DOWN_COLOR;
            DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
        }
    }
}
