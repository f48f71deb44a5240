namespace VFP.Forms.Technical.UserCard
{
    partial class UserCardSetpointInputUnsignedGainControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected VFP.Forms.BaseControls.AEGroupBox UserCardSetpointInputGroupBox;
        protected VFP.Forms.BaseControls.AEButton GainOffsetReadButton;
        protected VFP.Forms.BaseControls.AEButton GainOffsetSendButton;
        protected VFP.Forms.BaseControls.AELabel SourceLabel;
        protected VFP.Forms.BaseControls.AELabel DestinationLabel;
        protected VFP.Forms.BaseControls.AEComboBox SourceComboBox;
        protected VFP.Forms.BaseControls.AEComboBox DestinationComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown OffsetNumUpDown;
        protected VFP.Forms.BaseControls.AELabel OffsetLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown GainNumUpDown;
        protected VFP.Forms.BaseControls.AELabel GainLabel;
        protected VFP.Forms.BaseControls.AEButton SetpointReadButton;
        protected VFP.Forms.BaseControls.AETextBox InputTextBox;
        protected VFP.Forms.BaseControls.AELabel InputLabel;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            UserCardSetpointInputGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            GainOffsetReadButton = new VFP.Forms.BaseControls.AEButton();
            GainOffsetSendButton = new VFP.Forms.BaseControls.AEButton();
            SourceLabel = new VFP.Forms.BaseControls.AELabel();
            DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            OffsetNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            OffsetLabel = new VFP.Forms.BaseControls.AELabel();
            GainNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            GainLabel = new VFP.Forms.BaseControls.AELabel();
            SetpointReadButton = new VFP.Forms.BaseControls.AEButton();
            InputTextBox = new VFP.Forms.BaseControls.AETextBox();
            InputLabel = new VFP.Forms.BaseControls.AELabel();
            UserCardSetpointInputGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetNumUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GainNumUpDown).BeginInit();
            SuspendLayout();
            // 
            // UserCardSetpointInputGroupBox
            // 
            UserCardSetpointInputGroupBox.BorderWidth = 1F;
            UserCardSetpointInputGroupBox.Controls.Add(GainOffsetReadButton);
            UserCardSetpointInputGroupBox.Controls.Add(GainOffsetSendButton);
            UserCardSetpointInputGroupBox.Controls.Add(SourceLabel);
            UserCardSetpointInputGroupBox.Controls.Add(DestinationLabel);
            UserCardSetpointInputGroupBox.Controls.Add(SourceComboBox);
            UserCardSetpointInputGroupBox.Controls.Add(DestinationComboBox);
            UserCardSetpointInputGroupBox.Controls.Add(OffsetNumUpDown);
            UserCardSetpointInputGroupBox.Controls.Add(OffsetLabel);
            UserCardSetpointInputGroupBox.Controls.Add(GainNumUpDown);
            UserCardSetpointInputGroupBox.Controls.Add(GainLabel);
            UserCardSetpointInputGroupBox.Controls.Add(SetpointReadButton);
            UserCardSetpointInputGroupBox.Controls.Add(InputTextBox);
            UserCardSetpointInputGroupBox.Controls.Add(InputLabel);
            UserCardSetpointInputGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            UserCardSetpointInputGroupBox.Location = new System.Drawing.Point(0, 0);
            UserCardSetpointInputGroupBox.Name = "UserCardSetpointInputGroupBox";
            UserCardSetpointInputGroupBox.Size = new System.Drawing.Size(550, 112);
            UserCardSetpointInputGroupBox.TabIndex = 0;
            UserCardSetpointInputGroupBox.TabStop = false;
            UserCardSetpointInputGroupBox.Text = "User Card Setpoint Input";
            // 
            // GainOffsetReadButton
            // 
            GainOffsetReadButton.Location = new System.Drawing.Point(457, 81);
            GainOffsetReadButton.Name = "GainOffsetReadButton";
            GainOffsetReadButton.Size = new System.Drawing.Size(75, 23);
            GainOffsetReadButton.TabIndex = 12;
            GainOffsetReadButton.Text = "Read";
            GainOffsetReadButton.UseVisualStyleBackColor = false;
            GainOffsetReadButton.Click += GainOffsetReadButton_Click;
            // 
            // GainOffsetSendButton
            // 
            GainOffsetSendButton.Location = new System.Drawing.Point(457, 52);
            GainOffsetSendButton.Name = "GainOffsetSendButton";
            GainOffsetSendButton.Size = new System.Drawing.Size(75, 23);
            GainOffsetSendButton.TabIndex = 11;
            GainOffsetSendButton.Text = "Send";
            GainOffsetSendButton.UseVisualStyleBackColor = false;
            GainOffsetSendButton.Click += GainOffsetSendButton_Click;
            // 
            // SourceLabel
            // 
            SourceLabel.AutoSize = true;
            SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            SourceLabel.Location = new System.Drawing.Point(242, 83);
            SourceLabel.Name = "SourceLabel";
            SourceLabel.Size = new System.Drawing.Size(53, 17);
            SourceLabel.TabIndex = 10;
            SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            DestinationLabel.AutoSize = true;
            DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            DestinationLabel.Location = new System.Drawing.Point(242, 56);
            DestinationLabel.Name = "DestinationLabel";
            DestinationLabel.Size = new System.Drawing.Size(79, 17);
            DestinationLabel.TabIndex = 9;
            DestinationLabel.Text = "Destination";
            // 
            // SourceComboBox
            // 
            SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            SourceComboBox.FormattingEnabled = true;
            SourceComboBox.Items.AddRange(new object[] { "RAM", "EEPROM" });
            SourceComboBox.Location = new System.Drawing.Point(308, 80);
            SourceComboBox.Name = "SourceComboBox";
            SourceComboBox.Size = new System.Drawing.Size(121, 23);
            SourceComboBox.TabIndex = 8;
            SourceComboBox.SelectedIndexChanged += SourceComboBox_SelectedIndexChanged;
            // 
            // DestinationComboBox
            // 
            DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            DestinationComboBox.FormattingEnabled = true;
            DestinationComboBox.Items.AddRange(new object[] { "RAM", "RAM & EEPROM" });
            DestinationComboBox.Location = new System.Drawing.Point(308, 53);
            DestinationComboBox.Name = "DestinationComboBox";
            DestinationComboBox.Size = new System.Drawing.Size(121, 23);
            DestinationComboBox.TabIndex = 7;
            DestinationComboBox.SelectedIndexChanged += DestinationComboBox_SelectedIndexChanged;
            // 
            // OffsetNumUpDown
            // 
            OffsetNumUpDown.Location = new System.Drawing.Point(451, 26);
            OffsetNumUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            OffsetNumUpDown.Minimum = new decimal(new int[] { 32767, 0, 0, int.MinValue });
            OffsetNumUpDown.MonitorModeDependent = false;
            OffsetNumUpDown.Name = "OffsetNumUpDown";
            OffsetNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            OffsetNumUpDown.Size = new System.Drawing.Size(81, 22);
            OffsetNumUpDown.TabIndex = 6;
            OffsetNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            OffsetNumUpDown.ValueChanged += OffsetNumUpDown_ValueChanged;
            // 
            // OffsetLabel
            // 
            OffsetLabel.AutoSize = true;
            OffsetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            OffsetLabel.Location = new System.Drawing.Point(410, 29);
            OffsetLabel.Name = "OffsetLabel";
            OffsetLabel.Size = new System.Drawing.Size(46, 17);
            OffsetLabel.TabIndex = 5;
            OffsetLabel.Text = "Offset";
            // 
            // GainNumUpDown
            // 
            GainNumUpDown.Location = new System.Drawing.Point(308, 26);
            GainNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            GainNumUpDown.MonitorModeDependent = false;
            GainNumUpDown.Name = "GainNumUpDown";
            GainNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            GainNumUpDown.Size = new System.Drawing.Size(81, 22);
            GainNumUpDown.TabIndex = 4;
            GainNumUpDown.Value = new decimal(new int[] { 0, 0, 0, 0 });
            GainNumUpDown.ValueChanged += GainNumUpDown_ValueChanged;
            // 
            // GainLabel
            // 
            GainLabel.AutoSize = true;
            GainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            GainLabel.Location = new System.Drawing.Point(242, 28);
            GainLabel.Name = "GainLabel";
            GainLabel.Size = new System.Drawing.Size(38, 17);
            GainLabel.TabIndex = 3;
            GainLabel.Text = "Gain";
            // 
            // SetpointReadButton
            // 
            SetpointReadButton.Location = new System.Drawing.Point(120, 52);
            SetpointReadButton.Name = "SetpointReadButton";
            SetpointReadButton.Size = new System.Drawing.Size(75, 23);
            SetpointReadButton.TabIndex = 2;
            SetpointReadButton.Text = "Read";
            SetpointReadButton.UseVisualStyleBackColor = false;
            SetpointReadButton.Click += SetpointReadButton_Click;
            // 
            // InputTextBox
            // 
            InputTextBox.BackColor = System.Drawing.Color.Linen;
            InputTextBox.Location = new System.Drawing.Point(95, 26);
            InputTextBox.MonitorModeDependent = false;
            InputTextBox.Name = "InputTextBox";
            InputTextBox.ReadOnly = true;
            InputTextBox.Size = new System.Drawing.Size(100, 22);
            InputTextBox.TabIndex = 1;
            // 
            // InputLabel
            // 
            InputLabel.AutoSize = true;
            InputLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            InputLabel.Location = new System.Drawing.Point(16, 29);
            InputLabel.Name = "InputLabel";
            InputLabel.Size = new System.Drawing.Size(39, 17);
            InputLabel.TabIndex = 0;
            InputLabel.Text = "Input";
            // 
            // UserCardSetpointInputUnsignedGainControl
            // 
            Controls.Add(UserCardSetpointInputGroupBox);
            Name = "UserCardSetpointInputUnsignedGainControl";
            Size = new System.Drawing.Size(550, 112);
            UserCardSetpointInputGroupBox.ResumeLayout(false);
            UserCardSetpointInputGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OffsetNumUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)GainNumUpDown).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
