/*
 * Shows eight 16-bit readings from the device's onboard ADC in the read-only text boxes built by
 * the designer half of this class. Read asks the device for a byte buffer and, only when the call
 * returns 0 with at least 16 bytes, decodes consecutive two-byte pairs into the boxes in channel
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class HFMotherboardOnboardADCControl : UserControl, ITechnicalPageControl
    {
        private IMotherboardOnboardADC device;

        public HFMotherboardOnboardADCControl()
        {
            InitializeComponent();
        }

        public HFMotherboardOnboardADCControl(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        public void Read()
        {
            byte[] u8Data = new byte[0];
            // A nonzero return or a buffer shorter than 16 bytes leaves the previously shown
            // values unchanged.
            if (device.GetSPIMotherboardOnboardADCData(ref u8Data) == 0 && u8Data.Length >= 16)
            {
                // Each pair is read in the machine's byte order, so on a little-endian machine
                // bytes 0x10, 0x00 at offset 0 show as 16.
                Thermistor0TextBox.Text = BitConverter.ToUInt16(u8Data, 0).ToString();
                Thermistor1TextBox.Text = BitConverter.ToUInt16(u8Data, 2).ToString();
                Thermistor2TextBox.Text = BitConverter.ToUInt16(u8Data, 4).ToString();
                Thermistor3TextBox.Text = BitConverter.ToUInt16(u8Data, 6).ToString();
                User0TextBox.Text = BitConverter.ToUInt16(u8Data, 8).ToString();
                User1TextBox.Text = BitConverter.ToUInt16(u8Data, 10).ToString();
                ADC6TextBox.Text = BitConverter.ToUInt16(u8Data, 12).ToString();
                ADC7TextBox.Text = BitConverter.ToUInt16(u8Data, 14).ToString();
            }
        }

        private void HFMotherboardOnboardADCControl_SizeChanged(object sender, EventArgs e)
        {
            Size sizeGroupHeight = Size;
        }
    }
}
