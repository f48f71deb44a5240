/*
 * A WinForms control for reading and writing one state's fast-ignition settings on a device: mode,
 * sweep time, ramp time, start delay and tuning step time, plus max tuning count and step minimum
 * and maximum, which take no state argument. Read loads each value through a ref getter into a
 * cached current field and the matching input, then raises OnValuesUpdated. Send compares each
 * input with its cached value and writes only the ones that differ. A setter result of 0 updates
 * the cache and sets the input's font back to regular; any other result leaves both unchanged, so
 * the next Send tries again.
 */
using System.Windows.Forms;

namespace VFP.Forms.Configuration.Frequency
{
    public class FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl : FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingControl
    {
        /// <summary>
        /// Set only by the constructor that takes a device; Send and Read dereference it, so
        /// instances built without a device cannot exchange values.
        /// </summary>
        private IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime device;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The getter returns the base's state field, so the setter must call base.State first; the
        /// labels then format the stored value. For example, State = 2 gives "Start Delay State 2
        /// (ms)".
        /// </summary>
        public override int State
        {
            get
            {
                return state;
            }
            set
            {
                base.State = value;
                // Any negative state is shown with the CW labels, the same texts
                // InitializeComponent sets as defaults.
                if (value < 0)
                {
                    StartDelayLabel.Text = "Start Delay CW (ms)";
                    TuningStepTimeLabel.Text = "Tuning Step Time CW (μs)";
                }
                else
                {
                    StartDelayLabel.Text = string.Format("Start Delay State {0} (ms)", state);
                    TuningStepTimeLabel.Text = string.Format("Tuning Step Time State {0} (μs)", state);
                }
            }
        }

        /// <summary>
        /// Builds the layout only; device stays null.
        /// </summary>
        public FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first and receives the same device, so the inherited controls
        /// exist before InitializeComponent repositions them.
        /// </summary>
        public FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl(IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// The order is step bounds, sweep and ramp time, start delay, max count, step time, step
        /// bounds again, then mode.
        /// </summary>
        public override void Send()
        {
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value)
            {
                if (device.SetFastIgnitionStepMinimum((uint)FrequencyStepMinNumUpDown.Value) == 0)
                {
                    currentStepMinimum = (uint)FrequencyStepMinNumUpDown.Value;
                    FrequencyStepMinNumUpDown.Font = new System.Drawing.Font(FrequencyStepMinNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value)
            {
                if (device.SetFastIgnitionStepMaximum((uint)FrequencyStepMaxNumUpDown.Value) == 0)
                {
                    currentStepMaximum = (uint)FrequencyStepMaxNumUpDown.Value;
                    FrequencyStepMaxNumUpDown.Font = new System.Drawing.Font(FrequencyStepMaxNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            /* Time */
            if (CurrentSweepTime != SweepTimeNumUpDown.Value)
            {
                // Sweep and ramp time are set through
                // IFastIgnitionTuningStepBoundsMultiLevelPulsing, and each call takes the current
                // State.
                if (((IFastIgnitionTuningStepBoundsMultiLevelPulsing)device).SetFastIgnitionSweepTime(State, (ushort)SweepTimeNumUpDown.Value) == 0)
                {
                    CurrentSweepTime = (ushort)SweepTimeNumUpDown.Value;
                    SweepTimeNumUpDown.Font = new System.Drawing.Font(SweepTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (CurrentRampTime != RampTimeNumUpDown.Value)
            {
                if (((IFastIgnitionTuningStepBoundsMultiLevelPulsing)device).SetFastIgnitionRampTime(State, (ushort)RampTimeNumUpDown.Value) == 0)
                {
                    CurrentRampTime = (ushort)RampTimeNumUpDown.Value;
                    RampTimeNumUpDown.Font = new System.Drawing.Font(RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentStartDelay != StartDelayNumUpDown.Value)
            {
                if (device.SetFastIgnitionStartDelay(state, (uint)StartDelayNumUpDown.Value) == 0)
                {
                    currentStartDelay = (uint)StartDelayNumUpDown.Value;
                    StartDelayNumUpDown.Font = new System.Drawing.Font(StartDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // Max tuning count and the step bounds take no state, so one value applies whichever
            // state is shown.
            if (currentMaxCount != MaxTuningCountNumUpDown.Value)
            {
                if (device.SetFastIgnitionMaxTuningCount((uint)MaxTuningCountNumUpDown.Value) == 0)
                {
                    currentMaxCount = (uint)MaxTuningCountNumUpDown.Value;
                    MaxTuningCountNumUpDown.Font = new System.Drawing.Font(MaxTuningCountNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentStepTime != TuningStepTimeNumUpDown.Value)
            {
                if (device.SetFastIgnitionTuningStepTime(state, (uint)TuningStepTimeNumUpDown.Value) == 0)
                {
                    currentStepTime = (uint)TuningStepTimeNumUpDown.Value;
                    TuningStepTimeNumUpDown.Font = new System.Drawing.Font(TuningStepTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            /* Shared Bounds */
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value)
            {
                // Because a successful write updates the cache, this repeated pair sends again
                // only when the first attempt returned non-zero.
                if (device.SetFastIgnitionStepMinimum((uint)FrequencyStepMinNumUpDown.Value) == 0)
                {
                    currentStepMinimum = (uint)FrequencyStepMinNumUpDown.Value;
                    FrequencyStepMinNumUpDown.Font = new System.Drawing.Font(FrequencyStepMinNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value)
            {
                if (device.SetFastIgnitionStepMaximum((uint)FrequencyStepMaxNumUpDown.Value) == 0)
                {
                    currentStepMaximum = (uint)FrequencyStepMaxNumUpDown.Value;
                    FrequencyStepMaxNumUpDown.Font = new System.Drawing.Font(FrequencyStepMaxNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }

            // SelectedIndex is -1 when nothing is selected. The guard skips that case, which cast
            // to ushort would become 65535.
            if (StateFastIgnitionModeComboBox.SelectedIndex != currentStateMode && StateFastIgnitionModeComboBox.SelectedIndex >= 0)
            {
                if (device.SetStateFastIgnitionMode(State, (ushort)StateFastIgnitionModeComboBox.SelectedIndex) == 0)
                {
                    currentStateMode = (ushort)StateFastIgnitionModeComboBox.SelectedIndex;
                    StateFastIgnitionModeComboBox.Font = new System.Drawing.Font(StateFastIgnitionModeComboBox.Font, System.Drawing.FontStyle.Regular);
                }
            }
        }

        public override void Read()
        {
            // ReadFlag stays true while every input is assigned and is cleared before
            // OnValuesUpdated is raised.
            ReadFlag = true;
            if (device.GetStateFastIgnitionMode(state, ref currentStateMode) == 0)
            {
                // A failed getter leaves the input showing its previous value.
                StateFastIgnitionModeComboBox.SelectedIndex = currentStateMode;
            }

            if (((IFastIgnitionTuningStepBoundsMultiLevelPulsing)device).GetFastIgnitionSweepTime(State, ref CurrentSweepTime) == 0)
            {
                // Assigning a NumericUpDown a Value outside its Minimum..Maximum throws
                // ArgumentOutOfRangeException, so device values must fit each input's range.
                SweepTimeNumUpDown.Value = CurrentSweepTime;
            }

            if (((IFastIgnitionTuningStepBoundsMultiLevelPulsing)device).GetFastIgnitionRampTime(State, ref CurrentRampTime) == 0)
            {
                RampTimeNumUpDown.Value = CurrentRampTime;
            }

            if (device.GetFastIgnitionStartDelay(State, ref currentStartDelay) == 0)
            {
                StartDelayNumUpDown.Value = currentStartDelay;
            }

            if (device.GetFastIgnitionMaxTuningCount(ref currentMaxCount) == 0)
            {
                MaxTuningCountNumUpDown.Value = currentMaxCount;
            }

            if (device.GetFastIgnitionTuningStepTime(state, ref currentStepTime) == 0)
            {
                TuningStepTimeNumUpDown.Value = currentStepTime;
            }

            if (device.GetFastIgnitionStepMinimum(ref currentStepMinimum) == 0)
            {
                FrequencyStepMinNumUpDown.Value = currentStepMinimum;
            }

            if (device.GetFastIgnitionStepMaximum(ref currentStepMaximum) == 0)
            {
                FrequencyStepMaxNumUpDown.Value = currentStepMaximum;
            }
            ReadFlag = false;
            // Listeners are notified once, after all reads, whether or not each getter succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Disposes the components container when disposing is true and the container exists, then
        /// lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only moves, resizes and relabels controls inherited from the base, stacking the inputs
        /// in one column at x = 197 with a 26-pixel step. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs hold back validation and layout until all changes are
        /// made.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).BeginInit();
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // StateFastIgnitionModeComboBox
            // 
            this.StateFastIgnitionModeComboBox.Location = new System.Drawing.Point(197, 17);
            this.StateFastIgnitionModeComboBox.Size = new System.Drawing.Size(97, 21);
            // 
            // FrequencyStepMaxNumUpDown
            // 
            this.FrequencyStepMaxNumUpDown.Location = new System.Drawing.Point(197, 200);
            this.FrequencyStepMaxNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // FrequencyStepMinNumUpDown
            // 
            this.FrequencyStepMinNumUpDown.Location = new System.Drawing.Point(197, 174);
            this.FrequencyStepMinNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // TuningStepTimeNumUpDown
            // 
            this.TuningStepTimeNumUpDown.Location = new System.Drawing.Point(197, 148);
            this.TuningStepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // TuningStepTimeLabel
            // 
            this.TuningStepTimeLabel.Size = new System.Drawing.Size(132, 13);
            this.TuningStepTimeLabel.Text = "Tuning Step Time CW (μs)";
            // 
            // MaxTuningCountNumUpDown
            // 
            this.MaxTuningCountNumUpDown.Location = new System.Drawing.Point(197, 122);
            this.MaxTuningCountNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // StartDelayNumUpDown
            // 
            this.StartDelayNumUpDown.Location = new System.Drawing.Point(197, 96);
            this.StartDelayNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // StartDelayLabel
            // 
            this.StartDelayLabel.Size = new System.Drawing.Size(102, 13);
            this.StartDelayLabel.Text = "Start Delay CW (ms)";
            // 
            // RampTimeNumUpDown
            // 
            this.RampTimeNumUpDown.Location = new System.Drawing.Point(197, 70);
            this.RampTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // SweepTimeNumUpDown
            // 
            this.SweepTimeNumUpDown.Location = new System.Drawing.Point(197, 44);
            this.SweepTimeNumUpDown.Size = new System.Drawing.Size(97, 20);
            // 
            // FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTimeControl";
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMaxNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrequencyStepMinNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TuningStepTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxTuningCountNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelayNumUpDown)).EndInit();
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
