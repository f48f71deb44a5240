/*
 * Adds a read-only second column for inverter 2 to the base thermistor display. Read first lets
 * the base class fill its fields, then reads the four inverter-2 temperatures from the same
 * device.
 */
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class ThermistorDCRFColdplateHeatedAmbientDualInverterControl : ThermistorDCRFColdplateHeatedAmbientControl
    {
        private IThermistorDCRFColdplateHeatedAmbientDualInverter device;

        public ThermistorDCRFColdplateHeatedAmbientDualInverterControl() { InitializeComponent(); }

        public ThermistorDCRFColdplateHeatedAmbientDualInverterControl(IThermistorDCRFColdplateHeatedAmbientDualInverter _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }
        public override void Read()
        {
            base.Read();
            // One buffer serves all four reads. Each box is updated only when its getter returns
            // 0, so a failed read leaves that box's old text in place. The raw value is in tenths:
            // 235 becomes "23.5".
            short inverter2 = 0;
            if (device.GetDCColdplateInv2ThermistorTemperature(ref inverter2) == 0)
                DCColdplateTextBox2.Text = (inverter2 / 10m).ToString();
            if (device.GetRFColdplateInv2ThermistorTemperature(ref inverter2) == 0)
                RFColdplateTextBox2.Text = (inverter2 / 10m).ToString();
            if (device.GetHeatedInv2ThermistorTemperature(ref inverter2) == 0)
                HeatedTextBox2.Text = (inverter2 / 10m).ToString();
            if (device.GetAmbientInv2ThermistorTemperature(ref inverter2) == 0)
                AmbientTextBox2.Text = (inverter2 / 10m).ToString();
        }
    }
}
