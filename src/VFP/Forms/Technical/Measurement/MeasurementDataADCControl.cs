/*
 * Adds an ADC selector to the measurement data page and passes the chosen index to the
 * IMeasurementDataADC calls. The base constructor runs first, so the inherited group box exists
 * when the combo box is added to it. The base UpdateControl and Read button call Read virtually,
 * which reaches this override. Changing the selection reads at once, but only once a device is
 * set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Measurement
{
    /// <summary>
    /// The measurement data page for devices with several measurement ADCs: the combo box picks
    /// the ADC passed to IMeasurementDataADC (0 voltage, 1 current, 2 4:1 voltage, 3 4:1 current).
    /// </summary>
    public class MeasurementDataADCControl : MeasurementDataControl
    {
        /// <summary>
        /// The base class keeps its own private device, which stays null here because the base
        /// parameterless constructor runs. All reads go through this field instead.
        /// </summary>
        private IMeasurementDataADC device;

        protected AEComboBox ADCComboBox;

        public MeasurementDataADCControl()
        {
            InitializeADCComboBox();
        }

        public MeasurementDataADCControl(IMeasurementDataADC _device)
        {
            InitializeADCComboBox();
            device = _device;
        }

        /// <summary>
        /// Reads the three stages of the selected ADC; a stage whose call fails keeps its previous
        /// values.
        /// </summary>
        public override void Read()
        {
            // SelectedIndex is -1 when nothing is selected. Math.Max turns that into 0 (Voltage),
            // so the byte cast never sees a negative value.
            byte adc = (byte)Math.Max(ADCComboBox.SelectedIndex, 0);
            // The same four locals are passed by ref to all three calls. Each successful stage is
            // written to its row through the base ShowStage.
            int reflectedQ = 0, reflectedI = 0, forwardQ = 0, forwardI = 0;
            if (device.GetUncorrectedVoltageMeasurementData(adc, ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(0, forwardI, forwardQ, reflectedI, reflectedQ);
            }
            if (device.GetCorrectedVoltageMeasurementData(adc, ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(1, forwardI, forwardQ, reflectedI, reflectedQ);
            }
            if (device.GetCorrectedPowerMeasurementData(adc, ref reflectedQ, ref reflectedI, ref forwardQ, ref forwardI) == 0)
            {
                ShowStage(2, forwardI, forwardQ, reflectedI, reflectedQ);
            }
        }

        private void InitializeADCComboBox()
        {
            this.ADCComboBox = new AEComboBox();
            this.ADCComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ADCComboBox.Items.AddRange(new object[] { "Voltage", "Current", "4:1 Voltage", "4:1 Current" });
            this.ADCComboBox.Location = new Point(130, 107);
            this.ADCComboBox.Name = "ADCComboBox";
            this.ADCComboBox.Size = new Size(158, 21);
            // The index is set before the handler is attached on the next line, so building the
            // control triggers no read while the device is still null.
            this.ADCComboBox.SelectedIndex = 0;
            this.ADCComboBox.SelectedIndexChanged += new EventHandler(this.ADCComboBox_SelectedIndexChanged);
            this.MeasurementDataGroupBox.Controls.Add(this.ADCComboBox);
        }

        private void ADCComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer constructor leaves the device null, so a selection change there must
            // not read.
            if (device != null)
            {
                Read();
            }
        }
    }
}
