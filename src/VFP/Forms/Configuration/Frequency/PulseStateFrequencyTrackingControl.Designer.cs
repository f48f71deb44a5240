using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    partial class PulseStateFrequencyTrackingControl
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
            this.PulseStateFrequencyTrackingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.TrackingComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.TrackingLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulseStateFrequencyTrackingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PulseStateFrequencyTrackingGroupBox
            // 
            this.PulseStateFrequencyTrackingGroupBox.BorderWidth = 1F;
            this.PulseStateFrequencyTrackingGroupBox.Controls.Add(this.TrackingComboBox);
            this.PulseStateFrequencyTrackingGroupBox.Controls.Add(this.TrackingLabel);
            this.PulseStateFrequencyTrackingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PulseStateFrequencyTrackingGroupBox.Location = new System.Drawing.Point(0, 0);
            this.PulseStateFrequencyTrackingGroupBox.Name = "PulseStateFrequencyTrackingGroupBox";
            this.PulseStateFrequencyTrackingGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PulseStateFrequencyTrackingGroupBox.Size = new System.Drawing.Size(325, 46);
            this.PulseStateFrequencyTrackingGroupBox.TabIndex = 0;
            this.PulseStateFrequencyTrackingGroupBox.TabStop = false;
            this.PulseStateFrequencyTrackingGroupBox.Text = "Pulse State Frequency Tracking";
            // 
            // TrackingComboBox
            // 
            this.TrackingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TrackingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrackingComboBox.FormattingEnabled = true;
            this.TrackingComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.TrackingComboBox.Location = new System.Drawing.Point(222, 17);
            this.TrackingComboBox.MonitorModeDependent = true;
            this.TrackingComboBox.Name = "TrackingComboBox";
            this.TrackingComboBox.Size = new System.Drawing.Size(97, 21);
            this.TrackingComboBox.TabIndex = 2;
            this.TrackingComboBox.SelectedIndexChanged += new System.EventHandler(this.TrackingComboBox_SelectedIndexChanged);
            // 
            // TrackingLabel
            // 
            this.TrackingLabel.AutoSize = true;
            this.TrackingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.TrackingLabel.Location = new System.Drawing.Point(15, 20);
            this.TrackingLabel.Name = "TrackingLabel";
            this.TrackingLabel.Size = new System.Drawing.Size(49, 13);
            this.TrackingLabel.TabIndex = 1;
            this.TrackingLabel.Text = "Tracking";
            // 
            // PulseStateFrequencyTrackingControl
            // 
            this.Controls.Add(this.PulseStateFrequencyTrackingGroupBox);
            this.Name = "PulseStateFrequencyTrackingControl";
            this.Size = new System.Drawing.Size(325, 46);
            this.PulseStateFrequencyTrackingGroupBox.ResumeLayout(false);
            this.PulseStateFrequencyTrackingGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected AEGroupBox PulseStateFrequencyTrackingGroupBox;
        protected AEComboBox TrackingComboBox;
        protected AELabel TrackingLabel;
    }
}
