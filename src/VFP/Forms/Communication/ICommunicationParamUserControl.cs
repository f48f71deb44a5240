using VFP.Communication;

namespace VFP.Forms.Communication
{
    /// <summary>
    /// A page of the connection settings dialog that edits the settings of one communication mode.
    /// </summary>
    public interface ICommunicationParamUserControl
    {
        /// <summary>
        /// The mode whose settings this page edits.
        /// </summary>
        CommunicationMode CommMode { get; }

        /// <summary>
        /// Shows the settings of commParams on the page.
        /// </summary>
        void InitializeParameters(CommunicationParams commParams);

        /// <summary>
        /// Writes the page's values into commParams; false when a value can't be read.
        /// </summary>
        bool GetParameters(CommunicationParams commParams);
    }
}
