/*
 * Adds an Inverter 2 box and label to the delta-temperature correction control. Read only defers
 * to the base, so only the inverter 1 value is read and the Inverter 2 box is not filled here.
 */
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class ThermistorDeltaTemperatureCorrectionDualInverterControl : ThermistorDeltaTemperatureCorrectionControl
    {
        private IThermistorDeltaTemperatureCorrectionDualInverter device;

        public ThermistorDeltaTemperatureCorrectionDualInverterControl() { InitializeComponent(); }

        public ThermistorDeltaTemperatureCorrectionDualInverterControl(IThermistorDeltaTemperatureCorrectionDualInverter _device) : base(_device)
        {
            InitializeComponent();

            device = _device;
        }

        public override void Read()
        {
            base.Read();
        }
    }
}
