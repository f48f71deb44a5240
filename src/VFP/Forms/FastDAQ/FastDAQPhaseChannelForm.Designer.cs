namespace VFP.Forms.FastDAQ
{
    partial class FastDAQPhaseChannelForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected VFP.Forms.BaseControls.AELabel DataChannelLabel;
        private VFP.Forms.BaseControls.AEComboBox DataChannelComboBox;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataChannelLabel = new VFP.Forms.BaseControls.AELabel();
            this.DataChannelComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // FastDAQParametersGroupBox
            // 
            this.FastDAQParametersGroupBox.Controls.Add(this.DataChannelComboBox);
            this.FastDAQParametersGroupBox.Controls.Add(this.DataChannelLabel);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.AutoSaveCSVCheckBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.OpenFastDAQFolderButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerSourceLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SampleIntervalLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerPositionLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerModeLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.MemoryLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.LoadLastRunSettingsButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerSourceComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SampleIntervalNumUpDown, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerPositionNumUpDown, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerModeComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.TriggerMemoryModeComboBox, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.ForceTriggerButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.RunStopButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.SaveCSVButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.LoadCSVButton, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.DataChannelLabel, 0);
            this.FastDAQParametersGroupBox.Controls.SetChildIndex(this.DataChannelComboBox, 0);
            // 
            // TriggerPositionNumUpDown
            // 
            this.TriggerPositionNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // SampleIntervalNumUpDown
            // 
            this.SampleIntervalNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Margin = new System.Windows.Forms.Padding(5);
            this.VariableListBox.Size = new System.Drawing.Size(285, 121);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Margin = new System.Windows.Forms.Padding(5);
            // 
            // ManuallyEditAxisMinCheckBox
            // 
            this.ManuallyEditAxisMinCheckBox.Location = new System.Drawing.Point(47, 342);
            this.ManuallyEditAxisMinCheckBox.Margin = new System.Windows.Forms.Padding(5);
            // 
            // LoadLastRunSettingsButton
            // 
            this.LoadLastRunSettingsButton.Location = new System.Drawing.Point(5, 106);
            this.LoadLastRunSettingsButton.Margin = new System.Windows.Forms.Padding(5);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(9, 578);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(1315, 30);
            // 
            // DataChannelLabel
            // 
            this.DataChannelLabel.AutoSize = true;
            this.DataChannelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DataChannelLabel.Location = new System.Drawing.Point(373, 76);
            this.DataChannelLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DataChannelLabel.Name = "DataChannelLabel";
            this.DataChannelLabel.Size = new System.Drawing.Size(94, 17);
            this.DataChannelLabel.TabIndex = 18;
            this.DataChannelLabel.Text = "Data Channel";
            // 
            // DataChannelComboBox
            // 
            this.DataChannelComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataChannelComboBox.FormattingEnabled = true;
            this.DataChannelComboBox.Items.AddRange(new object[] {
            "Output Phase",
            "Tuning Phase"});
            this.DataChannelComboBox.Location = new System.Drawing.Point(515, 73);
            this.DataChannelComboBox.Name = "DataChannelComboBox";
            this.DataChannelComboBox.Size = new System.Drawing.Size(165, 23);
            this.DataChannelComboBox.TabIndex = 27;
            this.DataChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.DataChannelComboBox_SelectedIndexChanged);
            // 
            // FastDAQPhaseChannelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Margin = new System.Windows.Forms.Padding(12, 9, 12, 9);
            this.Name = "FastDAQPhaseChannelForm";
            this.Padding = new System.Windows.Forms.Padding(9, 47, 9, 7);
            this.Text = "FastDAQThresholdTriggersForm";
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
