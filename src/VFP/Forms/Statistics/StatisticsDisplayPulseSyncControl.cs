/*
 * A WinForms control that reads a block of pulse-synchronized statistics from a device and shows
 * it as a six-row grid with one column per pulse state. The device constructor adds the grid rows,
 * and Read fills them at load, on the Refresh button, and on each timed UpdateControl while Auto
 * Refresh is checked. The Auto Refresh state goes into Settings when the box changes and is
 * restored by ParseWorkspaceDynamicSettings.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Workspace;

namespace VFP.Forms.Statistics
{
    public class StatisticsDisplayPulseSyncControl : UserControl, ITimedUpdateControl, IWorkspaceDynamicSettingsControl, IWorkspaceDynamicSettingsObject, IStatisticsControl
    {
        public string ControlName { get; protected set; } = "StatisticsDisplay";
        public WorkspaceDynamicSettings Settings { get; protected set; } = new WorkspaceDynamicSettings();

        private IStatisticsDisplayPulseSync device;
        private System.ComponentModel.IContainer components;

        protected VFP.Forms.BaseControls.AEGroupBox StatisticsDisplayGroupBox;
        protected VFP.Forms.BaseControls.AEDataGridView StatisticDataGridView;
        protected VFP.Forms.BaseControls.AELabel SetpointLabel;
        protected VFP.Forms.BaseControls.AELabel DeliveredPowerLabel;
        protected VFP.Forms.BaseControls.AELabel ReflectedPowerLabel;
        protected VFP.Forms.BaseControls.AELabel ForwardPowerLabel;
        protected VFP.Forms.BaseControls.AELabel BlankCornerLabel;
        protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
        protected VFP.Forms.BaseControls.AEButton RefreshButton;
        private System.Windows.Forms.Panel DataGridViewPanel;
        protected VFP.Forms.BaseControls.AELabel GammaImaginaryLabel;
        protected VFP.Forms.BaseControls.AELabel GammaRealLabel;
        private DataGridViewTextBoxColumn State1Column;
        private DataGridViewTextBoxColumn State0Column;

        public StatisticsDisplayPulseSyncControl()
        {
            InitializeComponent();
        }

        public StatisticsDisplayPulseSyncControl(IStatisticsDisplayPulseSync _device)
        {
            InitializeComponent();
            // Read writes to rows 0–5 by index, so these six rows must exist before the first
            // Read; the parameterless constructor neither adds them nor sets a device.
            StatisticDataGridView.Rows.Add(6);
            device = _device;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Read();
        }

        public virtual void ParseWorkspaceDynamicSettings(WorkspaceDynamicSettings settings)
        {
            // Settings stores the flag through bool.ToString ("True"/"False"), which
            // Boolean.TryParse reads back; a missing key or unparsable text leaves the checkbox as
            // it is. Changing Checked here raises CheckedChanged, which writes the value back into
            // Settings.
            if (settings.ValueKeys.Contains("AutoRefresh") && Boolean.TryParse(settings.Values["AutoRefresh"], out bool b))
            {
                AutoRefreshCheckBox.Checked = b;
            }
        }

        public virtual void UpdateControl()
        {
            // The timer calls this even when auto-refresh is off, so the device is queried only
            // when the box is checked.
            if (!AutoRefreshCheckBox.Checked) return;

            Read();
        }

        public virtual void Read()
        {
            byte[] status = new byte[0];
            // Only a return of 0 with at least 48 bytes fills the grid; any other result leaves
            // the previous values on screen. The length check keeps every offset read below in
            // bounds, and bytes past 48 are ignored.
            if ((device.GetPulseSynchronizedStatisticsData(ref status) == 0) && (status.Length >= 48))
            {
                // Bytes 0–23 fill column 0 (State 1) and bytes 24–47 fill column 1 (State 0), with
                // the same layout for rows 0–2. In the HALO branch the raw integer is shown
                // divided by ten, so 1234 appears as 123.4.
                if (!device.Features.HALO)
                {
                    StatisticDataGridView[0, 0].Value = BitConverter.ToUInt32(status, 0);
                    StatisticDataGridView[0, 1].Value = BitConverter.ToUInt32(status, 4);
                    StatisticDataGridView[0, 2].Value = BitConverter.ToUInt32(status, 8);
                    StatisticDataGridView[1, 0].Value = BitConverter.ToUInt32(status, 24);
                    StatisticDataGridView[1, 1].Value = BitConverter.ToUInt32(status, 28);
                    StatisticDataGridView[1, 2].Value = BitConverter.ToUInt32(status, 32);
                }
                else
                {
                    StatisticDataGridView[0, 0].Value = (decimal)BitConverter.ToUInt32(status, 0) / 10;
                    StatisticDataGridView[0, 1].Value = (decimal)BitConverter.ToUInt32(status, 4) / 10;
                    StatisticDataGridView[0, 2].Value = (decimal)BitConverter.ToUInt32(status, 8) / 10;
                    StatisticDataGridView[1, 0].Value = (decimal)BitConverter.ToUInt32(status, 24) / 10;
                    StatisticDataGridView[1, 1].Value = (decimal)BitConverter.ToUInt32(status, 28) / 10;
                    StatisticDataGridView[1, 2].Value = (decimal)BitConverter.ToUInt32(status, 32) / 10;
                }
                // Row 3 is read as signed for State 1 (offset 12) but as unsigned for State 0
                // (offset 36). Rows 4 and 5 are 4-byte floats. BitConverter uses the host's byte
                // order.
                StatisticDataGridView[0, 3].Value = BitConverter.ToInt32(status, 12);
                StatisticDataGridView[0, 4].Value = BitConverter.ToSingle(status, 16);
                StatisticDataGridView[0, 5].Value = BitConverter.ToSingle(status, 20);

                StatisticDataGridView[1, 3].Value = BitConverter.ToUInt32(status, 36);
                StatisticDataGridView[1, 4].Value = BitConverter.ToSingle(status, 40);
                StatisticDataGridView[1, 5].Value = BitConverter.ToSingle(status, 44);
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
            // Clearing the selection on every change keeps any cell from staying highlighted in
            // this read-only grid.
            StatisticDataGridView.ClearSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the labels at the left line up with grid rows 0–5 (forward, reflected
        /// and delivered power, frequency, gamma real, gamma imaginary).
        /// </summary>
        private void InitializeComponent()
        {
            this.StatisticsDisplayGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GammaImaginaryLabel = new VFP.Forms.BaseControls.AELabel();
            this.GammaRealLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataGridViewPanel = new System.Windows.Forms.Panel();
            this.StatisticDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.State1Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State0Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.BlankCornerLabel = new VFP.Forms.BaseControls.AELabel();
            this.SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.DeliveredPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ReflectedPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.ForwardPowerLabel = new VFP.Forms.BaseControls.AELabel();
            this.StatisticsDisplayGroupBox.SuspendLayout();
            this.DataGridViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // StatisticsDisplayGroupBox
            // 
            this.StatisticsDisplayGroupBox.BorderWidth = 1F;
            this.StatisticsDisplayGroupBox.Controls.Add(this.GammaImaginaryLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.GammaRealLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.DataGridViewPanel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.StatisticsDisplayGroupBox.Controls.Add(this.RefreshButton);
            this.StatisticsDisplayGroupBox.Controls.Add(this.BlankCornerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.SetpointLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.DeliveredPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ReflectedPowerLabel);
            this.StatisticsDisplayGroupBox.Controls.Add(this.ForwardPowerLabel);
            this.StatisticsDisplayGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticsDisplayGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StatisticsDisplayGroupBox.Name = "StatisticsDisplayGroupBox";
            this.StatisticsDisplayGroupBox.Size = new System.Drawing.Size(461, 250);
            this.StatisticsDisplayGroupBox.TabIndex = 3;
            this.StatisticsDisplayGroupBox.TabStop = false;
            // 
            // GammaImaginaryLabel
            // 
            this.GammaImaginaryLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.GammaImaginaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaImaginaryLabel.Location = new System.Drawing.Point(6, 173);
            this.GammaImaginaryLabel.Name = "GammaImaginaryLabel";
            this.GammaImaginaryLabel.Size = new System.Drawing.Size(115, 22);
            this.GammaImaginaryLabel.TabIndex = 18;
            this.GammaImaginaryLabel.Text = "Gamma Imaginary";
            this.GammaImaginaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GammaRealLabel
            // 
            this.GammaRealLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.GammaRealLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GammaRealLabel.Location = new System.Drawing.Point(6, 151);
            this.GammaRealLabel.Name = "GammaRealLabel";
            this.GammaRealLabel.Size = new System.Drawing.Size(115, 22);
            this.GammaRealLabel.TabIndex = 17;
            this.GammaRealLabel.Text = "Gamma Real";
            this.GammaRealLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataGridViewPanel
            // 
            this.DataGridViewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridViewPanel.Controls.Add(this.StatisticDataGridView);
            this.DataGridViewPanel.Location = new System.Drawing.Point(120, 39);
            this.DataGridViewPanel.Name = "DataGridViewPanel";
            this.DataGridViewPanel.Size = new System.Drawing.Size(335, 156);
            this.DataGridViewPanel.TabIndex = 16;
            // 
            // StatisticDataGridView
            // 
            this.StatisticDataGridView.AllowUserToAddRows = false;
            this.StatisticDataGridView.AllowUserToDeleteRows = false;
            this.StatisticDataGridView.AllowUserToResizeColumns = false;
            this.StatisticDataGridView.AllowUserToResizeRows = false;
            this.StatisticDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StatisticDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.StatisticDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StatisticDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.State1Column,
            this.State0Column});
            this.StatisticDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StatisticDataGridView.Location = new System.Drawing.Point(0, 0);
            this.StatisticDataGridView.Name = "StatisticDataGridView";
            this.StatisticDataGridView.ReadOnly = true;
            this.StatisticDataGridView.RowHeadersVisible = false;
            this.StatisticDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.StatisticDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StatisticDataGridView.Size = new System.Drawing.Size(335, 156);
            this.StatisticDataGridView.TabIndex = 0;
            this.StatisticDataGridView.SelectionChanged += new System.EventHandler(this.StatisticDataGridView_SelectionChanged);
            // 
            // State1Column
            // 
            this.State1Column.HeaderText = "State 1";
            this.State1Column.Name = "State1Column";
            this.State1Column.ReadOnly = true;
            // 
            // State0Column
            // 
            this.State0Column.HeaderText = "State 0";
            this.State0Column.Name = "State0Column";
            this.State0Column.ReadOnly = true;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(281, 221);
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
            this.RefreshButton.Location = new System.Drawing.Point(380, 217);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 4;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BlankCornerLabel
            // 
            this.BlankCornerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.BlankCornerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BlankCornerLabel.Location = new System.Drawing.Point(6, 39);
            this.BlankCornerLabel.Name = "BlankCornerLabel";
            this.BlankCornerLabel.Size = new System.Drawing.Size(115, 24);
            this.BlankCornerLabel.TabIndex = 9;
            this.BlankCornerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SetpointLabel
            // 
            this.SetpointLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.SetpointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SetpointLabel.Location = new System.Drawing.Point(6, 129);
            this.SetpointLabel.Name = "SetpointLabel";
            this.SetpointLabel.Size = new System.Drawing.Size(115, 22);
            this.SetpointLabel.TabIndex = 8;
            this.SetpointLabel.Text = "Frequency (kHz)";
            this.SetpointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DeliveredPowerLabel
            // 
            this.DeliveredPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.DeliveredPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DeliveredPowerLabel.Location = new System.Drawing.Point(6, 107);
            this.DeliveredPowerLabel.Name = "DeliveredPowerLabel";
            this.DeliveredPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.DeliveredPowerLabel.TabIndex = 7;
            this.DeliveredPowerLabel.Text = "Delivered Power (W)";
            this.DeliveredPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReflectedPowerLabel
            // 
            this.ReflectedPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ReflectedPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReflectedPowerLabel.Location = new System.Drawing.Point(6, 85);
            this.ReflectedPowerLabel.Name = "ReflectedPowerLabel";
            this.ReflectedPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ReflectedPowerLabel.TabIndex = 6;
            this.ReflectedPowerLabel.Text = "Reflected Power (W)";
            this.ReflectedPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ForwardPowerLabel
            // 
            this.ForwardPowerLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.ForwardPowerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ForwardPowerLabel.Location = new System.Drawing.Point(6, 63);
            this.ForwardPowerLabel.Name = "ForwardPowerLabel";
            this.ForwardPowerLabel.Size = new System.Drawing.Size(115, 22);
            this.ForwardPowerLabel.TabIndex = 5;
            this.ForwardPowerLabel.Text = "Forward Power (W)";
            this.ForwardPowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatisticsDisplayPulseSyncControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatisticsDisplayGroupBox);
            this.Name = "StatisticsDisplayPulseSyncControl";
            this.Size = new System.Drawing.Size(461, 250);
            this.StatisticsDisplayGroupBox.ResumeLayout(false);
            this.StatisticsDisplayGroupBox.PerformLayout();
            this.DataGridViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatisticDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
