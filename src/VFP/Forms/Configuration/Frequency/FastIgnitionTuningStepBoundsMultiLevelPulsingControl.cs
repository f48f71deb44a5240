/*
 * Lets the step bounds panel show either the CW settings or the settings of one pulse state of a
 * multi-level pulsing device. State picks the mode: a negative value, -1 by default, makes Read
 * and Send defer entirely to the base class. A value of 0 or more makes them read and write every
 * field themselves, passing the state index only to the sweep time and ramp time calls. The State
 * setter also relabels those two fields. The same caches and controls as the base are used, so
 * change tracking and bold fonts work the same way in both modes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Frequency
{
    public class FastIgnitionTuningStepBoundsMultiLevelPulsingControl : FastIgnitionTuningStepBoundsControl, IPulseStateDependentControl
    {
        /// <summary>
        /// -1 stands for the CW page; any value from 0 up is a pulse state index.
        /// </summary>
        protected int state = -1;

        /// <summary>
        /// A separate field from the base class's private device, holding the same object but typed
        /// to reach the calls that take a state index.
        /// </summary>
        IFastIgnitionTuningStepBoundsMultiLevelPulsing device;

        private System.ComponentModel.IContainer components = null;

        public FastIgnitionTuningStepBoundsMultiLevelPulsingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting State changes only the field and the labels; it does not reload values, so the
        /// fields keep showing the previous state's values until Read runs.
        /// </summary>
        public virtual int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;

                if (state < 0)
                {
                    SweepTimeLabel.Text = "Sweep Time CW (ms)";
                    RampTimeLabel.Text = "Ramp Time CW (ms)";
                }
                else
                {
                    // For example, State 2 gives the labels "Sweep Time State 2 (ms)" and "Ramp
                    // Time State 2 (ms)".
                    SweepTimeLabel.Text = String.Format("Sweep Time State {0} (ms)", state);
                    RampTimeLabel.Text = String.Format("Ramp Time State {0} (ms)", state);
                }
            }
        }

        /// <summary>
        /// base(_device) runs the base constructors, including their InitializeComponent, before
        /// this class's InitializeComponent adjusts the labels.
        /// </summary>
        public FastIgnitionTuningStepBoundsMultiLevelPulsingControl(IFastIgnitionTuningStepBoundsMultiLevelPulsing _device) : base(_device)
        {
            InitializeComponent();
            device = _device;
        }

        /// <summary>
        /// For a pulse state this replaces the whole base Send rather than extending it, so every
        /// field is written here, with the same casts as in the base.
        /// </summary>
        public override void Send()
        {
            //If this class is being used on the CW Page (and not a particular state) just call the base class
            if (state < 0)
            {
                base.Send();
                return;
            }

            // Sweep and ramp times are stored per state and cast to ushort, so the decimal values
            // must lie between 0 and 65535 for the cast.
            if (CurrentSweepTime != SweepTimeNumUpDown.Value && device.SetFastIgnitionSweepTime(State, (ushort)SweepTimeNumUpDown.Value) == 0)
            {
                CurrentSweepTime = (ushort)SweepTimeNumUpDown.Value;
                SweepTimeNumUpDown.Font = new Font(SweepTimeNumUpDown.Font, FontStyle.Regular);
            }

            if (CurrentRampTime != RampTimeNumUpDown.Value && device.SetFastIgnitionRampTime(State, (ushort)RampTimeNumUpDown.Value) == 0)
            {
                CurrentRampTime = (ushort)RampTimeNumUpDown.Value;
                RampTimeNumUpDown.Font = new Font(RampTimeNumUpDown.Font, FontStyle.Regular);
            }

            // These calls take no state argument, so the same device value is written whichever
            // state is shown.
            if (currentStartDelay != StartDelayNumUpDown.Value && device.SetFastIgnitionStartDelay((uint)StartDelayNumUpDown.Value) == 0)
            {
                currentStartDelay = (uint)StartDelayNumUpDown.Value;
                StartDelayNumUpDown.Font = new Font(StartDelayNumUpDown.Font, FontStyle.Regular);
            }

            if (currentMaxCount != MaxTuningCountNumUpDown.Value && device.SetFastIgnitionMaxTuningCount((uint)MaxTuningCountNumUpDown.Value) == 0)
            {
                currentMaxCount = (uint)MaxTuningCountNumUpDown.Value;
                MaxTuningCountNumUpDown.Font = new Font(MaxTuningCountNumUpDown.Font, FontStyle.Regular);
            }

            if (currentStepTime != TuningStepTimeNumUpDown.Value && device.SetFastIgnitionTuningStepTime((uint)TuningStepTimeNumUpDown.Value) == 0)
            {
                currentStepTime = (uint)TuningStepTimeNumUpDown.Value;
                TuningStepTimeNumUpDown.Font = new Font(TuningStepTimeNumUpDown.Font, FontStyle.Regular);
            }

            // The step bounds use the caches inherited from the base, so the base
            // ValuesAreDifferent and the ValueChanged handlers still compare against the values
            // written here.
            if (currentStepMinimum != FrequencyStepMinNumUpDown.Value && device.SetFastIgnitionStepMinimum((uint)FrequencyStepMinNumUpDown.Value) == 0)
            {
                currentStepMinimum = (uint)FrequencyStepMinNumUpDown.Value;
                FrequencyStepMinNumUpDown.Font = new Font(FrequencyStepMinNumUpDown.Font, FontStyle.Regular);
            }

            if (currentStepMaximum != FrequencyStepMaxNumUpDown.Value && device.SetFastIgnitionStepMaximum((uint)FrequencyStepMaxNumUpDown.Value) == 0)
            {
                currentStepMaximum = (uint)FrequencyStepMaxNumUpDown.Value;
                FrequencyStepMaxNumUpDown.Font = new Font(FrequencyStepMaxNumUpDown.Font, FontStyle.Regular);
            }
        }

        public override void Read()
        {
            //If this class is being used on the CW Page (and not a particular state) just call the base class
            if (state < 0)
            {
                base.Read();
                return;
            }

            // None of the base Read runs on this path, so every field, including the base ones, is
            // fetched here in the same order that Send writes them.
            ReadFlag = true;
            // As in the base Read, each cache is filled by ref before its control is set; on a
            // nonzero result that control keeps its previous value.
            if (device.GetFastIgnitionSweepTime(State, ref CurrentSweepTime) == 0)
            {
                SweepTimeNumUpDown.Value = CurrentSweepTime;
            }
            if (device.GetFastIgnitionRampTime(State, ref CurrentRampTime) == 0)
            {
                RampTimeNumUpDown.Value = CurrentRampTime;
            }
            if (device.GetFastIgnitionStartDelay(ref currentStartDelay) == 0)
            {
                StartDelayNumUpDown.Value = currentStartDelay;
            }
            if (device.GetFastIgnitionMaxTuningCount(ref currentMaxCount) == 0)
            {
                MaxTuningCountNumUpDown.Value = currentMaxCount;
            }
            if (device.GetFastIgnitionTuningStepTime(ref currentStepTime) == 0)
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

            // Raised once, after every field has been loaded.
            OnValuesUpdated();
        }

        #region Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resets only the size and text of the inherited sweep and ramp labels to the CW wording;
        /// setting State replaces the texts later.
        /// </summary>
        private void InitializeComponent()
        {
            this.FastIgnitionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // RampTimeLabel
            // 
            this.RampTimeLabel.Size = new System.Drawing.Size(107, 13);
            this.RampTimeLabel.Text = "Ramp Time CW (ms) ";
            // 
            // SweepTimeLabel
            // 
            this.SweepTimeLabel.Size = new System.Drawing.Size(112, 13);
            this.SweepTimeLabel.Text = "Sweep Time CW (ms) ";
            // 
            // FastIgnitionMultiLevelPulsingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FastIgnitionMultiLevelPulsingControl";
            this.FastIgnitionGroupBox.ResumeLayout(false);
            this.FastIgnitionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RampTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SweepTimeNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Designer Generated Code
    }
}
