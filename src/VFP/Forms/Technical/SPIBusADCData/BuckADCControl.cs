/*
 * Reads eight bytes from an IBuckADC device and shows each as a decimal number in the read-only
 * boxes laid out in the designer part. Read fetches the array by ref and fills the boxes only when
 * the call returns zero and at least eight bytes came back.
 */
using System.Windows.Forms;

namespace VFP.Forms.Technical.SPIBusADCData
{
    public partial class BuckADCControl : UserControl, ITechnicalPageControl
    {
        /// <summary>
        /// Set only by the second constructor; Read needs it.
        /// </summary>
        private IBuckADC device;

        public BuckADCControl()
        {
            InitializeComponent();
        }

        public BuckADCControl(IBuckADC _device)
        {
            InitializeComponent();
            device = _device;
        }

        public virtual void Read()
        {
            // Passed by ref so the device can replace it; if left empty, the length check skips
            // the update.
            byte[] adcList = new byte[0];
            // On a nonzero result or fewer than eight bytes the boxes keep their previous text; a
            // ten-byte array uses only indexes 0–7.
            if (device.GetSPIBuckADCData(ref adcList) == 0 && adcList.Length >= 8)
            {
                BuckCurrentCalcTextBox.Text = adcList[0].ToString();
                Temp1TextBox.Text = adcList[1].ToString();
                Temp2TextBox.Text = adcList[2].ToString();
                Temp3TextBox.Text = adcList[3].ToString();
                Temp4TextBox.Text = adcList[4].ToString();
                Temp5TextBox.Text = adcList[5].ToString();
                Temp6TextBox.Text = adcList[6].ToString();
                TenVTextBox.Text = adcList[7].ToString();
            }
        }
    }
}
