/*
 * Extends the model-based multi-level pulsing ignition control with a phase angle tolerance that
 * the device stores in tenths of a degree and the editor shows in degrees. Read fetches the
 * tolerance for the current State before the inherited values. Send writes the inherited values
 * first and then the tolerance. The cached currentPhaseAngleTolerance is the baseline for both the
 * bold change font and ValuesAreDifferent.
 */
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public class ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl : ModelBasedMultiLevelPulsingDetuneTenthsIgnitionControl
    {
        private IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle device;

        /// <summary>
        /// Last tolerance read from or accepted by the device, in tenths; it changes only when a
        /// device call returns 0.
        /// </summary>
        protected uint currentPhaseAngleTolerance;

        public ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl()
        {
            InitializeComponent();
        }

        public ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle _device) : base(_device)
        {
            InitializeComponent();

            this.device = _device;
        }

        public override void Read()
        {
            // A nonzero result leaves the editor untouched; a device value of 125 shows as 12.5.
            if (device.GetModelBasedPhaseAngleTolerance(State, ref currentPhaseAngleTolerance) == 0)
            {
                PhaseAngleToleranceNumUpDown.Value = ((decimal)currentPhaseAngleTolerance / 10);
            }
            base.Read();
        }

        public override void Send()
        {
            base.Send();

            // Converts degrees back to tenths, so 12.5 becomes 125; with one decimal place the
            // product is whole before the cast.
            uint newPhaseAngleTolerance = (uint)(PhaseAngleToleranceNumUpDown.Value * 10);

            // No device call is made when nothing changed, and a failed set keeps the old cache
            // and the bold font, so the edit still shows as pending.
            if (currentPhaseAngleTolerance != newPhaseAngleTolerance && device.SetModelBasedPhaseAngleTolerance(State, newPhaseAngleTolerance) == 0)
            {
                currentPhaseAngleTolerance = newPhaseAngleTolerance;
                PhaseAngleToleranceNumUpDown.Font = new System.Drawing.Font(PhaseAngleToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
        }

        public override bool ValuesAreDifferent()
        {
            // Compared in tenths, so 12.5 in the editor matches a cached 125.
            if ((decimal)currentPhaseAngleTolerance != PhaseAngleToleranceNumUpDown.Value * 10)
                return true;

            return base.ValuesAreDifferent();
        }

        protected virtual void PhaseAngleToleranceNumUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            if ((decimal)currentPhaseAngleTolerance != PhaseAngleToleranceNumUpDown.Value * 10)
                PhaseAngleToleranceNumUpDown.Font = new System.Drawing.Font(PhaseAngleToleranceNumUpDown.Font, System.Drawing.FontStyle.Bold);
            else
                PhaseAngleToleranceNumUpDown.Font = new System.Drawing.Font(PhaseAngleToleranceNumUpDown.Font, System.Drawing.FontStyle.Regular);

            OnValuesUpdated();
        }

        protected override void SetEnabledControls()
        {
            base.SetEnabledControls();

            // Tuning mode 0 locks the tolerance editor; any other mode enables it.
            if (currentTuningMode == 0u)
            {
                PhaseAngleToleranceNumUpDown.Enabled = false;
            }
            else
            {
                PhaseAngleToleranceNumUpDown.Enabled = true;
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
            this.PhaseAngleToleranceLabel = new AELabel();
            this.PhaseAngleToleranceNumUpDown = new AENumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDurationNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetuneAngleNumUpDown)).BeginInit();
            this.ModelBasedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhaseAngleToleranceNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ModelBasedGroupBox
            // 
            this.ModelBasedGroupBox.Controls.Add(this.PhaseAngleToleranceLabel);
            this.ModelBasedGroupBox.Controls.Add(this.PhaseAngleToleranceNumUpDown);
            this.ModelBasedGroupBox.Size = new System.Drawing.Size(360, 259);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.TuningModeComboBox, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.ReferenceAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.LoopCoefficientLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.DetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.InitialGammaThresholdLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.GammaReferencePointLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDetuneAngleNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDurationNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDetuneAngleLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.IgnitionDurationLabel, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.PhaseAngleToleranceNumUpDown, 0);
            this.ModelBasedGroupBox.Controls.SetChildIndex(this.PhaseAngleToleranceLabel, 0);
            // 
            // PhaseAngleToleranceLabel
            // 
            this.PhaseAngleToleranceLabel.AutoSize = true;
            this.PhaseAngleToleranceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.PhaseAngleToleranceLabel.Location = new System.Drawing.Point(15, 228);
            this.PhaseAngleToleranceLabel.Name = "PhaseAngleToleranceLabel";
            this.PhaseAngleToleranceLabel.Size = new System.Drawing.Size(152, 13);
            this.PhaseAngleToleranceLabel.TabIndex = 27;
            this.PhaseAngleToleranceLabel.Text = "Phase Angle Tolerance CW (°)";
            // 
            // PhaseAngleToleranceNumUpDown
            // 
            this.PhaseAngleToleranceNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PhaseAngleToleranceNumUpDown.DecimalPlaces = 1;
            this.PhaseAngleToleranceNumUpDown.Location = new System.Drawing.Point(257, 226);
            this.PhaseAngleToleranceNumUpDown.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            65536});
            this.PhaseAngleToleranceNumUpDown.MonitorModeDependent = false;
            this.PhaseAngleToleranceNumUpDown.Name = "PhaseAngleToleranceNumUpDown";
            this.PhaseAngleToleranceNumUpDown.OnlyShowSignificantDecimalPlaces = true;
            this.PhaseAngleToleranceNumUpDown.Size = new System.Drawing.Size(97, 20);
            this.PhaseAngleToleranceNumUpDown.TabIndex = 26;
            this.PhaseAngleToleranceNumUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PhaseAngleToleranceNumUpDown.ValueChanged += new System.EventHandler(this.PhaseAngleToleranceNumUpDown_ValueChanged);
            // 
            // ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl";
            this.Size = new System.Drawing.Size(360, 259);
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDurationNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IgnitionDetuneAngleNumUpDown)).EndInit();
            this.ModelBasedGroupBox.ResumeLayout(false);
            this.ModelBasedGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReferenceAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetuneAngleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoopCoefficientNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialGammaThresholdNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GammaReferencePointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhaseAngleToleranceNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        protected AELabel PhaseAngleToleranceLabel;
        protected AENumericUpDown PhaseAngleToleranceNumUpDown;
    }
}
