using VFP.Forms.Common;

namespace VFP.Forms.Configuration.UserCard
{
    partial class UserReadbackFilterConfigControl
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
            this.UserCardGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.ReadbackFilterTimeConstantNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.FastUserReadBackCheckBox = new VFP.Forms.BaseControls.AECheckBox();
            this.UserReadBackLabel = new VFP.Forms.BaseControls.AELabel();
            this.UserCardGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReadbackFilterTimeConstantNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // UserCardGroupBox
            // 
            this.UserCardGroupBox.BorderWidth = 1F;
            this.UserCardGroupBox.Controls.Add(this.ReadbackFilterTimeConstantNumUpDown);
            this.UserCardGroupBox.Controls.Add(this.FastUserReadBackCheckBox);
            this.UserCardGroupBox.Controls.Add(this.UserReadBackLabel);
            this.UserCardGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserCardGroupBox.Location = new System.Drawing.Point(0, 0);
            this.UserCardGroupBox.Name = "UserCardGroupBox";
            this.UserCardGroupBox.Size = new System.Drawing.Size(410, 76);
            this.UserCardGroupBox.TabIndex = 1;
            this.UserCardGroupBox.TabStop = false;
            this.UserCardGroupBox.Text = "User ReadBack Filter Configuration";
            // 
            // ReadbackFilterTimeConstantNumUpDown
            // 
            this.ReadbackFilterTimeConstantNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReadbackFilterTimeConstantNumUpDown.Location = new System.Drawing.Point(310, 14);
            this.ReadbackFilterTimeConstantNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.ReadbackFilterTimeConstantNumUpDown.MonitorModeDependent = false;
            this.ReadbackFilterTimeConstantNumUpDown.Name = "ReadbackFilterTimeConstantNumUpDown";
            this.ReadbackFilterTimeConstantNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.ReadbackFilterTimeConstantNumUpDown.Size = new System.Drawing.Size(83, 20);
            this.ReadbackFilterTimeConstantNumUpDown.TabIndex = 4;
            this.ReadbackFilterTimeConstantNumUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.ReadbackFilterTimeConstantNumUpDown.ValueChanged += new System.EventHandler(this.UserReadBackNumUpDown_ValueChanged);
            // 
            // FastUserReadBackCheckBox
            // 
            this.FastUserReadBackCheckBox.AutoSize = true;
            this.FastUserReadBackCheckBox.Location = new System.Drawing.Point(36, 41);
            this.FastUserReadBackCheckBox.Name = "FastUserReadBackCheckBox";
            this.FastUserReadBackCheckBox.Size = new System.Drawing.Size(189, 17);
            this.FastUserReadBackCheckBox.TabIndex = 2;
            this.FastUserReadBackCheckBox.Text = "Fast User Readback DAC Updates";
            this.FastUserReadBackCheckBox.UseVisualStyleBackColor = true;
            this.FastUserReadBackCheckBox.CheckedChanged += new System.EventHandler(this.FastUserReadBackCheckBox_CheckedChanged);
            // 
            // UserReadBackLabel
            // 
            this.UserReadBackLabel.AutoSize = true;
            this.UserReadBackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.UserReadBackLabel.Location = new System.Drawing.Point(19, 16);
            this.UserReadBackLabel.Name = "UserReadBackLabel";
            this.UserReadBackLabel.Size = new System.Drawing.Size(198, 13);
            this.UserReadBackLabel.TabIndex = 0;
            this.UserReadBackLabel.Text = "User Readback Filter Time Constant (μs)";
            // 
            // UserReadbackFilterConfigControl
            // 
            this.Controls.Add(this.UserCardGroupBox);
            this.Name = "UserReadbackFilterConfigControl";
            this.Size = new System.Drawing.Size(410, 76);
            this.UserCardGroupBox.ResumeLayout(false);
            this.UserCardGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReadbackFilterTimeConstantNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected VFP.Forms.BaseControls.AEGroupBox UserCardGroupBox;
        protected BaseControls.AENumericUpDown ReadbackFilterTimeConstantNumUpDown;
        protected BaseControls.AECheckBox FastUserReadBackCheckBox;
        protected BaseControls.AELabel UserReadBackLabel;
    }
}
