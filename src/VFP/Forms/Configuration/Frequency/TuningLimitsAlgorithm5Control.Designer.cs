using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency {
    partial class TuningLimitsAlgorithm5Control {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent() {
			this.TuningLimitsGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
			this.LimitModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
			this.TuningTimeoutLabel = new VFP.Forms.BaseControls.AELabel();
			this.VSWRLowLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.VSWRLowLimitLabel = new VFP.Forms.BaseControls.AELabel();
			this.GammaLowLimitNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
			this.GammaLowLimitLabel = new VFP.Forms.BaseControls.AELabel();
			this.TuningLimitsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VSWRLowLimitNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GammaLowLimitNumUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// TuningLimitsGroupBox
			// 
			this.TuningLimitsGroupBox.BorderWidth = 1;
			this.TuningLimitsGroupBox.Controls.Add(this.LimitModeComboBox);
			this.TuningLimitsGroupBox.Controls.Add(this.TuningTimeoutLabel);
			this.TuningLimitsGroupBox.Controls.Add(this.VSWRLowLimitNumUpDown);
			this.TuningLimitsGroupBox.Controls.Add(this.VSWRLowLimitLabel);
			this.TuningLimitsGroupBox.Controls.Add(this.GammaLowLimitNumUpDown);
			this.TuningLimitsGroupBox.Controls.Add(this.GammaLowLimitLabel);
			this.TuningLimitsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TuningLimitsGroupBox.Location = new System.Drawing.Point(0, 0);
			this.TuningLimitsGroupBox.Name = "TuningLimitsGroupBox";
			this.TuningLimitsGroupBox.Size = new System.Drawing.Size(346, 109);
			this.TuningLimitsGroupBox.TabIndex = 1;
			this.TuningLimitsGroupBox.TabStop = false;
			this.TuningLimitsGroupBox.Text = "Tuning Limits";
			// 
			// LimitModeComboBox
			// 
			this.LimitModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LimitModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LimitModeComboBox.FormattingEnabled = true;
			this.LimitModeComboBox.Items.AddRange(new object[] {
            "VSWR",
            "Gamma"});
			this.LimitModeComboBox.Location = new System.Drawing.Point(243, 78);
			this.LimitModeComboBox.Name = "LimitModeComboBox";
			this.LimitModeComboBox.Size = new System.Drawing.Size(97, 23);
			this.LimitModeComboBox.TabIndex = 10;
			this.LimitModeComboBox.SelectedIndexChanged += new System.EventHandler(this.LimitModeComboBox_SelectedIndexChanged);
			// 
			// TuningTimeoutLabel
			// 
			this.TuningTimeoutLabel.AutoSize = true;
			this.TuningTimeoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.TuningTimeoutLabel.Location = new System.Drawing.Point(15, 78);
			this.TuningTimeoutLabel.Name = "TuningTimeoutLabel";
			this.TuningTimeoutLabel.Size = new System.Drawing.Size(76, 17);
			this.TuningTimeoutLabel.TabIndex = 9;
			this.TuningTimeoutLabel.Text = "Limit Mode";
			// 
			// VSWRLowLimitNumUpDown
			// 
			this.VSWRLowLimitNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.VSWRLowLimitNumUpDown.Location = new System.Drawing.Point(243, 50);
			this.VSWRLowLimitNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.VSWRLowLimitNumUpDown.MonitorModeDependent = true;
			this.VSWRLowLimitNumUpDown.Name = "VSWRLowLimitNumUpDown";
			this.VSWRLowLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.VSWRLowLimitNumUpDown.Size = new System.Drawing.Size(97, 22);
			this.VSWRLowLimitNumUpDown.TabIndex = 8;
			this.VSWRLowLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.VSWRLowLimitNumUpDown.ValueChanged += new System.EventHandler(this.VSWRLowLimitNumUpDown_ValueChanged);
			// 
			// VSWRLowLimitLabel
			// 
			this.VSWRLowLimitLabel.AutoSize = true;
			this.VSWRLowLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.VSWRLowLimitLabel.Location = new System.Drawing.Point(15, 52);
			this.VSWRLowLimitLabel.Name = "VSWRLowLimitLabel";
			this.VSWRLowLimitLabel.Size = new System.Drawing.Size(111, 17);
			this.VSWRLowLimitLabel.TabIndex = 7;
			this.VSWRLowLimitLabel.Text = "VSWR Low Limit";
			// 
			// GammaLowLimitNumUpDown
			// 
			this.GammaLowLimitNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.GammaLowLimitNumUpDown.Location = new System.Drawing.Point(243, 22);
			this.GammaLowLimitNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.GammaLowLimitNumUpDown.MonitorModeDependent = true;
			this.GammaLowLimitNumUpDown.Name = "GammaLowLimitNumUpDown";
			this.GammaLowLimitNumUpDown.OnlyShowSignificantDecimalPlaces = true;
			this.GammaLowLimitNumUpDown.Size = new System.Drawing.Size(97, 22);
			this.GammaLowLimitNumUpDown.TabIndex = 4;
			this.GammaLowLimitNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.GammaLowLimitNumUpDown.ValueChanged += new System.EventHandler(this.GammaLowLimitNumUpDown_ValueChanged);
			// 
			// GammaLowLimitLabel
			// 
			this.GammaLowLimitLabel.AutoSize = true;
			this.GammaLowLimitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.GammaLowLimitLabel.Location = new System.Drawing.Point(15, 24);
			this.GammaLowLimitLabel.Name = "GammaLowLimitLabel";
			this.GammaLowLimitLabel.Size = new System.Drawing.Size(119, 17);
			this.GammaLowLimitLabel.TabIndex = 3;
			this.GammaLowLimitLabel.Text = "Gamma Low Limit";
			// 
			// TuningLimitsAlgorithm5Control
			// 
			this.Controls.Add(this.TuningLimitsGroupBox);
			this.Name = "TuningLimitsAlgorithm5Control";
			this.Size = new System.Drawing.Size(346, 109);
			this.TuningLimitsGroupBox.ResumeLayout(false);
			this.TuningLimitsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VSWRLowLimitNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GammaLowLimitNumUpDown)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        protected BaseControls.AEGroupBox TuningLimitsGroupBox;
        protected BaseControls.AENumericUpDown GammaLowLimitNumUpDown;
        protected BaseControls.AELabel GammaLowLimitLabel;
        protected BaseControls.AENumericUpDown VSWRLowLimitNumUpDown;
        protected BaseControls.AELabel VSWRLowLimitLabel;
        protected BaseControls.AELabel TuningTimeoutLabel;
        private BaseControls.AEComboBox LimitModeComboBox;
    }
}
