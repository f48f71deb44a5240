/*
 * Shows a phase angle in degrees. It asks the device for either the tuning-plane angle or the
 * output angle, depending on the device's reading mode. UpdateControl passes the work to Read on
 * the UI thread. Read maps State to 0 or 1, makes one call and writes the angle with one decimal
 * when that call returns 0. The caption stays "Phase Angle" in both modes.
 */
using System;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Forms.Main.Input;

namespace VFP.Forms.Main.Readout
{
    /// <summary>
    /// Readout of the phase angle at the sensor or at the tuning plane, as the device reads it (PhaseAngleReadingMode).
    /// </summary>
    public class PhaseReadoutSingleDualPulsingTuningPlaneControl : UserControl, ITimedUpdateControl
    {
        /// <summary>
        /// Supplies the reading mode and both angle calls; only the second constructor sets it.
        /// </summary>
        private IPhaseReadoutSingleDualPulsingTuningPlane device;

        private System.ComponentModel.IContainer components = null;
        protected AEGroupBox MainGroupBox;
        protected AELabel PhaseLabel;
        protected AELabel PhaseValueLabel;
        protected AELabel PhaseUnitLabel;

        /// <summary>
        /// 0 shows the State0 readings, any other value the general ones.
        /// </summary>
        public int State { get; set; } = -1;

        public PhaseReadoutSingleDualPulsingTuningPlaneControl()
        {
            InitializeComponent();
        }

        public PhaseReadoutSingleDualPulsingTuningPlaneControl(IPhaseReadoutSingleDualPulsingTuningPlane _device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// A value stays as it is when it was not read.
        /// </summary>
        public virtual void UpdateControl()
        {
            if (InvokeRequired)
            {
                // Queues Read on the control's thread without waiting, so the label is only
                // changed on that thread.
                BeginInvoke((MethodInvoker)(() => Read()));
                return;
            }
            Read();
        }

        protected virtual void Read()
        {
            float angle;
            // Only State 0 passes 0; the default -1 and every other value pass 1.
            int state = State == 0 ? 0 : 1;
            // The mode is checked on each call, so a mode change takes effect at the next update.
            int result = device.PhaseAngleReadingMode == PhaseAngleMode.TuningPlane ? device.GetTuningPlanePhaseAngle(state, out angle) : device.GetOutputPhaseAngle(state, out angle);
            // Any non-zero result leaves the previous text in place.
            if (result == 0)
            {
                // The angle arrives as a float, not as raw bytes, so 12.34 shows as "12.3".
                PhaseValueLabel.Text = angle.ToString("F1");
            }
        }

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
            this.MainGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PhaseLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseValueLabel = new VFP.Forms.BaseControls.AELabel();
            this.PhaseUnitLabel = new VFP.Forms.BaseControls.AELabel();
            this.MainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroupBox
            // 
            this.MainGroupBox.BorderWidth = 1F;
            this.MainGroupBox.Controls.Add(this.PhaseLabel);
            this.MainGroupBox.Controls.Add(this.PhaseValueLabel);
            this.MainGroupBox.Controls.Add(this.PhaseUnitLabel);
            this.MainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MainGroupBox.Name = "MainGroupBox";
            this.MainGroupBox.Size = new System.Drawing.Size(370, 44);
            this.MainGroupBox.TabIndex = 0;
            this.MainGroupBox.TabStop = false;
            // 
            // PhaseLabel
            // 
            this.PhaseLabel.AutoSize = true;
            this.PhaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhaseLabel.Location = new System.Drawing.Point(5, 11);
            this.PhaseLabel.Name = "PhaseLabel";
            this.PhaseLabel.Text = "Phase Angle";
            // 
            // PhaseValueLabel
            // 
            this.PhaseValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseValueLabel.BackColor = System.Drawing.Color.White;
            this.PhaseValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PhaseValueLabel.Location = new System.Drawing.Point(240, 8);
            this.PhaseValueLabel.Name = "PhaseValueLabel";
            this.PhaseValueLabel.Size = new System.Drawing.Size(72, 23);
            this.PhaseValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PhaseUnitLabel
            // 
            this.PhaseUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseUnitLabel.AutoSize = true;
            this.PhaseUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhaseUnitLabel.Location = new System.Drawing.Point(318, 11);
            this.PhaseUnitLabel.Name = "PhaseUnitLabel";
            this.PhaseUnitLabel.Text = "Degrees";
            // 
            // PhaseReadoutSingleDualPulsingTuningPlaneControl
            // 
            this.Controls.Add(this.MainGroupBox);
            this.Name = "PhaseReadoutSingleDualPulsingTuningPlaneControl";
            this.Size = new System.Drawing.Size(370, 44);
            this.MainGroupBox.ResumeLayout(false);
            this.MainGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
