/*
 * Drives a device's tuning log: it picks the log mode and log action, starts and stops logging,
 * reads the tune time, and lists log entries in a grid that can be saved as CSV. Mode and action
 * indices are restored from workspace settings and written back whenever the user selects one.
 * Device calls return 0 on success; any other value leaves the controls as they were, except a
 * failed mode change, which shows a message and reverts. Only the third mode enables Log Start,
 * and each successful Start or Stop swaps which of the two buttons is enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VFP.Workspace;

namespace VFP.Forms.TuningLog
{
    public partial class TuningLogForm : DeviceBaseForm
    {
        /// <summary>
        /// Set only by the constructor that takes a device.
        /// </summary>
        private ITuningLog device;

        /// <summary>
        /// Index of the last mode the device accepted; it stays -1 until a SetTuningLogMode call
        /// succeeds and is the value restored after a failure.
        /// </summary>
        protected int currentLogMode { get; set; } = -1;

        public TuningLogForm() : base()
        {
            InitializeComponent();
        }

        public TuningLogForm(ITuningLog _device) : base()
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// A missing or unparsable value falls back to index 0, because TryParse leaves 0 on
        /// failure. Setting SelectedIndex raises SelectedIndexChanged, so restoring LogMode also
        /// sends that mode to the device. An index outside the items throws.
        /// </summary>
        public override void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            int value = 0;
            if (settings.ValueKeys.Contains("LogMode"))
                int.TryParse(settings.Values["LogMode"], out value);
            this.LogModeComboBox.SelectedIndex = value;

            value = 0;
            if (settings.ValueKeys.Contains("LogAction"))
                int.TryParse(settings.Values["LogAction"], out value);
            this.LogActionComboBox.SelectedIndex = value;
        }

        /// <summary>
        /// The group box also disables its Start, Stop and Read Tune Time buttons, so their own
        /// Enabled values are left alone.
        /// </summary>
        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);

            LogConfigurationGroupBox.Enabled = enabled;
            ReadButton.Enabled = enabled;
        }

        /// <summary>
        /// Entries are appended and existing rows are kept. The SN cell is the grid row index, so
        /// with 3 rows already present the next entry gets SN 3. A nonzero device result returns
        /// before any row is added.
        /// </summary>
        protected virtual void ReadTuningLog()
        {
            List<TuningLogEntry> entries = new List<TuningLogEntry>();
            if (device.GetTuningLogContents(ref entries) != 0)
                return;

            foreach (TuningLogEntry e in entries)
            {
                int row = TuningLogDataGridView.Rows.Add();
                DataGridViewRow dgvRow = TuningLogDataGridView.Rows[row];

                dgvRow.Cells[0].Value = row;
                dgvRow.Cells[1].Value = e.Frequency;
                dgvRow.Cells[2].Value = e.TuningCriteria;
                dgvRow.Cells[3].Value = e.RealImpedance;
                dgvRow.Cells[4].Value = e.ReactiveImpedance;
            }
        }

        protected virtual void ReadTuneTimeButton_Click(object sender, EventArgs e)
        {
            uint tuneTime = 0;
            if (device.GetTuneTime(ref tuneTime) == 0)
                TuneTimeTextBox.Text = tuneTime.ToString();
        }

        protected virtual void LogStartButton_Click(object sender, EventArgs e)
        {
            // The device action code is the combo index plus 1: Clear Log gives 1 and Append gives
            // 2.
            int retVal = device.StartTuneLogging((ushort)(LogActionComboBox.SelectedIndex + 1));
            if (retVal == 0)
            {
                LogStopButton.Enabled = true;
                LogStartButton.Enabled = false;
            }
        }

        protected virtual void LogStopButton_Click(object sender, EventArgs e)
        {
            int retVal = device.StopTuneLogging();
            if (retVal == 0)
            {
                LogStopButton.Enabled = false;
                LogStartButton.Enabled = true;
            }
        }

        protected virtual void LogModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LogModeComboBox.SelectedIndex < 0)
                return;
            
            // Mode codes are the combo index plus 1, which gives 1 to 3.
            int retVal = device.SetTuningLogMode((ushort)(LogModeComboBox.SelectedIndex + 1));
            if (retVal == 0)
            {
                currentLogMode = LogModeComboBox.SelectedIndex;

                // Index 2, Manual Log Mode, is the only mode that uses Start and Stop.
                if (currentLogMode == 2)
                {
                    LogStartButton.Enabled = true;
                    LogStopButton.Enabled = false;
                }
                else
                {
                    LogStartButton.Enabled = false;
                    LogStopButton.Enabled = false;
                }
            }
            else
            {
                AEMessageBox.Show("Failed to set log mode.", MessageButtons.OK, MessageBoxIcon.None);
                // Reverting raises this handler again: a previous valid index is sent to the
                // device again, while -1 returns at the guard.
                LogModeComboBox.SelectedIndex = currentLogMode;
            }

            // Runs after a revert too, so the saved value is whatever index ends up selected.
            this.Settings.SetValue("LogMode", LogModeComboBox.SelectedIndex.ToString(), -1);
        }

        protected virtual void ReadButton_Click(object sender, EventArgs e)
        {
            ReadTuningLog();
        }

        protected virtual void LogActionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LogActionComboBox.SelectedIndex < 0)
                return;

            this.Settings.SetValue("LogAction", LogActionComboBox.SelectedIndex.ToString(), -1);
        }

        protected virtual void TuningLogDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Because AllowUserToAddRows is false, no placeholder row is counted and Save is
            // enabled only while real rows exist.
            if (TuningLogDataGridView.Rows.Count > 0)
                SaveButton.Enabled = true;
            else
                SaveButton.Enabled = false;
        }

        protected virtual void TuningLogDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (TuningLogDataGridView.Rows.Count > 0)
                SaveButton.Enabled = true;
            else
                SaveButton.Enabled = false;
        }

        protected virtual void ClearButton_Click(object sender, EventArgs e)
        {
            TuningLogDataGridView.Rows.Clear();
        }

        protected virtual void SaveButton_Click(object sender, EventArgs e)
        {
            if (SaveCSVFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The array holds one header line plus one line per grid row; values are written
                // with their default string form and are not quoted.
                string[] rows = new string[TuningLogDataGridView.Rows.Count + 1];
                rows[0] = "SN, DDS, Tuning Criteria, Real Impedance, Reactive Impedance";
                for (int i = 0; i < TuningLogDataGridView.Rows.Count; i++)
                {
                    DataGridViewRow dgvRow = TuningLogDataGridView.Rows[i];

                    rows[i+1] = string.Format("{0},{1},{2},{3},{4}", dgvRow.Cells[0].Value, dgvRow.Cells[1].Value, dgvRow.Cells[2].Value, dgvRow.Cells[3].Value, dgvRow.Cells[4].Value);
                }    

                // WriteAllLines replaces any existing file at the chosen path.
                File.WriteAllLines(SaveCSVFileDialog.FileName, rows);
            }
        }
    }
}
