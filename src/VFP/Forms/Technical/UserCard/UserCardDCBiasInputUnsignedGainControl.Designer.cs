namespace VFP.Forms.Technical.UserCard
{
    partial class UserCardDCBiasInputUnsignedGainControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer Windows GUI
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
        #endregion Designer Windows GUI

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DCBiasInputGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
            this.GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            this.GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.GainLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SetpointTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.DCBiasLabel = new VFP.Forms.BaseControls.AELabel();
            this.DCBiasInputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // DCBiasInputGroupBox
            // 
            this.DCBiasInputGroupBox.BorderWidth = 1F;
            this.DCBiasInputGroupBox.Controls.Add(this.GainOffsetReadButton);
            this.DCBiasInputGroupBox.Controls.Add(this.GainOffsetSendButton);
            this.DCBiasInputGroupBox.Controls.Add(this.SourceLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.DestinationLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.SourceComboBox);
            this.DCBiasInputGroupBox.Controls.Add(this.DestinationComboBox);
            this.DCBiasInputGroupBox.Controls.Add(this.OffsetNumUpDown);
            this.DCBiasInputGroupBox.Controls.Add(this.OffsetLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.GainNumUpDown);
            this.DCBiasInputGroupBox.Controls.Add(this.GainLabel);
            this.DCBiasInputGroupBox.Controls.Add(this.DCBiasReadButton);
            this.DCBiasInputGroupBox.Controls.Add(this.SetpointTextBox);
            this.DCBiasInputGroupBox.Controls.Add(this.DCBiasLabel);
            this.DCBiasInputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DCBiasInputGroupBox.Location = new System.Drawing.Point(0, 0);
            this.DCBiasInputGroupBox.Name = "DCBiasInputGroupBox";
            this.DCBiasInputGroupBox.Size = new System.Drawing.Size(550, 112);
            this.DCBiasInputGroupBox.TabIndex = 0;
            this.DCBiasInputGroupBox.TabStop = false;
            this.DCBiasInputGroupBox.Text = "DC Bias Input";
            // 
            // GainOffsetReadButton
            // 
            this.GainOffsetReadButton.Location = new System.Drawing.Point(457, 81);
            this.GainOffsetReadButton.Name = "GainOffsetReadButton";
            this.GainOffsetReadButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetReadButton.TabIndex = 12;
            this.GainOffsetReadButton.Text = "Read";
            this.GainOffsetReadButton.UseVisualStyleBackColor = false;
            this.GainOffsetReadButton.Click += new System.EventHandler(this.GainOffsetReadButton_Click);
            // 
            // GainOffsetSendButton
            // 
            this.GainOffsetSendButton.Location = new System.Drawing.Point(457, 52);
            this.GainOffsetSendButton.Name = "GainOffsetSendButton";
            this.GainOffsetSendButton.Size = new System.Drawing.Size(75, 23);
            this.GainOffsetSendButton.TabIndex = 11;
            this.GainOffsetSendButton.Text = "Send";
            this.GainOffsetSendButton.UseVisualStyleBackColor = false;
            this.GainOffsetSendButton.Click += new System.EventHandler(this.GainOffsetSendButton_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(242, 83);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(53, 17);
            this.SourceLabel.TabIndex = 10;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(242, 56);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(79, 17);
            this.DestinationLabel.TabIndex = 9;
            this.DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(308, 80);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 23);
            this.SourceComboBox.TabIndex = 8;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(308, 53);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 23);
            this.DestinationComboBox.TabIndex = 7;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // OffsetNumUpDown
            // 
            this.OffsetNumUpDown.Location = new System.Drawing.Point(451, 26);
            this.OffsetNumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.OffsetNumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.OffsetNumUpDown.MonitorModeDependent = false;
            this.OffsetNumUpDown.Name = "OffsetNumUpDown";
            this.OffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.OffsetNumUpDown.Size = new System.Drawing.Size(81, 22);
            this.OffsetNumUpDown.TabIndex = 6;
            this.OffsetNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OffsetNumUpDown.ValueChanged += new System.EventHandler(this.OffsetNumUpDown_ValueChanged);
            // 
            // OffsetLabel
            // 
            this.OffsetLabel.AutoSize = true;
            this.OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OffsetLabel.Location = new System.Drawing.Point(410, 29);
            this.OffsetLabel.Name = "OffsetLabel";
            this.OffsetLabel.Size = new System.Drawing.Size(46, 17);
            this.OffsetLabel.TabIndex = 5;
            this.OffsetLabel.Text = "Offset";
            // 
            // GainNumUpDown
            // 
            this.GainNumUpDown.Location = new System.Drawing.Point(308, 26);
            this.GainNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.GainNumUpDown.MonitorModeDependent = false;
            this.GainNumUpDown.Name = "GainNumUpDown";
            this.GainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.GainNumUpDown.Size = new System.Drawing.Size(81, 22);
            this.GainNumUpDown.TabIndex = 4;
            this.GainNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GainNumUpDown.ValueChanged += new System.EventHandler(this.GainNumUpDown_ValueChanged);
            // 
            // GainLabel
            // 
            this.GainLabel.AutoSize = true;
            this.GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.GainLabel.Location = new System.Drawing.Point(242, 28);
            this.GainLabel.Name = "GainLabel";
            this.GainLabel.Size = new System.Drawing.Size(38, 17);
            this.GainLabel.TabIndex = 3;
            this.GainLabel.Text = "Gain";
            // 
            // DCBiasReadButton
            // 
            this.DCBiasReadButton.Location = new System.Drawing.Point(120, 52);
            this.DCBiasReadButton.Name = "DCBiasReadButton";
            this.DCBiasReadButton.Size = new System.Drawing.Size(75, 23);
            this.DCBiasReadButton.TabIndex = 2;
            this.DCBiasReadButton.Text = "Read";
            this.DCBiasReadButton.UseVisualStyleBackColor = false;
            this.DCBiasReadButton.Click += new System.EventHandler(this.DCBiasReadButton_Click);
            // 
            // SetpointTextBox
            // 
            this.SetpointTextBox.BackColor = System.Drawing.Color.Linen;
            this.SetpointTextBox.Location = new System.Drawing.Point(95, 26);
            this.SetpointTextBox.MonitorModeDependent = false;
            this.SetpointTextBox.Name = "SetpointTextBox";
            this.SetpointTextBox.ReadOnly = true;
            this.SetpointTextBox.Size = new System.Drawing.Size(100, 22);
            this.SetpointTextBox.TabIndex = 1;
            // 
            // DCBiasLabel
            // 
            this.DCBiasLabel.AutoSize = true;
            this.DCBiasLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DCBiasLabel.Location = new System.Drawing.Point(16, 29);
            this.DCBiasLabel.Name = "DCBiasLabel";
            this.DCBiasLabel.Size = new System.Drawing.Size(58, 17);
            this.DCBiasLabel.TabIndex = 0;
            this.DCBiasLabel.Text = "DC Bias";
            // 
            // UserCardDCBiasInputUnsignedGainControl
            // 
            this.Controls.Add(this.DCBiasInputGroupBox);
            this.Name = "UserCardDCBiasInputUnsignedGainControl";
            this.Size = new System.Drawing.Size(550, 112);
            this.DCBiasInputGroupBox.ResumeLayout(false);
            this.DCBiasInputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GainNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer generated code

        protected BaseControls.AEGroupBox DCBiasInputGroupBox;
        protected BaseControls.AEButton GainOffsetReadButton;
        protected BaseControls.AEButton GainOffsetSendButton;
        protected BaseControls.AELabel SourceLabel;
        protected BaseControls.AELabel DestinationLabel;
        protected BaseControls.AEComboBox SourceComboBox;
        protected BaseControls.AEComboBox DestinationComboBox;
        protected BaseControls.AENumericUpDown OffsetNumUpDown;
        protected BaseControls.AELabel OffsetLabel;
        protected BaseControls.AENumericUpDown GainNumUpDown;
        protected BaseControls.AELabel GainLabel;
        protected BaseControls.AEButton DCBiasReadButton;
        protected BaseControls.AETextBox SetpointTextBox;
        protected BaseControls.AELabel DCBiasLabel;
    }
}
