/*
 * Shows eight 16-bit readings from the backplane onboard ADC in read-only boxes. The constructor
 * that takes a device stores it, and each Read asks it for a byte buffer, decoding the values into
 * the boxes when the call returns zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class BackplaneOnboardADC3Control : UserControl, ITechnicalPageControl
    {
        public BackplaneOnboardADC3Control()
        {
            InitializeComponent();
        }

        public BackplaneOnboardADC3Control(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        public void Read()
        {
            byte[] data = new byte[0];
            if (device.GetSPIMotherboardOnboardADCData(ref data) == 0) {
                // Eight values at two bytes each; a failed or short read leaves every box with its
                // previous text.
                if (data.Length >= 16) {
                    // Offset 0 fills Smoke Detector 2 and offset 14 fills Thermistor 0;
                    // BitConverter reads in the machine's byte order.
                    SmokeDetector2TextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                    SmokeDetector1TextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
                    RFWaterTemp2TextBox.Text = BitConverter.ToUInt16(data, 4).ToString();
                    RFWaterTemp1TextBox.Text = BitConverter.ToUInt16(data, 6).ToString();
                    Thermistor3TextBox.Text = BitConverter.ToUInt16(data, 8).ToString();
                    Thermistor2TextBox.Text = BitConverter.ToUInt16(data, 10).ToString();
                    Thermistor1TextBox.Text = BitConverter.ToUInt16(data, 12).ToString();
                    Thermistor0TextBox.Text = BitConverter.ToUInt16(data, 14).ToString();
                }
            }
        }

        private void HFMotherboardOnboardADCControl_SizeChanged(object sender, EventArgs e)
        {
            Size screenSize = Size;
        }
    }
}
