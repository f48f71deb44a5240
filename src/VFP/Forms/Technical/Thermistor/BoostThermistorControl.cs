/*
 * Shows boost and half-bridge thermistor temperatures read from an IBoostThermistor device, and
 * subclasses add more sensors. The refresh button calls Read directly, and UpdateControl calls it
 * while auto refresh is checked. Read is virtual, so an override serves both paths.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    public partial class BoostThermistorControl : UserControl, ITechnicalPageControl, VFP.Forms.Common.ITimedUpdateControl
    {
        /// <summary>
        /// Stays null after the parameterless constructor, and Read then cannot run.
        /// </summary>
        IBoostThermistor device;

        public BoostThermistorControl()
        {
            InitializeComponent();
        }

        public BoostThermistorControl(IBoostThermistor _device)
        {
            InitializeComponent();

            device = _device;
        }

        public virtual void Read()
        {
            // One buffer is reused for every sensor. A call that returns nonzero leaves that box's
            // previous text in place.
            short scaledTemperature = 0;

            // BoostThermistorTx
            if (device.GetBoostThermistorTemperature(1, ref scaledTemperature) == 0)
            {
                BoostT1ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
            if (device.GetBoostThermistorTemperature(2, ref scaledTemperature) == 0)
            {
                BoostT2ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }

            // BoostHalfBridgeThermistorTx
            if (device.GetBoostHalfBridgeThermistorTemperature(1, ref scaledTemperature) == 0)
            {
                BoostHalfBridgeT1ThermistorTextBox.Text = (((decimal)scaledTemperature / 10)).ToString();
            }
        }

        public virtual void UpdateControl()
        {
            // Does nothing unless auto refresh is checked.
            if (AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes only this class's own components container.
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
