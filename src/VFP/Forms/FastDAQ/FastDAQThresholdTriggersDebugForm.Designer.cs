namespace VFP.Forms.FastDAQ
{
    partial class FastDAQThresholdTriggersDebugForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DebugModeCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerThresholdNumUpDown)).BeginInit();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // TriggerThresholdNumUpDown
            // 
            this.TriggerThresholdNumUpDown.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // TriggerPositionNumUpDown
            // 
            this.TriggerPositionNumUpDown.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // SampleIntervalNumUpDown
            // 
            this.SampleIntervalNumUpDown.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            // 
            // VariableListBox
            // 
            this.VariableListBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(12, 893);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(2345, 30);
            // 
            // DebugModeCheckBox
            // 
            this.DebugModeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DebugModeCheckBox.AutoSize = true;
            this.DebugModeCheckBox.Location = new System.Drawing.Point(303, 460);
            this.DebugModeCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DebugModeCheckBox.Name = "DebugModeCheckBox";
            this.DebugModeCheckBox.Size = new System.Drawing.Size(107, 21);
            this.DebugModeCheckBox.TabIndex = 25;
            this.DebugModeCheckBox.Text = "Debug Mode";
            this.DebugModeCheckBox.UseVisualStyleBackColor = false;
            this.DebugModeCheckBox.CheckedChanged += new System.EventHandler(this.DebugModeCheckBox_CheckedChanged);
            // 
            // FastDAQThresholdTriggersDebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseBox = true;
            this.Controls.Add(this.DebugModeCheckBox);
            this.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            this.Name = "FastDAQThresholdTriggersDebugForm";
            this.Padding = new System.Windows.Forms.Padding(12, 58, 12, 9);
            this.Text = "FastDAQThresholdTriggersDebugForm";
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.HorizontalChartScrollbar, 0);
            this.Controls.SetChildIndex(this.FastDAQProgressBar, 0);
            this.Controls.SetChildIndex(this.VariableListBox, 0);
            this.Controls.SetChildIndex(this.HideShowVariableButton, 0);
            this.Controls.SetChildIndex(this.MoveToAxisButton, 0);
            this.Controls.SetChildIndex(this.RestoreAxisBoundsButton, 0);
            this.Controls.SetChildIndex(this.SimpleMonitorUserControl, 0);
            this.Controls.SetChildIndex(this.ReadLastCollectedDataButton, 0);
            this.Controls.SetChildIndex(this.InfoButton, 0);
            this.Controls.SetChildIndex(this.AxisMinTextBox, 0);
            this.Controls.SetChildIndex(this.ManuallyEditAxisMinCheckBox, 0);
            this.Controls.SetChildIndex(this.DebugModeCheckBox, 0);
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
        protected VFP.Forms.BaseControls.AECheckBox DebugModeCheckBox;
    }
}
