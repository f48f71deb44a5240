using System;
using System.IO.Ports;

namespace AECommLibrary
{
    /// <summary>
    /// AE Bus over the unit's USB port, which the computer sees as a virtual serial port. The
    /// speed setting means nothing there, and the unit answers on the default bus address.
    /// </summary>
    public class USBComm : SerialComm
    {
        /// <summary> e.g. "COM5 (USB)". </summary>
        public override string CommDetail
        {
            get { return ComPort + " (USB)"; }
        }

        /// <summary> Opens the virtual port. </summary>
        protected override int Open()
        {
            return OpenPort(115200, Parity.None);
        }
    }
}
