/*
 * Extends the model-based multi-level pulsing panel with two per-state device settings, a
 * steady-state gamma threshold and its timeout in milliseconds, each edited in a spinner. Read
 * loads both values from the device into cached fields and then calls the base, while Send lets
 * the base send first and then writes only the spinners that differ from their cache. Each cache
 * holds the last value the device confirmed. A spinner that differs from its cache is drawn bold
 * and is reported by ValuesAreDifferent. The base's cached tuning mode decides whether the two
 * spinners can be edited.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.Frequency
{
    public class ModelBasedMultiLevelPulsingSteadyStateThresholdControl : ModelBasedMultiLevelPulsingControl
    {
        /// <summary>
        /// Set only by the device constructor; the parameterless constructor leaves it null.
        /// </summary>
        private IModelBasedMultiLevelPulsingSteadyStateThreshold device;
        /// <summary>
        /// Last threshold the device confirmed, through a successful get or set; the font, Send and
        /// ValuesAreDifferent all compare the spinner against it, and the timeout cache below plays
        /// the same role.
        /// </summary>
        protected uint currentDelayedThreshold;
        protected uint currentDelayedTimeout;

        private IContainer components = null;
        protected AENumericUpDown SteadyStateGammaThresholdNumUpDown;
        protected AELabel DelayedGammaThresholdTimeoutLabel;
        protected AELabel DelayedGammaThresholdLabel;
        protected AENumericUpDown SteadyStateGammaThresholdTimeoutNumUpDown;

        public override int State
        {
            get
            {
                return base.State;
            }
            set
            {
                base.State = value;
                // Tests the property rather than value, so it sees whatever the base stored.
                // Negative states are labelled CW; for example, 2 gives "Steady State Gamma
                // Threshold State 2".
                if (State < 0)
                {
                    DelayedGammaThresholdLabel.Text = "Steady State Gamma Threshold CW";
                    DelayedGammaThresholdTimeoutLabel.Text = "Steady State Threshold Timeout CW (ms)";
                }
                else
                {
                    DelayedGammaThresholdLabel.Text = string.Format("Steady State Gamma Threshold State {0}", value);
                    DelayedGammaThresholdTimeoutLabel.Text = string.Format("Steady State Threshold Timeout State {0} (ms)", value);
                }
            }
        }

        public ModelBasedMultiLevelPulsingSteadyStateThresholdControl()
        {
            InitializeComponent();
        }

        public ModelBasedMultiLevelPulsingSteadyStateThresholdControl(IModelBasedMultiLevelPulsingSteadyStateThreshold _device)
            : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        public override void Send()
        {
            base.Send();
            // Short-circuit order: the device is called only when the spinner differs, and the
            // cache moves only when the call returns 0, so after a failed write the field stays
            // bold and still counts as changed.
            if ((decimal)currentDelayedThreshold != SteadyStateGammaThresholdNumUpDown.Value && device.SetModelBasedSteadyStateGammaThreshold(State, (uint)SteadyStateGammaThresholdNumUpDown.Value) == 0)
            {
                currentDelayedThreshold = (uint)SteadyStateGammaThresholdNumUpDown.Value;
                SteadyStateGammaThresholdNumUpDown.Font = new Font(SteadyStateGammaThresholdNumUpDown.Font, FontStyle.Regular);
            }
            if ((decimal)currentDelayedTimeout != SteadyStateGammaThresholdTimeoutNumUpDown.Value && device.SetModelBasedSteadyStateGammaThresholdTimeout(State, (uint)SteadyStateGammaThresholdTimeoutNumUpDown.Value) == 0)
            {
                currentDelayedTimeout = (uint)SteadyStateGammaThresholdTimeoutNumUpDown.Value;
                SteadyStateGammaThresholdTimeoutNumUpDown.Font = new Font(SteadyStateGammaThresholdTimeoutNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override void Read()
        {
            // Setting Value below fires the ValueChanged handlers, which compare against the
            // freshly read cache and so draw the spinners in the regular font.
            ReadFlag = true;
            if (device.GetModelBasedSteadyStateGammaThreshold(State, ref currentDelayedThreshold) == 0)
            {
                SteadyStateGammaThresholdNumUpDown.Value = (decimal)currentDelayedThreshold;
            }
            if (device.GetModelBasedSteadyStateGammaThresholdTimeout(State, ref currentDelayedTimeout) == 0)
            {
                SteadyStateGammaThresholdTimeoutNumUpDown.Value = (decimal)currentDelayedTimeout;
            }
            ReadFlag = false;
            // The base loads its own fields last, after ReadFlag has been cleared here.
            base.Read();
        }

        protected override void SetEnabledControls()
        {
            base.SetEnabledControls();
            // Tuning mode 0 locks both spinners; any other mode unlocks them.
            if (currentTuningMode == 0)
            {
                SteadyStateGammaThresholdNumUpDown.Enabled = false;
                SteadyStateGammaThresholdTimeoutNumUpDown.Enabled = false;
            }
            else
            {
                SteadyStateGammaThresholdNumUpDown.Enabled = true;
                SteadyStateGammaThresholdTimeoutNumUpDown.Enabled = true;
            }
        }

        public override bool ValuesAreDifferent()
        {
            if ((decimal)currentDelayedThreshold != SteadyStateGammaThresholdNumUpDown.Value)
            {
                return true;
            }
            if ((decimal)currentDelayedTimeout != SteadyStateGammaThresholdTimeoutNumUpDown.Value)
            {
                return true;
            }
            return base.ValuesAreDifferent();
        }

        /// <summary>
        /// Bold marks a value that has not been sent; typing the cached number back restores the
        /// regular font.
        /// </summary>
        protected virtual void DelayedGammaThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentDelayedThreshold != SteadyStateGammaThresholdNumUpDown.Value)
            {
                SteadyStateGammaThresholdNumUpDown.Font = new Font(SteadyStateGammaThresholdNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SteadyStateGammaThresholdNumUpDown.Font = new Font(SteadyStateGammaThresholdNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void DelayedGammaThresholdTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if ((decimal)currentDelayedTimeout != SteadyStateGammaThresholdTimeoutNumUpDown.Value)
            {
                SteadyStateGammaThresholdTimeoutNumUpDown.Font = new Font(SteadyStateGammaThresholdTimeoutNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                SteadyStateGammaThresholdTimeoutNumUpDown.Font = new Font(SteadyStateGammaThresholdTimeoutNumUpDown.Font, FontStyle.Regular);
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
        /// Adds the two spinners and their labels under the initial gamma threshold row, moves the
        /// gamma reference point row down to y 200, and grows the box to 226 high. Each spinner's
        /// Maximum is 4294967295, which equals uint.MaxValue.
        /// </summary>
        private void InitializeComponent()
        {
            SteadyStateGammaThresholdNumUpDown = new AENumericUpDown();
            SteadyStateGammaThresholdTimeoutNumUpDown = new AENumericUpDown();
            DelayedGammaThresholdLabel = new AELabel();
            DelayedGammaThresholdTimeoutLabel = new AELabel();
            ModelBasedGroupBox.SuspendLayout();
            ((ISupportInitialize)ReferenceAngleNumUpDown).BeginInit();
            ((ISupportInitialize)DetuneAngleNumUpDown).BeginInit();
            ((ISupportInitialize)LoopCoefficientNumUpDown).BeginInit();
            ((ISupportInitialize)InitialGammaThresholdNumUpDown).BeginInit();
            ((ISupportInitialize)GammaReferencePointNumUpDown).BeginInit();
            ((ISupportInitialize)SteadyStateGammaThresholdNumUpDown).BeginInit();
            ((ISupportInitialize)SteadyStateGammaThresholdTimeoutNumUpDown).BeginInit();
            SuspendLayout();

            ModelBasedGroupBox.Controls.Add(DelayedGammaThresholdTimeoutLabel);
            ModelBasedGroupBox.Controls.Add(DelayedGammaThresholdLabel);
            ModelBasedGroupBox.Controls.Add(SteadyStateGammaThresholdTimeoutNumUpDown);
            ModelBasedGroupBox.Controls.Add(SteadyStateGammaThresholdNumUpDown);

            ModelBasedGroupBox.Size = new Size(360, 226);
            ModelBasedGroupBox.Controls.SetChildIndex(GammaReferencePointNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(GammaReferencePointLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(TuningModeLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(TuningModeComboBox, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(ReferenceAngleNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(ReferenceAngleLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(LoopCoefficientNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(LoopCoefficientLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(DetuneAngleNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(DetuneAngleLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(InitialGammaThresholdNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(InitialGammaThresholdLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(SteadyStateGammaThresholdNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(SteadyStateGammaThresholdTimeoutNumUpDown, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(DelayedGammaThresholdLabel, 0);
            ModelBasedGroupBox.Controls.SetChildIndex(DelayedGammaThresholdTimeoutLabel, 0);

            ReferenceAngleNumUpDown.Location = new Point(257, 44);
            TuningModeComboBox.Location = new Point(257, 17);
            DetuneAngleNumUpDown.Location = new Point(257, 96);
            LoopCoefficientNumUpDown.Location = new Point(257, 70);
            InitialGammaThresholdNumUpDown.Location = new Point(257, 122);
            GammaReferencePointLabel.Location = new Point(15, 202);
            GammaReferencePointNumUpDown.Location = new Point(257, 200);


            SteadyStateGammaThresholdNumUpDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SteadyStateGammaThresholdNumUpDown.Location = new Point(257, 148);
            SteadyStateGammaThresholdNumUpDown.Maximum = new decimal(new int[4] { -1, 0, 0, 0 });
            SteadyStateGammaThresholdNumUpDown.MonitorModeDependent = false;
            SteadyStateGammaThresholdNumUpDown.Name = "SteadyStateGammaThresholdNumUpDown";
            SteadyStateGammaThresholdNumUpDown.Size = new Size(97, 20);
            SteadyStateGammaThresholdNumUpDown.TabIndex = 18;
            SteadyStateGammaThresholdNumUpDown.Value = new decimal(new int[4] { 0, 0, 0, 0 });
            SteadyStateGammaThresholdNumUpDown.ValueChanged += DelayedGammaThresholdNumUpDown_ValueChanged;

            SteadyStateGammaThresholdTimeoutNumUpDown.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SteadyStateGammaThresholdTimeoutNumUpDown.Location = new Point(257, 174);
            SteadyStateGammaThresholdTimeoutNumUpDown.Maximum = new decimal(new int[4] { -1, 0, 0, 0 });
            SteadyStateGammaThresholdTimeoutNumUpDown.MonitorModeDependent = false;
            SteadyStateGammaThresholdTimeoutNumUpDown.Name = "SteadyStateGammaThresholdTimeoutNumUpDown";
            SteadyStateGammaThresholdTimeoutNumUpDown.Size = new Size(97, 20);
            SteadyStateGammaThresholdTimeoutNumUpDown.TabIndex = 19;
            SteadyStateGammaThresholdTimeoutNumUpDown.Value = new decimal(new int[4] { 0, 0, 0, 0 });
            SteadyStateGammaThresholdTimeoutNumUpDown.ValueChanged += DelayedGammaThresholdTimeoutNumUpDown_ValueChanged;

            DelayedGammaThresholdLabel.AutoSize = true;
            DelayedGammaThresholdLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            DelayedGammaThresholdLabel.Location = new Point(15, 150);
            DelayedGammaThresholdLabel.Name = "DelayedGammaThresholdLabel";
            DelayedGammaThresholdLabel.Size = new Size(178, 13);
            DelayedGammaThresholdLabel.TabIndex = 20;
            DelayedGammaThresholdLabel.Text = "Steady State Gamma Threshold CW";

            DelayedGammaThresholdTimeoutLabel.AutoSize = true;
            DelayedGammaThresholdTimeoutLabel.Font = new Font("Microsoft Sans Serif", 7.8f);
            DelayedGammaThresholdTimeoutLabel.Location = new Point(15, 176);
            DelayedGammaThresholdTimeoutLabel.Name = "DelayedGammaThresholdTimeoutLabel";
            DelayedGammaThresholdTimeoutLabel.Size = new Size(177, 13);
            DelayedGammaThresholdTimeoutLabel.TabIndex = 21;
            DelayedGammaThresholdTimeoutLabel.Text = "Gamma Threshold Timeout CW (ms)";

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ModelBasedMutliLevelPulsingSteadyStateThresholdControl";
            base.Size = new Size(360, 226);
            ModelBasedGroupBox.ResumeLayout(false);
            ModelBasedGroupBox.PerformLayout();
            ((ISupportInitialize)ReferenceAngleNumUpDown).EndInit();
            ((ISupportInitialize)DetuneAngleNumUpDown).EndInit();
            ((ISupportInitialize)LoopCoefficientNumUpDown).EndInit();
            ((ISupportInitialize)InitialGammaThresholdNumUpDown).EndInit();
            ((ISupportInitialize)GammaReferencePointNumUpDown).EndInit();
            ((ISupportInitialize)SteadyStateGammaThresholdNumUpDown).EndInit();
            ((ISupportInitialize)SteadyStateGammaThresholdTimeoutNumUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
