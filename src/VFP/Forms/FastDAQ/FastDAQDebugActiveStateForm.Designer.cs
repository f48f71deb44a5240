namespace VFP.Forms.FastDAQ
{
    partial class FastDAQDebugActiveStateForm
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
            this.ActiveStateIndicatorCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.FastDAQParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).BeginInit();
            this.SuspendLayout();
            // 
            // VariableListBox
            // 
            this.VariableListBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // AxisMinTextBox
            // 
            this.AxisMinTextBox.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            // 
            // SimpleMonitorUserControl
            // 
            this.SimpleMonitorUserControl.Location = new System.Drawing.Point(9, 578);
            this.SimpleMonitorUserControl.Size = new System.Drawing.Size(1315, 30);
            // 
            // ActiveStateIndicatorCheckBox
            // 
            this.ActiveStateIndicatorCheckBox.AutoSize = true;
            this.ActiveStateIndicatorCheckBox.Location = new System.Drawing.Point(303, 480);
            this.ActiveStateIndicatorCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.ActiveStateIndicatorCheckBox.Name = "ActiveStateIndicatorCheckBox";
            this.ActiveStateIndicatorCheckBox.Size = new System.Drawing.Size(159, 21);
            this.ActiveStateIndicatorCheckBox.TabIndex = 26;
            this.ActiveStateIndicatorCheckBox.Text = "Active State Indicator";
            this.ActiveStateIndicatorCheckBox.UseVisualStyleBackColor = false;
            this.ActiveStateIndicatorCheckBox.CheckedChanged += new System.EventHandler(this.ActiveStateIndicatorCheckBox_CheckedChanged);
            // 
            // FastDAQDebugActiveStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1333, 615);
            this.CloseBox = true;
            this.Controls.Add(this.ActiveStateIndicatorCheckBox);
            this.Margin = new System.Windows.Forms.Padding(16, 11, 16, 11);
            this.Name = "FastDAQDebugActiveStateForm";
            this.Padding = new System.Windows.Forms.Padding(9, 47, 9, 7);
            this.Text = "FastDAQThresholdTriggersDebugActiveStateForm";
            this.Controls.SetChildIndex(this.CollectHiddenDataCheckBox, 0);
            this.Controls.SetChildIndex(this.FastDAQParametersGroupBox, 0);
            this.Controls.SetChildIndex(this.StatusLabel, 0);
            this.Controls.SetChildIndex(this.FastDAQChart, 0);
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
            this.Controls.SetChildIndex(this.ActiveStateIndicatorCheckBox, 0);
            this.FastDAQParametersGroupBox.ResumeLayout(false);
            this.FastDAQParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerPositionNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SampleIntervalNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastDAQChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private VFP.Forms.BaseControls.AECheckBox ActiveStateIndicatorCheckBox;
    }
}
