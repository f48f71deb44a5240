using System.Windows.Forms.DataVisualization.Charting;

using VFP.Lib;

namespace VFP.Forms.BaseControls
{
    /// <summary>
    /// Chart on the theme background, framed in the accent colour.
    /// </summary>
    public class AEChart : Chart
    {
        public AEChart() : base()
        {
            BackColor = AppConstants.VFP_BACKGROUND_COLOR;
            BorderlineColor = AppConstants.VFP_ACCENT_COLOR;
        }
    }
}
