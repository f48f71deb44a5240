namespace VFP.Forms.Technical.DCControl
{
    partial class DCSupplyParametersControl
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
            this.RegisterEditorGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DCVoltageSetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DCSupplyOnComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.DCVoltageSetointLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCSupplyOnLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCStatusLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCStatusTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.AutoRefreshCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.ClearDCSupplyFaultsButton = new VFP.Forms.BaseControls.AEButton();
            this.RegisterEditorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DCVoltageSetpointNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RegisterEditorGroupBox
            // 
            this.RegisterEditorGroupBox.AutoSize = true;
            this.RegisterEditorGroupBox.BorderWidth = 1F;
            this.RegisterEditorGroupBox.Controls.Add(this.ClearDCSupplyFaultsButton);
            this.RegisterEditorGroupBox.Controls.Add(this.AutoRefreshCheckBox);
            this.RegisterEditorGroupBox.Controls.Add(this.DCStatusTextBox);
            this.RegisterEditorGroupBox.Controls.Add(this.DCStatusLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DCVoltageSetpointNumUpDown);
            this.RegisterEditorGroupBox.Controls.Add(this.DCSupplyOnComboBox);
            this.RegisterEditorGroupBox.Controls.Add(this.ReadButton);
            this.RegisterEditorGroupBox.Controls.Add(this.SendButton);
            this.RegisterEditorGroupBox.Controls.Add(this.DCVoltageSetointLabel);
            this.RegisterEditorGroupBox.Controls.Add(this.DCSupplyOnLabel);
            this.RegisterEditorGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegisterEditorGroupBox.Location = new System.Drawing.Point(0, 0);
            this.RegisterEditorGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.RegisterEditorGroupBox.Name = "RegisterEditorGroupBox";
            this.RegisterEditorGroupBox.Size = new System.Drawing.Size(526, 122);
            this.RegisterEditorGroupBox.TabIndex = 1;
            this.RegisterEditorGroupBox.TabStop = false;
            this.RegisterEditorGroupBox.Text = "DC Control";
            // 
            // DCVoltageSetpointNumUpDown
            // 
            this.DCVoltageSetpointNumUpDown.Location = new System.Drawing.Point(156, 46);
            this.DCVoltageSetpointNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DCVoltageSetpointNumUpDown.MonitorModeDependent = false;
            this.DCVoltageSetpointNumUpDown.Name = "DCVoltageSetpointNumUpDown";
            this.DCVoltageSetpointNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DCVoltageSetpointNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.DCVoltageSetpointNumUpDown.TabIndex = 10;
            this.DCVoltageSetpointNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DCVoltageSetpointNumUpDown.ValueChanged += new System.EventHandler(this.DCVoltageSetpointNumUpDown_ValueChanged);
            // 
            // DCSupplyOnComboBox
            // 
            this.DCSupplyOnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DCSupplyOnComboBox.FormattingEnabled = true;
            this.DCSupplyOnComboBox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.DCSupplyOnComboBox.Location = new System.Drawing.Point(155, 17);
            this.DCSupplyOnComboBox.Name = "DCSupplyOnComboBox";
            this.DCSupplyOnComboBox.Size = new System.Drawing.Size(121, 23);
            this.DCSupplyOnComboBox.TabIndex = 9;
            this.DCSupplyOnComboBox.SelectedIndexChanged += new System.EventHandler(this.DCSupplyOnComboBox_SelectedIndexChanged);
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(366, 60);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 8;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(445, 60);
            this.SendButton.MonitorModeDependent = true;
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 7;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // DCVoltageSetointLabel
            // 
            this.DCVoltageSetointLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCVoltageSetointLabel.AutoSize = true;
            this.DCVoltageSetointLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCVoltageSetointLabel.Location = new System.Drawing.Point(8, 49);
            this.DCVoltageSetointLabel.Name = "DCVoltageSetointLabel";
            this.DCVoltageSetointLabel.Size = new System.Drawing.Size(135, 17);
            this.DCVoltageSetointLabel.TabIndex = 6;
            this.DCVoltageSetointLabel.Text = "DC Voltage Setpoint";
            // 
            // DCSupplyOnLabel
            // 
            this.DCSupplyOnLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCSupplyOnLabel.AutoSize = true;
            this.DCSupplyOnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCSupplyOnLabel.Location = new System.Drawing.Point(8, 23);
            this.DCSupplyOnLabel.Name = "DCSupplyOnLabel";
            this.DCSupplyOnLabel.Size = new System.Drawing.Size(97, 17);
            this.DCSupplyOnLabel.TabIndex = 5;
            this.DCSupplyOnLabel.Text = "DC Supply On";
            // 
            // DCStatusLabel
            // 
            this.DCStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCStatusLabel.AutoSize = true;
            this.DCStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCStatusLabel.Location = new System.Drawing.Point(8, 92);
            this.DCStatusLabel.Name = "DCStatusLabel";
            this.DCStatusLabel.Size = new System.Drawing.Size(71, 17);
            this.DCStatusLabel.TabIndex = 11;
            this.DCStatusLabel.Text = "DC Status";
            // 
            // DCStatusTextBox
            // 
            this.DCStatusTextBox.BackColor = System.Drawing.Color.Linen;
            this.DCStatusTextBox.Location = new System.Drawing.Point(156, 89);
            this.DCStatusTextBox.MonitorModeDependent = false;
            this.DCStatusTextBox.Name = "DCStatusTextBox";
            this.DCStatusTextBox.ReadOnly = true;
            this.DCStatusTextBox.Size = new System.Drawing.Size(120, 22);
            this.DCStatusTextBox.TabIndex = 12;
            // 
            // AutoRefreshCheckBox
            // 
            this.AutoRefreshCheckBox.AutoSize = true;
            this.AutoRefreshCheckBox.Location = new System.Drawing.Point(344, 92);
            this.AutoRefreshCheckBox.Name = "AutoRefreshCheckBox";
            this.AutoRefreshCheckBox.Size = new System.Drawing.Size(176, 21);
            this.AutoRefreshCheckBox.TabIndex = 13;
            this.AutoRefreshCheckBox.Text = "Auto Refresh DC Status";
            this.AutoRefreshCheckBox.UseVisualStyleBackColor = false;
            // 
            // ClearDCSupplyFaultsButton
            // 
            this.ClearDCSupplyFaultsButton.Location = new System.Drawing.Point(344, 17);
            this.ClearDCSupplyFaultsButton.Name = "ClearDCSupplyFaultsButton";
            this.ClearDCSupplyFaultsButton.Size = new System.Drawing.Size(176, 23);
            this.ClearDCSupplyFaultsButton.TabIndex = 14;
            this.ClearDCSupplyFaultsButton.Text = "Clear DC Supply Faults";
            this.ClearDCSupplyFaultsButton.UseVisualStyleBackColor = false;
            this.ClearDCSupplyFaultsButton.Click += new System.EventHandler(this.ClearDCSupplyFaultsButton_Click);
            // 
            // DCSupplyParametersControl
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.RegisterEditorGroupBox);
            this.Name = "DCSupplyParametersControl";
            this.Size = new System.Drawing.Size(526, 122);
            this.RegisterEditorGroupBox.ResumeLayout(false);
            this.RegisterEditorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DCVoltageSetpointNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        protected VFP.Forms.BaseControls.AEGroupBox RegisterEditorGroupBox;
        protected VFP.Forms.BaseControls.AEButton ReadButton;
        protected VFP.Forms.BaseControls.AEButton SendButton;
        protected VFP.Forms.BaseControls.AELabel DCVoltageSetointLabel;
        protected VFP.Forms.BaseControls.AELabel DCSupplyOnLabel;
        private BaseControls.AEComboBox DCSupplyOnComboBox;
        private BaseControls.AENumericUpDown DCVoltageSetpointNumUpDown;
        private BaseControls.AECheckBox AutoRefreshCheckBox;
        private BaseControls.AETextBox DCStatusTextBox;
        protected BaseControls.AELabel DCStatusLabel;
        private BaseControls.AEButton ClearDCSupplyFaultsButton;
    }
}
