/*
 * Binds a hardware tuning-parameter device to a group of input boxes, one tuning parameter per
 * box. Read pulls each parameter from the device into a current* cache field and then into its
 * box. Send writes back only the boxes that differ from that cache, and updates the cache only
 * when the device reports success. Each value-changed handler compares its box with the cache to
 * show the value bold while it is unsent. It then raises ValuesUpdated. State picks which pulse
 * level the level-dependent calls and the gamma threshold box refer to; -1 stands for CW.
 */
using VFP.Forms.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Hal;


namespace VFP.Forms.Configuration.Frequency
{
    public partial class TuningParametersDualLevelPulsingDecoupledMinMaxControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        /// <summary>
        /// Set only by the device-taking constructor; the parameterless constructor leaves it null.
        /// </summary>
        private ITuningParametersDualLevelDecoupledMinMaxPulsing device = null;
        private EventHandler valuesUpdated;

        /// <summary>
        /// Last values confirmed by the device, from a successful get in Read or set in Send. Every
        /// bold/regular decision and ValuesAreDifferent compare the boxes against these fields.
        /// </summary>
        protected uint currentTuningStartFrequency;
        protected uint currentMaxTuningFrequency;
        protected uint currentMinTuningFrequency;
        protected uint currentTuneDelay;
        protected uint currentTuningTimeout;
        protected ushort currentTimeoutMode;
        /// <summary>
        /// Both thresholds are cached even though the gamma threshold box shows only one of them.
        /// Send must pass the hidden one back unchanged in the combined timeout call.
        /// </summary>
        protected ushort currentGammaThresholdS1;
        protected ushort currentGammaThresholdS0;

        /// <summary>
        /// -1 means CW; non-negative values are treated as a pulse level and shown as "S{n}" in the
        /// labels.
        /// </summary>
        private int state = -1;

        public event EventHandler ValuesUpdated
        {
            add
            {
                // Adds a handler only if an equal delegate is not already in the invocation list,
                // so subscribing the same handler twice still gives one call per update.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove { valuesUpdated -= value; }
        }

        /// <summary>
        /// True only while Read is filling the boxes, so code reacting to value changes can tell
        /// device loads from user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }

        public virtual int State
        {
            get { return state; }
            // Changing the level only relabels the level-dependent rows; the boxes keep their
            // values until Read is called again. For example, State = 0 turns "Start Frequency CW
            // (kHz)" into "Start Frequency S0 (kHz)".
            set
            {
                state = value;
                if (state < 0)
                {
                    StartFrequencyLabel.Text = "Start Frequency CW (kHz)";
                    TuningStartDelayLabel.Text = "Tuning Start Delay CW (ms)";
                    MinimumFrequencyLabel.Text = "Minimum Frequency CW (kHz)";
                    MaximumFrequencyLabel.Text = "Maximum Frequency CW (kHz)";
                    TimeoutGammaThresholdLabel.Text = "Timeout Gamma Threshold CW";
                }
                else
                {
                    StartFrequencyLabel.Text = string.Format("Start Frequency S{0} (kHz)", state);
                    TuningStartDelayLabel.Text = string.Format("Tuning Start Delay S{0} (ms)", state);
                    MinimumFrequencyLabel.Text = string.Format("Minimum Frequency S{0} (kHz)", state);
                    MaximumFrequencyLabel.Text = string.Format("Maximum Frequency S{0} (kHz)", state);
                    TimeoutGammaThresholdLabel.Text = string.Format("Timeout Gamma Threshold S{0}", state);
                }
            }
        }

        public virtual bool ReadOnly { get { return false; } }

        public TuningParametersDualLevelPulsingDecoupledMinMaxControl()
        {
            InitializeComponent();
            // Setting index 0 fires TimeoutModeComboBox_SelectedIndexChanged. Because
            // currentTimeoutMode starts at 0, the box stays in the regular font.
            TimeoutModeComboBox.SelectedIndex = 0;
        }

        public TuningParametersDualLevelPulsingDecoupledMinMaxControl(ITuningParametersDualLevelDecoupledMinMaxPulsing _device)
        {
            InitializeComponent();
            device = _device;
            TimeoutModeComboBox.SelectedIndex = 0;
        }

        public virtual void Read()
        {
            ReadFlag = true;

            // The cache field is filled by ref before the box is set. The ValueChanged handler
            // fired by the assignment therefore sees box and cache equal and resets the font to
            // regular. On a failed get, both the cache and the box keep their old values.
            if (device.GetTuningStartFrequency(State, ref currentTuningStartFrequency) == (int)VFPStatus.SUCCESS)
            {
                StartFrequencyNumUpDown.Value = currentTuningStartFrequency;
            }

            if (device.GetTuneDelay(State, ref currentTuneDelay) == (int)VFPStatus.SUCCESS)
            {
                TuningStartDelayNumUpDown.Value = currentTuneDelay;
            }

            if (device.GetMinimumTuningFrequency(state, ref currentMinTuningFrequency) == (int)VFPStatus.SUCCESS)
            {
                MinimumFrequencyNumUpDown.Value = currentMinTuningFrequency;
            }

            if (device.GetMaximumTuningFrequency(state, ref currentMaxTuningFrequency) == (int)VFPStatus.SUCCESS)
            {
                MaximumFrequencyNumUpDown.Value = currentMaxTuningFrequency;
            }

            // Timeout, mode and both thresholds come from one call that is not level-specific. The
            // threshold box then shows S1 for CW or level one, and S0 for any other level.
            if (device.GetTuningTimeoutValues(ref currentTuningTimeout, ref currentTimeoutMode, ref currentGammaThresholdS1, ref currentGammaThresholdS0) == (int)VFPStatus.SUCCESS)
            {
                TuningTimeoutNumUpDown.Value = currentTuningTimeout;
                TimeoutModeComboBox.SelectedIndex = currentTimeoutMode;
                if (state < 0 || state == (int)EStateLevel.StateLevelOne)
                {
                    TimeoutGammaThresholdNumUpDown.Value = currentGammaThresholdS1;
                }
                else
                {
                    TimeoutGammaThresholdNumUpDown.Value = currentGammaThresholdS0;
                }
            }

            ReadFlag = false;
            // Each box assignment above already raised ValuesUpdated through its handler; this
            // final call reports the completed read with ReadFlag back to false.
            OnValuesUpdated();
        }

        public virtual void Send()
        {
            // The (uint) casts fit because the designer caps these boxes at 4294967295 and the
            // threshold box at 65535. A failed set leaves the cache and bold font as they were, so
            // ValuesAreDifferent keeps reporting the change.
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
            {
                if (device.SetTuningStartFrequency(state, (uint)StartFrequencyNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    currentTuningStartFrequency = (uint)StartFrequencyNumUpDown.Value;
                    StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (TuningStartDelayNumUpDown.Value != currentTuneDelay)
            {
                if (device.SetTuneDelay(state, (uint)TuningStartDelayNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    currentTuneDelay = (uint)TuningStartDelayNumUpDown.Value;
                    TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
            {
                if (device.SetMinimumTuningFrequency(state, (uint)MinimumFrequencyNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    currentMinTuningFrequency = (uint)MinimumFrequencyNumUpDown.Value;
                    MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
            {
                if (device.SetMaximumTuningFrequency(state, (uint)MaximumFrequencyNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                {
                    currentMaxTuningFrequency = (uint)MaximumFrequencyNumUpDown.Value;
                    MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
                }
            }

            // Any difference in the four values sharing one device call triggers a write of all of
            // them together.
            if (TuningTimeoutNumUpDown.Value != currentTuningTimeout || TimeoutModeComboBox.SelectedIndex != currentTimeoutMode
               || ((state < 0 || state == (int)EStateLevel.StateLevelOne) && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1)
               || (state == (int)EStateLevel.StateLevelZero && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0))
            {
                // An empty selection (-1) is skipped so it is never cast to ushort.
                if (TimeoutModeComboBox.SelectedIndex >= 0)
                {
                    if (state == (int)EStateLevel.StateLevelZero)
                    {
                        // At level zero the box holds S0, so the cached S1 is sent back unchanged.
                        // For example, with the box at 120 and cached S1 at 80, the call sends
                        // (timeout, mode, 80, 120).
                        if (device.SetTuningTimeoutValues((uint)TuningTimeoutNumUpDown.Value, (ushort)TimeoutModeComboBox.SelectedIndex, currentGammaThresholdS1, (ushort)TimeoutGammaThresholdNumUpDown.Value) == (int)VFPStatus.SUCCESS)
                        {
                            currentTuningTimeout = (uint)TuningTimeoutNumUpDown.Value;
                            TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);

                            currentTimeoutMode = (ushort)TimeoutModeComboBox.SelectedIndex;
                            TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);

                            currentGammaThresholdS0 = (ushort)TimeoutGammaThresholdNumUpDown.Value;
                            TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
                        }
                    }
                    else
                    {
                        // CW and any other level write the box as S1 and resend the cached S0
                        // unchanged.
                        if (device.SetTuningTimeoutValues((uint)TuningTimeoutNumUpDown.Value, (ushort)TimeoutModeComboBox.SelectedIndex, (ushort)TimeoutGammaThresholdNumUpDown.Value, currentGammaThresholdS0) == (int)VFPStatus.SUCCESS)
                        {
                            currentTuningTimeout = (uint)TuningTimeoutNumUpDown.Value;
                            TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);

                            currentTimeoutMode = (ushort)TimeoutModeComboBox.SelectedIndex;
                            TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);

                            currentGammaThresholdS1 = (ushort)TimeoutGammaThresholdNumUpDown.Value;
                            TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the conditions Send uses to decide what to write, so a true result means Send
        /// has something to send.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency) { return true; }

            if (TuningStartDelayNumUpDown.Value != currentTuneDelay) { return true; }

            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency) { return true; }

            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency) { return true; }

            if (TuningTimeoutNumUpDown.Value != currentTuningTimeout) { return true; }

            // A cleared selection (-1) is not counted as a change.
            if (TimeoutModeComboBox.SelectedIndex != currentTimeoutMode && TimeoutModeComboBox.SelectedIndex >= 0) { return true; }

            if (state < 0 || state == (int)EStateLevel.StateLevelOne)
            {
                if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1) { return true; }
            }

            if (state == (int)EStateLevel.StateLevelZero && TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0) { return true; }

            return false;
        }

        /// <summary>
        /// Invokes the delegate list directly; with no subscribers nothing happens.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Bold marks a value that differs from the last one read from or sent to the device;
        /// editing the value back to the cached one restores the regular font.
        /// </summary>
        protected virtual void StartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (StartFrequencyNumUpDown.Value != currentTuningStartFrequency)
            {
                StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                StartFrequencyNumUpDown.Font = new Font(StartFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MinimumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MinimumFrequencyNumUpDown.Value != currentMinTuningFrequency)
            {
                MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MinimumFrequencyNumUpDown.Font = new Font(MinimumFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void MaximumFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MaximumFrequencyNumUpDown.Value != currentMaxTuningFrequency)
            {
                MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                MaximumFrequencyNumUpDown.Font = new Font(MaximumFrequencyNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void TuningStartDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (TuningStartDelayNumUpDown.Value != currentTuneDelay)
            {
                TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                TuningStartDelayNumUpDown.Font = new Font(TuningStartDelayNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void TuningTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (TuningTimeoutNumUpDown.Value != currentTuningTimeout)
            {
                TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Bold);
            }
            else
            {
                TuningTimeoutNumUpDown.Font = new Font(TuningTimeoutNumUpDown.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        protected virtual void TimeoutModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TimeoutModeComboBox.SelectedIndex != currentTimeoutMode)
            {
                TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Bold);
            }
            else
            {
                TimeoutModeComboBox.Font = new Font(TimeoutModeComboBox.Font, FontStyle.Regular);
            }
            OnValuesUpdated();
        }

        /// <summary>
        /// Compares against whichever cached threshold the current level shows. At a non-negative
        /// level other than zero or one, neither branch runs and the font is left as it was.
        /// </summary>
        protected virtual void TimeoutGammaThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (state < 0 || state == (int)EStateLevel.StateLevelOne)
            {
                if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS1)
                {
                    TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Bold);
                }
                else
                {
                    TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
                }
            }

            if (state == (int)EStateLevel.StateLevelZero)
            {
                if (TimeoutGammaThresholdNumUpDown.Value != currentGammaThresholdS0)
                {
                    TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Bold);
                }
                else
                {
                    TimeoutGammaThresholdNumUpDown.Font = new Font(TimeoutGammaThresholdNumUpDown.Font, FontStyle.Regular);
                }
            }
            OnValuesUpdated();
        }
    }
}
