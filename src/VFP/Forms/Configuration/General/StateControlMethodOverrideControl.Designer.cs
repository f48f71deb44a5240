namespace VFP.Forms.Configuration.General
{
    partial class StateControlMethodOverrideControl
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
            this.StateControlMethodOverrideGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ValueModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.OverrideThresholdNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.OverrideThresholdLabel = new VFP.Forms.BaseControls.AELabel();
            this.StateControlMethodOverrideGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideThresholdNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StateControlMethodOverrideGroupBox
            // 
            this.StateControlMethodOverrideGroupBox.BorderWidth = 1F;
            this.StateControlMethodOverrideGroupBox.Controls.Add(this.ValueModeComboBox);
            this.StateControlMethodOverrideGroupBox.Controls.Add(this.OverrideThresholdNumUpDown);
            this.StateControlMethodOverrideGroupBox.Controls.Add(this.OverrideThresholdLabel);
            this.StateControlMethodOverrideGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StateControlMethodOverrideGroupBox.Location = new System.Drawing.Point(0, 0);
            this.StateControlMethodOverrideGroupBox.Name = "StateControlMethodOverrideGroupBox";
            this.StateControlMethodOverrideGroupBox.Size = new System.Drawing.Size(366, 88);
            this.StateControlMethodOverrideGroupBox.TabIndex = 0;
            this.StateControlMethodOverrideGroupBox.TabStop = false;
            this.StateControlMethodOverrideGroupBox.Text = "State Control Method Override";
            // 
            // ValueModeComboBox
            // 
            this.ValueModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ValueModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ValueModeComboBox.FormattingEnabled = true;
            this.ValueModeComboBox.Items.AddRange(new object[] {
            "Watts",
            "Percentage"});
            this.ValueModeComboBox.Location = new System.Drawing.Point(239, 51);
            this.ValueModeComboBox.Name = "ValueModeComboBox";
            this.ValueModeComboBox.Size = new System.Drawing.Size(121, 23);
            this.ValueModeComboBox.TabIndex = 1;
            this.ValueModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ValueModeComboBox_SelectedIndexChanged);
            // 
            // OverrideThresholdNumUpDown
            // 
            this.OverrideThresholdNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OverrideThresholdNumUpDown.DecimalPlaces = 1;
            this.OverrideThresholdNumUpDown.Location = new System.Drawing.Point(240, 25);
            this.OverrideThresholdNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.OverrideThresholdNumUpDown.MonitorModeDependent = false;
            this.OverrideThresholdNumUpDown.Name = "OverrideThresholdNumUpDown";
            this.OverrideThresholdNumUpDown.OnlyShowSignificantDecimalPlaces = false;
            this.OverrideThresholdNumUpDown.Size = new System.Drawing.Size(120, 22);
            this.OverrideThresholdNumUpDown.TabIndex = 1;
            this.OverrideThresholdNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OverrideThresholdNumUpDown.ValueChanged += new System.EventHandler(this.SetpointChangeMaskTimeNumUpDown_ValueChanged);
            // 
            // OverrideThresholdLabel
            // 
            this.OverrideThresholdLabel.AutoSize = true;
            this.OverrideThresholdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.OverrideThresholdLabel.Location = new System.Drawing.Point(12, 27);
            this.OverrideThresholdLabel.Name = "OverrideThresholdLabel";
            this.OverrideThresholdLabel.Size = new System.Drawing.Size(131, 17);
            this.OverrideThresholdLabel.TabIndex = 0;
            this.OverrideThresholdLabel.Text = "Override Threshold";
            // 
            // StateControlMethodOverrideControl
            // 
            this.Controls.Add(this.StateControlMethodOverrideGroupBox);
            this.Name = "StateControlMethodOverrideControl";
            this.Size = new System.Drawing.Size(366, 88);
            this.StateControlMethodOverrideGroupBox.ResumeLayout(false);
            this.StateControlMethodOverrideGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OverrideThresholdNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox StateControlMethodOverrideGroupBox;
        protected BaseControls.AENumericUpDown OverrideThresholdNumUpDown;
        protected BaseControls.AELabel OverrideThresholdLabel;
        private BaseControls.AEComboBox ValueModeComboBox;
    }
}
