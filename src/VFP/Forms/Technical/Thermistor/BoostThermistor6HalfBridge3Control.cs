/*
 * Extends the base panel with boost sensors 3 to 6 and half-bridge sensors 2 and 3. Its designer
 * code adds their text boxes and moves the refresh controls below them. Read calls the base Read
 * first, so one refresh or timed update fills all nine boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class BoostThermistor6HalfBridge3Control : BoostThermistorControl
    {
        /// <summary>
        /// This is a separate field from the base class's private one. The device constructor sets
        /// both to the same instance.
        /// </summary>
        IBoostThermistor device;

        /// <summary>
        /// Leaves device null, so Read must not be called on an instance built this way.
        /// </summary>
        public BoostThermistor6HalfBridge3Control()
        {
            InitializeComponent();
        }

        public BoostThermistor6HalfBridge3Control(IBoostThermistor _device)
            : base(_device)
        {
            InitializeComponent();

            device = _device;
        }

        public override void Read()
        {
            base.Read();

            short scaledTemperature = 0;

            // BoostThermistorTx
            if (device.GetBoostThermistorTemperature(3, ref scaledTemperature) == 0)
            {
                // The box changes only when the call returns 0; otherwise it keeps its previous
                // text. The value is divided by 10 as a decimal, so 253 shows as 25.3 and -15 as
                // -1.5.
                BoostT3ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostThermistorTemperature(4, ref scaledTemperature) == 0)
            {
                BoostT4ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostThermistorTemperature(5, ref scaledTemperature) == 0)
            {
                BoostT5ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostThermistorTemperature(6, ref scaledTemperature) == 0)
            {
                BoostT6ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }

            // BoostHalfBridgeThermistorTx
            if (device.GetBoostHalfBridgeThermistorTemperature(1, ref scaledTemperature) == 0)
            {
                // base.Read already read half-bridge sensor 1; when this read succeeds, its text
                // is written a second time.
                BoostHalfBridgeT1ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostHalfBridgeThermistorTemperature(2, ref scaledTemperature) == 0)
            {
                BoostHalfBridgeT2ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostHalfBridgeThermistorTemperature(3, ref scaledTemperature) == 0)
            {
                BoostHalfBridgeT3ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes only this class's own components field; base.Dispose handles the base class's
        /// field.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
         
        #endregion
    }
}
