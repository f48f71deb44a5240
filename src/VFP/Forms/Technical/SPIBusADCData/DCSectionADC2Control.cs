/*
 * Fetches one DC section ADC block from the device and shows it as eight unsigned 16-bit readings
 * in the designer's read-only text boxes. Read needs the device passed to the second constructor.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class DCSectionADC2Control : UserControl, ITechnicalPageControl
    {
        private IDCSectionADC2 device;

        public DCSectionADC2Control()
        {
            InitializeComponent();
        }

        public DCSectionADC2Control(IDCSectionADC2 _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read()
        {
            byte[] rxData = new byte[0];
            // Only a return of 0 is treated as success; any other code leaves the boxes showing
            // their previous values.
            int ret = device.GetSPIDCSectionADC2Data(ref rxData);
            if (ret == 0)
            {
                // Shorter buffers are ignored; each value takes two bytes at offsets 0 to 14 in
                // the machine's byte order, so bytes 0x10, 0x00 give 16 on little-endian hardware.
                if (rxData.Length >= 16)
                {
                    Phase1TextBox.Text = BitConverter.ToUInt16(rxData, 0).ToString();
                    Phase2TextBox.Text = BitConverter.ToUInt16(rxData, 2).ToString();
                    Phase3TextBox.Text = BitConverter.ToUInt16(rxData, 4).ToString();
                    VDCBusTextBox.Text = BitConverter.ToUInt16(rxData, 6).ToString();
                    ExciterTextBox.Text = BitConverter.ToUInt16(rxData, 8).ToString();
                    DCWaterTempTextBox.Text = BitConverter.ToUInt16(rxData, 10).ToString();
                    AmbientTempTextBox.Text = BitConverter.ToUInt16(rxData, 12).ToString();
                    HeaterTempTextBox.Text = BitConverter.ToUInt16(rxData, 14).ToString();
                }
            }
        }
    }
}
