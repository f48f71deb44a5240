/*
 * Variant of the model-based multi-level pulsing panel whose device takes a signed detune angle in
 * tenths, while the spinner shows it with one decimal place. Send, Read, ValuesAreDifferent and
 * the detune change handler are replaced rather than extended, so this class handles every field
 * itself and scales the detune by 10 at each boundary. The cached fields inherited from the base
 * hold what the device last confirmed. A field is written only when its control differs from the
 * cache, and the cache is updated only when the device call returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public class ModelBasedMutliLevelPulsingDetuneTenthsControl : ModelBasedMultiLevelPulsingControl
    {
        private IModelBasedMultiLevelPulsingDetuneTenths device;

        private IContainer components = null;

        public ModelBasedMutliLevelPulsingDetuneTenthsControl()
        {
            InitializeComponent();
        }

        public ModelBasedMutliLevelPulsingDetuneTenthsControl(IModelBasedMultiLevelPulsingDetuneTenths _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Send()
        {
            // Tuning mode is sent first, and an empty selection (index -1) is never sent. After a
            // successful change, SetEnabledControls runs again for the new mode.
            if (currentTuningMode != (uint)TuningModeComboBox.SelectedIndex && TuningModeComboBox.SelectedIndex >= 0 && device.SetModelBasedTuningMode(State, (uint)TuningModeComboBox.SelectedIndex) == 0)
            {
                currentTuningMode = (uint)TuningModeComboBox.SelectedIndex;
                TuningModeComboBox.Font = new Font(TuningModeComboBox.Font, FontStyle.Regular);
                SetEnabledControls();
            }
            if ((decimal)currentReferenceAngle != ReferenceAngleNumUpDown.Value && device.SetModelBasedReferenceAngle(State, (uint)ReferenceAngleNumUpDown.Value) == 0)
            {
                currentReferenceAngle = (uint)ReferenceAngleNumUpDown.Value;
                ReferenceAngleNumUpDown.Font = new Font(ReferenceAngleNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentLoopCoefficient != LoopCoefficientNumUpDown.Value && device.SetModelBasedLoopCoefficient(State, (uint)LoopCoefficientNumUpDown.Value) == 0)
            {
                currentLoopCoefficient = (uint)LoopCoefficientNumUpDown.Value;
                LoopCoefficientNumUpDown.Font = new Font(LoopCoefficientNumUpDown.Font, FontStyle.Regular);
            }
            // Converts to tenths before comparing; for example, 12.3 becomes 123 and -4.5 becomes
            // -45. The int cast drops any finer digits, truncating toward zero.
            int num = (int)(DetuneAngleNumUpDown.Value * 10);
            // If the call fails, the cache keeps its old tenths, so the spinner stays bold and the
            // field still counts as changed.
            if (currentDetuneAngle != num && device.SetModelBasedDetuneAngleTenths(State, num) == 0)
            {
                currentDetuneAngle = num;
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentInitGammaThreshold != InitialGammaThresholdNumUpDown.Value && device.SetModelBasedInitialGammaThreshold(State, (uint)InitialGammaThresholdNumUpDown.Value) == 0)
            {
                currentInitGammaThreshold = (uint)InitialGammaThresholdNumUpDown.Value;
                InitialGammaThresholdNumUpDown.Font = new Font(InitialGammaThresholdNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentGammaReferencePoint != GammaReferencePointNumUpDown.Value && device.SetGammaReferencePoint(State, (uint)GammaReferencePointNumUpDown.Value) == 0)
            {
                currentGammaReferencePoint = (uint)GammaReferencePointNumUpDown.Value;
                GammaReferencePointNumUpDown.Font = new Font(GammaReferencePointNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override void Read()
        {
            // Stays true across all the loads, because each assignment fires that control's change
            // handler.
            ReadFlag = true;
            if (device.GetModelBasedTuningMode(State, ref currentTuningMode) == 0)
            {
                TuningModeComboBox.SelectedIndex = (int)currentTuningMode;
                // The enabled state follows the mode just read from the device.
                SetEnabledControls();
            }
            if (device.GetModelBasedReferenceAngle(State, ref currentReferenceAngle) == 0)
            {
                ReferenceAngleNumUpDown.Value = currentReferenceAngle;
            }
            if (device.GetModelBasedLoopCoefficient(State, ref currentLoopCoefficient) == 0)
            {
                LoopCoefficientNumUpDown.Value = currentLoopCoefficient;
            }
            if (device.GetModelBasedInitialGammaThreshold(State, ref currentInitGammaThreshold) == 0)
            {
                InitialGammaThresholdNumUpDown.Value = currentInitGammaThreshold;
            }
            if (device.GetModelBasedDetuneAngleTenths(State, ref currentDetuneAngle) == 0)
            {
                // Scales the device's tenths back down; for example, -45 shows as -4.5. Decimal
                // division keeps the fraction that integer division would drop.
                DetuneAngleNumUpDown.Value = (decimal)currentDetuneAngle / 10;
            }
            if (device.GetGammaReferencePoint(State, ref currentGammaReferencePoint) == 0)
            {
                GammaReferencePointNumUpDown.Value = currentGammaReferencePoint;
            }
            ReadFlag = false;
            // Raised once, here, after ReadFlag is cleared; base.Read is not called by this
            // override.
            OnValuesUpdated();
        }

        public override bool ValuesAreDifferent()
        {
            // Index -1 means nothing is selected and is not treated as a pending change.
            if (currentTuningMode != (uint)TuningModeComboBox.SelectedIndex && TuningModeComboBox.SelectedIndex >= 0)
            {
                return true;
            }
            if ((decimal)currentReferenceAngle != ReferenceAngleNumUpDown.Value)
            {
                return true;
            }
            if ((decimal)currentLoopCoefficient != LoopCoefficientNumUpDown.Value)
            {
                return true;
            }
            // Compared in tenths: a cache of 25 matches a spinner showing 2.5, because 2.5 * 10 is
            // 25.
            if (currentDetuneAngle != DetuneAngleNumUpDown.Value * 10)
            {
                return true;
            }
            if ((decimal)currentInitGammaThreshold != InitialGammaThresholdNumUpDown.Value)
            {
                return true;
            }
            if ((decimal)currentGammaReferencePoint != GammaReferencePointNumUpDown.Value)
            {
                return true;
            }
            return false;
        }

        protected override void DetuneAngleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same tenths comparison as ValuesAreDifferent, so the bold font agrees with
            // what Send would write.
            if (currentDetuneAngle != DetuneAngleNumUpDown.Value * 10)
            {
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                DetuneAngleNumUpDown.Font = new Font(DetuneAngleNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reuses the base controls but shrinks the box to 178 high. It gives the detune spinner
        /// one decimal place, a step of 0.1 and a range of -214748364.7 to 214748364.7, so ten
        /// times any value still fits an int (at most 2147483647).
        /// </summary>
        private void InitializeComponent()
        {
            ModelBasedGroupBox.SuspendLayout();
            ((ISupportInitialize)ReferenceAngleNumUpDown).BeginInit();
            ((ISupportInitialize)DetuneAngleNumUpDown).BeginInit();
            ((ISupportInitialize)LoopCoefficientNumUpDown).BeginInit();
            ((ISupportInitialize)InitialGammaThresholdNumUpDown).BeginInit();
            ((ISupportInitialize)GammaReferencePointNumUpDown).BeginInit();
            SuspendLayout();

            ModelBasedGroupBox.Size = new Size(360, 178);
            ReferenceAngleNumUpDown.Location = new Point(257, 44);
            TuningModeComboBox.Location = new Point(257, 17);
            DetuneAngleNumUpDown.DecimalPlaces = 1;
            DetuneAngleNumUpDown.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            DetuneAngleNumUpDown.Location = new Point(257, 96);
            DetuneAngleNumUpDown.Maximum = new decimal(new int[4] { 2147483647, 0, 0, 65536 });
            DetuneAngleNumUpDown.Minimum = new decimal(new int[4] { 2147483647, 0, 0, -2147418112 });
            LoopCoefficientNumUpDown.Location = new Point(257, 70);
            InitialGammaThresholdNumUpDown.Location = new Point(257, 122);
            GammaReferencePointNumUpDown.Location = new Point(257, 148);

            base.Name = "ModelBasedMutliLevelPulsingDetuneTenthsControl";
            base.Size = new Size(360, 178);
            ModelBasedGroupBox.ResumeLayout(false);
            ModelBasedGroupBox.PerformLayout();
            ((ISupportInitialize)ReferenceAngleNumUpDown).EndInit();
            ((ISupportInitialize)DetuneAngleNumUpDown).EndInit();
            ((ISupportInitialize)LoopCoefficientNumUpDown).EndInit();
            ((ISupportInitialize)InitialGammaThresholdNumUpDown).EndInit();
            ((ISupportInitialize)GammaReferencePointNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
