/*
 * Drives a device's sweep log from a form. The mode buttons send freeze, single-shot and
 * frequency-change-trigger commands through the device, and each lights its LED only when the call
 * returns 0, so the LEDs show the last command from this form that succeeded. ReadSweepLog checks
 * the freeze LED to decide whether to freeze first, then pulls the log group by group into the
 * read-only grid. Save writes the grid to CSV, Clear empties only the grid, and Reset Log resets
 * only the device.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace VFP.Forms.SweepLog
{
    public partial class SweepLogForm : DeviceBaseForm
    {
        #region Attributes

        /// <summary>
        /// Set only by the parameterized constructor; with the parameterless one it stays null, so
        /// every device-calling handler needs that constructor.
        /// </summary>
        private ISweepLog device;

        #endregion

        #region Properties

        #endregion

        #region Constructors
        public SweepLogForm()
        {
            this.InitializeComponent();
        }

        public SweepLogForm(ISweepLog _device)
        {
            this.InitializeComponent();

            this.device = _device;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Save and Clear are not touched here; Save follows the row count through the RowsAdded
        /// and RowsRemoved handlers.
        /// </summary>
        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);

            this.FunctionalityModeSelectionGroupBox.Enabled = enabled;
            this.ResetLogButton.Enabled = enabled;
            this.ReadButton.Enabled = enabled;
        }

        protected virtual void ReadSweepLog()
        {
            ushort startPosition = 0;
            ushort sweepLogGroupCount = 0;
            List<SweepLogEntry> sweepLogEntryList = new List<SweepLogEntry>();

            // Earlier results are discarded first, so the SN column restarts at 0 on every read.
            this.SweepLogDataGridView.Rows.Clear();

            // Verify that the sweep log is freezed
            if (this.SweepLogLED.On == false)
            {
                // The freeze is sent only when the LED shows unfrozen; if it returns nonzero the
                // LED stays off and the read still goes ahead.
                if (this.device.SetSweepLogFreeze(true) == 0)
                {
                    this.SweepLogLED.On = true;
                }
            }

            // Get the sweep log value
            do
            {
                // Each call fetches the group at startPosition and reports the group count through
                // sweepLogGroupCount; a nonzero result stops the read with a message, leaving rows
                // from earlier groups in the grid.
                if (this.device.GetSweepLogContents(startPosition, ref sweepLogGroupCount, ref sweepLogEntryList) != 0)
                {
                    AEMessageBox.Show("Failed to read sweep log", MessageButtons.OK);
                    return;
                }

                // Place the sweep log into the data grid view
                foreach (SweepLogEntry sweepLogEntry in sweepLogEntryList)
                {
                    int rowNumber = this.SweepLogDataGridView.Rows.Add();
                    DataGridViewRow row = this.SweepLogDataGridView.Rows[rowNumber];

                    // SN is the grid row index, counting from 0 across all groups, not a value
                    // from the device.
                    row.Cells[0].Value = rowNumber;
                    row.Cells[1].Value = sweepLogEntry.Frequency;
                    // Gamma becomes a four-decimal string with a period separator, e.g. 0.5 gives
                    // 0.5000, whatever the user's locale.
                    row.Cells[2].Value = sweepLogEntry.Gamma.ToString("0.0000", CultureInfo.InvariantCulture);
                    row.Cells[3].Value = sweepLogEntry.Instability;
                }

                // The condition is inclusive: a reported count of 2 reads positions 0, 1 and 2,
                // three calls in all.
                startPosition += 1;
            } while (startPosition <= sweepLogGroupCount);
        }

        #region Event Handlers

        protected virtual void SweepLogFreezeButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogFreeze(true) == 0)
            {
                this.SweepLogLED.On = true;
            }
        }

        protected virtual void SweepLogUnfreezeButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogFreeze(false) == 0)
            {
                this.SweepLogLED.On = false;
            }
        }

        protected virtual void SingleShotOnButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogSingleShotMode(true) == 0)
            {
                this.SingleShotLED.On = true;
            }
        }

        protected virtual void SingleShotOffButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogSingleShotMode(false) == 0)
            {
                this.SingleShotLED.On = false;
            }
        }

        protected virtual void FreqChangeOnButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogFrequencyChangeTriggerMode(true) == 0)
            {
                this.FreqChangeLED.On = true;
            }
        }

        protected virtual void FreqChangeOffButton_Click(object sender, System.EventArgs e)
        {
            if (this.device.SetSweepLogFrequencyChangeTriggerMode(false) == 0)
            {
                this.FreqChangeLED.On = false;
            }
        }

        protected virtual void ResetLogButton_Click(object sender, System.EventArgs e)
        {
            this.device.ResetSweepLog();
        }

        protected virtual void ReadButton_Click(object sender, System.EventArgs e)
        {
            this.ReadSweepLog();
        }

        protected virtual void SaveButton_Click(object sender, System.EventArgs e)
        {
            if (this.SaveCSVFileDialog.ShowDialog() == DialogResult.OK)
            {
                // One extra slot holds the header, so three rows give four lines.
                string[] output = new string[this.SweepLogDataGridView.Rows.Count + 1];

                output[0] = "SN, Frequency, Gamma, Instability";
                for (int i = 0; i < this.SweepLogDataGridView.Rows.Count; i++)
                {
                    DataGridViewRow rowData = this.SweepLogDataGridView.Rows[i];

                    // Frequency and Instability are formatted under the current culture, while
                    // Gamma is already an invariant string; no cell is quoted.
                    output[i + 1] = string.Format("{0},{1},{2},{3}", 
                        rowData.Cells[0].Value, 
                        rowData.Cells[1].Value,
                        rowData.Cells[2].Value, 
                        rowData.Cells[3].Value);
                }

                File.WriteAllLines(this.SaveCSVFileDialog.FileName, output);
            }
        }

        protected virtual void ClearButton_Click(object sender, System.EventArgs e)
        {
            this.SweepLogDataGridView.Rows.Clear();
        }

        /// <summary>
        /// This and RowsRemoved keep Save enabled only while the grid holds at least one row.
        /// </summary>
        protected virtual void SweepLogDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (this.SweepLogDataGridView.Rows.Count > 0)
            {
                this.SaveButton.Enabled = true;
            }
            else
            {
                this.SaveButton.Enabled = false;
            }
        }

        protected virtual void SweepLogDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (this.SweepLogDataGridView.Rows.Count > 0)
            {
                this.SaveButton.Enabled = true;
            }
            else
            {
                this.SaveButton.Enabled = false;
            }
        }
        #endregion

        #endregion
    }
}
