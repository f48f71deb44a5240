using System;

namespace VFP.Lib
{
    /// <summary>
    /// Event data naming the group and the device that were added to or removed from the workspace.
    /// </summary>
    public class WorkspaceDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Name of the group.
        /// </summary>
        public string GroupGUID { get; set; }

        /// <summary>
        /// Name of the device.
        /// </summary>
        public string DevGUID { get; set; }
    }
}
