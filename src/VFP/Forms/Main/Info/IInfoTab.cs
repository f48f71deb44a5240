using System.Windows.Forms;

namespace VFP.Forms.Main.Info
{
    /// <summary>
    /// Provides the information required to update the Informat Control (strings, statistics, etc.)
    /// </summary>

    interface IInfoTab
    {
        /// <summary>
        /// BeginUpdate and CancelUpdate bracket the periodic refresh of the info tab; a cancel
        /// should follow any begin.
        /// </summary>
        void BeginUpdate();

        void CancelUpdate();
    }
}
