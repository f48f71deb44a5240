using VFP.Forms.Common;

namespace VFP.Forms.Configuration.UserCard
{
    partial class UserCardConfigurationControl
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
            this.UserCardConfigurationGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.DualRegulationInputsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DualRegulationInputsLabel = new VFP.Forms.BaseControls.AELabel();
            this.SingleRegulationInputsNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.SingleRegulationInputsLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserCardConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DualRegulationInputsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SingleRegulationInputsNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // UserCardConfigurationGroupBox
            // 
            this.UserCardConfigurationGroupBox.BorderWidth = 1F;
            this.UserCardConfigurationGroupBox.Controls.Add(this.DualRegulationInputsNumUpDown);
            this.UserCardConfigurationGroupBox.Controls.Add(this.DualRegulationInputsLabel);
            this.UserCardConfigurationGroupBox.Controls.Add(this.SingleRegulationInputsNumUpDown);
            this.UserCardConfigurationGroupBox.Controls.Add(this.SingleRegulationInputsLabel);
            this.UserCardConfigurationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardConfigurationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardConfigurationGroupBox.Name = "UserCardConfigurationGroupBox";
            this.UserCardConfigurationGroupBox.Size = new System.Drawing.Size(410, 85);
            this.UserCardConfigurationGroupBox.TabIndex = 1;
            this.UserCardConfigurationGroupBox.TabStop = false;
            this.UserCardConfigurationGroupBox.Text = "User Card Configuration";
            // 
            // DualRegulationInputsNumUpDown
            // 
            this.DualRegulationInputsNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DualRegulationInputsNumUpDown.Location = new System.Drawing.Point(312, 51);
            this.DualRegulationInputsNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.DualRegulationInputsNumUpDown.MonitorModeDependent = false;
            this.DualRegulationInputsNumUpDown.Name = "DualRegulationInputsNumUpDown";
            this.DualRegulationInputsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.DualRegulationInputsNumUpDown.Size = new System.Drawing.Size(92, 20);
            this.DualRegulationInputsNumUpDown.TabIndex = 4;
            this.DualRegulationInputsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DualRegulationInputsNumUpDown.ValueChanged += new System.EventHandler(this.DualRegulationInputsNumUpDown_ValueChanged);
            // 
            // DualRegulationInputsLabel
            // 
            this.DualRegulationInputsLabel.AutoSize = true;
            this.DualRegulationInputsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.DualRegulationInputsLabel.Location = new System.Drawing.Point(17, 53);
            this.DualRegulationInputsLabel.Name = "DualRegulationInputsLabel";
            this.DualRegulationInputsLabel.Size = new System.Drawing.Size(207, 13);
            this.DualRegulationInputsLabel.TabIndex = 3;
            this.DualRegulationInputsLabel.Text = "Dual External Regulation Feedback Inputs";
            // 
            // SingleRegulationInputsNumUpDown
            // 
            this.SingleRegulationInputsNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SingleRegulationInputsNumUpDown.Location = new System.Drawing.Point(312, 25);
            this.SingleRegulationInputsNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.SingleRegulationInputsNumUpDown.MonitorModeDependent = false;
            this.SingleRegulationInputsNumUpDown.Name = "SingleRegulationInputsNumUpDown";
            this.SingleRegulationInputsNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.SingleRegulationInputsNumUpDown.Size = new System.Drawing.Size(92, 20);
            this.SingleRegulationInputsNumUpDown.TabIndex = 2;
            this.SingleRegulationInputsNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SingleRegulationInputsNumUpDown.ValueChanged += new System.EventHandler(this.SingleRegulationInputsNumUpDown_ValueChanged);
            // 
            // SingleRegulationInputsLabel
            // 
            this.SingleRegulationInputsLabel.AutoSize = true;
            this.SingleRegulationInputsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.SingleRegulationInputsLabel.Location = new System.Drawing.Point(17, 27);
            this.SingleRegulationInputsLabel.Name = "SingleRegulationInputsLabel";
            this.SingleRegulationInputsLabel.Size = new System.Drawing.Size(214, 13);
            this.SingleRegulationInputsLabel.TabIndex = 1;
            this.SingleRegulationInputsLabel.Text = "Single External Regulation Feedback Inputs";
            // 
            // UserCardConfigurationControl
            // 
            this.Controls.Add(this.UserCardConfigurationGroupBox);
            this.Name = "UserCardConfigurationControl";
            this.Size = new System.Drawing.Size(410, 85);
            this.UserCardConfigurationGroupBox.ResumeLayout(false);
            this.UserCardConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DualRegulationInputsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SingleRegulationInputsNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox UserCardConfigurationGroupBox;
        protected VFP.Forms.BaseControls.AELabel SingleRegulationInputsLabel;
        private BaseControls.AENumericUpDown DualRegulationInputsNumUpDown;
        protected BaseControls.AELabel DualRegulationInputsLabel;
        private BaseControls.AENumericUpDown SingleRegulationInputsNumUpDown;
    }
}
