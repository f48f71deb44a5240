namespace VFP.Lib
{
    /// <summary>
    /// Texts of the messages that the program shows to the user.
    /// </summary>
    public static class MessageStrings
    {
        /// <summary>
        /// Asked at the start when the license check finds no license.
        /// </summary>
        public const string NO_LICENSE_AVAILABLE = "No license is available. Press OK to continue in customer mode or Cancel to exit.";
        /// <summary>
        /// Shown when the license library is older than the version required.
        /// </summary>
        public const string OBSOLETE_DLL_FILE = "The installed license library (AeKey.dll) is obsolete. Please install the current version.";
        /// <summary>
        /// Shown when a newer license library exists.
        /// </summary>
        public const string NEW_DLL_AVAILABLE = "A newer version of the license library (AeKey.dll) is available.";
        /// <summary>
        /// Shown when a device cannot be connected or its connection is lost.
        /// </summary>
        public const string COMMUNICATION_ERROR = "Unable to communicate with the device. Check the connection settings and the cable, then try again.";
        /// <summary>
        /// Asked before unsaved changes are dropped.
        /// </summary>
        public const string SAVE_CHANGES = "Do you want to save the changes?";
        /// <summary>
        /// Asked when the workspace has no file yet.
        /// </summary>
        public const string WORKSPACE_NO_SAVED_FILE = "The workspace has not been saved to a file. Do you want to save it now?";
        /// <summary>
        /// Asked before a workspace file of an old version is converted.
        /// </summary>
        public const string OLD_WORKSPACE_FILE = "This workspace file has an old format and will be converted to the new one. Overwrite the file? Choose No to save the converted workspace under a new name.";
        /// <summary>
        /// Shown when a device is given an empty name.
        /// </summary>
        public const string DEVICE_NAME_EMPTY = "The device name cannot be empty.";
        /// <summary>
        /// Shown when a device is given the name of another device.
        /// </summary>
        public const string DEVICE_ALREADY_EXISTS = "A device with this name already exists.";
        /// <summary>
        /// Shown after the factory defaults were restored.
        /// </summary>
        public const string RESTORE_FACTORY_SUCCESS = "The factory defaults were restored. The device resets now.";
        /// <summary>
        /// Asked before the factory defaults are restored: with or without the network settings.
        /// </summary>
        public const string RESTORE_FACTORY_NETWORK_SETTINGS = "Restore the network settings to their factory defaults too?\n\nYes: restore them. No: keep the current network settings. Cancel: restore nothing.";
    }
}
