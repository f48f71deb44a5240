using System;
using AECommLibrary;

namespace VFP.Forms.Common
{
    /// <summary>
    /// What SimpleDeviceMonitor needs of a device: its communication object and its lock state.
    /// </summary>
    public interface ISimpleDeviceMonitor
    {
        /// <summary>
        /// The device's communication object; its commands are shown in the monitor bar.
        /// </summary>
        AEBusComm Comm { get; }

        /// <summary>
        /// True while the device's advanced commands are locked.
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Raised when the device gets a new communication object.
        /// </summary>
        event EventHandler CommObjectChanged;

        /// <summary>
        /// Raised when the device locks its advanced commands.
        /// </summary>
        event EventHandler Locked;

        /// <summary>
        /// Raised when the device unlocks its advanced commands.
        /// </summary>
        event EventHandler Unlocked;

        /// <summary>
        /// Gives the text of a command status response code; returns 0 on success.
        /// </summary>
        int GetCSRDescription(byte csrCode, ref string csrDescription);
    }
}
