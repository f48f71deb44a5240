/*
 * Fills two statistics grids from one binary buffer fetched from the device, and keeps an auto
 * refresh choice in workspace settings. Read is the one method that fetches data. It runs on load,
 * on each Refresh click, and from UpdateControl only while the checkbox is checked. The checkbox
 * state goes out to Settings on every change and comes back in through
 * ParseWorkspaceDynamicSettings. The Layout handler keeps label and grid heights tied to each
 * grid's row template height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;
using VFP.Forms.BaseControls;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    /// <summary>
    /// Shows device statistics for two pulse states side by side. The main grid has 8 columns,
    /// alternating State 1 and State 0 under minimum, maximum, average and deviation. The pulsing
    /// grid has 4 columns. The auto refresh choice is saved through Settings.
    /// </summary>
    public class StatisticsDisplayDualPulsingControl : UserControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IStatisticsControl
    {
        /// <summary>
        /// Source of the statistics buffer and feature flags. Only the one-argument constructor
        /// sets it; the parameterless one leaves it null.
        /// </summary>
        private IStatisticsDisplay device = null;
        private IContainer components;
        /// <summary>
        /// These eight columns are added to the grid in this declaration order, so State 1 columns
        /// sit at even indexes and State 0 columns at odd ones, which Read's offset rule depends
        /// on.
        /// </summary>
        private DataGridViewTextBoxColumn MinimumState1Column;
        private DataGridViewTextBoxColumn MinimumState0Column;
        private DataGridViewTextBoxColumn MaximumState1Column;
        private DataGridViewTextBoxColumn MaximumState0Column;
        private DataGridViewTextBoxColumn AverageState1Column;
        private DataGridViewTextBoxColumn AverageState0Column;
        private DataGridViewTextBoxColumn StdDevState1Column;
        private DataGridViewTextBoxColumn StdDevState0Column;
        /// <summary>
        /// Pulsing grid columns 0 to 3 hold minimum, maximum, average and deviation, the same
        /// per-row order as the values in the buffer.
        /// </summary>
        private DataGridViewTextBoxColumn PulsingMinimumColumn;
        private DataGridViewTextBoxColumn PulsingMaximumColumn;
        private DataGridViewTextBoxColumn PulsingAverageColumn;
        private DataGridViewTextBoxColumn PulsingStdDevColumn;
        protected AEGroupBox StatisticsDisplayGroupBox;
        protected AELabel StandardDeviationLabel;
        protected AELabel AverageLabel;
        protected AELabel MaximumLabel;
        protected AELabel MinimumLabel;
        protected AEDataGridView StatisticDataGridView;
        protected AELabel FrequencyLabel;
        protected AELabel DeliveredPowerLabel;
        protected AELabel ReflectedPowerLabel;
        protected AELabel ForwardPowerLabel;
        protected AELabel PulsingDutyCycleLabel;
        protected AELabel PulsingFrequencyLabel;
        protected AEDataGridView PulsingStatisticDataGridView;
        protected AELabel PulsingLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
        private TableLayoutPanel tableLayoutPanel1;
        protected AELabel DummyLabel;
        protected AELabel DummyLabel2;

        /// <summary>
        /// This key names the control's workspace settings.
        /// </summary>
        public string ControlName { get; protected set; } = "StatisticsDisplay";
        /// <summary>
        /// Holds the AutoRefresh value written by the checkbox handler; it stays an empty instance
        /// until the checkbox first changes.
        /// </summary>
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Builds the layout only: no grid rows are added and device stays null, so this instance
        /// shows only column headers.
        /// </summary>
        public StatisticsDisplayDualPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor adds the grid rows: 4 statistic rows (forward, reflected,
        /// delivered, frequency) and 2 pulsing rows. Read writes into these fixed cells, so they
        /// must exist before it runs.
        /// </summary>
        public StatisticsDisplayDualPulsingControl(IStatisticsDisplay _device)
        {
            InitializeComponent();
            // These row counts must match the Layout handler's height multipliers (4 rows plus
            // header gives 5, 2 plus header gives 3) and the highest row index Read writes in each
            // grid.
            StatisticDataGridView.Rows.Add(4);
            PulsingStatisticDataGridView.Rows.Add(2);
            device = _device;
        }

        /// <summary>
        /// Read runs once on load, so the tables fill even with auto refresh off.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Calling Read after base.OnLoad lets Load event handlers run before the first fetch.
            Read();
        }

        /// <summary>
        /// The value is read back as the "True"/"False" text that
        /// AutoRefreshCheckBox_CheckedChanged stores. A missing key or unparseable text leaves the
        /// checkbox as it is. Setting Checked raises CheckedChanged, which writes the value back
        /// into Settings.
        /// </summary>
        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            bool boolVal;
            // Checking ValueKeys first means Values is never indexed with a missing key.
            if(settings.ValueKeys.Contains("AutoRefresh"))
            {
                if(Boolean.TryParse(settings.Values["AutoRefresh"], out boolVal))
                {
                    AutoRefreshCheckBox.Checked = boolVal;
                }
            }
        }

        /// <summary>
        /// Meant to be called repeatedly through ITimedUpdateControl. It reads from the device only
        /// while auto refresh is checked, so unchecking stops device polling without touching the
        /// caller.
        /// </summary>
        public virtual void UpdateControl()
        {
            if(AutoRefreshCheckBox.Checked)
            {
                Read();
            }
        }
        /// <summary>
        /// Fetches one buffer per call and overwrites the cells in place. OnLoad, UpdateControl and
        /// RefreshButton_Click all share it, so a change to its offsets affects load, timed and
        /// manual refresh alike.
        /// </summary>
        public virtual void Read()
        {
            // GetStatisticsData receives this by ref; if it comes back still empty, the length
            // check below rejects it.
            byte[] buffer = new byte[0];
            // A nonzero return or a buffer shorter than 160 bytes (40 UInt32 values) leaves every
            // cell showing its previous value. The 160-byte check covers the highest read, at
            // offset 156.
            if (device.GetStatisticsData(ref buffer) == 0 && buffer.Length >= 160)
            {
                // The buffer holds two blocks of 16 values: State 1 at offsets 0–60 and State 0 at
                // offsets 64–124. Within a block, each row takes 16 bytes in the order min, max,
                // average, deviation. Cell [c, r] reads offset r*16 + (c/2)*4, plus 64 when c is
                // odd, because odd columns are State 0. For example, [3, 1] (maximum, State 0,
                // reflected power) reads 1*16 + 1*4 + 64 = 84.
                if (!device.Features.HALO)
                {
                    // On this path the cells hold raw UInt32 values, so they show whole numbers.
                    StatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(buffer, 0);
                    StatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(buffer, 64);
                    StatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(buffer, 4);
                    StatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(buffer, 68);
                    StatisticDataGridView[4, 0].Value = BitConverter.ToUInt32(buffer, 8);
                    StatisticDataGridView[5, 0].Value = BitConverter.ToUInt32(buffer, 72);
                    StatisticDataGridView[6, 0].Value = BitConverter.ToUInt32(buffer, 12);
                    StatisticDataGridView[7, 0].Value = BitConverter.ToUInt32(buffer, 76);
                    StatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(buffer, 16);
                    StatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(buffer, 80);
                    StatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(buffer, 20);
                    StatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(buffer, 84);
                    StatisticDataGridView[4, 1].Value = BitConverter.ToUInt32(buffer, 24);
                    StatisticDataGridView[5, 1].Value = BitConverter.ToUInt32(buffer, 88);
                    StatisticDataGridView[6, 1].Value = BitConverter.ToUInt32(buffer, 28);
                    StatisticDataGridView[7, 1].Value = BitConverter.ToUInt32(buffer, 92);
                    StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(buffer, 32);
                    StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(buffer, 96);
                    StatisticDataGridView[2, 2].Value = BitConverter.ToUInt32(buffer, 36);
                    StatisticDataGridView[3, 2].Value = BitConverter.ToUInt32(buffer, 100);
                    StatisticDataGridView[4, 2].Value = BitConverter.ToUInt32(buffer, 40);
                    StatisticDataGridView[5, 2].Value = BitConverter.ToUInt32(buffer, 104);
                    StatisticDataGridView[6, 2].Value = BitConverter.ToUInt32(buffer, 44);
                    StatisticDataGridView[7, 2].Value = BitConverter.ToUInt32(buffer, 108);
                }
                else
                {
                    // Casting to decimal before dividing keeps the fraction: a raw 1234 becomes
                    // 123.4, where uint division by 10 would give 123. Only rows 0 to 2 are
                    // scaled; row 3 is written after the branch for both paths.
                    StatisticDataGridView[0, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 0) / 10m;
                    StatisticDataGridView[1, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 64) / 10m;
                    StatisticDataGridView[2, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 4) / 10m;
                    StatisticDataGridView[3, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 68) / 10m;
                    StatisticDataGridView[4, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 8) / 10m;
                    StatisticDataGridView[5, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 72) / 10m;
                    StatisticDataGridView[6, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 12) / 10m;
                    StatisticDataGridView[7, 0].Value = (decimal)BitConverter.ToUInt32(buffer, 76) / 10m;
                    StatisticDataGridView[0, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 16) / 10m;
                    StatisticDataGridView[1, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 80) / 10m;
                    StatisticDataGridView[2, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 20) / 10m;
                    StatisticDataGridView[3, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 84) / 10m;
                    StatisticDataGridView[4, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 24) / 10m;
                    StatisticDataGridView[5, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 88) / 10m;
                    StatisticDataGridView[6, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 28) / 10m;
                    StatisticDataGridView[7, 1].Value = (decimal)BitConverter.ToUInt32(buffer, 92) / 10m;
                    StatisticDataGridView[0, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 32) / 10m;
                    StatisticDataGridView[1, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 96) / 10m;
                    StatisticDataGridView[2, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 36) / 10m;
                    StatisticDataGridView[3, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 100) / 10m;
                    StatisticDataGridView[4, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 40) / 10m;
                    StatisticDataGridView[5, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 104) / 10m;
                    StatisticDataGridView[6, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 44) / 10m;
                    StatisticDataGridView[7, 2].Value = (decimal)BitConverter.ToUInt32(buffer, 108) / 10m;
                }

                // Row 3 lies outside the HALO branch, so it is never divided by 10. It uses the
                // same offset rule with r = 3: column 0 reads 48, and column 7 reads 3*16 + 3*4 +
                // 64 = 124.
                StatisticDataGridView[0, 3].Value = BitConverter.ToUInt32(buffer, 48);
                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(buffer, 112);
                StatisticDataGridView[2, 3].Value = BitConverter.ToUInt32(buffer, 52);
                StatisticDataGridView[3, 3].Value = BitConverter.ToUInt32(buffer, 116);
                StatisticDataGridView[4, 3].Value = BitConverter.ToUInt32(buffer, 56);
                StatisticDataGridView[5, 3].Value = BitConverter.ToUInt32(buffer, 120);
                StatisticDataGridView[6, 3].Value = BitConverter.ToUInt32(buffer, 60);
                StatisticDataGridView[7, 3].Value = BitConverter.ToUInt32(buffer, 124);

                // Pulsing values follow both state blocks from offset 128 with no State split.
                // Cell [c, r] reads 128 + r*16 + c*4, so [2, 1] reads 128 + 16 + 8 = 152. In the
                // layout, row 0 sits beside the pulsing frequency label and row 1 beside the duty
                // cycle label.
                PulsingStatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(buffer, 128);
                PulsingStatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(buffer, 132);
                PulsingStatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(buffer, 136);
                PulsingStatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(buffer, 140);
                PulsingStatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(buffer, 144);
                PulsingStatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(buffer, 148);
                PulsingStatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(buffer, 152);
                PulsingStatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(buffer, 156);
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            // Reads whatever the auto refresh checkbox shows, so a manual refresh still works with
            // polling off.
            Read();
        }

        /// <summary>
        /// Stores the state as bool.ToString() so ParseWorkspaceDynamicSettings can restore it with
        /// Boolean.TryParse.
        /// </summary>
        protected virtual void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on user clicks and also when ParseWorkspaceDynamicSettings sets Checked to a
            // different value. Setting the same value raises no CheckedChanged, so nothing is
            // written then.
            Settings.SetValue("AutoRefresh", AutoRefreshCheckBox.Checked.ToString(), -1);
        }

        /// <summary>
        /// Clearing the selection on every change keeps any cell from showing as highlighted, so
        /// the grid acts as a read-only display.
        /// </summary>
        protected virtual void StatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            StatisticDataGridView.ClearSelection();
        }

        protected virtual void PulsingStatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Applies the same selection clearing to the pulsing grid.
            PulsingStatisticDataGridView.ClearSelection();
        }


        /// <summary>
        /// The row labels sit in separate table-layout rows beside the grids. Each label is set to
        /// the grid row height so it lines up with its data row. DummyLabel and DummyLabel2 fill
        /// the space beside each grid's header row.
        /// </summary>
        protected virtual void StatisticsDisplayDualPulsingControl_Layout(object sender, LayoutEventArgs e)
        {
            // Every height here comes from RowTemplate.Height. Running on each Layout event
            // reapplies the heights after the table layout resizes its cells.
            this.DummyLabel.Height = this.StatisticDataGridView.RowTemplate.Height;
            this.DummyLabel2.Height = this.PulsingStatisticDataGridView.RowTemplate.Height;
            this.ForwardPowerLabel.Height = this.StatisticDataGridView.RowTemplate.Height;
            this.ReflectedPowerLabel.Height = this.StatisticDataGridView.RowTemplate.Height;
            this.DeliveredPowerLabel.Height = this.StatisticDataGridView.RowTemplate.Height;
            this.FrequencyLabel.Height = this.StatisticDataGridView.RowTemplate.Height;
            this.PulsingFrequencyLabel.Height = this.PulsingStatisticDataGridView.RowTemplate.Height;
            this.PulsingDutyCycleLabel.Height = this.PulsingStatisticDataGridView.RowTemplate.Height;
            // Five row heights cover the header plus 4 data rows, and three cover the header plus
            // 2. The extra pixel is added so the last row is not clipped. This assumes the header
            // height equals RowTemplate.Height; if the row count changes, these multipliers must
            // change too.
            this.StatisticDataGridView.Height = this.StatisticDataGridView.RowTemplate.Height * 5 + 1;
            // With 22-pixel rows, the main grid becomes 5*22 + 1 = 111 and this grid 3*22 + 1 = 67
            // pixels tall.
            this.PulsingStatisticDataGridView.Height = this.PulsingStatisticDataGridView.RowTemplate.Height * 3 + 1;
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true; base.Dispose
        /// then releases the child controls held in Controls.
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
        /// Lays out a 10-row, 5-column table. Column 0 holds row labels, and columns 1 to 4 hold
        /// the statistic headers and the grids, each grid spanning all four. The main grid fills
        /// rows 1 to 5 and the pulsing grid rows 7 to 9. Percent-sized rows 0 and 6 take up the
        /// spare height. The SelectionChanged, CheckedChanged, Click and Layout handlers are all
        /// wired here, so they are active before any settings are parsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsDisplayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.PulsingStatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.PulsingMinimumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingMaximumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingAverageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PulsingStdDevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingLabel = new VFP.Forms.BaseControls.AELabel();
            this.MaximumLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.AverageLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.StandardDeviationLabel = new VFP.Forms.BaseControls.AELabel();
            this.FrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.MinimumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinimumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaximumState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AverageState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StdDevState0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DummyLabel = new VFP.Forms.BaseControls.AELabel();
            this.DummyLabel2 = new VFP.Forms.BaseControls.AELabel();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.StatisticsDisplayGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            this.StatisticsDisplayGroupBox.BorderWidth = 1F;
            this.StatisticsDisplayGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RefreshButton);
            this.StatisticsDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsDisplayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsDisplayGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            this.StatisticsDisplayGroupBox.Size = new System.Drawing.Size(713, 272);
            this.StatisticsDisplayGroupBox.TabIndex = 3;
            this.StatisticsDisplayGroupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.PulsingStatisticDataGridView, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.MinimumLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.PulsingLabel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.MaximumLabel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.PulsingDutyCycleLabel, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.AverageLabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.PulsingFrequencyLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.StandardDeviationLabel, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.FrequencyLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.DeliveredPowerLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ReflectedPowerLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ForwardPowerLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.StatisticDataGridView, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.DummyLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.DummyLabel2, 0, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.995F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00499F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 224);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // PulsingStatisticDataGridView
            // 
            this.PulsingStatisticDataGridView.AllowUserToAddRows = false;
            this.PulsingStatisticDataGridView.AllowUserToDeleteRows = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeColumns = false;
            this.PulsingStatisticDataGridView.AllowUserToResizeRows = false;
            this.PulsingStatisticDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PulsingStatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PulsingStatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingStatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PulsingStatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PulsingStatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PulsingMinimumColumn,
            this.PulsingMaximumColumn,
            this.PulsingAverageColumn,
            this.PulsingStdDevColumn});
            this.tableLayoutPanel1.SetColumnSpan(this.PulsingStatisticDataGridView, 4);
            this.PulsingStatisticDataGridView.Location = new System.Drawing.Point(125, 156);
            this.PulsingStatisticDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.PulsingStatisticDataGridView.Name = "PulsingStatisticDataGridView";
            this.PulsingStatisticDataGridView.RowHeadersVisible = false;
            this.PulsingStatisticDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanel1.SetRowSpan(this.PulsingStatisticDataGridView, 3);
            this.PulsingStatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PulsingStatisticDataGridView.Size = new System.Drawing.Size(565, 67);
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
            // MinimumLabel
            // 
            this.MinimumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MinimumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.MinimumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MinimumLabel.Location = new System.Drawing.Point(128, 0);
            this.MinimumLabel.Name = "MinimumLabel";
            this.MinimumLabel.Size = new System.Drawing.Size(135, 21);
            this.MinimumLabel.TabIndex = 1;
            this.MinimumLabel.Text = "Minimum";
            this.MinimumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulsingLabel
            // 
            this.PulsingLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PulsingLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.tableLayoutPanel1.SetColumnSpan(this.PulsingLabel, 4);
            this.PulsingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingLabel.Location = new System.Drawing.Point(128, 135);
            this.PulsingLabel.Name = "PulsingLabel";
            this.PulsingLabel.Size = new System.Drawing.Size(559, 21);
            this.PulsingLabel.TabIndex = 10;
            this.PulsingLabel.Text = "Pulsing";
            this.PulsingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MaximumLabel
            // 
            this.MaximumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MaximumLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.MaximumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MaximumLabel.Location = new System.Drawing.Point(269, 0);
            this.MaximumLabel.Name = "MaximumLabel";
            this.MaximumLabel.Size = new System.Drawing.Size(135, 21);
            this.MaximumLabel.TabIndex = 2;
            this.MaximumLabel.Text = "Maximum";
            this.MaximumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulsingDutyCycleLabel
            // 
            this.PulsingDutyCycleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingDutyCycleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingDutyCycleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingDutyCycleLabel.Location = new System.Drawing.Point(0, 201);
            this.PulsingDutyCycleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PulsingDutyCycleLabel.Name = "PulsingDutyCycleLabel";
            this.PulsingDutyCycleLabel.Size = new System.Drawing.Size(125, 22);
            this.PulsingDutyCycleLabel.TabIndex = 14;
            this.PulsingDutyCycleLabel.Text = "Pulsing Duty Cycle (%)";
            this.PulsingDutyCycleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AverageLabel
            // 
            this.AverageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AverageLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.AverageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.AverageLabel.Location = new System.Drawing.Point(410, 0);
            this.AverageLabel.Name = "AverageLabel";
            this.AverageLabel.Size = new System.Drawing.Size(135, 21);
            this.AverageLabel.TabIndex = 3;
            this.AverageLabel.Text = "Average";
            this.AverageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PulsingFrequencyLabel
            // 
            this.PulsingFrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PulsingFrequencyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.PulsingFrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PulsingFrequencyLabel.Location = new System.Drawing.Point(0, 179);
            this.PulsingFrequencyLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PulsingFrequencyLabel.Name = "PulsingFrequencyLabel";
            this.PulsingFrequencyLabel.Size = new System.Drawing.Size(125, 22);
            this.PulsingFrequencyLabel.TabIndex = 13;
            this.PulsingFrequencyLabel.Text = "Pulsing Frequency (Hz)";
            this.PulsingFrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StandardDeviationLabel
            // 
            this.StandardDeviationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StandardDeviationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StandardDeviationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.StandardDeviationLabel.Location = new System.Drawing.Point(551, 0);
            this.StandardDeviationLabel.Name = "StandardDeviationLabel";
            this.StandardDeviationLabel.Size = new System.Drawing.Size(136, 21);
            this.StandardDeviationLabel.TabIndex = 4;
            this.StandardDeviationLabel.Text = "Standard Deviation";
            this.StandardDeviationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.FrequencyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.FrequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.FrequencyLabel.Location = new System.Drawing.Point(0, 111);
            this.FrequencyLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.Size = new System.Drawing.Size(125, 22);
            this.FrequencyLabel.TabIndex = 8;
            this.FrequencyLabel.Text = "Frequency (kHz)";
            this.FrequencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DeliveredPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(0, 89);
            this.DeliveredPowerLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(125, 22);
            this.DeliveredPowerLabel.TabIndex = 7;
            this.DeliveredPowerLabel.Text = "Delivered Power (W)";
            this.DeliveredPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ReflectedPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(0, 67);
            this.ReflectedPowerLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(125, 22);
            this.ReflectedPowerLabel.TabIndex = 6;
            this.ReflectedPowerLabel.Text = "Reflected Power (W)";
            this.ReflectedPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ForwardPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerLabel.Location = new System.Drawing.Point(0, 45);
            this.ForwardPowerLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(125, 22);
            this.ForwardPowerLabel.TabIndex = 5;
            this.ForwardPowerLabel.Text = "Forward Power (W)";
            this.ForwardPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatisticDataGridView
            // 
            this.StatisticDataGridView.AllowUserToAddRows = false;
            this.StatisticDataGridView.AllowUserToDeleteRows = false;
            this.StatisticDataGridView.AllowUserToResizeColumns = false;
            this.StatisticDataGridView.AllowUserToResizeRows = false;
            this.StatisticDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StatisticDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.StatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MinimumState1Column,
            this.MinimumState0Column,
            this.MaximumState1Column,
            this.MaximumState0Column,
            this.AverageState1Column,
            this.AverageState0Column,
            this.StdDevState1Column,
            this.StdDevState0Column});
            this.tableLayoutPanel1.SetColumnSpan(this.StatisticDataGridView, 4);
            this.StatisticDataGridView.Location = new System.Drawing.Point(125, 21);
            this.StatisticDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.StatisticDataGridView.Name = "StatisticDataGridView";
            this.StatisticDataGridView.ReadOnly = true;
            this.StatisticDataGridView.RowHeadersVisible = false;
            this.tableLayoutPanel1.SetRowSpan(this.StatisticDataGridView, 5);
            this.StatisticDataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatisticDataGridView.Size = new System.Drawing.Size(565, 114);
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
            // DummyLabel
            // 
            this.DummyLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DummyLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DummyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DummyLabel.Location = new System.Drawing.Point(5, 21);
            this.DummyLabel.Name = "DummyLabel";
            this.DummyLabel.Size = new System.Drawing.Size(115, 24);
            this.DummyLabel.TabIndex = 15;
            this.DummyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DummyLabel2
            // 
            this.DummyLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DummyLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DummyLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DummyLabel2.Location = new System.Drawing.Point(5, 156);
            this.DummyLabel2.Name = "DummyLabel2";
            this.DummyLabel2.Size = new System.Drawing.Size(115, 23);
            this.DummyLabel2.TabIndex = 16;
            this.DummyLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(524, 246);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 15;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            this.AutoRefreshCheckBox.CheckedChanged += new System.EventHandler(this.AutoRefreshCheckBox_CheckedChanged);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(623, 242);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // StatisticsDisplayDualPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsDisplayGroupBox);
            this.Name = "StatisticsDisplayDualPulsingControl";
            this.Size = new System.Drawing.Size(713, 272);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.StatisticsDisplayDualPulsingControl_Layout);
            this.StatisticsDisplayGroupBox.ResumeLayout(false);
            this.StatisticsDisplayGroupBox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PulsingStatisticDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
