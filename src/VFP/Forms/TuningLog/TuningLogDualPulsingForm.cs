/*
 * Shows a dual-pulsing device's tuning log for one pulse state at a time. StateComboBox picks the
 * state. ReadTuningLog asks the device for that state's log and appends the entries to the grid.
 * The tune-time button reads both states into two boxes. The combo index is written to Settings on
 * every change and read back from workspace settings, and each change clears the grid so the two
 * states' logs never mix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VFP.Forms.TuningLog
{
    public class TuningLogDualPulsingForm : TuningLogForm
    {
        protected VFP.Forms.BaseControls.AETextBox State0TuneTimeTextBox;
        protected VFP.Forms.BaseControls.AELabel State0MillisecondLabel;
        private ITuningLogDualPulsing device;

        protected VFP.Forms.BaseControls.AEComboBox StateComboBox;

        private System.ComponentModel.IContainer components;

        public TuningLogDualPulsingForm()
        {
            InitializeComponent();
        }

        public TuningLogDualPulsingForm(ITuningLogDualPulsing _device) : base(_device)
        {
            InitializeComponent();
            device = _device;

            // Index 1 is the "DLP State 0" item; setting it raises SelectedIndexChanged, which
            // stores the index and clears the grid.
            StateComboBox.SelectedIndex = 1;
        }

        public override void ParseWorkspaceDynamicSettings(VFP.Workspace.WorkspaceDynamicSettings settings)
        {
            base.ParseWorkspaceDynamicSettings(settings);

            // Keep state index.
            int stateIndex = 1;
            if (settings.ValueKeys.Contains("PulseStateIndex"))
            {
                // If the stored text does not parse, TryParse sets stateIndex to 0, so the form
                // falls back to "DLP State 1" rather than keeping the default of 1; the value
                // should be 0 or 1 to match the two combo items.
                Int32.TryParse(settings.Values["PulseStateIndex"], out stateIndex);
            }
            StateComboBox.SelectedIndex = stateIndex;
        }

        protected override void ReadTuningLog()
        {
            List<TuningLogEntry> list = new List<TuningLogEntry>();
            int ret = 0;
            // Combo index and device state are reversed: index 0 is listed as "DLP State 1" and
            // reads state 1, and index 1 reads state 0.
            if (StateComboBox.SelectedIndex == 0)
            {
                ret = device.GetTuningLogContents(1, ref list);
            }
            else
            {
                ret = device.GetTuningLogContents(0, ref list);
            }

            // A nonzero return is treated as failure and leaves the grid as it was.
            if (ret != 0)
            {
                return;
            }

            foreach (TuningLogEntry entry in list)
            {
                // Rows are appended, so the numbering in column 0 continues from rows already
                // present: with 3 rows in the grid, the first new entry is shown as 3.
                int Index = TuningLogDataGridView.Rows.Add();
                DataGridViewRow Row = TuningLogDataGridView.Rows[Index];
                Row.Cells[0].Value = Index;
                Row.Cells[1].Value = entry.Frequency;
                Row.Cells[2].Value = entry.TuningCriteria;
                Row.Cells[3].Value = entry.RealImpedance;
                Row.Cells[4].Value = entry.ReactiveImpedance;
            }
        }

        protected override void ReadTuneTimeButton_Click(object sender, EventArgs e)
        {
            uint TuneTimeMS = 0;
            // The state 1 reading goes to the box labelled State 1 and the state 0 reading to the
            // added box; a failed call leaves its box unchanged.
            if (device.GetTuneTime(1, ref TuneTimeMS) == 0)
            {
                TuneTimeTextBox.Text = TuneTimeMS.ToString();
            }

            if (device.GetTuneTime(0, ref TuneTimeMS) == 0)
            {
                State0TuneTimeTextBox.Text = TuneTimeMS.ToString();
            }
        }

        protected virtual void StateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save state index.
            Settings.SetValue("PulseStateIndex", StateComboBox.SelectedIndex.ToString());
            // Clear the data when changing states so the data doesn't mix.
            TuningLogDataGridView.Rows.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            State0TuneTimeTextBox = new VFP.Forms.BaseControls.AETextBox();
            State0MillisecondLabel = new VFP.Forms.BaseControls.AELabel();
            StateComboBox = new VFP.Forms.BaseControls.AEComboBox();
            LogConfigurationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogConfigurationGroupBox
            // 
            LogConfigurationGroupBox.Controls.Add(State0MillisecondLabel);
            LogConfigurationGroupBox.Controls.Add(State0TuneTimeTextBox);
            LogConfigurationGroupBox.Size = new System.Drawing.Size(455, 125);
            LogConfigurationGroupBox.Controls.SetChildIndex(LogModeComboBox, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(TuneTimeTextBox, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(MillisecondLabel, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(ReadTuneTimeButton, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(LogActionComboBox, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(LogStartButton, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(LogStopButton, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(State0TuneTimeTextBox, 0);
            LogConfigurationGroupBox.Controls.SetChildIndex(State0MillisecondLabel, 0);
            // 
            // LogStopButton
            // 
            LogStopButton.Location = new System.Drawing.Point(133, 88);
            // 
            // LogStartButton
            // 
            LogStartButton.Location = new System.Drawing.Point(18, 88);
            // 
            // LogActionComboBox
            // 
            LogActionComboBox.Size = new System.Drawing.Size(224, 21);
            // 
            // ReadTuneTimeButton
            // 
            ReadTuneTimeButton.Location = new System.Drawing.Point(340, 88);
            // 
            // MillisecondLabel
            // 
            MillisecondLabel.Location = new System.Drawing.Point(383, 32);
            MillisecondLabel.Size = new System.Drawing.Size(63, 13);
            MillisecondLabel.Text = "(ms) State 1";
            // 
            // TuneTimeTextBox
            // 
            TuneTimeTextBox.Location = new System.Drawing.Point(300, 29);
            // 
            // LogModeComboBox
            // 
            LogModeComboBox.Size = new System.Drawing.Size(224, 21);
            // 
            // TuningLogDataGridViewPanel
            // 
            TuningLogDataGridViewPanel.Location = new System.Drawing.Point(6, 184);
            TuningLogDataGridViewPanel.Size = new System.Drawing.Size(455, 397);
            // 
            // State0TuneTimeTextBox
            // 
            State0TuneTimeTextBox.Location = new System.Drawing.Point(300, 64);
            State0TuneTimeTextBox.MonitorModeDependent = false;
            State0TuneTimeTextBox.Name = "State0TuneTimeTextBox";
            State0TuneTimeTextBox.ReadOnly = true;
            State0TuneTimeTextBox.Size = new System.Drawing.Size(77, 20);
            State0TuneTimeTextBox.TabIndex = 7;
            // 
            // State0MillisecondLabel
            // 
            State0MillisecondLabel.AutoSize = true;
            State0MillisecondLabel.Location = new System.Drawing.Point(383, 67);
            State0MillisecondLabel.Name = "State0MillisecondLabel";
            State0MillisecondLabel.Size = new System.Drawing.Size(63, 13);
            State0MillisecondLabel.TabIndex = 8;
            State0MillisecondLabel.Text = "(ms) State 0";
            // 
            // StateComboBox
            // 
            StateComboBox.FormattingEnabled = true;
            StateComboBox.Items.AddRange(new object[] {
            "DLP State 1",
            "DLP State 0"});
            StateComboBox.Location = new System.Drawing.Point(24, 157);
            StateComboBox.MonitorModeDependent = false;
            StateComboBox.Name = "StateComboBox";
            StateComboBox.Size = new System.Drawing.Size(142, 21);
            StateComboBox.TabIndex = 10;
            StateComboBox.SelectedIndexChanged += new System.EventHandler(StateComboBox_SelectedIndexChanged);
            // 
            // TuningLogDualPulsingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(467, 643);
            this.Controls.Add(StateComboBox);
            this.Name = "TuningLogDualPulsingForm";
            this.Text = "TuningLogDualPulsingForm";
            this.Controls.SetChildIndex(SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(LogConfigurationGroupBox, 0);
            this.Controls.SetChildIndex(TuningLogDataGridViewPanel, 0);
            this.Controls.SetChildIndex(ClearButton, 0);
            this.Controls.SetChildIndex(SaveButton, 0);
            this.Controls.SetChildIndex(ReadButton, 0);
            this.Controls.SetChildIndex(StateComboBox, 0);
            LogConfigurationGroupBox.ResumeLayout(false);
            LogConfigurationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
