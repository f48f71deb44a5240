/*
 * Shows twelve raw readings from a device's SPI data block in read-only text boxes. The device
 * comes in through the constructor. Read asks it for the bytes and fills the boxes with twelve
 * unsigned 16-bit values, one every two bytes.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class DCSection12CHADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Stays null with the parameterless constructor, so Read needs an instance built with the
        /// device constructor.
        /// </summary>
        IDCSection12CHADCControl device = null;

        public DCSection12CHADCControl() { InitializeComponent(); }
        public DCSection12CHADCControl(IDCSection12CHADCControl _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read()
        {
            byte[] rawSPIBytes = new byte[0];
            // A nonzero result or fewer than 24 bytes (12 values × 2) leaves every box showing its
            // previous text.
            if (device.GetSPIDCSection12CHADCData(ref rawSPIBytes) == 0 && rawSPIBytes.Length >= 24)
            {
                // BitConverter uses machine byte order, so on little-endian bytes 0x34,0x12 show
                // as 4660. Offsets don't follow screen order: offset 2 is PA3 and offset 12 is
                // PA2.
                PA1VoltageTextBox.Text = (BitConverter.ToUInt16(rawSPIBytes, 0)).ToString();
                PA3VoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 2).ToString();
                BusVoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 4).ToString();
                PhaseXVoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 6).ToString();
                PhaseYVoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 8).ToString();
                PhaseZVoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 10).ToString();
                PA2VoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 12).ToString();
                PA4VoltageTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 14).ToString();
                SurgePowerTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 16).ToString();
                StickThermistorTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 18).ToString();
                AmbientThermistorTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 20).ToString();
                HeatedThermistorTextBox.Text = BitConverter.ToUInt16(rawSPIBytes, 22).ToString();
            }

        }
    }
}
