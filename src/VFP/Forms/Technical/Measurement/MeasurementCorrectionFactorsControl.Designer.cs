using System.Windows.Forms;

namespace VFP.Forms.Technical.Measurement
{
    partial class MeasurementCorrectionFactorsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MeasurementCorrectionFactorsGroupBox = new Forms.BaseControls.AEGroupBox();
            this.ReacK22NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.ReacK21NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.ReacK12NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.ReacK11NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.RealK22NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.RealK21NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.RealK12NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.RealK11NumUpDown = new Forms.BaseControls.AENumericUpDown();
            this.SendButton = new Forms.BaseControls.AEButton();
            this.ReacK22Label = new Forms.BaseControls.AELabel();
            this.ReacK21Label = new Forms.BaseControls.AELabel();
            this.ReacK12Label = new Forms.BaseControls.AELabel();
            this.ReacK11Label = new Forms.BaseControls.AELabel();
            this.MatrixLabel = new Forms.BaseControls.AELabel();
            this.DestinationLabel = new Forms.BaseControls.AELabel();
            this.MatrixComboBox = new Forms.BaseControls.AEComboBox();
            this.DestinationComboBox = new Forms.BaseControls.AEComboBox();
            this.SourceComboBox = new Forms.BaseControls.AEComboBox();
            this.SourceLabel = new Forms.BaseControls.AELabel();
            this.ReadButton = new Forms.BaseControls.AEButton();
            this.RealK22Label = new Forms.BaseControls.AELabel();
            this.RealK21Label = new Forms.BaseControls.AELabel();
            this.RealK12Label = new Forms.BaseControls.AELabel();
            this.RealK11Label = new Forms.BaseControls.AELabel();
            this.MeasurementCorrectionFactorsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK11NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK22NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK21NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK12NumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK11NumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // MeasurementCorrectionFactorsGroupBox
            // 
            this.MeasurementCorrectionFactorsGroupBox.BorderWidth = 1F;
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK22NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK21NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK12NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK11NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK22NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK21NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK12NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK11NumUpDown);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SendButton);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK22Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK21Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK12Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReacK11Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.MatrixLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.DestinationLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.MatrixComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.DestinationComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SourceComboBox);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.SourceLabel);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.ReadButton);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK22Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK21Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK12Label);
            this.MeasurementCorrectionFactorsGroupBox.Controls.Add(this.RealK11Label);
            this.MeasurementCorrectionFactorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MeasurementCorrectionFactorsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MeasurementCorrectionFactorsGroupBox.Name = "MeasurementCorrectionFactorsGroupBox";
            this.MeasurementCorrectionFactorsGroupBox.Size = new System.Drawing.Size(275, 350);
            this.MeasurementCorrectionFactorsGroupBox.TabIndex = 0;
            this.MeasurementCorrectionFactorsGroupBox.TabStop = false;
            this.MeasurementCorrectionFactorsGroupBox.Text = "Measurement Correction Factors";
            // 
            // ReacK22NumUpDown
            // 
            this.ReacK22NumUpDown.Location = new System.Drawing.Point(119, 291);
            this.ReacK22NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK22NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK22NumUpDown.MonitorModeDependent = false;
            this.ReacK22NumUpDown.Name = "ReacK22NumUpDown";
            this.ReacK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK22NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK22NumUpDown.TabIndex = 33;
            this.ReacK22NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK22NumUpDown.ValueChanged += new System.EventHandler(this.ReacK22NumUpDown_ValueChanged);
            // 
            // ReacK21NumUpDown
            // 
            this.ReacK21NumUpDown.Location = new System.Drawing.Point(119, 265);
            this.ReacK21NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK21NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK21NumUpDown.MonitorModeDependent = false;
            this.ReacK21NumUpDown.Name = "ReacK21NumUpDown";
            this.ReacK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK21NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK21NumUpDown.TabIndex = 32;
            this.ReacK21NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK21NumUpDown.ValueChanged += new System.EventHandler(this.ReacK21NumUpDown_ValueChanged);
            // 
            // ReacK12NumUpDown
            // 
            this.ReacK12NumUpDown.Location = new System.Drawing.Point(119, 239);
            this.ReacK12NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK12NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK12NumUpDown.MonitorModeDependent = false;
            this.ReacK12NumUpDown.Name = "ReacK12NumUpDown";
            this.ReacK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK12NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK12NumUpDown.TabIndex = 31;
            this.ReacK12NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK12NumUpDown.ValueChanged += new System.EventHandler(this.ReacK12NumUpDown_ValueChanged);
            // 
            // ReacK11NumUpDown
            // 
            this.ReacK11NumUpDown.Location = new System.Drawing.Point(119, 213);
            this.ReacK11NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.ReacK11NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.ReacK11NumUpDown.MonitorModeDependent = false;
            this.ReacK11NumUpDown.Name = "ReacK11NumUpDown";
            this.ReacK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReacK11NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.ReacK11NumUpDown.TabIndex = 30;
            this.ReacK11NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReacK11NumUpDown.ValueChanged += new System.EventHandler(this.ReacK11NumUpDown_ValueChanged);
            // 
            // RealK22NumUpDown
            // 
            this.RealK22NumUpDown.Location = new System.Drawing.Point(119, 187);
            this.RealK22NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK22NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK22NumUpDown.MonitorModeDependent = false;
            this.RealK22NumUpDown.Name = "RealK22NumUpDown";
            this.RealK22NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK22NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK22NumUpDown.TabIndex = 29;
            this.RealK22NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK22NumUpDown.ValueChanged += new System.EventHandler(this.RealK22NumUpDown_ValueChanged);
            // 
            // RealK21NumUpDown
            // 
            this.RealK21NumUpDown.Location = new System.Drawing.Point(119, 161);
            this.RealK21NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK21NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK21NumUpDown.MonitorModeDependent = false;
            this.RealK21NumUpDown.Name = "RealK21NumUpDown";
            this.RealK21NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK21NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK21NumUpDown.TabIndex = 28;
            this.RealK21NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK21NumUpDown.ValueChanged += new System.EventHandler(this.RealK21NumUpDown_ValueChanged);
            // 
            // RealK12NumUpDown
            // 
            this.RealK12NumUpDown.Location = new System.Drawing.Point(119, 135);
            this.RealK12NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK12NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK12NumUpDown.MonitorModeDependent = false;
            this.RealK12NumUpDown.Name = "RealK12NumUpDown";
            this.RealK12NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK12NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK12NumUpDown.TabIndex = 27;
            this.RealK12NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK12NumUpDown.ValueChanged += new System.EventHandler(this.RealK12NumUpDown_ValueChanged);
            // 
            // RealK11NumUpDown
            // 
            this.RealK11NumUpDown.Location = new System.Drawing.Point(119, 109);
            this.RealK11NumUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.RealK11NumUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.RealK11NumUpDown.MonitorModeDependent = false;
            this.RealK11NumUpDown.Name = "RealK11NumUpDown";
            this.RealK11NumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.RealK11NumUpDown.Size = new System.Drawing.Size(98, 20);
            this.RealK11NumUpDown.TabIndex = 26;
            this.RealK11NumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.RealK11NumUpDown.ValueChanged += new System.EventHandler(this.RealK11NumUpDown_ValueChanged);
            // 
            // SendButton
            // 
            this.SendButton.Location = new System.Drawing.Point(194, 321);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new System.Drawing.Size(75, 23);
            this.SendButton.TabIndex = 25;
            this.SendButton.Text = "Send";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // ReacK22Label
            // 
            this.ReacK22Label.AutoSize = true;
            this.ReacK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK22Label.Location = new System.Drawing.Point(16, 293);
            this.ReacK22Label.Name = "ReacK22Label";
            this.ReacK22Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK22Label.TabIndex = 23;
            this.ReacK22Label.Text = "Reac K22";
            // 
            // ReacK21Label
            // 
            this.ReacK21Label.AutoSize = true;
            this.ReacK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK21Label.Location = new System.Drawing.Point(16, 267);
            this.ReacK21Label.Name = "ReacK21Label";
            this.ReacK21Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK21Label.TabIndex = 21;
            this.ReacK21Label.Text = "Reac K21";
            // 
            // ReacK12Label
            // 
            this.ReacK12Label.AutoSize = true;
            this.ReacK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK12Label.Location = new System.Drawing.Point(16, 241);
            this.ReacK12Label.Name = "ReacK12Label";
            this.ReacK12Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK12Label.TabIndex = 19;
            this.ReacK12Label.Text = "Reac K12";
            // 
            // ReacK11Label
            // 
            this.ReacK11Label.AutoSize = true;
            this.ReacK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.ReacK11Label.Location = new System.Drawing.Point(16, 215);
            this.ReacK11Label.Name = "ReacK11Label";
            this.ReacK11Label.Size = new System.Drawing.Size(55, 13);
            this.ReacK11Label.TabIndex = 17;
            this.ReacK11Label.Text = "Reac K11";
            // 
            // MatrixLabel
            // 
            this.MatrixLabel.AutoSize = true;
            this.MatrixLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.MatrixLabel.Location = new System.Drawing.Point(16, 84);
            this.MatrixLabel.Name = "MatrixLabel";
            this.MatrixLabel.Size = new System.Drawing.Size(57, 13);
            this.MatrixLabel.TabIndex = 16;
            this.MatrixLabel.Text = "Coefficient";
            // 
            // DestinationLabel
            // 
            this.DestinationLabel.AutoSize = true;
            this.DestinationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DestinationLabel.Location = new System.Drawing.Point(16, 57);
            this.DestinationLabel.Name = "DestinationLabel";
            this.DestinationLabel.Size = new System.Drawing.Size(60, 13);
            this.DestinationLabel.TabIndex = 15;
            this.DestinationLabel.Text = "Destination";
            // 
            // MatrixComboBox
            // 
            this.MatrixComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MatrixComboBox.FormattingEnabled = true;
            this.MatrixComboBox.Items.AddRange(new object[] {
            "Meas Bd K1",
            "Meas Bd Ka",
            "Meas Bd Kb"});
            this.MatrixComboBox.Location = new System.Drawing.Point(119, 81);
            this.MatrixComboBox.Name = "MatrixComboBox";
            this.MatrixComboBox.Size = new System.Drawing.Size(150, 21);
            this.MatrixComboBox.TabIndex = 14;
            this.MatrixComboBox.SelectedIndexChanged += new System.EventHandler(this.MatrixComboBox_SelectedIndexChanged);
            // 
            // DestinationComboBox
            // 
            this.DestinationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DestinationComboBox.FormattingEnabled = true;
            this.DestinationComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.DestinationComboBox.Location = new System.Drawing.Point(119, 54);
            this.DestinationComboBox.Name = "DestinationComboBox";
            this.DestinationComboBox.Size = new System.Drawing.Size(150, 21);
            this.DestinationComboBox.TabIndex = 13;
            this.DestinationComboBox.SelectedIndexChanged += new System.EventHandler(this.DestinationComboBox_SelectedIndexChanged);
            // 
            // SourceComboBox
            // 
            this.SourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceComboBox.FormattingEnabled = true;
            this.SourceComboBox.Items.AddRange(new object[] {
            "RAM",
            "EEPROM"});
            this.SourceComboBox.Location = new System.Drawing.Point(119, 27);
            this.SourceComboBox.Name = "SourceComboBox";
            this.SourceComboBox.Size = new System.Drawing.Size(150, 21);
            this.SourceComboBox.TabIndex = 12;
            this.SourceComboBox.SelectedIndexChanged += new System.EventHandler(this.SourceComboBox_SelectedIndexChanged);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SourceLabel.Location = new System.Drawing.Point(16, 30);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(41, 13);
            this.SourceLabel.TabIndex = 11;
            this.SourceLabel.Text = "Source";
            // 
            // ReadButton
            // 
            this.ReadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadButton.Location = new System.Drawing.Point(113, 321);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(75, 23);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "Read";
            this.ReadButton.UseVisualStyleBackColor = false;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // RealK22Label
            // 
            this.RealK22Label.AutoSize = true;
            this.RealK22Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK22Label.Location = new System.Drawing.Point(16, 189);
            this.RealK22Label.Name = "RealK22Label";
            this.RealK22Label.Size = new System.Drawing.Size(51, 13);
            this.RealK22Label.TabIndex = 7;
            this.RealK22Label.Text = "Real K22";
            // 
            // RealK21Label
            // 
            this.RealK21Label.AutoSize = true;
            this.RealK21Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK21Label.Location = new System.Drawing.Point(16, 163);
            this.RealK21Label.Name = "RealK21Label";
            this.RealK21Label.Size = new System.Drawing.Size(51, 13);
            this.RealK21Label.TabIndex = 5;
            this.RealK21Label.Text = "Real K21";
            // 
            // RealK12Label
            // 
            this.RealK12Label.AutoSize = true;
            this.RealK12Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK12Label.Location = new System.Drawing.Point(16, 137);
            this.RealK12Label.Name = "RealK12Label";
            this.RealK12Label.Size = new System.Drawing.Size(51, 13);
            this.RealK12Label.TabIndex = 3;
            this.RealK12Label.Text = "Real K12";
            // 
            // RealK11Label
            // 
            this.RealK11Label.AutoSize = true;
            this.RealK11Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.RealK11Label.Location = new System.Drawing.Point(16, 111);
            this.RealK11Label.Name = "RealK11Label";
            this.RealK11Label.Size = new System.Drawing.Size(51, 13);
            this.RealK11Label.TabIndex = 1;
            this.RealK11Label.Text = "Real K11";
            // 
            // MeasurementCorrectionFactorsControl
            // 
            this.ControlName = "MeasurementCorrectionFactors";
            this.Controls.Add(this.MeasurementCorrectionFactorsGroupBox);
            this.Name = "MeasurementCorrectionFactorsControl";
            this.Size = new System.Drawing.Size(275, 350);
            this.MeasurementCorrectionFactorsGroupBox.ResumeLayout(false);
            this.MeasurementCorrectionFactorsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK22NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK21NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK12NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReacK11NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK22NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK21NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK12NumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RealK11NumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Forms.BaseControls.AEGroupBox MeasurementCorrectionFactorsGroupBox;
        protected Forms.BaseControls.AEButton ReadButton;

        protected Forms.BaseControls.AELabel RealK22Label;
        protected Forms.BaseControls.AELabel RealK21Label;
        protected Forms.BaseControls.AELabel RealK12Label;
        protected Forms.BaseControls.AELabel RealK11Label;

        protected Forms.BaseControls.AEComboBox SourceComboBox;
        protected Forms.BaseControls.AELabel SourceLabel;

        protected Forms.BaseControls.AEButton SendButton;

        protected Forms.BaseControls.AELabel ReacK22Label;
        protected Forms.BaseControls.AELabel ReacK21Label;
        protected Forms.BaseControls.AELabel ReacK12Label;
        protected Forms.BaseControls.AELabel ReacK11Label;
        protected Forms.BaseControls.AELabel MatrixLabel;
        protected Forms.BaseControls.AELabel DestinationLabel;
        protected Forms.BaseControls.AEComboBox MatrixComboBox;
        protected Forms.BaseControls.AEComboBox DestinationComboBox;
        protected Forms.BaseControls.AENumericUpDown ReacK22NumUpDown;
        protected Forms.BaseControls.AENumericUpDown ReacK21NumUpDown;
        protected Forms.BaseControls.AENumericUpDown ReacK12NumUpDown;
        protected Forms.BaseControls.AENumericUpDown ReacK11NumUpDown;
        protected Forms.BaseControls.AENumericUpDown RealK22NumUpDown;
        protected Forms.BaseControls.AENumericUpDown RealK21NumUpDown;
        protected Forms.BaseControls.AENumericUpDown RealK12NumUpDown;
        protected Forms.BaseControls.AENumericUpDown RealK11NumUpDown;
    }
}
