namespace VFP.Communication
{
    /// <summary>
    /// The transports a device is reached over. CommunicationParams saves the mode by name, and
    /// the settings of each mode under a child of the same name.
    /// </summary>
    public enum CommunicationMode { Ethernet, Serial, Gateway, USB, Simulation }
}
