/*
 * Shows twelve one-byte device readings in read-only boxes. Read fetches a byte buffer from the
 * device and, on status 0 with at least 12 bytes, writes byte 0 to the 10.5V box and bytes 1 to 11
 * to Temp 1 to Temp 11 as decimal numbers. Read relies on device, which only the second
 * constructor sets.
 */
using VFP.Forms.BaseControls;
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData {
    public partial class MainBoostADCControl : UserControl, ITechnicalPageControl {
        private IMainBoostADC device;

        public MainBoostADCControl() {
            InitializeComponent();
        }

        public MainBoostADCControl(IMainBoostADC _device) {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read() {
            byte[] data = new byte[0];
            // A nonzero status or a buffer under 12 bytes leaves every box with its earlier text,
            // and bytes past index 11 are ignored.
            if (device.GetSPIMainBoostADCData(ref data) == 0 && data.Length >= 12) {
                TenFiveVTextBox.Text = data[0].ToString();
                Temp1TextBox.Text = data[1].ToString();
                Temp2TextBox.Text = data[2].ToString();
                Temp3TextBox.Text = data[3].ToString();
                Temp4TextBox.Text = data[4].ToString();
                Temp5TextBox.Text = data[5].ToString();
                Temp6TextBox.Text = data[6].ToString();
                Temp7TextBox.Text = data[7].ToString();
                Temp8TextBox.Text = data[8].ToString();
                Temp9TextBox.Text = data[9].ToString();
                Temp10TextBox.Text = data[10].ToString();
                Temp11TextBox.Text = data[11].ToString();
            }
        }
    }
}
