/*
 * Lets the user read a numeric scale factor from a device behind IOutputAmplitudeScaleFactor, edit
 * it and write it back, choosing the memory by combo-box index (0 "RAM", 1 "RAM & EEPROM"). Read
 * and Send are the only device calls; each treats a return of 0 as success and otherwise changes
 * nothing. currentScaleFactor and currentDestination hold the last value and destination read or
 * sent, and the change handlers bold any control that differs from them, so the Send button stands
 * out while edits are unsent.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.CEX
{
    public partial class OutputAmplitudeScaleFactorControl : UserControl, ITechnicalPageControl
    {
        private IOutputAmplitudeScaleFactor device;
        /// <summary>
        /// Baseline for change marking; Read passes it by ref so the device call fills it directly.
        /// </summary>
        protected ushort currentScaleFactor;
        protected ushort currentDestination;

        /// <summary>
        /// Leaves both combo boxes at -1, so Read and Send return without calling the device.
        /// </summary>
        public OutputAmplitudeScaleFactorControl() => InitializeComponent();
        public OutputAmplitudeScaleFactorControl(IOutputAmplitudeScaleFactor _device)
        { 
            InitializeComponent();
            device = _device;
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }

        public virtual void Read()
        {
            if (SourceComboBox.SelectedIndex < 0)
                return;

            if (device.GetCEXOutputAmplitudeScaleFactor((ushort)SourceComboBox.SelectedIndex, ref currentScaleFactor) == 0)
            {
                ScaleFactorNumUpDown.Value = currentScaleFactor;
            }
        }

        protected virtual void Send()
        {
            if (DestinationComboBox.SelectedIndex < 0)
                return;

            // The editor allows one decimal but the device takes whole numbers: 12.5 rounds away
            // from zero to 13, 12.4 to 12; Maximum 65535 keeps the cast within ushort.
            ushort scaleFactor = (ushort)Math.Round(ScaleFactorNumUpDown.Value, MidpointRounding.AwayFromZero);
            if (device.SetCEXOutputAmplitudeScaleFactor((ushort)DestinationComboBox.SelectedIndex, scaleFactor) == 0)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                ScaleFactorNumUpDown.Font = new System.Drawing.Font(ScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);

                currentScaleFactor = scaleFactor;
                currentDestination = (ushort)DestinationComboBox.SelectedIndex;
                // Writes the rounded value back so the editor shows what was sent (12.5 becomes
                // 13.0); ValueChanged then finds it equal to the new baseline.
                ScaleFactorNumUpDown.Value = scaleFactor;
            }
        }

        protected virtual void CheckUpdatedValues()
        {
            // Compares the exact decimal, so 12.4 against a stored 12 counts as changed although
            // Send would resend 12.
            if ((DestinationComboBox.SelectedIndex >= 0) && ((currentScaleFactor != ScaleFactorNumUpDown.Value) || (currentDestination != DestinationComboBox.SelectedIndex)))
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
            }
        }

        protected virtual void PhaseOffsetNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (currentScaleFactor != ScaleFactorNumUpDown.Value)
            {
                ScaleFactorNumUpDown.Font = new System.Drawing.Font(ScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                ScaleFactorNumUpDown.Font = new System.Drawing.Font(ScaleFactorNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            CheckUpdatedValues();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentDestination != DestinationComboBox.SelectedIndex)
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            CheckUpdatedValues();
        }

        protected virtual void SendButton_Click(object sender, EventArgs e) => Send();
        protected virtual void ReadButton_Click(object sender, EventArgs e) => Read();


    }
}
