namespace VFP.Forms.Technical.Thermistor
{
    partial class BoostThermistor6HalfBridge3Control
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BoostT3ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT3ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostT4ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT4ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostT5ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT5ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostT6ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostT6ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostHalfBridgeT2ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostHalfBridgeT2ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostHalfBridgeT3ThermistorTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.BoostHalfBridgeT3ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.BoostThermistorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // BoostHalfBridgeT1ThermistorTextBox
            // 
            this.BoostHalfBridgeT1ThermistorTextBox.Location = new System.Drawing.Point(169, 181);
            // 
            // BoostHalfBridgeT1ThermistorLabel
            // 
            this.BoostHalfBridgeT1ThermistorLabel.Location = new System.Drawing.Point(10, 184);
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(98, 272);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(194, 268);
            // 
            // BoostThermistorGroupBox
            // 
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT3ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT3ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT2ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostHalfBridgeT2ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT6ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT6ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT5ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT5ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT4ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT4ThermistorLabel);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT3ThermistorTextBox);
            this.BoostThermistorGroupBox.Controls.Add(this.BoostT3ThermistorLabel);
            this.BoostThermistorGroupBox.Size = new System.Drawing.Size(275, 299);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT1ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT1ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT2ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT2ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT1ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT1ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.RefreshButton, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.AutoRefreshCheckBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT3ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT3ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT4ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT4ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT5ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT5ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT6ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostT6ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT2ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT2ThermistorTextBox, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT3ThermistorLabel, 0);
            this.BoostThermistorGroupBox.Controls.SetChildIndex(this.BoostHalfBridgeT3ThermistorTextBox, 0);
            // 
            // BoostT3ThermistorTextBox
            // 
            this.BoostT3ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT3ThermistorTextBox.Location = new System.Drawing.Point(169, 77);
            this.BoostT3ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT3ThermistorTextBox.Name = "BoostT3ThermistorTextBox";
            this.BoostT3ThermistorTextBox.ReadOnly = true;
            this.BoostT3ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT3ThermistorTextBox.TabIndex = 8;
            // 
            // BoostT3ThermistorLabel
            // 
            this.BoostT3ThermistorLabel.AutoSize = true;
            this.BoostT3ThermistorLabel.Location = new System.Drawing.Point(10, 80);
            this.BoostT3ThermistorLabel.Name = "BoostT3ThermistorLabel";
            this.BoostT3ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT3ThermistorLabel.TabIndex = 7;
            this.BoostT3ThermistorLabel.Text = "Boost T3 Thermistor";
            // 
            // BoostT4ThermistorTextBox
            // 
            this.BoostT4ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT4ThermistorTextBox.Location = new System.Drawing.Point(169, 103);
            this.BoostT4ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT4ThermistorTextBox.Name = "BoostT4ThermistorTextBox";
            this.BoostT4ThermistorTextBox.ReadOnly = true;
            this.BoostT4ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT4ThermistorTextBox.TabIndex = 10;
            // 
            // BoostT4ThermistorLabel
            // 
            this.BoostT4ThermistorLabel.AutoSize = true;
            this.BoostT4ThermistorLabel.Location = new System.Drawing.Point(10, 106);
            this.BoostT4ThermistorLabel.Name = "BoostT4ThermistorLabel";
            this.BoostT4ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT4ThermistorLabel.TabIndex = 9;
            this.BoostT4ThermistorLabel.Text = "Boost T4 Thermistor";
            // 
            // BoostT5ThermistorTextBox
            // 
            this.BoostT5ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT5ThermistorTextBox.Location = new System.Drawing.Point(169, 129);
            this.BoostT5ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT5ThermistorTextBox.Name = "BoostT5ThermistorTextBox";
            this.BoostT5ThermistorTextBox.ReadOnly = true;
            this.BoostT5ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT5ThermistorTextBox.TabIndex = 12;
            // 
            // BoostT5ThermistorLabel
            // 
            this.BoostT5ThermistorLabel.AutoSize = true;
            this.BoostT5ThermistorLabel.Location = new System.Drawing.Point(10, 132);
            this.BoostT5ThermistorLabel.Name = "BoostT5ThermistorLabel";
            this.BoostT5ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT5ThermistorLabel.TabIndex = 11;
            this.BoostT5ThermistorLabel.Text = "Boost T5 Thermistor";
            // 
            // BoostT6ThermistorTextBox
            // 
            this.BoostT6ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostT6ThermistorTextBox.Location = new System.Drawing.Point(169, 155);
            this.BoostT6ThermistorTextBox.MonitorModeDependent = false;
            this.BoostT6ThermistorTextBox.Name = "BoostT6ThermistorTextBox";
            this.BoostT6ThermistorTextBox.ReadOnly = true;
            this.BoostT6ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostT6ThermistorTextBox.TabIndex = 14;
            // 
            // BoostT6ThermistorLabel
            // 
            this.BoostT6ThermistorLabel.AutoSize = true;
            this.BoostT6ThermistorLabel.Location = new System.Drawing.Point(10, 158);
            this.BoostT6ThermistorLabel.Name = "BoostT6ThermistorLabel";
            this.BoostT6ThermistorLabel.Size = new System.Drawing.Size(102, 13);
            this.BoostT6ThermistorLabel.TabIndex = 13;
            this.BoostT6ThermistorLabel.Text = "Boost T6 Thermistor";
            // 
            // BoostHalfBridgeT2ThermistorTextBox
            // 
            this.BoostHalfBridgeT2ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostHalfBridgeT2ThermistorTextBox.Location = new System.Drawing.Point(169, 207);
            this.BoostHalfBridgeT2ThermistorTextBox.MonitorModeDependent = false;
            this.BoostHalfBridgeT2ThermistorTextBox.Name = "BoostHalfBridgeT2ThermistorTextBox";
            this.BoostHalfBridgeT2ThermistorTextBox.ReadOnly = true;
            this.BoostHalfBridgeT2ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostHalfBridgeT2ThermistorTextBox.TabIndex = 16;
            // 
            // BoostHalfBridgeT2ThermistorLabel
            // 
            this.BoostHalfBridgeT2ThermistorLabel.AutoSize = true;
            this.BoostHalfBridgeT2ThermistorLabel.Location = new System.Drawing.Point(10, 210);
            this.BoostHalfBridgeT2ThermistorLabel.Name = "BoostHalfBridgeT2ThermistorLabel";
            this.BoostHalfBridgeT2ThermistorLabel.Size = new System.Drawing.Size(157, 13);
            this.BoostHalfBridgeT2ThermistorLabel.TabIndex = 15;
            this.BoostHalfBridgeT2ThermistorLabel.Text = "Boost Half Bridge T2 Thermistor";
            // 
            // BoostHalfBridgeT3ThermistorTextBox
            // 
            this.BoostHalfBridgeT3ThermistorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BoostHalfBridgeT3ThermistorTextBox.Location = new System.Drawing.Point(169, 233);
            this.BoostHalfBridgeT3ThermistorTextBox.MonitorModeDependent = false;
            this.BoostHalfBridgeT3ThermistorTextBox.Name = "BoostHalfBridgeT3ThermistorTextBox";
            this.BoostHalfBridgeT3ThermistorTextBox.ReadOnly = true;
            this.BoostHalfBridgeT3ThermistorTextBox.Size = new System.Drawing.Size(100, 20);
            this.BoostHalfBridgeT3ThermistorTextBox.TabIndex = 18;
            // 
            // BoostHalfBridgeT3ThermistorLabel
            // 
            this.BoostHalfBridgeT3ThermistorLabel.AutoSize = true;
            this.BoostHalfBridgeT3ThermistorLabel.Location = new System.Drawing.Point(10, 236);
            this.BoostHalfBridgeT3ThermistorLabel.Name = "BoostHalfBridgeT3ThermistorLabel";
            this.BoostHalfBridgeT3ThermistorLabel.Size = new System.Drawing.Size(157, 13);
            this.BoostHalfBridgeT3ThermistorLabel.TabIndex = 17;
            this.BoostHalfBridgeT3ThermistorLabel.Text = "Boost Half Bridge T3 Thermistor";
            // 
            // BoostThermistor6HalfBridge3Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BoostThermistor6HalfBridge3Control";
            this.Size = new System.Drawing.Size(275, 299);
            this.BoostThermistorGroupBox.ResumeLayout(false);
            this.BoostThermistorGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AETextBox BoostHalfBridgeT3ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostHalfBridgeT3ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostHalfBridgeT2ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostHalfBridgeT2ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostT6ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT6ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostT5ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT5ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostT4ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT4ThermistorLabel;
        protected VFP.Forms.BaseControls.AETextBox BoostT3ThermistorTextBox;
        protected VFP.Forms.BaseControls.AELabel BoostT3ThermistorLabel;
    }
}
