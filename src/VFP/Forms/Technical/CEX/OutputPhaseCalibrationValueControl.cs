/*
 * Reads, edits and writes a numeric calibration value held by a device behind
 * IOutputPhaseCalibrationValue, with the memory picked by combo-box index (0 "RAM", 1 "RAM &
 * EEPROM"). Read fills the editor from the chosen source; Send rounds the editor value, writes it
 * to the chosen destination and, when the device returns 0, takes it as the new baseline. Both
 * change handlers compare the editor and destination box against that baseline and bold what
 * differs, and CheckUpdatedValues bolds Send while a change is unsent.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.CEX
{
    public partial class OutputPhaseCalibrationValueControl : UserControl, ITechnicalPageControl
    {
        private IOutputPhaseCalibrationValue device;
        protected ushort currentCalibrationValue;
        /// <summary>
        /// Destination index of the last successful Send; starts at 0, the same index both
        /// constructors select.
        /// </summary>
        protected ushort currentDestination;

        public OutputPhaseCalibrationValueControl()
        {
            InitializeComponent();
            SourceComboBox.SelectedIndex = 0;
            // Selecting index 0 raises SelectedIndexChanged, which finds it equal to
            // currentDestination and keeps fonts regular.
            DestinationComboBox.SelectedIndex = 0;
        }
        public OutputPhaseCalibrationValueControl(IOutputPhaseCalibrationValue _device)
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

            // A nonzero return leaves the editor untouched. The editor's 0 to 65535 range covers
            // every ushort, so assigning the value read cannot go out of range.
            if (device.GetCEXOutputPhaseCalibrationValue((ushort)SourceComboBox.SelectedIndex, ref currentCalibrationValue) == 0)
            {
                CalibrationValueNumUpDown.Value = currentCalibrationValue;
            }
        }

        protected virtual void Send()
        {
            if (DestinationComboBox.SelectedIndex < 0)
                return;

            // Rounds away from zero before the ushort cast, so an edited 7.5 is sent as 8 and 7.4
            // as 7.
            ushort calibrationValue = (ushort)Math.Round(CalibrationValueNumUpDown.Value, MidpointRounding.AwayFromZero);
            if (device.SetCEXOutputPhaseCalibrationValue((ushort)DestinationComboBox.SelectedIndex, calibrationValue) == 0)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                CalibrationValueNumUpDown.Font = new System.Drawing.Font(CalibrationValueNumUpDown.Font, System.Drawing.FontStyle.Regular);
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);

                // The baseline is updated only after the device accepts the value, so a failed
                // Send keeps the bold marks showing unsent edits.
                currentCalibrationValue = calibrationValue;
                currentDestination = (ushort)DestinationComboBox.SelectedIndex;
                CalibrationValueNumUpDown.Value = calibrationValue;
            }
        }

        protected virtual void CheckUpdatedValues()
        {
            if ((DestinationComboBox.SelectedIndex >= 0) && ((currentCalibrationValue != CalibrationValueNumUpDown.Value) || (currentDestination != DestinationComboBox.SelectedIndex)))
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
            if (currentCalibrationValue != CalibrationValueNumUpDown.Value)
            {
                CalibrationValueNumUpDown.Font = new System.Drawing.Font(CalibrationValueNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                CalibrationValueNumUpDown.Font = new System.Drawing.Font(CalibrationValueNumUpDown.Font, System.Drawing.FontStyle.Regular);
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
