using System;

namespace VFP.Forms.Configuration
{
    /// <summary>
    /// A page of the configuration window: it reads its values from the device and sends the values
    /// the user changed.
    /// </summary>
    public interface IConfigurationPageControl
    {
        /// <summary>
        /// Raised when the user changes a value or a read brings new device values.
        /// </summary>
        event EventHandler ValuesUpdated;

        /// <summary>
        /// True when the page only shows values and has nothing to send.
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Reads the page's values from the device.
        /// </summary>
        void Read();

        /// <summary>
        /// Sends the values that differ from the device.
        /// </summary>
        void Send();

        /// <summary>
        /// True when a user value differs from the device value.
        /// </summary>
        bool ValuesAreDifferent();
    }
}
