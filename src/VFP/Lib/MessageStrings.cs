namespace VFP.Lib
{
    /// <summary>
    /// Texts of the messages that the program shows to the user.
    /// </summary>
    public static class MessageStrings
    {
        public const string NO_LICENSE_AVAILABLE = "No license is available. Press OK to continue in customer mode or Cancel to exit.";
        public const string OBSOLETE_DLL_FILE = "The installed license library (AeKey.dll) is obsolete. Please install the current version.";
        public const string NEW_DLL_AVAILABLE = "A newer version of the license library (AeKey.dll) is available.";
        public const string COMMUNICATION_ERROR = "Unable to communicate with the device. Check the connection settings and the cable, then try again.";
        public const string SAVE_CHANGES = "Do you want to save the changes?";
        public const string WORKSPACE_NO_SAVED_FILE = "The workspace has not been saved to a file. Do you want to save it now?";
        public const string OLD_WORKSPACE_FILE = "This workspace file has an old format and will be converted to the new one. Overwrite the file? Choose No to save the converted workspace under a new name.";
        public const string DEVICE_NAME_EMPTY = "The device name cannot be empty.";
        public const string DEVICE_ALREADY_EXISTS = "A device with this name already exists.";
        public const string RESTORE_FACTORY_SUCCESS = "The factory defaults were restored. The device resets now.";
        public const string RESTORE_FACTORY_NETWORK_SETTINGS = "Restore the network settings to their factory defaults too?\n\nYes: restore them. No: keep the current network settings. Cancel: restore nothing.";
    }
}
