/*
 * Subclasses the H00 device and, during construction, replaces the first PIN entry with an "Output
 * Power" entry that maps a single PIN character to a power rating label.
 */
using AECommLibrary;
using VFP.Communication;

namespace VFP.Devices
{
    /// <summary>
    /// NCDU90-P110-V2.4.1
    /// EP-PULSED-BRD-ASSY-01
    /// EP-CCDU-V2.5.0
    /// Harmony Gen4
    /// </summary>
    public class Device_7434660_J00 : Device_7434660_H00
    {
        public Device_7434660_J00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
            SetupPINEntries();
        }

        protected virtual void SetupPINEntries()
        {
            // Overwrites slot 0 of the inherited PINEntries; only the six listed characters
            // resolve to a rating, so any other character has no match in this dictionary.
            PINEntries[0] = new PINEntry("Output Power", false, new System.Collections.Generic.Dictionary<char, string>()
            {
                { '1', "2500 W" }, 
                { '2', "3000 W" }, 
                { '6', "1500 W" }, 
                { '7', "2000 W" }, 
                { '8', "6000 W" }, 
                { '9', "1000 W" }, 
            });
        }
    }
}
