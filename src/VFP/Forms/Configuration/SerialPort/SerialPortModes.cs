namespace VFP.Forms.Configuration.SerialPort
{
    /// <summary>
    /// Serial port numbers sent with the serial port parameter commands (0 = COM1, 1 = COM2).
    /// </summary>
    public enum SerialPortModes
    {
        SERIAL_PORT_USE = 0,
        SERIAL_PORT_RFGEN_USE = 1,
        SERIAL_PORT_USBGEN_USE = 2
    }
}
