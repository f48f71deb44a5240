namespace VFP.Forms.Configuration.Test
{
    partial class HealthTestControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FastIgnitionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DCRailSweepRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.SetpointSweepRadioButton = new VFP.Forms.BaseControls.AERadioButton();
            this.SaveTestButton = new VFP.Forms.BaseControls.AEButton();
            this.HealthTestDataGridView = new VFP.Forms.BaseControls.AEDataGridView();
            this.StartTestButton = new VFP.Forms.BaseControls.AEButton();
            this.TestBGWorker = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FrequencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RFBiasDACColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCRailDACColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCVoltageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DCCurrentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ForwardPowerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HealthTestDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // FastIgnitionGroupBox
            // 
            this.FastIgnitionGroupBox.BorderWidth = 1F;
            this.FastIgnitionGroupBox.Controls.Add(this.DCRailSweepRadioButton);
            this.FastIgnitionGroupBox.Controls.Add(this.SetpointSweepRadioButton);
            this.FastIgnitionGroupBox.Controls.Add(this.SaveTestButton);
            this.FastIgnitionGroupBox.Controls.Add(this.HealthTestDataGridView);
            this.FastIgnitionGroupBox.Controls.Add(this.StartTestButton);
            this.FastIgnitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FastIgnitionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.FastIgnitionGroupBox.Name = "FastIgnitionGroupBox";
            this.FastIgnitionGroupBox.Size = new System.Drawing.Size(790, 520);
            this.FastIgnitionGroupBox.TabIndex = 0;
            this.FastIgnitionGroupBox.TabStop = false;
            this.FastIgnitionGroupBox.Text = "Health Test";
            // 
            // DCRailSweepRadioButton
            // 
            this.DCRailSweepRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCRailSweepRadioButton.AutoSize = true;
            this.DCRailSweepRadioButton.Enabled = false;
            this.DCRailSweepRadioButton.Location = new System.Drawing.Point(602, 42);
            this.DCRailSweepRadioButton.MonitorModeDependent = false;
            this.DCRailSweepRadioButton.Name = "DCRailSweepRadioButton";
            this.DCRailSweepRadioButton.Size = new System.Drawing.Size(177, 17);
            this.DCRailSweepRadioButton.TabIndex = 7;
            this.DCRailSweepRadioButton.Text = "Open Loop DC Rail DAC Sweep";
            this.DCRailSweepRadioButton.UseVisualStyleBackColor = false;
            // 
            // SetpointSweepRadioButton
            // 
            this.SetpointSweepRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointSweepRadioButton.AutoSize = true;
            this.SetpointSweepRadioButton.Checked = true;
            this.SetpointSweepRadioButton.Location = new System.Drawing.Point(602, 19);
            this.SetpointSweepRadioButton.MonitorModeDependent = false;
            this.SetpointSweepRadioButton.Name = "SetpointSweepRadioButton";
            this.SetpointSweepRadioButton.Size = new System.Drawing.Size(161, 17);
            this.SetpointSweepRadioButton.TabIndex = 6;
            this.SetpointSweepRadioButton.TabStop = true;
            this.SetpointSweepRadioButton.Text = "Closed Loop Setpoint Sweep";
            this.SetpointSweepRadioButton.UseVisualStyleBackColor = false;
            // 
            // SaveTestButton
            // 
            this.SaveTestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveTestButton.Enabled = false;
            this.SaveTestButton.Location = new System.Drawing.Point(6, 491);
            this.SaveTestButton.Name = "SaveTestButton";
            this.SaveTestButton.Size = new System.Drawing.Size(75, 23);
            this.SaveTestButton.TabIndex = 5;
            this.SaveTestButton.Text = "Save Test";
            this.SaveTestButton.UseVisualStyleBackColor = false;
            this.SaveTestButton.Click += new System.EventHandler(this.SaveTestButton_Click);
            // 
            // HealthTestDataGridView
            // 
            this.HealthTestDataGridView.AllowUserToAddRows = false;
            this.HealthTestDataGridView.AllowUserToDeleteRows = false;
            this.HealthTestDataGridView.AllowUserToResizeColumns = false;
            this.HealthTestDataGridView.AllowUserToResizeRows = false;
            this.HealthTestDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HealthTestDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HealthTestDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(200)))), ((int)(((byte)(170)))));
            this.HealthTestDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HealthTestDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HealthTestDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FrequencyColumn,
            this.RFBiasDACColumn,
            this.DCRailDACColumn,
            this.DCVoltageColumn,
            this.DCCurrentColumn,
            this.ForwardPowerColumn});
            this.HealthTestDataGridView.Location = new System.Drawing.Point(6, 65);
            this.HealthTestDataGridView.Name = "HealthTestDataGridView";
            this.HealthTestDataGridView.ReadOnly = true;
            this.HealthTestDataGridView.RowHeadersVisible = false;
            this.HealthTestDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.HealthTestDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.HealthTestDataGridView.Size = new System.Drawing.Size(778, 420);
            this.HealthTestDataGridView.TabIndex = 4;
            // 
            // StartTestButton
            // 
            this.StartTestButton.Location = new System.Drawing.Point(6, 19);
            this.StartTestButton.Name = "StartTestButton";
            this.StartTestButton.Size = new System.Drawing.Size(75, 23);
            this.StartTestButton.TabIndex = 3;
            this.StartTestButton.Text = "Start Test";
            this.StartTestButton.UseVisualStyleBackColor = false;
            this.StartTestButton.Click += new System.EventHandler(this.StartTestButton_Click);
            // 
            // TestBGWorker
            // 
            this.TestBGWorker.WorkerSupportsCancellation = true;
            this.TestBGWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TestBGWorker_DoWork);
            this.TestBGWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.TestBGWorker_RunWorkerCompleted);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Comma Seperated Values (*.csv)|*.csv";
            // 
            // FrequencyColumn
            // 
            this.FrequencyColumn.HeaderText = "Frequency (kHz)";
            this.FrequencyColumn.Name = "FrequencyColumn";
            this.FrequencyColumn.ReadOnly = true;
            // 
            // RFBiasDACColumn
            // 
            this.RFBiasDACColumn.HeaderText = "RF Bias DAC";
            this.RFBiasDACColumn.Name = "RFBiasDACColumn";
            this.RFBiasDACColumn.ReadOnly = true;
            // 
            // DCRailDACColumn
            // 
            this.DCRailDACColumn.HeaderText = "DC Rail DAC";
            this.DCRailDACColumn.Name = "DCRailDACColumn";
            this.DCRailDACColumn.ReadOnly = true;
            // 
            // DCVoltageColumn
            // 
            this.DCVoltageColumn.HeaderText = "DC Voltage (V)";
            this.DCVoltageColumn.Name = "DCVoltageColumn";
            this.DCVoltageColumn.ReadOnly = true;
            // 
            // DCCurrentColumn
            // 
            this.DCCurrentColumn.HeaderText = "DC Current (A)";
            this.DCCurrentColumn.Name = "DCCurrentColumn";
            this.DCCurrentColumn.ReadOnly = true;
            // 
            // ForwardPowerColumn
            // 
            this.ForwardPowerColumn.HeaderText = "Forward Power (W)";
            this.ForwardPowerColumn.Name = "ForwardPowerColumn";
            this.ForwardPowerColumn.ReadOnly = true;
            // 
            // HealthTestControl
            // 
            this.Controls.Add(this.FastIgnitionGroupBox);
            this.Name = "HealthTestControl";
            this.Size = new System.Drawing.Size(790, 520);
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HealthTestDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox FastIgnitionGroupBox;
        protected BaseControls.AEDataGridView HealthTestDataGridView;
        private System.ComponentModel.BackgroundWorker TestBGWorker;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        protected BaseControls.AEButton StartTestButton;
        protected BaseControls.AEButton SaveTestButton;
        private BaseControls.AERadioButton DCRailSweepRadioButton;
        private BaseControls.AERadioButton SetpointSweepRadioButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn FrequencyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RFBiasDACColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCRailDACColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCVoltageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DCCurrentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ForwardPowerColumn;
    }
}
