/*
 * Reads and writes a numeric phase offset on a device behind IPhaseOffsetCalibration, addressing
 * memory by combo-box index (0 "RAM", 1 "RAM & EEPROM"). currentOffset and currentDestination
 * record the last value read or sent; the ValueChanged and SelectedIndexChanged handlers compare
 * the controls with them and bold any difference, and CheckUpdatedValues sets the Send button to
 * match. A device return of 0 is treated as success; any other code leaves controls and baseline
 * as they were.
 */
using System;
using System.Windows.Forms;

namespace VFP.Forms.Technical.CEX
{
    public partial class PhaseOffsetCalibrationControl : UserControl, ITechnicalPageControl
    {
        private IPhaseOffsetCalibration device;
        /// <summary>
        /// Filled through the ref argument in Read and set after a successful Send.
        /// </summary>
        protected ushort currentOffset;
        protected ushort currentDestination;

        public PhaseOffsetCalibrationControl()
        {
            InitializeComponent();
            SourceComboBox.SelectedIndex = 0;
            DestinationComboBox.SelectedIndex = 0;
        }
        public PhaseOffsetCalibrationControl(IPhaseOffsetCalibration _device)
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

            // The source box has no change handler, so choosing another source marks nothing until
            // Read runs.
            if (device.GetCEXPhaseOffsetCalibration((ushort)SourceComboBox.SelectedIndex, ref currentOffset) == 0)
            {
                PhaseOffsetNumUpDown.Value = currentOffset;
            }
        }

        protected virtual void Send()
        {
            if (DestinationComboBox.SelectedIndex < 0)
                return;

            ushort offset = (ushort)Math.Round(PhaseOffsetNumUpDown.Value, MidpointRounding.AwayFromZero);
            if (device.SetCEXPhaseOffsetCalibration((ushort)DestinationComboBox.SelectedIndex, offset) == 0)
            {
                SendButton.Font = new System.Drawing.Font(SendButton.Font, System.Drawing.FontStyle.Regular);
                PhaseOffsetNumUpDown.Font = new System.Drawing.Font(PhaseOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
                DestinationComboBox.Font = new System.Drawing.Font(DestinationComboBox.Font, System.Drawing.FontStyle.Regular);

                currentOffset = offset;
                currentDestination = (ushort)DestinationComboBox.SelectedIndex;
                // Assigning the rounded value, say 3.6 shown as 4.0, raises ValueChanged only if
                // it differs, and the handler then finds it equal to currentOffset.
                PhaseOffsetNumUpDown.Value = offset;
            }
        }

        protected virtual void CheckUpdatedValues()
        {
            // Bold only while a destination is selected and either the editor or the destination
            // differs from what was last sent; reading alone never changes currentDestination.
            if ((DestinationComboBox.SelectedIndex >= 0) && ((currentOffset != PhaseOffsetNumUpDown.Value) || (currentDestination != DestinationComboBox.SelectedIndex)))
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
            if (currentOffset != PhaseOffsetNumUpDown.Value)
            {
                PhaseOffsetNumUpDown.Font = new System.Drawing.Font(PhaseOffsetNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                PhaseOffsetNumUpDown.Font = new System.Drawing.Font(PhaseOffsetNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            CheckUpdatedValues();
        }

        protected virtual void DestinationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is an int compared with the ushort field, so -1 (nothing selected)
            // counts as a difference.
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
