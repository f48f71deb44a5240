/*
 * Edits a CommunicationParams object through a group of checkboxes and numeric boxes.
 * InitializeParameters copies the object's values into the controls. GetParameters writes the
 * controls back into an object the caller supplies, so a caller loads the values, lets the user
 * edit them, then reads them back.
 */
using System;
using System.Windows.Forms;
using VFP.Communication;

namespace VFP.Forms.Communication {
    public class CommunicationSettingsUserControl : UserControl {

        public CommunicationSettingsUserControl() {
            InitializeComponent();
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range. So
        /// MaxCommErrors must be 1 to 99 and UpdateRate 1 to 10000, as set in InitializeComponent.
        /// </summary>
        public virtual void InitializeParameters(CommunicationParams commParams) {
            AutoConnectCheckBox.Checked = commParams.AutoConnect;
            MaxCommErrorsNumUpDown.Value = commParams.MaxCommErrors;
            StopAfterCheckBox.Checked = commParams.StopAfterMaxCommErrors;
            UpdateRateNumUpDown.Value = commParams.UpdateRate;
            AutoReconnectAutomaticallyCheckBox.Checked = commParams.AutoReconnectAfterBadDisconnect;
        }

        /// <summary>
        /// Changes the given object in place rather than returning a new one, and casts the decimal
        /// box values to int.
        /// </summary>
        public virtual void GetParameters(CommunicationParams commParams) {
            commParams.AutoConnect = AutoConnectCheckBox.Checked;
            commParams.MaxCommErrors = (int)MaxCommErrorsNumUpDown.Value;
            commParams.StopAfterMaxCommErrors = StopAfterCheckBox.Checked;
            commParams.UpdateRate = (int)UpdateRateNumUpDown.Value;
            commParams.AutoReconnectAfterBadDisconnect = AutoReconnectAutomaticallyCheckBox.Checked;
        }

        /// <summary>
        /// Both controls are enabled only while StopAfterCheckBox is checked. This handler runs
        /// only when the checked state actually changes, including changes made by
        /// InitializeParameters.
        /// </summary>
        protected virtual void StopAfterCheckBox_CheckedChanged(object sender, EventArgs e) {
            AutoReconnectAutomaticallyCheckBox.Enabled = StopAfterCheckBox.Checked;
            MaxCommErrorsNumUpDown.Enabled = StopAfterCheckBox.Checked;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.CommunicationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoReconnectAutomaticallyCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.StopAfterCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.MaxCommErrorsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StopAfterCommErrorsPostLabel = new System.Windows.Forms.Label();
            this.UpdateRateLabel = new System.Windows.Forms.Label();
            this.UpdateRateNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.AutoConnectCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.CommunicationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCommErrorsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateRateNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CommunicationGroupBox
            // 
            this.CommunicationGroupBox.BorderWidth = 1F;
            this.CommunicationGroupBox.Controls.Add(this.AutoReconnectAutomaticallyCheckBox);
            this.CommunicationGroupBox.Controls.Add(this.StopAfterCheckBox);
            this.CommunicationGroupBox.Controls.Add(this.MaxCommErrorsNumUpDown);
            this.CommunicationGroupBox.Controls.Add(this.StopAfterCommErrorsPostLabel);
            this.CommunicationGroupBox.Controls.Add(this.UpdateRateLabel);
            this.CommunicationGroupBox.Controls.Add(this.UpdateRateNumUpDown);
            this.CommunicationGroupBox.Controls.Add(this.AutoConnectCheckBox);
            this.CommunicationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommunicationGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CommunicationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.CommunicationGroupBox.Name = "CommunicationGroupBox";
            this.CommunicationGroupBox.Padding = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.CommunicationGroupBox.Size = new System.Drawing.Size(363, 121);
            this.CommunicationGroupBox.TabIndex = 0;
            this.CommunicationGroupBox.TabStop = false;
            this.CommunicationGroupBox.Text = "Communication";
            // 
            // AutoReconnectAutomaticallyCheckBox
            // 
            this.AutoReconnectAutomaticallyCheckBox.AutoSize = true;
            this.AutoReconnectAutomaticallyCheckBox.Enabled = false;
            this.AutoReconnectAutomaticallyCheckBox.Location = new System.Drawing.Point(37, 48);
            this.AutoReconnectAutomaticallyCheckBox.Name = "AutoReconnectAutomaticallyCheckBox";
            this.AutoReconnectAutomaticallyCheckBox.Size = new System.Drawing.Size(174, 17);
            this.AutoReconnectAutomaticallyCheckBox.TabIndex = 13;
            this.AutoReconnectAutomaticallyCheckBox.Text = "Attempt reconnect automatically";
            this.AutoReconnectAutomaticallyCheckBox.UseVisualStyleBackColor = true;
            // 
            // StopAfterCheckBox
            // 
            this.StopAfterCheckBox.AutoSize = true;
            this.StopAfterCheckBox.Location = new System.Drawing.Point(15, 23);
            this.StopAfterCheckBox.Name = "StopAfterCheckBox";
            this.StopAfterCheckBox.Size = new System.Drawing.Size(70, 17);
            this.StopAfterCheckBox.TabIndex = 12;
            this.StopAfterCheckBox.Text = "Stop After";
            this.StopAfterCheckBox.UseVisualStyleBackColor = true;
            this.StopAfterCheckBox.CheckedChanged += new System.EventHandler(this.StopAfterCheckBox_CheckedChanged);
            // 
            // MaxCommErrorsNumUpDown
            // 
            this.MaxCommErrorsNumUpDown.Location = new System.Drawing.Point(91, 23);
            this.MaxCommErrorsNumUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.MaxCommErrorsNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxCommErrorsNumUpDown.MonitorModeDependent = false;
            this.MaxCommErrorsNumUpDown.Name = "MaxCommErrorsNumUpDown";
            this.MaxCommErrorsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.MaxCommErrorsNumUpDown.Size = new System.Drawing.Size(46, 19);
            this.MaxCommErrorsNumUpDown.TabIndex = 7;
            this.MaxCommErrorsNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // StopAfterCommErrorsPostLabel
            // 
            this.StopAfterCommErrorsPostLabel.AutoSize = true;
            this.StopAfterCommErrorsPostLabel.Location = new System.Drawing.Point(143, 25);
            this.StopAfterCommErrorsPostLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.StopAfterCommErrorsPostLabel.Name = "StopAfterCommErrorsPostLabel";
            this.StopAfterCommErrorsPostLabel.Size = new System.Drawing.Size(64, 13);
            this.StopAfterCommErrorsPostLabel.TabIndex = 8;
            this.StopAfterCommErrorsPostLabel.Text = "comm errors";
            // 
            // UpdateRateLabel
            // 
            this.UpdateRateLabel.AutoSize = true;
            this.UpdateRateLabel.Location = new System.Drawing.Point(12, 72);
            this.UpdateRateLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.UpdateRateLabel.Name = "UpdateRateLabel";
            this.UpdateRateLabel.Size = new System.Drawing.Size(85, 13);
            this.UpdateRateLabel.TabIndex = 9;
            this.UpdateRateLabel.Text = "Update rate (ms)";
            // 
            // UpdateRateNumUpDown
            // 
            this.UpdateRateNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.UpdateRateNumUpDown.Location = new System.Drawing.Point(134, 70);
            this.UpdateRateNumUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.UpdateRateNumUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpdateRateNumUpDown.MonitorModeDependent = false;
            this.UpdateRateNumUpDown.Name = "UpdateRateNumUpDown";
            this.UpdateRateNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.UpdateRateNumUpDown.Size = new System.Drawing.Size(78, 19);
            this.UpdateRateNumUpDown.TabIndex = 10;
            this.UpdateRateNumUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // AutoConnectCheckBox
            // 
            this.AutoConnectCheckBox.AutoSize = true;
            this.AutoConnectCheckBox.Location = new System.Drawing.Point(15, 95);
            this.AutoConnectCheckBox.Name = "AutoConnectCheckBox";
            this.AutoConnectCheckBox.Size = new System.Drawing.Size(137, 17);
            this.AutoConnectCheckBox.TabIndex = 11;
            this.AutoConnectCheckBox.Text = "Auto connect on startup";
            this.AutoConnectCheckBox.UseVisualStyleBackColor = true;
            // 
            // CommunicationSettingsUserControl
            // 
            this.Controls.Add(this.CommunicationGroupBox);
            this.Name = "CommunicationSettingsUserControl";
            this.Size = new System.Drawing.Size(363, 121);
            this.CommunicationGroupBox.ResumeLayout(false);
            this.CommunicationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxCommErrorsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateRateNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        protected BaseControls.AEGroupBox CommunicationGroupBox;
        protected BaseControls.AECheckBox StopAfterCheckBox;
        protected BaseControls.AENumericUpDown MaxCommErrorsNumUpDown;
        protected Label StopAfterCommErrorsPostLabel;
        protected Label UpdateRateLabel;
        protected BaseControls.AENumericUpDown UpdateRateNumUpDown;
        protected BaseControls.AECheckBox AutoConnectCheckBox;
        protected BaseControls.AECheckBox AutoReconnectAutomaticallyCheckBox;
    }
}
