using VFP.Forms.BaseControls;

namespace VFP.Forms.Technical.Thermistor
{
    partial class ThermistorResistanceCorrectionControl
    {
        protected AEGroupBox ThermistorResistanceCorrectionGroupBox;

        protected AEComboBox ThermistorComboBox;
        protected AELabel SourceLabel;
        protected AELabel DestinationLabel;
        protected AELabel CorrectionLabel;
        protected AELabel ThermistorLabel;
        protected AEButton ReadButton;
        protected AEButton SendButton;
        protected AETextBox ResistanceCorrectionTextBox;
        protected AEComboBox SourceComboBox;
        protected AEComboBox DestinationComboBox;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code
        private void InitializeComponent()
        {
            this.ThermistorResistanceCorrectionGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadButton = new VFP.Forms.BaseControls.AEButton();
            this.SendButton = new VFP.Forms.BaseControls.AEButton();
            this.ResistanceCorrectionTextBox = new VFP.Forms.BaseControls.AETextBox();
            this.SourceComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.ThermistorComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.SourceLabel = new VFP.Forms.BaseControls.AELabel();
            this.DestinationLabel = new VFP.Forms.BaseControls.AELabel();
            this.CorrectionLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThermistorLabel = new VFP.Forms.BaseControls.AELabel();
            this.ThermistorResistanceCorrectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThermistorResistanceCorrectionGroupBox
            // 
            this.ThermistorResistanceCorrectionGroupBox.BorderWidth = 1F;
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.ReadButton);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.SendButton);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.ResistanceCorrectionTextBox);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.SourceComboBox);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.DestinationComboBox);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.ThermistorComboBox);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.SourceLabel);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.DestinationLabel);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.CorrectionLabel);
            this.ThermistorResistanceCorrectionGroupBox.Controls.Add(this.ThermistorLabel);
            this.ThermistorResistanceCorrectionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThermistorResistanceCorrectionGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ThermistorResistanceCorrectionGroupBox.Name = "ThermistorResistanceCorrectionGroupBox";
            this.ThermistorResistanceCorrectionGroupBox.Size = new System.Drawing.Size(535, 86);
            this.ThermistorResistanceCorrectionGroupBox.TabIndex = 0;
            this.ThermistorResistanceCorrectionGroupBox.TabStop = false;
            this.ThermistorResistanceCorrectionGroupBox.Text = "Thermistor Resistance Correction";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(446, 49);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 9;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendButton.Location = new System.Drawing.Point(446, 19);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 8;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // ResistanceCorrectionTextBox
            // 
            this.ResistanceCorrectionTextBox.Location = new System.Drawing.Point(68, 49);
            this.ResistanceCorrectionTextBox.MonitorModeDependent = false;
            this.ResistanceCorrectionTextBox.Name = "ResistanceCorrectionTextBox";
            this.ResistanceCorrectionTextBox.Size = new System.Drawing.Size(138, 20);
            this.ResistanceCorrectionTextBox.TabIndex = 7;
            this.ResistanceCorrectionTextBox.TextChanged += new System.EventHandler(this.ResistanceCorrectionTextBox_TextChanged);
            this.ResistanceCorrectionTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ResistanceCorrectionTextBox_KeyPress);
            this.ResistanceCorrectionTextBox.Leave += new System.EventHandler(this.ResistanceCorrectionTextBox_Leave);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(294, 49);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(121, 21);
            this.SourceComboBox.TabIndex = 6;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "RAM & EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(294, 19);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(121, 21);
            this.DestinationComboBox.TabIndex = 5;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // ThermistorComboBox
            // 
            this.ThermistorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ThermistorComboBox.FormattingEnabled = true;
            this.ThermistorComboBox.Location = new System.Drawing.Point(68, 19);
            this.ThermistorComboBox.Name = "ThermistorComboBox";
            this.ThermistorComboBox.Size = new System.Drawing.Size(138, 21);
            this.ThermistorComboBox.TabIndex = 4;
            this.ThermistorComboBox.SelectedIndexChanged += new System.EventHandler(this.ThermistorComboBox_SelectedIndexChanged);
            // 
            // SourceLabel
            // 
            this.SourceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(227, 52);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 3;
            this.SourceLabel.Text = "Source";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(227, 22);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 2;
            this.DestinationLabel.Text = "Destination";
            // 
            // CorrectionLabel
            // 
            this.CorrectionLabel.AutoSize = true;
            this.CorrectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.CorrectionLabel.Location = new System.Drawing.Point(6, 52);
            this.CorrectionLabel.Name = "CorrectionLabel";
            this.CorrectionLabel.Size = new System.Drawing.Size(55, 13);
            this.CorrectionLabel.TabIndex = 1;
            this.CorrectionLabel.Text = "Correction";
            // 
            // ThermistorLabel
            // 
            this.ThermistorLabel.AutoSize = true;
            this.ThermistorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ThermistorLabel.Location = new System.Drawing.Point(6, 22);
            this.ThermistorLabel.Name = "ThermistorLabel";
            this.ThermistorLabel.Size = new System.Drawing.Size(56, 13);
            this.ThermistorLabel.TabIndex = 0;
            this.ThermistorLabel.Text = "Thermistor";
            // 
            // ThermistorResistanceCorrectionControl
            // 
            this.Controls.Add(this.ThermistorResistanceCorrectionGroupBox);
            this.Name = "ThermistorResistanceCorrectionControl";
            this.Size = new System.Drawing.Size(535, 86);
            this.ThermistorResistanceCorrectionGroupBox.ResumeLayout(false);
            this.ThermistorResistanceCorrectionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
