using VFP.Forms.Common;

namespace VFP.Forms.Technical.ControlLoop
{
    partial class DACSliderTripleControl
    {
        private System.ComponentModel.IContainer components = null;

        protected BaseControls.AELabel Inverter3Label;
        protected BaseControls.AENumericUpDown DAC3NumUpDown;
        protected BaseControls.AEScrollBar DAC3ScrollBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Inverter3Label = new VFP.Forms.BaseControls.AELabel();
            this.DAC3NumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.DAC3ScrollBar = new VFP.Forms.BaseControls.AEScrollBar();
            ((System.ComponentModel.ISupportInitialize)(this.DAC2NumUpDown)).BeginInit();
            this.DACGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DACNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DAC3NumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // Inverter2Label
            // 
            this.Inverter2Label.AutoSize = true;
            this.Inverter2Label.Location = new System.Drawing.Point(19, 52);
            this.Inverter2Label.Size = new System.Drawing.Size(0, 13);
            // 
            // DACGroupBox
            // 
            this.DACGroupBox.Controls.Add(this.Inverter3Label);
            this.DACGroupBox.Controls.Add(this.DAC3NumUpDown);
            this.DACGroupBox.Controls.Add(this.DAC3ScrollBar);
            this.DACGroupBox.Size = new System.Drawing.Size(255, 165);
            this.DACGroupBox.Controls.SetChildIndex(this.DAC2ScrollBar, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.DAC2NumUpDown, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.Inverter2Label, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.InverterLabel, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.DACScrollBar, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.ReadButton, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.DACNumUpDown, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.DAC3ScrollBar, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.DAC3NumUpDown, 0);
            this.DACGroupBox.Controls.SetChildIndex(this.Inverter3Label, 0);
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(174, 136);
            // 
            // Inverter3Label
            // 
            this.Inverter3Label.AutoSize = true;
            this.Inverter3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.Inverter3Label.Location = new System.Drawing.Point(19, 88);
            this.Inverter3Label.Name = "Inverter3Label";
            this.Inverter3Label.Size = new System.Drawing.Size(0, 13);
            this.Inverter3Label.TabIndex = 10;
            // 
            // DAC3NumUpDown
            // 
            this.DAC3NumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DAC3NumUpDown.Location = new System.Drawing.Point(174, 102);
            this.DAC3NumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.DAC3NumUpDown.MonitorModeDependent = true;
            this.DAC3NumUpDown.Name = "DAC3NumUpDown";
            this.DAC3NumUpDown.Size = new System.Drawing.Size(75, 20);
            this.DAC3NumUpDown.TabIndex = 9;
            this.DAC3NumUpDown.ValueChanged += new System.EventHandler(this.DAC3NumUpDown_ValueChanged);
            // 
            // DAC3ScrollBar
            // 
            this.DAC3ScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DAC3ScrollBar.Location = new System.Drawing.Point(7, 102);
            this.DAC3ScrollBar.Maximum = 65535;
            this.DAC3ScrollBar.MonitorModeDependent = true;
            this.DAC3ScrollBar.Name = "DAC3ScrollBar";
            this.DAC3ScrollBar.Orientation = VFP.Forms.BaseControls.ScrollBarOrientation.Horizontal;
            this.DAC3ScrollBar.Size = new System.Drawing.Size(161, 19);
            this.DAC3ScrollBar.TabIndex = 8;
            this.DAC3ScrollBar.ValueChanged += new System.EventHandler(this.DAC3ScrollBar_ValueChanged);
            // 
            // DACSliderTripleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DACSliderTripleControl";
            this.Size = new System.Drawing.Size(255, 165);
            ((System.ComponentModel.ISupportInitialize)(this.DAC2NumUpDown)).EndInit();
            this.DACGroupBox.ResumeLayout(false);
            this.DACGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DACNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DAC3NumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
