/*
 * Shows two 16-bit device readings, setpoint and DC bias. Read fetches a byte buffer and, on
 * status 0 with at least 4 bytes, decodes bytes 0 to 1 and 2 to 3.
 */
using VFP.Forms.BaseControls;
using System.Windows.Forms;
using System;

namespace VFP.Forms.Technical.SPIBusADCData {
    public partial class MeasurementOnboardADCControl : UserControl, ITechnicalPageControl {
        private IMeasurementOnboardADC device;

        public MeasurementOnboardADCControl() {
            InitializeComponent();
        }

        public MeasurementOnboardADCControl(IMeasurementOnboardADC _device) {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read() {
            byte[] data = new byte[0];
            if (device.GetSPIMeasurementOnboardADCData(ref data) == 0 && data.Length >= 4) {
                // BitConverter uses machine byte order, so on little-endian hardware bytes 0x10,
                // 0x27 read as 10000.
                SetpointTextBox.Text = BitConverter.ToUInt16(data, 0).ToString();
                DCBiasTextBox.Text = BitConverter.ToUInt16(data, 2).ToString();
            }
        }
    }
}
