/*
 * Shows six raw 16-bit readings from the motherboard onboard ADC in read-only boxes. Read asks the
 * device for a byte buffer and, only when the call returns 0 and at least 16 bytes arrive, writes
 * each chosen value as an unsigned decimal number.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class MotherboardOnboardADC1Control : UserControl, ITechnicalPageControl
    {
        private IMotherboardOnboardADC device;

        public MotherboardOnboardADC1Control()
        {
            InitializeComponent();
        }

        public MotherboardOnboardADC1Control(IMotherboardOnboardADC _device)
        {
            InitializeComponent();
            this.device = _device;
        }

        public virtual void Read()
        {
            byte[] data = new byte[0];
            
            // If the call returns nonzero or gives fewer than 16 bytes, nothing is written and
            // every box keeps its earlier text.
            if (device.GetSPIMotherboardOnboardADCData(ref data) == 0 && data.Length >= 16)
            {
                Monitor24VTextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                RFWaterTempTextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
                Monitor15VTextBox.Text = BitConverter.ToUInt16(data, 4).ToString();
                MonitorMinus15VTextBox.Text = BitConverter.ToUInt16(data, 6).ToString();
                // Bytes 8 to 11 are not shown; bytes 0x34, 0x12 at offset 12 read as 4660 in
                // little-endian order.
                InterlockRelayVoltageTextBox.Text = BitConverter.ToUInt16(data, 12).ToString();
                Monitor5VTextBox.Text = BitConverter.ToUInt16(data, 14).ToString();
            }
        }
    }
}
