/*
 * Shows device statistics in two grids: a five-row grid with a State 1 and a State 0 column for
 * each of minimum, maximum, average and standard deviation, and a two-row, four-column pulsing
 * grid. Read fetches one byte buffer from the IStatisticsDisplay given to the constructor and
 * decodes fixed offsets into the cells, scaling some rows to decimals. Read runs once on load, on
 * each Refresh click, and on each timed UpdateControl call while the Auto Refresh box is checked.
 * The box's state is copied into Settings on every change and can be restored by
 * ParseWorkspaceDynamicSettings.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Workspace;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;

#endregion
namespace VFP.Forms.Statistics
{
    public class StatisticsDisplayProjectXControl : UserControl,
        ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IStatisticsControl
    {
        public string ControlName { get; protected set; } = "StatisticsDisplay";
        /// <summary>
        /// Holds the AutoRefresh value written by the check box handler; starts empty.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; protected set; } =
            new WorkspaceDynamicSettings();

        /// <summary>
        /// Builds the layout only; no grid rows are added and no device is set, so Read depends on
        /// the other constructor.
        /// </summary>
        public StatisticsDisplayProjectXControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read writes cells by index, and the five and two rows added here are exactly the rows it
        /// addresses; indexing a missing row would throw.
        /// </summary>
        public StatisticsDisplayProjectXControl(IStatisticsDisplay _device)
        {
            InitializeComponent();
            StatisticDataGridView.Rows.Add(5);
            PulsingStatisticDataGridView.Rows.Add(2);

            device = _device;
        }

        #region Private attributes

        private IStatisticsDisplay device;

        #endregion
        #region Protected methods

        /// <summary>
        /// Fills the grids once when the control first loads, so values appear without waiting for
        /// a click or a timer tick.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Read();
        }

        #region IWorkspaceDynamicSettingsControl

        /// <summary>
        /// Only a present key whose text parses as a bool changes the box; a missing key or text
        /// such as "yes" leaves it as it is. Setting Checked to a new value fires CheckedChanged,
        /// which writes the same value back into Settings.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(
            WorkspaceDynamicSettings settings)
        {
            bool autoRefresh;

            if (settings.ValueKeys.Contains("AutoRefresh") &&
                bool.TryParse(settings.Values["AutoRefresh"], out autoRefresh))
            {
                AutoRefreshCheckBox.Checked = autoRefresh;
            }
        }
        #endregion

        #region ITimedUpdateControl

        /// <summary>
        /// Called from outside on a timer; returns without touching the device while Auto Refresh
        /// is unchecked.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (!AutoRefreshCheckBox.Checked)
                return;

            this.Read();
        }

        /// <summary>
        /// Cells are addressed as [column, row]. In the main grid the even columns (State 1) read
        /// from the first 80 bytes and the odd columns (State 0) from the next 80. Each row takes
        /// 16 bytes, four 4-byte values, from each half; e.g. row 1, column 3 reads offset 80 + 16
        /// + 4 = 100. The pulsing values follow contiguously from 160. The buffer must hold at
        /// least 192 bytes or BitConverter throws, and values are read in the machine's byte order.
        /// </summary>
        public virtual void Read()
        {
            // Starts empty and is passed by ref so the device can hand back a filled buffer.
            Byte[] dataArray = new byte[0];
            // A nonzero return skips every update, leaving the previous values on screen.
            if (device.GetStatisticsData(ref dataArray) == 0)
            {
                // Update the first row
                StatisticDataGridView[0, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 0) / 100;
                // Columns pair up per statistic: this State 0 cell takes offset 80, the mirror of
                // offset 0 in the State 1 half. The cast to decimal happens before the division,
                // so a raw 12345 shows as 123.45 instead of being cut to 123 by integer division.
                StatisticDataGridView[1, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 80) / 100;
                StatisticDataGridView[2, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 4) / 100;
                StatisticDataGridView[3, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 84) / 100;
                StatisticDataGridView[4, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 8) / 100;
                StatisticDataGridView[5, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 88) / 100;
                StatisticDataGridView[6, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 12) / 100;
                StatisticDataGridView[7, 0].Value = (decimal)BitConverter.ToUInt32(dataArray, 92) / 100;

                // Update the second row
                StatisticDataGridView[0, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 16) / 100;
                // Row 1 continues both halves 16 bytes further on: State 1 from offsets 16–28,
                // State 0 from 96–108, with the same hundredths scaling.
                StatisticDataGridView[1, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 96) / 100;
                StatisticDataGridView[2, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 20) / 100;
                StatisticDataGridView[3, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 100) / 100;
                StatisticDataGridView[4, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 24) / 100;
                StatisticDataGridView[5, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 104) / 100;
                StatisticDataGridView[6, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 28) / 100;
                StatisticDataGridView[7, 1].Value = (decimal)BitConverter.ToUInt32(dataArray, 108) / 100;

                // The HALO feature flag decides only row 2's scaling. Without it the raw count is
                // shown; with it the value is in tenths, so a raw 1234 shows as 1234 or as 123.4.
                if (!device.Features.HALO)
                {
                    // Third Row
                    StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(dataArray, 32);
                    StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(dataArray, 112);
                    StatisticDataGridView[2, 2].Value = BitConverter.ToUInt32(dataArray, 36);
                    StatisticDataGridView[3, 2].Value =  BitConverter.ToUInt32(dataArray, 116);
                    StatisticDataGridView[4, 2].Value = BitConverter.ToUInt32(dataArray, 40);
                    StatisticDataGridView[5, 2].Value = BitConverter.ToUInt32(dataArray, 120);
                    StatisticDataGridView[6, 2].Value = BitConverter.ToUInt32(dataArray, 44);
                    StatisticDataGridView[7, 2].Value = BitConverter.ToUInt32(dataArray, 124);
                }
                else
                {
                    StatisticDataGridView[0, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 32) / 10;
                    StatisticDataGridView[1, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 112) / 10;
                    StatisticDataGridView[2, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 36) / 10;
                    StatisticDataGridView[3, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 116) / 10;
                    StatisticDataGridView[4, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 40) / 10;
                    StatisticDataGridView[5, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 120) / 10;
                    StatisticDataGridView[6, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 44) / 10;
                    StatisticDataGridView[7, 2].Value = (decimal)BitConverter.ToUInt32(dataArray, 124) / 10;
                }

                // Fourth Row
                StatisticDataGridView[0, 3].Value = BitConverter.ToUInt32(dataArray, 48);
                // Row 3 is shown unscaled, as whole numbers from offsets 48–60 and 128–140.
                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(dataArray, 128);
                StatisticDataGridView[2, 3].Value = BitConverter.ToUInt32(dataArray, 52);
                StatisticDataGridView[3, 3].Value =  BitConverter.ToUInt32(dataArray, 132);
                StatisticDataGridView[4, 3].Value = BitConverter.ToUInt32(dataArray, 56);
                StatisticDataGridView[5, 3].Value = BitConverter.ToUInt32(dataArray, 136);
                StatisticDataGridView[6, 3].Value = BitConverter.ToUInt32(dataArray, 60);
                StatisticDataGridView[7, 3].Value = BitConverter.ToUInt32(dataArray, 140);

                // Fifth Row
                StatisticDataGridView[0, 4].Value = BitConverter.ToSingle(dataArray, 64);
                // Row 4 reads the same kind of 4-byte slots as single-precision floats instead of
                // integers, so no scaling is applied.
                StatisticDataGridView[1, 4].Value = BitConverter.ToSingle(dataArray, 144);
                StatisticDataGridView[2, 4].Value = BitConverter.ToSingle(dataArray, 68);
                StatisticDataGridView[3, 4].Value =  BitConverter.ToSingle(dataArray, 148);
                StatisticDataGridView[4, 4].Value = BitConverter.ToSingle(dataArray, 72);
                StatisticDataGridView[5, 4].Value = BitConverter.ToSingle(dataArray, 152);
                StatisticDataGridView[6, 4].Value = BitConverter.ToSingle(dataArray, 76);
                StatisticDataGridView[7, 4].Value = BitConverter.ToSingle(dataArray, 156);

                // Pulsing Data
                PulsingStatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(dataArray, 160);
                // The pulsing grid reads plain unsigned integers in column order: row 0 from
                // offsets 160–172 and row 1 from 176–188, ending at byte 191.
                PulsingStatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(dataArray, 164);
                PulsingStatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(dataArray, 168);
                PulsingStatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(dataArray, 172);

                PulsingStatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(dataArray, 176);
                PulsingStatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(dataArray, 180);
                PulsingStatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(dataArray, 184);
                PulsingStatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(dataArray, 188);
            }
        }
        #endregion

        #region Control events

        /// <summary>
        /// A manual refresh works whether or not Auto Refresh is checked.
        /// </summary>
        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            this.Read();
        }

        /// <summary>
        /// Stores the new state as the text "True" or "False", the form that
        /// ParseWorkspaceDynamicSettings reads back with bool.TryParse.
        /// </summary>
        protected virtual void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetValue("AutoRefresh", this.AutoRefreshCheckBox.Checked.ToString(), -1);
        }

        /// <summary>
        /// Clearing the selection on every change keeps any cell from staying highlighted after a
        /// click.
        /// </summary>
        protected virtual void StatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.StatisticDataGridView.ClearSelection();
        }

        /// <summary>
        /// Gives the pulsing grid the same treatment, so clicks there leave no highlight either.
        /// </summary>
        protected virtual void PulsingStatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.PulsingStatisticDataGridView.ClearSelection();
        }

        #endregion
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when there is one, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended, and both grids stay inside BeginInit/EndInit while columns and
        /// children are added; both are resumed at the end. The column order set by
        /// Columns.AddRange is what Read's column indices refer to, so reordering columns here
        /// changes which value lands under which header.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsDisplayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.OutputPhaseLabel = new VFP.Forms.BaseControls.AELabel();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.PulsingDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.BlankSeperatorLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingStatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.PulsingMinimumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingMaximumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingAverageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingStdDevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingLabel = new VFP.Forms.BaseControls.AELabel();
            this.BlankCornerLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.OutputPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.OutputVoltageLabel = new VFP.Forms.BaseControls.AELabel();
            this.OutputCurrentLabel = new VFP.Forms.BaseControls.AELabel();
            this.StandardDeviationLabel = new VFP.Forms.BaseControls.AELabel();
            this.AverageLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumLabel = new VFP.Forms.BaseControls.AELabel();
            this.MinimumLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.MinimumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatisticsDisplayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            this.StatisticsDisplayGroupBox.BorderWidth = 1F;
            this.StatisticsDisplayGroupBox.Controls.Add(this.OutputPhaseLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RefreshButton);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingDutyCycleLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingFrequencyLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankSeperatorLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingStatisticDataGridView);
            this.StatisticsDisplayGroupBox.Controls.Add(this.PulsingLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankCornerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.FrequencyLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.OutputPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.OutputVoltageLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.OutputCurrentLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.StandardDeviationLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AverageLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.MaximumLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.MinimumLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.StatisticDataGridView);
            this.StatisticsDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsDisplayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            this.StatisticsDisplayGroupBox.Size = new System.Drawing.Size(713, 291);
            this.StatisticsDisplayGroupBox.TabIndex = 3;
            this.StatisticsDisplayGroupBox.TabStop = false;
            // 
            // OutputPhaseLabel
            // 
            this.OutputPhaseLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OutputPhaseLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.OutputPhaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OutputPhaseLabel.Location = new System.Drawing.Point(6, 143);
            this.OutputPhaseLabel.Name = "OutputPhaseLabel";
            this.OutputPhaseLabel.Size = new System.Drawing.Size(115, 22);
            this.OutputPhaseLabel.TabIndex = 16;
            this.OutputPhaseLabel.Text = "Output Phase";
            this.OutputPhaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(533, 266);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 15;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            this.AutoRefreshCheckBox.CheckedChanged += new System.EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(632, 262);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // PulsingDutyCycleLabel
            // 
            this.PulsingDutyCycleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingDutyCycleLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.PulsingDutyCycleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingDutyCycleLabel.Location = new System.Drawing.Point(6, 228);
            this.PulsingDutyCycleLabel.Name = "PulsingDutyCycleLabel";
            this.PulsingDutyCycleLabel.Size = new System.Drawing.Size(115, 22);
            this.PulsingDutyCycleLabel.TabIndex = 14;
            this.PulsingDutyCycleLabel.Text = "Pulsing Duty Cycle (%)";
            this.PulsingDutyCycleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PulsingFrequencyLabel
            // 
            this.PulsingFrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingFrequencyLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.PulsingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingFrequencyLabel.Location = new System.Drawing.Point(6, 206);
            this.PulsingFrequencyLabel.Name = "PulsingFrequencyLabel";
            this.PulsingFrequencyLabel.Size = new System.Drawing.Size(115, 22);
            this.PulsingFrequencyLabel.TabIndex = 13;
            this.PulsingFrequencyLabel.Text = "Pulsing Frequency (Hz)";
            this.PulsingFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BlankSeperatorLabel
            // 
            this.BlankSeperatorLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BlankSeperatorLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.BlankSeperatorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankSeperatorLabel.Location = new System.Drawing.Point(6, 165);
            this.BlankSeperatorLabel.Name = "BlankSeperatorLabel";
            this.BlankSeperatorLabel.Size = new System.Drawing.Size(115, 41);
            this.BlankSeperatorLabel.TabIndex = 12;
            this.BlankSeperatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulsingStatisticDataGridView
            // 
            this.PulsingStatisticDataGridView.AllowUserToAddRows = false;
            this.PulsingStatisticDataGridView.AllowUserToDeleteRows = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeColumns = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeRows = false;
            this.PulsingStatisticDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingStatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PulsingStatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(239, 235, 202);
            this.PulsingStatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PulsingStatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PulsingStatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PulsingMinimumColumn,
            this.PulsingMaximumColumn,
            this.PulsingAverageColumn,
            this.PulsingStdDevColumn});
            this.PulsingStatisticDataGridView.Location = new System.Drawing.Point(121, 189);
            this.PulsingStatisticDataGridView.Name = "PulsingStatisticDataGridView";
            this.PulsingStatisticDataGridView.RowHeadersVisible = false;
            this.PulsingStatisticDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.PulsingStatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PulsingStatisticDataGridView.Size = new System.Drawing.Size(587, 65);
            this.PulsingStatisticDataGridView.TabIndex = 11;
            this.PulsingStatisticDataGridView.SelectionChanged += new System.EventHandler(this.PulsingStatisticDataGridView_SelectionChanged);
            // 
            // PulsingMinimumColumn
            // 
            this.PulsingMinimumColumn.HeaderText = "Minimum";
            this.PulsingMinimumColumn.Name = "PulsingMinimumColumn";
            // 
            // PulsingMaximumColumn
            // 
            this.PulsingMaximumColumn.HeaderText = "Maximum";
            this.PulsingMaximumColumn.Name = "PulsingMaximumColumn";
            // 
            // PulsingAverageColumn
            // 
            this.PulsingAverageColumn.HeaderText = "Average";
            this.PulsingAverageColumn.Name = "PulsingAverageColumn";
            // 
            // PulsingStdDevColumn
            // 
            this.PulsingStdDevColumn.HeaderText = "StandardDeviation";
            this.PulsingStdDevColumn.Name = "PulsingStdDevColumn";
            // 
            // PulsingLabel
            // 
            this.PulsingLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.PulsingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingLabel.Location = new System.Drawing.Point(121, 166);
            this.PulsingLabel.Name = "PulsingLabel";
            this.PulsingLabel.Size = new System.Drawing.Size(587, 23);
            this.PulsingLabel.TabIndex = 10;
            this.PulsingLabel.Text = "Pulsing";
            this.PulsingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BlankCornerLabel
            // 
            this.BlankCornerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.BlankCornerLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.BlankCornerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankCornerLabel.Location = new System.Drawing.Point(6, 16);
            this.BlankCornerLabel.Name = "BlankCornerLabel";
            this.BlankCornerLabel.Size = new System.Drawing.Size(115, 39);
            this.BlankCornerLabel.TabIndex = 9;
            this.BlankCornerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FrequencyLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(6, 121);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(115, 22);
            this.FrequencyLabel.TabIndex = 8;
            this.FrequencyLabel.Text = "Frequency (kHz)";
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OutputPowerLabel
            // 
            this.OutputPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OutputPowerLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.OutputPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OutputPowerLabel.Location = new System.Drawing.Point(6, 99);
            this.OutputPowerLabel.Name = "OutputPowerLabel";
            this.OutputPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.OutputPowerLabel.TabIndex = 7;
            this.OutputPowerLabel.Text = "Output Power (W)";
            this.OutputPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OutputVoltageLabel
            // 
            this.OutputVoltageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OutputVoltageLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.OutputVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OutputVoltageLabel.Location = new System.Drawing.Point(6, 77);
            this.OutputVoltageLabel.Name = "OutputVoltageLabel";
            this.OutputVoltageLabel.Size = new System.Drawing.Size(115, 22);
            this.OutputVoltageLabel.TabIndex = 6;
            this.OutputVoltageLabel.Text = "Output Voltage (Volts)";
            this.OutputVoltageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OutputCurrentLabel
            // 
            this.OutputCurrentLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OutputCurrentLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.OutputCurrentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OutputCurrentLabel.Location = new System.Drawing.Point(6, 55);
            this.OutputCurrentLabel.Name = "OutputCurrentLabel";
            this.OutputCurrentLabel.Size = new System.Drawing.Size(115, 22);
            this.OutputCurrentLabel.TabIndex = 5;
            this.OutputCurrentLabel.Text = "Output Current (Amps)";
            this.OutputCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StandardDeviationLabel
            // 
            this.StandardDeviationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StandardDeviationLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.StandardDeviationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StandardDeviationLabel.Location = new System.Drawing.Point(560, 16);
            this.StandardDeviationLabel.Name = "StandardDeviationLabel";
            this.StandardDeviationLabel.Size = new System.Drawing.Size(148, 23);
            this.StandardDeviationLabel.TabIndex = 4;
            this.StandardDeviationLabel.Text = "Standard Deviation";
            this.StandardDeviationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AverageLabel
            // 
            this.AverageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AverageLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.AverageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AverageLabel.Location = new System.Drawing.Point(414, 16);
            this.AverageLabel.Name = "AverageLabel";
            this.AverageLabel.Size = new System.Drawing.Size(148, 23);
            this.AverageLabel.TabIndex = 3;
            this.AverageLabel.Text = "Average";
            this.AverageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaximumLabel
            // 
            this.MaximumLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MaximumLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.MaximumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaximumLabel.Location = new System.Drawing.Point(267, 16);
            this.MaximumLabel.Name = "MaximumLabel";
            this.MaximumLabel.Size = new System.Drawing.Size(148, 23);
            this.MaximumLabel.TabIndex = 2;
            this.MaximumLabel.Text = "Maximum";
            this.MaximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MinimumLabel
            // 
            this.MinimumLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.MinimumLabel.BackColor = System.Drawing.Color.FromArgb(225, 200, 170);
            this.MinimumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinimumLabel.Location = new System.Drawing.Point(121, 16);
            this.MinimumLabel.Name = "MinimumLabel";
            this.MinimumLabel.Size = new System.Drawing.Size(148, 23);
            this.MinimumLabel.TabIndex = 1;
            this.MinimumLabel.Text = "Minimum";
            this.MinimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatisticDataGridView
            // 
            this.StatisticDataGridView.AllowUserToAddRows = false;
            this.StatisticDataGridView.AllowUserToDeleteRows = false;
            this.StatisticDataGridView.AllowUserToResizeColumns = false;
            this.StatisticDataGridView.AllowUserToResizeRows = false;
            this.StatisticDataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.StatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(239, 235, 202);
            this.StatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MinimumState1Column,
            this.MinimumState0Column,
            this.MaximumState1Column,
            this.MaximumState0Column,
            this.AverageState1Column,
            this.AverageState0Column,
            this.StdDevState1Column,
            this.StdDevState0Column});
            this.StatisticDataGridView.Location = new System.Drawing.Point(121, 39);
            this.StatisticDataGridView.Name = "StatisticDataGridView";
            this.StatisticDataGridView.ReadOnly = true;
            this.StatisticDataGridView.RowHeadersVisible = false;
            this.StatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatisticDataGridView.Size = new System.Drawing.Size(587, 142);
            this.StatisticDataGridView.TabIndex = 0;
            this.StatisticDataGridView.SelectionChanged += new System.EventHandler(this.StatisticDataGridView_SelectionChanged);
            // 
            // MinimumState1Column
            // 
            this.MinimumState1Column.HeaderText = "State 1";
            this.MinimumState1Column.Name = "MinimumState1Column";
            this.MinimumState1Column.ReadOnly = true;
            // 
            // MinimumState0Column
            // 
            this.MinimumState0Column.HeaderText = "State 0";
            this.MinimumState0Column.Name = "MinimumState0Column";
            this.MinimumState0Column.ReadOnly = true;
            // 
            // MaximumState1Column
            // 
            this.MaximumState1Column.HeaderText = "State 1";
            this.MaximumState1Column.Name = "MaximumState1Column";
            this.MaximumState1Column.ReadOnly = true;
            // 
            // MaximumState0Column
            // 
            this.MaximumState0Column.HeaderText = "State 0";
            this.MaximumState0Column.Name = "MaximumState0Column";
            this.MaximumState0Column.ReadOnly = true;
            // 
            // AverageState1Column
            // 
            this.AverageState1Column.HeaderText = "State 1";
            this.AverageState1Column.Name = "AverageState1Column";
            this.AverageState1Column.ReadOnly = true;
            // 
            // AverageState0Column
            // 
            this.AverageState0Column.HeaderText = "State 0";
            this.AverageState0Column.Name = "AverageState0Column";
            this.AverageState0Column.ReadOnly = true;
            // 
            // StdDevState1Column
            // 
            this.StdDevState1Column.HeaderText = "State 1";
            this.StdDevState1Column.Name = "StdDevState1Column";
            this.StdDevState1Column.ReadOnly = true;
            // 
            // StdDevState0Column
            // 
            this.StdDevState0Column.HeaderText = "State 0";
            this.StdDevState0Column.Name = "StdDevState0Column";
            this.StdDevState0Column.ReadOnly = true;
            // 
            // StatisticsDisplayProjectXControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsDisplayGroupBox);
            this.Name = "StatisticsDisplayProjectXControl";
            this.Size = new System.Drawing.Size(713, 291);
            this.StatisticsDisplayGroupBox.ResumeLayout(false);
            this.StatisticsDisplayGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The twelve column fields are private while the grids, labels, check box and button are
        /// protected, so derived controls can reach only the latter.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinimumState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaximumState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaximumState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn AverageState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn AverageState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn StdDevState1Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn StdDevState0Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingMinimumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingMaximumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingAverageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PulsingStdDevColumn;
        protected AEGroupBox StatisticsDisplayGroupBox;
        protected AELabel StandardDeviationLabel;
        protected AELabel AverageLabel;
        protected AELabel MaximumLabel;
        protected AELabel MinimumLabel;
        protected AEDataGridView StatisticDataGridView;
        protected AELabel FrequencyLabel;
        protected AELabel OutputPowerLabel;
        protected AELabel OutputVoltageLabel;
        protected AELabel OutputCurrentLabel;
        protected AELabel BlankCornerLabel;
        protected AELabel PulsingDutyCycleLabel;
        protected AELabel PulsingFrequencyLabel;
        protected AELabel BlankSeperatorLabel;
        protected AEDataGridView PulsingStatisticDataGridView;
        protected AELabel PulsingLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
        protected AELabel OutputPhaseLabel;

        #endregion
    }
}
