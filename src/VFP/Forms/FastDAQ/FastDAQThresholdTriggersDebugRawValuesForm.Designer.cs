namespace VFP.Forms.FastDAQ
{
    partial class FastDAQThresholdTriggersDebugRawValuesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VFP.Forms.BaseControls.AEButton SetToRawButton;
        private VFP.Forms.BaseControls.AEButton SetAllToRawButton;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && device != null)
            {
                foreach (FastDAQVariable variable in device.FastDAQVariables)
                    if (variable is IRawFastDAQVar)
                        (variable as IRawFastDAQVar).GetRawDataChanged -= Variable_GetRawDataChanged;
            }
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
            this.SetToRawButton = new VFP.Forms.BaseControls.AEButton();
            this.SetAllToRawButton = new VFP.Forms.BaseControls.AEButton();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).BeginInit();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // HorizontalChartScrollbar
            // 
            this.HorizontalChartScrollbar.Size = new System.Drawing.Size(1227, 19);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Size = new System.Drawing.Size(285, 108);
            // 
            // HideShowVariableButton
            // 
            this.HideShowVariableButton.Location = new System.Drawing.Point(8, 512);
            // 
            // MoveToAxisButton
            // 
            this.MoveToAxisButton.Location = new System.Drawing.Point(111, 512);
            // 
            // SetToRawButton
            // 
            this.SetToRawButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SetToRawButton.Enabled = false;
            this.SetToRawButton.Location = new System.Drawing.Point(8, 547);
            this.SetToRawButton.Name = "SetToRawButton";
            this.SetToRawButton.Size = new System.Drawing.Size(130, 28);
            this.SetToRawButton.TabIndex = 25;
            this.SetToRawButton.Text = "Set To Raw";
            this.SetToRawButton.UseVisualStyleBackColor = false;
            this.SetToRawButton.Click += new System.EventHandler(this.SetToRawButton_Click);
            // 
            // SetAllToRawButton
            // 
            this.SetAllToRawButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SetAllToRawButton.Location = new System.Drawing.Point(144, 547);
            this.SetAllToRawButton.Name = "SetAllToRawButton";
            this.SetAllToRawButton.Size = new System.Drawing.Size(149, 28);
            this.SetAllToRawButton.TabIndex = 26;
            this.SetAllToRawButton.Text = "Set All To Raw";
            this.SetAllToRawButton.UseVisualStyleBackColor = false;
            this.SetAllToRawButton.Click += new System.EventHandler(this.SetAllToRawButton_Click);
            // 
            // FastDAQThresholdTriggersRawValuesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Controls.Add(this.SetAllToRawButton);
            this.Controls.Add(this.SetToRawButton);
            this.Name = "FastDAQThresholdTriggersRawValuesForm";
            this.Text = "FastDAQRawValuesForm";
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.HorizontalChartScrollbar, 0);
            this.Controls.SetChildIndex(this.FastDAQProgressBar, 0);
            this.Controls.SetChildIndex(this.VariableListBox, 0);
            this.Controls.SetChildIndex(this.HideShowVariableButton, 0);
            this.Controls.SetChildIndex(this.MoveToAxisButton, 0);
            this.Controls.SetChildIndex(this.RestoreAxisBoundsButton, 0);
            this.Controls.SetChildIndex(this.ReadLastCollectedDataButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.AxisMinTextBox, 0);
            this.Controls.SetChildIndex(this.ManuallyEditAxisMinCheckBox, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
            this.Controls.SetChildIndex(this.SetToRawButton, 0);
            this.Controls.SetChildIndex(this.SetAllToRawButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).EndInit();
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
