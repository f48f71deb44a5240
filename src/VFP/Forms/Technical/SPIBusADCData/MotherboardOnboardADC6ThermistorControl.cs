/*
 * Shows all eight 16-bit values of the same onboard ADC buffer: six thermistor channels, then two
 * ADC channels. Read fills every box only after a zero return and a buffer of at least 16 bytes.
 * The device must come from the second constructor, because Read calls it without a null check.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class MotherboardOnboardADC6ThermistorControl : UserControl, ITechnicalPageControl
    {
        private IMotherboardOnboardADC device;

        public MotherboardOnboardADC6ThermistorControl()
        {
            InitializeComponent();
        }

        public MotherboardOnboardADC6ThermistorControl(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            // Starts empty; the device call replaces it through ref, so the length test below is
            // what checks the result.
            byte[] data = new byte[0];

            if (device.GetSPIMotherboardOnboardADCData(ref data) == 0 && data.Length >= 16)
            {
                // Each value takes two bytes in the machine's byte order, so channel n sits at
                // offset 2n.
                Thermistor0TextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                Thermistor1TextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
                Thermistor2TextBox.Text = BitConverter.ToUInt16(data, 4).ToString();
                Thermistor3TextBox.Text = BitConverter.ToUInt16(data, 6).ToString();
                Thermistor4TextBox.Text = BitConverter.ToUInt16(data, 8).ToString();
                Thermistor5TextBox.Text = BitConverter.ToUInt16(data, 10).ToString();
                ADCVCXOTextBox.Text = BitConverter.ToUInt16(data, 12).ToString();
                // The last value ends at byte 15, which is why 16 bytes are required.
                ADCTextBox.Text = BitConverter.ToUInt16(data, 14).ToString();
            }
       }
    }
}
