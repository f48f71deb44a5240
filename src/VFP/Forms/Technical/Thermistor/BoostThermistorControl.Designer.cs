namespace VFP.Forms.Technical.Thermistor
{
    partial class BoostThermistorControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BoostThermistorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.RefreshButton = new VFP.Forms.BaseControls.AEButton();
            this.BoostHalfBridgeT1ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostHalfBridgeT1ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostT2ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT2ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostT1ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT1ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BoostThermistorGroupBox
            // 
            this.BoostThermistorGroupBox.BorderWidth = 1F;
            this.BoostThermistorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.BoostThermistorGroupBox.Controls.Add(this.RefreshButton);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT1ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT1ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT2ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT2ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT1ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT1ThermistorLabel);
            this.BoostThermistorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BoostThermistorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.BoostThermistorGroupBox.Name = "BoostThermistorGroupBox";
            this.BoostThermistorGroupBox.Size = new System.Drawing.Size(275, 132);
            this.BoostThermistorGroupBox.TabIndex = 0;
            this.BoostThermistorGroupBox.TabStop = false;
            this.BoostThermistorGroupBox.Text = "Boost Thermistor Temperatures (°C)";
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 107);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AutoRefreshCheckBox.TabIndex = 6;
            this.AutoRefreshCheckBox.Text = "Auto Refresh";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = true;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.Location = new System.Drawing.Point(194, 103);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 1;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // BoostHalfBridgeT1ThermistorTextBox
            // 
            this.BoostHalfBridgeT1ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostHalfBridgeT1ThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.BoostHalfBridgeT1ThermistorTextBox.Location = new System.Drawing.Point(169, 77);
            this.BoostHalfBridgeT1ThermistorTextBox.MonitorModeDependent = false;
            this.BoostHalfBridgeT1ThermistorTextBox.Name = "BoostHalfBridgeT1ThermistorTextBox";
            this.BoostHalfBridgeT1ThermistorTextBox.ReadOnly = true;
            this.BoostHalfBridgeT1ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostHalfBridgeT1ThermistorTextBox.TabIndex = 5;
            // 
            // BoostHalfBridgeT1ThermistorLabel
            // 
            this.BoostHalfBridgeT1ThermistorLabel.AutoSize = true;
            this.BoostHalfBridgeT1ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BoostHalfBridgeT1ThermistorLabel.Location = new System.Drawing.Point(10, 80);
            this.BoostHalfBridgeT1ThermistorLabel.Name = "BoostHalfBridgeT1ThermistorLabel";
            this.BoostHalfBridgeT1ThermistorLabel.Size = new System.Drawing.Size(157, 13);
            this.BoostHalfBridgeT1ThermistorLabel.TabIndex = 4;
            this.BoostHalfBridgeT1ThermistorLabel.Text = "Boost Half Bridge T1 Thermistor";
            // 
            // BoostT2ThermistorTextBox
            // 
            this.BoostT2ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT2ThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.BoostT2ThermistorTextBox.Location = new System.Drawing.Point(169, 51);
            this.BoostT2ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT2ThermistorTextBox.Name = "BoostT2ThermistorTextBox";
            this.BoostT2ThermistorTextBox.ReadOnly = true;
            this.BoostT2ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT2ThermistorTextBox.TabIndex = 3;
            // 
            // BoostT2ThermistorLabel
            // 
            this.BoostT2ThermistorLabel.AutoSize = true;
            this.BoostT2ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BoostT2ThermistorLabel.Location = new System.Drawing.Point(10, 54);
            this.BoostT2ThermistorLabel.Name = "BoostT2ThermistorLabel";
            this.BoostT2ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT2ThermistorLabel.TabIndex = 2;
            this.BoostT2ThermistorLabel.Text = "Boost T2 Thermistor";
            // 
            // BoostT1ThermistorTextBox
            // 
            this.BoostT1ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT1ThermistorTextBox.BackColor = System.Drawing.Color.Linen;
            this.BoostT1ThermistorTextBox.Location = new System.Drawing.Point(169, 25);
            this.BoostT1ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT1ThermistorTextBox.Name = "BoostT1ThermistorTextBox";
            this.BoostT1ThermistorTextBox.ReadOnly = true;
            this.BoostT1ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT1ThermistorTextBox.TabIndex = 1;
            // 
            // BoostT1ThermistorLabel
            // 
            this.BoostT1ThermistorLabel.AutoSize = true;
            this.BoostT1ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.BoostT1ThermistorLabel.Location = new System.Drawing.Point(10, 28);
            this.BoostT1ThermistorLabel.Name = "BoostT1ThermistorLabel";
            this.BoostT1ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT1ThermistorLabel.TabIndex = 0;
            this.BoostT1ThermistorLabel.Text = "Boost T1 Thermistor";
            // 
            // BoostThermistorControl
            // 
            this.Controls.Add(this.BoostThermistorGroupBox);
            this.Name = "BoostThermistorControl";
            this.Size = new System.Drawing.Size(275, 132);
            this.BoostThermistorGroupBox.ResumeLayout(false);
            this.BoostThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AETextBox BoostT1ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT1ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostHalfBridgeT1ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostHalfBridgeT1ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostT2ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT2ThermistorLabel;
        protected VFP.Forms.BaseControls.AECheckBox AutoRefreshCheckBox;
        protected VFP.Forms.BaseControls.AEButton RefreshButton;
        protected VFP.Forms.BaseControls.AEGroupBox BoostThermistorGroupBox;
    }
}
