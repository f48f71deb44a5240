/*
 * Shows a four-by-four grid of minimum, maximum, average and standard deviation values for
 * forward, reflected and delivered power and frequency, taken from a device as one block of
 * sixteen unsigned 32-bit numbers. The two-argument constructor creates the grid rows and stores
 * the device. Read fetches and decodes the block into the grid. Read runs on load, from the
 * Refresh button, and from UpdateControl while Auto Refresh is checked. The Auto Refresh state
 * travels through Settings: the checkbox handler writes it and ParseWorkspaceDynamicSettings
 * restores it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    public class StatisticsDisplayControl : UserControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject, IStatisticsControl
    {
        public string ControlName { get; protected set; } = "StatisticsDisplay";
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        /// <summary>
        /// Source of both the statistics bytes and the Features flags that Read uses; only the
        /// two-argument constructor assigns it.
        /// </summary>
        private IStatisticsDisplay device;

        private IContainer components;
        protected AEGroupBox StatisticsDisplayGroupBox;
        protected AEDataGridView StatisticDataGridView;
        protected AELabel SetpointLabel;
        protected AELabel DeliveredPowerLabel;
        protected AELabel ReflectedPowerLabel;
        protected AELabel ForwardPowerLabel;
        protected AELabel BlankCornerLabel;
        protected AECheckBox AutoRefreshCheckBox;
        protected AEButton RefreshButton;
        private DataGridViewTextBoxColumn MinimumColumn;
        private DataGridViewTextBoxColumn MaximumColumn;
        private DataGridViewTextBoxColumn AverageColumn;
        private DataGridViewTextBoxColumn StandardDeviationColumn;
        private Panel DataGridViewPanel;

        public StatisticsDisplayControl()
        {
            InitializeComponent();
        }

        public StatisticsDisplayControl(IStatisticsDisplay _device)
        {
            InitializeComponent();

            // Read writes rows 0 to 3 by index, and users cannot add rows, so these four rows must
            // exist before the first Read.
            StatisticDataGridView.Rows.Add(4);

            device = _device;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Fills the grid once when the control loads, whether or not Auto Refresh is checked.
            Read();
        }

        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // A missing key or a value that bool.TryParse rejects leaves the checkbox as it is.
            // Setting Checked raises CheckedChanged, which writes the value back into Settings.
            if (settings.ValueKeys.Contains("AutoRefresh") && bool.TryParse(settings.Values["AutoRefresh"], out var autoRefresh))
            {
                AutoRefreshCheckBox.Checked = autoRefresh;
            }
        }

        public virtual void UpdateControl()
        {
            // Unless Auto Refresh is checked, periodic calls do nothing, and the grid changes only
            // on load or through the Refresh button.
            if (AutoRefreshCheckBox.Checked == false)
            {
                return;
            }

            Read();
        }

        public virtual void Read()
        {
            // The empty array is passed by ref for the device to replace with the data it returns.
            byte[] statisticsBytes = new byte[0];

            // A nonzero return is treated as failure. Sixteen 4-byte values need 64 bytes, and the
            // last read at offset 60 uses bytes 60 to 63. On either failure the grid keeps its
            // previous values.
            if (device.GetStatisticsData(ref statisticsBytes) != 0 || statisticsBytes.Length < 64)
            {
                return;
            }

            // Cell (column c, row r) comes from offset 16*r + 4*c, so Reflected Average (c=2, r=1)
            // reads offset 24. BitConverter decodes in the machine's byte order. Without HALO the
            // raw integers are shown.
            if (device.Features.HALO == false)
            {
                StatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(statisticsBytes, 0);   // Forward Min
                StatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(statisticsBytes, 4);   // Forward Max
                StatisticDataGridView[2, 0].Value = BitConverter.ToUInt32(statisticsBytes, 8);   // Forward Avg
                StatisticDataGridView[3, 0].Value = BitConverter.ToUInt32(statisticsBytes, 12);  // Forward SD

                StatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(statisticsBytes, 16);  // Reflected Min
                StatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(statisticsBytes, 20);  // Reflected Max
                StatisticDataGridView[2, 1].Value = BitConverter.ToUInt32(statisticsBytes, 24);  // Reflected Avg
                StatisticDataGridView[3, 1].Value = BitConverter.ToUInt32(statisticsBytes, 28);  // Reflected SD

                StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(statisticsBytes, 32);  // Delivered Min
                StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(statisticsBytes, 36);  // Delivered Max
                StatisticDataGridView[2, 2].Value = BitConverter.ToUInt32(statisticsBytes, 40);  // Delivered Avg
                StatisticDataGridView[3, 2].Value = BitConverter.ToUInt32(statisticsBytes, 44);  // Delivered SD

                StatisticDataGridView[0, 3].Value = BitConverter.ToUInt32(statisticsBytes, 48);  // Freq Min
                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(statisticsBytes, 52);  // Freq Max
                StatisticDataGridView[2, 3].Value = BitConverter.ToUInt32(statisticsBytes, 56);  // Freq Avg
                StatisticDataGridView[3, 3].Value = BitConverter.ToUInt32(statisticsBytes, 60);  // Freq SD
            }
            else
            {
                // With HALO, the power rows are divided by 10 as decimal, so a raw 1234 displays
                // as 123.4.
                StatisticDataGridView[0, 0].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 0) / 10;   // Forward Min
                StatisticDataGridView[1, 0].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 4) / 10;   // Forward Max
                StatisticDataGridView[2, 0].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 8) / 10;   // Forward Avg
                StatisticDataGridView[3, 0].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 12) / 10;  // Forward SD

                StatisticDataGridView[0, 1].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 16) / 10;  // Reflected Min
                StatisticDataGridView[1, 1].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 20) / 10;  // Reflected Max
                StatisticDataGridView[2, 1].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 24) / 10;  // Reflected Avg
                StatisticDataGridView[3, 1].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 28) / 10;  // Reflected SD

                StatisticDataGridView[0, 2].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 32) / 10;  // Delivered Min
                StatisticDataGridView[1, 2].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 36) / 10;  // Delivered Max
                StatisticDataGridView[2, 2].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 40) / 10;  // Delivered Avg
                StatisticDataGridView[3, 2].Value = (decimal)BitConverter.ToUInt32(statisticsBytes, 44) / 10;  // Delivered SD

                // Frequency stays unscaled in both branches.
                StatisticDataGridView[0, 3].Value = BitConverter.ToUInt32(statisticsBytes, 48);  // Freq Min
                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(statisticsBytes, 52);  // Freq Max
                StatisticDataGridView[2, 3].Value = BitConverter.ToUInt32(statisticsBytes, 56);  // Freq Avg
                StatisticDataGridView[3, 3].Value = BitConverter.ToUInt32(statisticsBytes, 60);  // Freq SD
            }
        }

        protected virtual void RefreshButton_Click(object sender, EventArgs e)
        {
            Read();
        }

        protected virtual void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings.SetValue("AutoRefresh", AutoRefreshCheckBox.Checked.ToString(), -1);
        }

        protected virtual void StatisticDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection on every change means no cell ever appears selected in this
            // read-only grid.
            StatisticDataGridView.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// RowHeadersVisible is off, so the labels on the left serve as row headers. The grid panel
        /// starts at y=39. The 24-pixel blank corner label covers the column header band, so the
        /// data rows line up with labels at 63, 85, 107 and 129, each 22 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            StatisticsDisplayGroupBox = new AEGroupBox();
            DataGridViewPanel = new Panel();
            StatisticDataGridView = new AEDataGridView();
            MinimumColumn = new DataGridViewTextBoxColumn();
            MaximumColumn = new DataGridViewTextBoxColumn();
            AverageColumn = new DataGridViewTextBoxColumn();
            StandardDeviationColumn = new DataGridViewTextBoxColumn();
            AutoRefreshCheckBox = new AECheckBox();
            RefreshButton = new AEButton();
            BlankCornerLabel = new AELabel();
            SetpointLabel = new AELabel();
            DeliveredPowerLabel = new AELabel();
            ReflectedPowerLabel = new AELabel();
            ForwardPowerLabel = new AELabel();
            StatisticsDisplayGroupBox.SuspendLayout();
            DataGridViewPanel.SuspendLayout();
            ((ISupportInitialize)StatisticDataGridView).BeginInit();
            SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            StatisticsDisplayGroupBox.BorderWidth = 1f;
            StatisticsDisplayGroupBox.Controls.Add(DataGridViewPanel);
            StatisticsDisplayGroupBox.Controls.Add(AutoRefreshCheckBox);
            StatisticsDisplayGroupBox.Controls.Add(RefreshButton);
            StatisticsDisplayGroupBox.Controls.Add(BlankCornerLabel);
            StatisticsDisplayGroupBox.Controls.Add(SetpointLabel);
            StatisticsDisplayGroupBox.Controls.Add(DeliveredPowerLabel);
            StatisticsDisplayGroupBox.Controls.Add(ReflectedPowerLabel);
            StatisticsDisplayGroupBox.Controls.Add(ForwardPowerLabel);
            StatisticsDisplayGroupBox.Dock = DockStyle.Fill;
            StatisticsDisplayGroupBox.Location = new Point(0, 0);
            StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            StatisticsDisplayGroupBox.Size = new Size(618, 229);
            StatisticsDisplayGroupBox.TabIndex = 3;
            StatisticsDisplayGroupBox.TabStop = false;
            // 
            // DataGridViewPanel
            // 
            DataGridViewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DataGridViewPanel.Controls.Add(StatisticDataGridView);
            DataGridViewPanel.Location = new Point(120, 39);
            DataGridViewPanel.Name = "DataGridViewPanel";
            DataGridViewPanel.Size = new Size(492, 112);
            DataGridViewPanel.TabIndex = 16;
            // 
            // StatisticDataGridView
            // 
            StatisticDataGridView.AllowUserToAddRows = false;
            StatisticDataGridView.AllowUserToDeleteRows = false;
            StatisticDataGridView.AllowUserToResizeColumns = false;
            StatisticDataGridView.AllowUserToResizeRows = false;
            StatisticDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            StatisticDataGridView.BackgroundColor = Color.FromArgb(225, 200, 170);
            StatisticDataGridView.BorderStyle = BorderStyle.None;
            StatisticDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            StatisticDataGridView.Columns.AddRange(new DataGridViewColumn[] { MinimumColumn, MaximumColumn, AverageColumn, StandardDeviationColumn });
            StatisticDataGridView.Dock = DockStyle.Fill;
            StatisticDataGridView.Location = new Point(0, 0);
            StatisticDataGridView.Name = "StatisticDataGridView";
            StatisticDataGridView.ReadOnly = true;
            StatisticDataGridView.RowHeadersVisible = false;
            StatisticDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            StatisticDataGridView.Size = new Size(492, 112);
            StatisticDataGridView.TabIndex = 0;
            StatisticDataGridView.SelectionChanged += new EventHandler(StatisticDataGridView_SelectionChanged);
            // 
            // MinimumColumn
            // 
            MinimumColumn.HeaderText = "Minimum";
            MinimumColumn.Name = "MinimumColumn";
            MinimumColumn.ReadOnly = true;
            // 
            // MaximumColumn
            // 
            MaximumColumn.HeaderText = "Maximum";
            MaximumColumn.Name = "MaximumColumn";
            MaximumColumn.ReadOnly = true;
            // 
            // AverageColumn
            // 
            AverageColumn.HeaderText = "Average";
            AverageColumn.Name = "AverageColumn";
            AverageColumn.ReadOnly = true;
            // 
            // StandardDeviationColumn
            // 
            StandardDeviationColumn.HeaderText = "Standard Deviation";
            StandardDeviationColumn.Name = "StandardDeviationColumn";
            StandardDeviationColumn.ReadOnly = true;
            // 
            // AutoRefreshCheckBox
            // 
            AutoRefreshCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            AutoRefreshCheckBox.AutoSize = true;
            AutoRefreshCheckBox.Location = new Point(438, 200);
            AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            AutoRefreshCheckBox.Size = new Size(85, 17);
            AutoRefreshCheckBox.TabIndex = 15;
            AutoRefreshCheckBox.Text = "Auto Refresh";
            AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            AutoRefreshCheckBox.CheckedChanged += new EventHandler(AutoRefreshCheckBox_CheckedChanged);
            // 
            // RefreshButton
            // 
            RefreshButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            RefreshButton.Location = new Point(537, 196);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new Size(75, 23);
            RefreshButton.TabIndex = 4;
            RefreshButton.Text = "Refresh";
            RefreshButton.UseVisualStyleBackColor = false;
            RefreshButton.Click += new EventHandler(RefreshButton_Click);
            // 
            // BlankCornerLabel
            // 
            BlankCornerLabel.BackColor = Color.FromArgb(225, 200, 170);
            BlankCornerLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            BlankCornerLabel.Location = new Point(6, 39);
            BlankCornerLabel.Name = "BlankCornerLabel";
            BlankCornerLabel.Size = new Size(115, 24);
            BlankCornerLabel.TabIndex = 9;
            BlankCornerLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SetpointLabel
            // 
            SetpointLabel.BackColor = Color.FromArgb(225, 200, 170);
            SetpointLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            SetpointLabel.Location = new Point(6, 129);
            SetpointLabel.Name = "SetpointLabel";
            SetpointLabel.Size = new Size(115, 22);
            SetpointLabel.TabIndex = 8;
            SetpointLabel.Text = "Frequency (kHz)";
            SetpointLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            DeliveredPowerLabel.BackColor = Color.FromArgb(225, 200, 170);
            DeliveredPowerLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            DeliveredPowerLabel.Location = new Point(6, 107);
            DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            DeliveredPowerLabel.Size = new Size(115, 22);
            DeliveredPowerLabel.TabIndex = 7;
            DeliveredPowerLabel.Text = "Delivered Power (W)";
            DeliveredPowerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerLabel
            // 
            ReflectedPowerLabel.BackColor = Color.FromArgb(225, 200, 170);
            ReflectedPowerLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            ReflectedPowerLabel.Location = new Point(6, 85);
            ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            ReflectedPowerLabel.Size = new Size(115, 22);
            ReflectedPowerLabel.TabIndex = 6;
            ReflectedPowerLabel.Text = "Reflected Power (W)";
            ReflectedPowerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ForwardPowerLabel
            // 
            ForwardPowerLabel.BackColor = Color.FromArgb(225, 200, 170);
            ForwardPowerLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            ForwardPowerLabel.Location = new Point(6, 63);
            ForwardPowerLabel.Name = "ForwardPowerLabel";
            ForwardPowerLabel.Size = new Size(115, 22);
            ForwardPowerLabel.TabIndex = 5;
            ForwardPowerLabel.Text = "Forward Power (W)";
            ForwardPowerLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // StatisticsDisplayControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(StatisticsDisplayGroupBox);
            Name = "StatisticsDisplayControl";
            Size = new Size(618, 229);
            StatisticsDisplayGroupBox.ResumeLayout(false);
            StatisticsDisplayGroupBox.PerformLayout();
            DataGridViewPanel.ResumeLayout(false);
            ((ISupportInitialize)StatisticDataGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
