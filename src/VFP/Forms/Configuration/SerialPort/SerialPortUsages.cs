namespace VFP.Forms.Configuration.SerialPort
{
    /// <summary>
    /// Indexes of the Serial Port combo box entries after the service serial port.
    /// </summary>
    public enum SerialPortUsages
    {
        SerialPortRfGen = 1,
        SerialPortUsbGen = 2
    }
}
