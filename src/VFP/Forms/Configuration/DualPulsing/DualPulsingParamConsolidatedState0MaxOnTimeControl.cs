/*
 * Shows a device's dual-pulsing settings (a shared pulsing section, a "State 1" section and a
 * "State 0" section with a max-on-time value) and writes edits back to it. Read pulls every value
 * from the device in one call, stores it in the Current* fields and copies it into the child
 * controls. Each control's change handler compares its value with the matching Current* field,
 * shows it in bold when the two differ, and raises ValuesUpdated. Send writes every value in one
 * call, but only when something differs, and on success makes the written values the new baseline.
 * The control is enabled only while the device reports a particular pulse-arc mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;

namespace VFP.Forms.Configuration.DualPulsing
{
    /// <summary>
    /// Fulfils IConfigurationPageControl through Read, Send, ValuesAreDifferent, ReadFlag, ReadOnly
    /// and the ValuesUpdated event, so a hosting page can load, compare and apply this control's
    /// settings.
    /// </summary>
    public class DualPulsingParamConsolidatedState0MaxOnTimeControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Factor between the device's integer setpoint and the decimal the setpoint boxes show. It
        /// is 1 by default and 10 when device.Features.HALO is set, so a device value of 1234
        /// appears as 123.4.
        /// </summary>
        protected ushort SetpointMultiplier { get; set; } = 1;
        /// <summary>
        /// True only while Read is copying device values into the controls, so code that checks it
        /// can tell those assignments apart from user edits.
        /// </summary>
        public bool ReadFlag { get; protected set; }
        /// <summary>
        /// Always false: the page is editable, and whether edits are possible is governed by
        /// Enabled (see Device_PulseArcModeChanged).
        /// </summary>
        public bool ReadOnly { get { return false; } }
        private IDualPulsingParamConsolidatedState0MaxOnTime device;
        /// <summary>
        /// Last values read from or accepted by the device. They are the baseline that the change
        /// handlers, ValuesAreDifferent and Send compare the controls against. The ushort fields
        /// hold combo indices or codes.
        /// </summary>
        protected ushort CurrentPulsingEnabled, CurrentPulsingDutyCycle,
            CurrentState1RegulationMode, CurrentState1AutoFreqTuning,
            CurrentState0RegulationMode,
            CurrentState0AutoFreqTuning;
        /// <summary>
        /// Baseline for the numeric fields. The setpoints are stored unscaled, in device units, not
        /// as displayed.
        /// </summary>
        protected uint CurrentPulsingFrequency, CurrentState1SyncDelay, CurrentState1Setpoint,
            CurrentState1FixedFreq, CurrentState1TuningStartFreq, CurrentState0SyncDelay,
            CurrentState0Setpoint, CurrentState0FixedFreq,
            CurrentState0TuningStartFreq, CurrentState0MaxOnTime;
        /// <summary>
        /// Maps a regulation-mode combo index to the code the device uses (index 1, "Load", is sent
        /// as 7). It must stay in step with the item order in InitializeComponent and with
        /// regModeValToIndex.
        /// </summary>
        protected Dictionary<int, ushort> regModeIndexToVal = new Dictionary<int, ushort>()
        { { 0, 6 }, { 1, 7 }, { 2, 9 } };
        /// <summary>
        /// Inverse of regModeIndexToVal, used by Read. A device code missing from it leaves the
        /// combo's selection as it was.
        /// </summary>
        protected Dictionary<ushort, int> regModeValToIndex = new Dictionary<ushort, int>()
        { { 6, 0 }, { 7, 1 }, { 9, 2 } };
        /// <summary>
        /// Backing delegate for ValuesUpdated. It is null until a handler subscribes.
        /// </summary>
        protected System.EventHandler valuesUpdated;
        public event System.EventHandler ValuesUpdated
        {
            // A handler that is already subscribed is not added again, so subscribing the same
            // method on the same target twice still gives one call per update.
            add
            {
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                    valuesUpdated += value;
            }
            remove
            {
                valuesUpdated -= value;
            }
        }
        /// <summary>
        /// Leaves device null, so only the child controls are built and no device event is hooked.
        /// OnHandleDestroyed checks for that null.
        /// </summary>
        public DualPulsingParamConsolidatedState0MaxOnTimeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hooks PulseArcModeChanged so the control can enable or disable itself. For HALO devices,
        /// both setpoint boxes show one decimal place and the multiplier becomes 10.
        /// </summary>
        public DualPulsingParamConsolidatedState0MaxOnTimeControl(IDualPulsingParamConsolidatedState0MaxOnTime _device)
        {
            InitializeComponent();
            device = _device;
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            if (device.Features.HALO)
            {
                State0SetpointNumUpDown.DecimalPlaces = 1;
                State1SetpointNumUpDown.DecimalPlaces = 1;
                this.SetpointMultiplier = 10;
            }
        }

        /// <summary>
        /// The device fills every Current* field through ref arguments in a fixed order, and a
        /// return of 0 is taken as success. Only then are the controls updated. ValuesUpdated is
        /// raised whatever the result, so listeners re-check after every Read.
        /// </summary>
        public virtual void Read()
        {
            this.ReadFlag = true;
            if (device.GetDualPulsingControls(ref CurrentPulsingEnabled, ref CurrentPulsingDutyCycle,
            ref CurrentPulsingFrequency, ref CurrentState1SyncDelay, ref CurrentState1Setpoint,
            ref CurrentState1RegulationMode, ref CurrentState1AutoFreqTuning,
            ref CurrentState1FixedFreq, ref CurrentState1TuningStartFreq, ref CurrentState0SyncDelay,
            ref CurrentState0Setpoint, ref CurrentState0RegulationMode, ref CurrentState0AutoFreqTuning,
            ref CurrentState0FixedFreq, ref CurrentState0TuningStartFreq, ref CurrentState0MaxOnTime) == 0)
            {
                // The Current* fields are already refreshed at this point, so each change handler
                // fired by these assignments sees equal values and sets a regular font. This
                // clears bold marks left over from earlier edits. Combo indices are taken straight
                // from the device values.
                PulsingEnabledComboBox.SelectedIndex = CurrentPulsingEnabled;
                PulsingDutyCycleNumUpDown.Value = CurrentPulsingDutyCycle;
                PulsingFrequencyNumUpDown.Value = CurrentPulsingFrequency;

                State1SyncDelayNumUpDown.Value = CurrentState1SyncDelay;
                // Divides by the multiplier for display. With HALO, 1234 / 10 = 123.4, and Send
                // multiplies 123.4 back to 1234.
                State1SetpointNumUpDown.Value = (decimal)CurrentState1Setpoint / SetpointMultiplier;
                // A regulation code not in the map leaves the combo unchanged, so it may not match
                // CurrentState1RegulationMode until the user picks a mode.
                if(regModeValToIndex.Keys.Contains(CurrentState1RegulationMode))
                    State1RegulationModeComboBox.SelectedIndex = regModeValToIndex[CurrentState1RegulationMode];
                State1AutoFrequencyTuningComboBox.SelectedIndex = CurrentState1AutoFreqTuning;
                State1FixedFrequencyNumUpDown.Value = CurrentState1FixedFreq;
                State1TuningStartFrequencyNumUpDown.Value = CurrentState1TuningStartFreq;

                State0SyncDelayNumUpDown.Value = CurrentState0SyncDelay;
                State0SetpointNumUpDown.Value = (decimal)CurrentState0Setpoint / SetpointMultiplier;
                if (regModeValToIndex.Keys.Contains(CurrentState0RegulationMode))
                    State0RegulationModeComboBox.SelectedIndex = regModeValToIndex[CurrentState0RegulationMode];
                State0AutoFrequencyTuningComboBox.SelectedIndex = CurrentState0AutoFreqTuning;
                State0FixedFrequencyNumUpDown.Value = CurrentState0FixedFreq;
                State0TuningStartFrequencyNumUpDown.Value = CurrentState0TuningStartFreq;

                // Sets the max-on-time box last. Its handler compares against
                // CurrentState0MaxOnTime, which was filled by the same Read call above.
                State0MaxOnTimeNumUpDown.Value = CurrentState0MaxOnTime;
            }
            // ReadFlag is cleared before ValuesUpdated is raised, so listeners see the page in its
            // normal editing state.
            this.ReadFlag = false;
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Nothing is written unless every combo has a selection, because the index-to-code lookups
        /// and ushort casts below need a valid index. Send does not raise ValuesUpdated itself.
        /// </summary>
        public virtual void Send()
        {
            // Converts the displayed setpoint back to device units. The uint cast drops any
            // fraction, so a product of 1234.5 is sent as 1234.
            uint newState1Setpoint = (uint)(this.State1SetpointNumUpDown.Value * this.SetpointMultiplier);
            uint newState0Setpoint = (uint)(this.State0SetpointNumUpDown.Value * this.SetpointMultiplier);
            if (PulsingEnabledComboBox.SelectedIndex >= 0
                && State1RegulationModeComboBox.SelectedIndex >= 0
                && State1AutoFrequencyTuningComboBox.SelectedIndex >= 0
                && State0RegulationModeComboBox.SelectedIndex >= 0
                && State0AutoFrequencyTuningComboBox.SelectedIndex >= 0)
            {
                // Skips the device write when every control already matches the baseline. The
                // setpoints are compared in device units, and the regulation modes are compared as
                // device codes.
                if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex
                || CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value
                || CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value

                || CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value
                || CurrentState1Setpoint != newState1Setpoint
                || CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex]
                || CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value
                || CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value

                || CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value
                || CurrentState0Setpoint != newState0Setpoint
                || CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex]
                || CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value
                || CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value

                || CurrentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value
                )
                {
                    // The arguments follow the same order as the ref parameters of
                    // GetDualPulsingControls in Read. A return of 0 is treated as accepted. On any
                    // other result, the baseline and the bold marks stay, so ValuesAreDifferent
                    // keeps reporting the edits.
                    if (device.SetDualPulsingControls((ushort)PulsingEnabledComboBox.SelectedIndex,
                    (ushort)PulsingDutyCycleNumUpDown.Value,
                    (uint)PulsingFrequencyNumUpDown.Value,

                    (uint)State1SyncDelayNumUpDown.Value,
                    newState1Setpoint,
                    regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex],
                    (ushort)State1AutoFrequencyTuningComboBox.SelectedIndex,
                    (uint)State1FixedFrequencyNumUpDown.Value,
                    (uint)State1TuningStartFrequencyNumUpDown.Value,

                    (uint)State0SyncDelayNumUpDown.Value,
                    newState0Setpoint,
                    regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex],
                    (ushort)State0AutoFrequencyTuningComboBox.SelectedIndex,
                    (uint)State0FixedFrequencyNumUpDown.Value,
                    (uint)State0TuningStartFrequencyNumUpDown.Value,

                    (uint)State0MaxOnTimeNumUpDown.Value
                    ) == 0)
                    {
                        // Makes the written values the new baseline, so later highlighting and
                        // ValuesAreDifferent compare against what the device accepted.
                        CurrentPulsingEnabled = (ushort)PulsingEnabledComboBox.SelectedIndex;
                        CurrentPulsingDutyCycle = (ushort)PulsingDutyCycleNumUpDown.Value;
                        CurrentPulsingFrequency = (uint)PulsingFrequencyNumUpDown.Value;

                        CurrentState1SyncDelay = (uint)State1SyncDelayNumUpDown.Value;
                        CurrentState1Setpoint = newState1Setpoint;
                        CurrentState1RegulationMode = regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex];
                        CurrentState1AutoFreqTuning = (ushort)State1AutoFrequencyTuningComboBox.SelectedIndex;
                        CurrentState1FixedFreq = (uint)State1FixedFrequencyNumUpDown.Value;
                        CurrentState1TuningStartFreq = (uint)State1TuningStartFrequencyNumUpDown.Value;

                        CurrentState0SyncDelay = (uint)State0SyncDelayNumUpDown.Value;
                        CurrentState0Setpoint = newState0Setpoint;
                        CurrentState0RegulationMode = regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex];
                        CurrentState0AutoFreqTuning = (ushort)State0AutoFrequencyTuningComboBox.SelectedIndex;
                        CurrentState0FixedFreq = (uint)State0FixedFrequencyNumUpDown.Value;
                        CurrentState0TuningStartFreq = (uint)State0TuningStartFrequencyNumUpDown.Value;

                        CurrentState0MaxOnTime = (uint)State0MaxOnTimeNumUpDown.Value;

                        // Changing the Current* fields does not fire the change handlers, so the
                        // bold marks are cleared explicitly. A new Font is built from each
                        // control's current font with only its style changed.
                        PulsingEnabledComboBox.Font = new Font(PulsingEnabledComboBox.Font, FontStyle.Regular);
                        PulsingDutyCycleNumUpDown.Font = new Font(PulsingDutyCycleNumUpDown.Font, FontStyle.Regular);
                        PulsingFrequencyNumUpDown.Font = new Font(PulsingFrequencyNumUpDown.Font, FontStyle.Regular);

                        State1SyncDelayNumUpDown.Font = new Font(State1SyncDelayNumUpDown.Font, FontStyle.Regular);
                        State1SetpointNumUpDown.Font = new Font(State1SetpointNumUpDown.Font, FontStyle.Regular);
                        State1RegulationModeComboBox.Font = new Font(State1RegulationModeComboBox.Font, FontStyle.Regular);
                        State1AutoFrequencyTuningComboBox.Font = new Font(State1AutoFrequencyTuningComboBox.Font, FontStyle.Regular);
                        State1FixedFrequencyNumUpDown.Font = new Font(State1FixedFrequencyNumUpDown.Font, FontStyle.Regular);
                        State1TuningStartFrequencyNumUpDown.Font = new Font(State1TuningStartFrequencyNumUpDown.Font, FontStyle.Regular);

                        State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Regular);
                        State0SetpointNumUpDown.Font = new Font(State0SetpointNumUpDown.Font, FontStyle.Regular);
                        State0RegulationModeComboBox.Font = new Font(State0RegulationModeComboBox.Font, FontStyle.Regular);
                        State0AutoFrequencyTuningComboBox.Font = new Font(State0AutoFrequencyTuningComboBox.Font, FontStyle.Regular);
                        State0FixedFrequencyNumUpDown.Font = new Font(State0FixedFrequencyNumUpDown.Font, FontStyle.Regular);
                        State0TuningStartFrequencyNumUpDown.Font = new Font(State0TuningStartFrequencyNumUpDown.Font, FontStyle.Regular);
                        State0MaxOnTimeNumUpDown.Font = new Font(State0MaxOnTimeNumUpDown.Font, FontStyle.Regular);
                    }
                }
            }
        }
        /// <summary>
        /// Raises ValuesUpdated with this control as sender, and only when at least one handler is
        /// subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Uses the same checks as Send, but only reports the result. It returns false when any
        /// combo has no selection, even if numeric fields differ. The setpoints are compared as
        /// decimal products, so 123.4 × 10 equals a stored 1234.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            if (PulsingEnabledComboBox.SelectedIndex >= 0 && State1RegulationModeComboBox.SelectedIndex >= 0
                && State1AutoFrequencyTuningComboBox.SelectedIndex >= 0
                && State0RegulationModeComboBox.SelectedIndex >= 0 && State0AutoFrequencyTuningComboBox.SelectedIndex >= 0)
            {
                if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex
                || CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value
                || CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value

                || CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value
                || CurrentState1Setpoint != State1SetpointNumUpDown.Value * SetpointMultiplier
                || CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex]
                || CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value
                || CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value

                || CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value
                || CurrentState0Setpoint != State0SetpointNumUpDown.Value * SetpointMultiplier
                || CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex]
                || CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value
                || CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value

                || CurrentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value
                )
                {
                    return true;
                }
            }
            return false;
        }

        #region Event handlers
        /// <summary>
        /// Each handler below follows one pattern. It compares the control with its Current*
        /// baseline, sets bold when they differ or regular when they match, then raises
        /// ValuesUpdated so the host can re-check ValuesAreDifferent.
        /// </summary>
        protected virtual void PulsingEnabledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex)
                PulsingEnabledComboBox.Font = new Font(PulsingEnabledComboBox.Font, FontStyle.Bold);
            else
                PulsingEnabledComboBox.Font = new Font(PulsingEnabledComboBox.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void PulsingDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value)
                PulsingDutyCycleNumUpDown.Font = new Font(PulsingDutyCycleNumUpDown.Font, FontStyle.Bold);
            else
                PulsingDutyCycleNumUpDown.Font = new Font(PulsingDutyCycleNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void PulsingFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value)
                PulsingFrequencyNumUpDown.Font = new Font(PulsingFrequencyNumUpDown.Font, FontStyle.Bold);
            else
                PulsingFrequencyNumUpDown.Font = new Font(PulsingFrequencyNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State1SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value)
                State1SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Bold);
            else
                State1SyncDelayNumUpDown.Font = new Font(State1SyncDelayNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Scales the displayed value by SetpointMultiplier before comparing. A shown 123.4 with
        /// multiplier 10 matches a stored 1234.
        /// </summary>
        protected virtual void State1SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1Setpoint != State1SetpointNumUpDown.Value * SetpointMultiplier)
                State1SetpointNumUpDown.Font = new Font(State1SetpointNumUpDown.Font, FontStyle.Bold);
            else
                State1SetpointNumUpDown.Font = new Font(State1SetpointNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Looks up the selected index in regModeIndexToVal, so the comparison is made in device
        /// codes rather than combo positions.
        /// </summary>
        protected virtual void State1RegulationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex])
                State1RegulationModeComboBox.Font = new Font(State1RegulationModeComboBox.Font, FontStyle.Bold);
            else
                State1RegulationModeComboBox.Font = new Font(State1RegulationModeComboBox.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State1AutoFrequencyTuningComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex)
                State1AutoFrequencyTuningComboBox.Font = new Font(State1AutoFrequencyTuningComboBox.Font, FontStyle.Bold);
            else
                State1AutoFrequencyTuningComboBox.Font = new Font(State1AutoFrequencyTuningComboBox.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State1FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value)
                State1FixedFrequencyNumUpDown.Font = new Font(State1FixedFrequencyNumUpDown.Font, FontStyle.Bold);
            else
                State1FixedFrequencyNumUpDown.Font = new Font(State1FixedFrequencyNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State1TuningStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value)
                State1TuningStartFrequencyNumUpDown.Font = new Font(State1TuningStartFrequencyNumUpDown.Font, FontStyle.Bold);
            else
                State1TuningStartFrequencyNumUpDown.Font = new Font(State1TuningStartFrequencyNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State0SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value)
                State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Bold);
            else
                State0SyncDelayNumUpDown.Font = new Font(State0SyncDelayNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Same scaling as the State 1 setpoint, using the shared SetpointMultiplier.
        /// </summary>
        protected virtual void State0SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0Setpoint != State0SetpointNumUpDown.Value * SetpointMultiplier)
                State0SetpointNumUpDown.Font = new Font(State0SetpointNumUpDown.Font, FontStyle.Bold);
            else
                State0SetpointNumUpDown.Font = new Font(State0SetpointNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Compares device codes for State 0, using the same index-to-code map as State 1.
        /// </summary>
        protected virtual void State0RegulationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex])
                State0RegulationModeComboBox.Font = new Font(State0RegulationModeComboBox.Font, FontStyle.Bold);
            else
                State0RegulationModeComboBox.Font = new Font(State0RegulationModeComboBox.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State0AutoFrequencyTuningComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex)
                State0AutoFrequencyTuningComboBox.Font = new Font(State0AutoFrequencyTuningComboBox.Font, FontStyle.Bold);
            else
                State0AutoFrequencyTuningComboBox.Font = new Font(State0AutoFrequencyTuningComboBox.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State0FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value)
                State0FixedFrequencyNumUpDown.Font = new Font(State0FixedFrequencyNumUpDown.Font, FontStyle.Bold);
            else
                State0FixedFrequencyNumUpDown.Font = new Font(State0FixedFrequencyNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        protected virtual void State0TuningStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value)
                State0TuningStartFrequencyNumUpDown.Font = new Font(State0TuningStartFrequencyNumUpDown.Font, FontStyle.Bold);
            else
                State0TuningStartFrequencyNumUpDown.Font = new Font(State0TuningStartFrequencyNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Max-on-time has no scaling and no lookup; the box value is compared directly with
        /// CurrentState0MaxOnTime.
        /// </summary>
        protected virtual void State0MaxOnTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0MaxOnTime != State0MaxOnTimeNumUpDown.Value)
                State0MaxOnTimeNumUpDown.Font = new Font(State0MaxOnTimeNumUpDown.Font, FontStyle.Bold);
            else
                State0MaxOnTimeNumUpDown.Font = new Font(State0MaxOnTimeNumUpDown.Font, FontStyle.Regular);
            this.OnValuesUpdated();
        }
        #endregion

        /// <summary>
        /// Runs whenever the device reports a pulse-arc mode change. Only mode 3 enables the
        /// control, and any other mode disables it along with all its children.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            if (device.PulseArcMode == 3)
                this.Enabled = true;
            else
                this.Enabled = false;
        }

        /// <summary>
        /// Unhooks the device event when the window handle goes away, so the device stops calling
        /// into this control. The null check covers the parameterless constructor.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            base.OnHandleDestroyed(e);
        }

        #region Component Designer generated code
        private IContainer components;
        /// <summary>
        /// Most child controls are protected so derived controls can reach them. The max-on-time
        /// label and box are private.
        /// </summary>
        protected AEGroupBox PulsingGroupBox;
        protected AEComboBox PulsingEnabledComboBox;
        protected AELabel PulsingEnabledLabel;
        protected AELabel PulsingDutyCycleLabel;
        protected AENumericUpDown PulsingDutyCycleNumUpDown;
        protected AELabel PulsingFrequencyLabel;
        protected AENumericUpDown PulsingFrequencyNumUpDown;
        protected AEGroupBox StateZeroGroupBox;
        protected AENumericUpDown State0SetpointNumUpDown;
        protected AENumericUpDown State0TuningStartFrequencyNumUpDown;
        protected AENumericUpDown State0FixedFrequencyNumUpDown;
        protected AEComboBox State0AutoFrequencyTuningComboBox;
        protected AEComboBox State0RegulationModeComboBox;
        protected AENumericUpDown State0SyncDelayNumUpDown;
        protected AELabel State0TuningStartFrequencyLabel;
        protected AELabel State0FixedFrequencyLabel;
        protected AELabel State0AutoFrequencyTuningLabel;
        protected AELabel State0RegulationModeLabel;
        protected AELabel State0SetpointLabel;
        protected AELabel State0SyncDelayLabel;
        protected AEGroupBox StateOneGroupBox;
        protected AENumericUpDown State1SetpointNumUpDown;
        protected AENumericUpDown State1FixedFrequencyNumUpDown;
        protected AEComboBox State1AutoFrequencyTuningComboBox;
        protected AEComboBox State1RegulationModeComboBox;
        protected AENumericUpDown State1SyncDelayNumUpDown;
        protected AELabel State1TuningStartFrequencyLabel;
        protected AELabel State1FixedFrequencyLabel;
        protected AELabel State1AutoFrequencyTuningLabel;
        protected AELabel State1RegulationModeLabel;
        protected AELabel State1SetpointLabel;
        protected AELabel State1SyncDelayLabel;
        protected AENumericUpDown State1TuningStartFrequencyNumUpDown;
        private AELabel MaxOnTimeLabel;
        private AENumericUpDown State0MaxOnTimeNumUpDown;

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets
        /// UserControl dispose the child controls.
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
        /// Builds the three group boxes and their children. Layout is suspended and the numeric
        /// boxes are put in BeginInit until all properties are set. The combo item orders set here
        /// must match regModeIndexToVal and the index-based values the device uses. The duty-cycle
        /// box's maximum of 65535 fits the ushort cast in Send. The ValueChanged and
        /// SelectedIndexChanged handlers wired here also fire when Read assigns values.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulsingGroupBox = new AEGroupBox();
            this.PulsingEnabledComboBox = new AEComboBox();
            this.PulsingEnabledLabel = new AELabel();
            this.PulsingDutyCycleLabel = new AELabel();
            this.PulsingDutyCycleNumUpDown = new AENumericUpDown();
            this.PulsingFrequencyLabel = new AELabel();
            this.PulsingFrequencyNumUpDown = new AENumericUpDown();
            this.StateZeroGroupBox = new AEGroupBox();
            this.MaxOnTimeLabel = new AELabel();
            this.State0MaxOnTimeNumUpDown = new AENumericUpDown();
            this.State0SetpointNumUpDown = new AENumericUpDown();
            this.State0TuningStartFrequencyNumUpDown = new AENumericUpDown();
            this.State0FixedFrequencyNumUpDown = new AENumericUpDown();
            this.State0AutoFrequencyTuningComboBox = new AEComboBox();
            this.State0RegulationModeComboBox = new AEComboBox();
            this.State0SyncDelayNumUpDown = new AENumericUpDown();
            this.State0TuningStartFrequencyLabel = new AELabel();
            this.State0FixedFrequencyLabel = new AELabel();
            this.State0AutoFrequencyTuningLabel = new AELabel();
            this.State0RegulationModeLabel = new AELabel();
            this.State0SetpointLabel = new AELabel();
            this.State0SyncDelayLabel = new AELabel();
            this.StateOneGroupBox = new AEGroupBox();
            this.State1SetpointNumUpDown = new AENumericUpDown();
            this.State1TuningStartFrequencyNumUpDown = new AENumericUpDown();
            this.State1FixedFrequencyNumUpDown = new AENumericUpDown();
            this.State1AutoFrequencyTuningComboBox = new AEComboBox();
            this.State1RegulationModeComboBox = new AEComboBox();
            this.State1SyncDelayNumUpDown = new AENumericUpDown();
            this.State1TuningStartFrequencyLabel = new AELabel();
            this.State1FixedFrequencyLabel = new AELabel();
            this.State1AutoFrequencyTuningLabel = new AELabel();
            this.State1RegulationModeLabel = new AELabel();
            this.State1SetpointLabel = new AELabel();
            this.State1SyncDelayLabel = new AELabel();
            this.PulsingGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.PulsingDutyCycleNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.PulsingFrequencyNumUpDown)).BeginInit();
            this.StateZeroGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.State0MaxOnTimeNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State0SetpointNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State0TuningStartFrequencyNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State0FixedFrequencyNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State0SyncDelayNumUpDown)).BeginInit();
            this.StateOneGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.State1SetpointNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State1TuningStartFrequencyNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State1FixedFrequencyNumUpDown)).BeginInit();
            ((ISupportInitialize)(this.State1SyncDelayNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // PulsingGroupBox
            // 
            this.PulsingGroupBox.Controls.Add(this.PulsingEnabledComboBox);
            this.PulsingGroupBox.Controls.Add(this.PulsingEnabledLabel);
            this.PulsingGroupBox.Controls.Add(this.PulsingDutyCycleLabel);
            this.PulsingGroupBox.Controls.Add(this.PulsingDutyCycleNumUpDown);
            this.PulsingGroupBox.Controls.Add(this.PulsingFrequencyLabel);
            this.PulsingGroupBox.Controls.Add(this.PulsingFrequencyNumUpDown);
            this.PulsingGroupBox.Location = new Point(3, 3);
            this.PulsingGroupBox.Name = "PulsingGroupBox";
            this.PulsingGroupBox.Size = new Size(613, 70);
            this.PulsingGroupBox.TabIndex = 6;
            this.PulsingGroupBox.TabStop = false;
            this.PulsingGroupBox.Text = "Pulsing";
            // 
            // PulsingEnabledComboBox
            // 
            this.PulsingEnabledComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PulsingEnabledComboBox.FormattingEnabled = true;
            this.PulsingEnabledComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.PulsingEnabledComboBox.Location = new Point(196, 12);
            this.PulsingEnabledComboBox.MonitorModeDependent = true;
            this.PulsingEnabledComboBox.Name = "PulsingEnabledComboBox";
            this.PulsingEnabledComboBox.Size = new Size(100, 21);
            this.PulsingEnabledComboBox.TabIndex = 7;
            this.PulsingEnabledComboBox.SelectedIndexChanged += new System.EventHandler(this.PulsingEnabledComboBox_SelectedIndexChanged);
            // 
            // PulsingEnabledLabel
            // 
            this.PulsingEnabledLabel.AutoSize = true;
            this.PulsingEnabledLabel.Location = new Point(16, 15);
            this.PulsingEnabledLabel.Name = "PulsingEnabledLabel";
            this.PulsingEnabledLabel.Size = new Size(77, 13);
            this.PulsingEnabledLabel.TabIndex = 6;
            this.PulsingEnabledLabel.Text = "Pulsing Enable";
            // 
            // PulsingDutyCycleLabel
            // 
            this.PulsingDutyCycleLabel.AutoSize = true;
            this.PulsingDutyCycleLabel.Location = new Point(16, 42);
            this.PulsingDutyCycleLabel.Name = "PulsingDutyCycleLabel";
            this.PulsingDutyCycleLabel.Size = new Size(112, 13);
            this.PulsingDutyCycleLabel.TabIndex = 5;
            this.PulsingDutyCycleLabel.Text = "Pulsing Duty Cycle (%)";
            // 
            // PulsingDutyCycleNumUpDown
            // 
            this.PulsingDutyCycleNumUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.PulsingDutyCycleNumUpDown.Location = new Point(196, 40);
            this.PulsingDutyCycleNumUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PulsingDutyCycleNumUpDown.MonitorModeDependent = true;
            this.PulsingDutyCycleNumUpDown.Name = "PulsingDutyCycleNumUpDown";
            this.PulsingDutyCycleNumUpDown.Size = new Size(100, 20);
            this.PulsingDutyCycleNumUpDown.TabIndex = 4;
            this.PulsingDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.PulsingDutyCycleNumUpDown_ValueChanged);
            // 
            // PulsingFrequencyLabel
            // 
            this.PulsingFrequencyLabel.AutoSize = true;
            this.PulsingFrequencyLabel.Location = new Point(324, 42);
            this.PulsingFrequencyLabel.Name = "PulsingFrequencyLabel";
            this.PulsingFrequencyLabel.Size = new Size(116, 13);
            this.PulsingFrequencyLabel.TabIndex = 3;
            this.PulsingFrequencyLabel.Text = "Pulsing Frequency (Hz)";
            // 
            // PulsingFrequencyNumUpDown
            // 
            this.PulsingFrequencyNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.PulsingFrequencyNumUpDown.Location = new Point(506, 40);
            this.PulsingFrequencyNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.PulsingFrequencyNumUpDown.MonitorModeDependent = true;
            this.PulsingFrequencyNumUpDown.Name = "PulsingFrequencyNumUpDown";
            this.PulsingFrequencyNumUpDown.Size = new Size(100, 20);
            this.PulsingFrequencyNumUpDown.TabIndex = 2;
            this.PulsingFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.PulsingFrequencyNumUpDown_ValueChanged);
            // 
            // StateZeroGroupBox
            // 
            this.StateZeroGroupBox.Controls.Add(this.MaxOnTimeLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0MaxOnTimeNumUpDown);
            this.StateZeroGroupBox.Controls.Add(this.State0SetpointNumUpDown);
            this.StateZeroGroupBox.Controls.Add(this.State0TuningStartFrequencyNumUpDown);
            this.StateZeroGroupBox.Controls.Add(this.State0FixedFrequencyNumUpDown);
            this.StateZeroGroupBox.Controls.Add(this.State0AutoFrequencyTuningComboBox);
            this.StateZeroGroupBox.Controls.Add(this.State0RegulationModeComboBox);
            this.StateZeroGroupBox.Controls.Add(this.State0SyncDelayNumUpDown);
            this.StateZeroGroupBox.Controls.Add(this.State0TuningStartFrequencyLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0FixedFrequencyLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0AutoFrequencyTuningLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0RegulationModeLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0SetpointLabel);
            this.StateZeroGroupBox.Controls.Add(this.State0SyncDelayLabel);
            this.StateZeroGroupBox.Location = new Point(312, 79);
            this.StateZeroGroupBox.Name = "StateZeroGroupBox";
            this.StateZeroGroupBox.Size = new Size(303, 203);
            this.StateZeroGroupBox.TabIndex = 5;
            this.StateZeroGroupBox.TabStop = false;
            this.StateZeroGroupBox.Text = "State 0";
            // 
            // MaxOnTimeLabel
            // 
            this.MaxOnTimeLabel.AutoSize = true;
            this.MaxOnTimeLabel.Location = new Point(15, 179);
            this.MaxOnTimeLabel.Name = "MaxOnTimeLabel";
            this.MaxOnTimeLabel.Size = new Size(70, 13);
            this.MaxOnTimeLabel.TabIndex = 17;
            this.MaxOnTimeLabel.Text = "Max On Time";
            // 
            // State0MaxOnTimeNumUpDown
            // 
            this.State0MaxOnTimeNumUpDown.Location = new Point(197, 177);
            this.State0MaxOnTimeNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State0MaxOnTimeNumUpDown.MonitorModeDependent = true;
            this.State0MaxOnTimeNumUpDown.Name = "State0MaxOnTimeNumUpDown";
            this.State0MaxOnTimeNumUpDown.Size = new Size(100, 20);
            this.State0MaxOnTimeNumUpDown.TabIndex = 16;
            this.State0MaxOnTimeNumUpDown.ValueChanged += new System.EventHandler(this.State0MaxOnTimeNumUpDown_ValueChanged);
            // 
            // State0SetpointNumUpDown
            // 
            this.State0SetpointNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State0SetpointNumUpDown.Location = new Point(197, 45);
            this.State0SetpointNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State0SetpointNumUpDown.MonitorModeDependent = true;
            this.State0SetpointNumUpDown.Name = "State0SetpointNumUpDown";
            this.State0SetpointNumUpDown.Size = new Size(100, 20);
            this.State0SetpointNumUpDown.TabIndex = 13;
            this.State0SetpointNumUpDown.ValueChanged += new System.EventHandler(this.State0SetpointNumUpDown_ValueChanged);
            // 
            // State0TuningStartFrequencyNumUpDown
            // 
            this.State0TuningStartFrequencyNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State0TuningStartFrequencyNumUpDown.Location = new Point(197, 151);
            this.State0TuningStartFrequencyNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State0TuningStartFrequencyNumUpDown.MonitorModeDependent = true;
            this.State0TuningStartFrequencyNumUpDown.Name = "State0TuningStartFrequencyNumUpDown";
            this.State0TuningStartFrequencyNumUpDown.Size = new Size(100, 20);
            this.State0TuningStartFrequencyNumUpDown.TabIndex = 11;
            this.State0TuningStartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State0TuningStartFrequencyNumUpDown_ValueChanged);
            // 
            // State0FixedFrequencyNumUpDown
            // 
            this.State0FixedFrequencyNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State0FixedFrequencyNumUpDown.Location = new Point(197, 125);
            this.State0FixedFrequencyNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State0FixedFrequencyNumUpDown.MonitorModeDependent = true;
            this.State0FixedFrequencyNumUpDown.Name = "State0FixedFrequencyNumUpDown";
            this.State0FixedFrequencyNumUpDown.Size = new Size(100, 20);
            this.State0FixedFrequencyNumUpDown.TabIndex = 10;
            this.State0FixedFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State0FixedFrequencyNumUpDown_ValueChanged);
            // 
            // State0AutoFrequencyTuningComboBox
            // 
            this.State0AutoFrequencyTuningComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.State0AutoFrequencyTuningComboBox.FormattingEnabled = true;
            this.State0AutoFrequencyTuningComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.State0AutoFrequencyTuningComboBox.Location = new Point(197, 98);
            this.State0AutoFrequencyTuningComboBox.MonitorModeDependent = true;
            this.State0AutoFrequencyTuningComboBox.Name = "State0AutoFrequencyTuningComboBox";
            this.State0AutoFrequencyTuningComboBox.Size = new Size(100, 21);
            this.State0AutoFrequencyTuningComboBox.TabIndex = 9;
            this.State0AutoFrequencyTuningComboBox.SelectedIndexChanged += new System.EventHandler(this.State0AutoFrequencyTuningComboBox_SelectedIndexChanged);
            // 
            // State0RegulationModeComboBox
            // 
            this.State0RegulationModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.State0RegulationModeComboBox.FormattingEnabled = true;
            this.State0RegulationModeComboBox.Items.AddRange(new object[] {
            "Forward",
            "Load",
            "VA Limit"});
            this.State0RegulationModeComboBox.Location = new Point(197, 71);
            this.State0RegulationModeComboBox.MonitorModeDependent = true;
            this.State0RegulationModeComboBox.Name = "State0RegulationModeComboBox";
            this.State0RegulationModeComboBox.Size = new Size(100, 21);
            this.State0RegulationModeComboBox.TabIndex = 8;
            this.State0RegulationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.State0RegulationModeComboBox_SelectedIndexChanged);
            // 
            // State0SyncDelayNumUpDown
            // 
            this.State0SyncDelayNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State0SyncDelayNumUpDown.Location = new Point(197, 19);
            this.State0SyncDelayNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State0SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State0SyncDelayNumUpDown.Name = "State0SyncDelayNumUpDown";
            this.State0SyncDelayNumUpDown.Size = new Size(100, 20);
            this.State0SyncDelayNumUpDown.TabIndex = 6;
            this.State0SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State0SyncDelayNumUpDown_ValueChanged);
            // 
            // State0TuningStartFrequencyLabel
            // 
            this.State0TuningStartFrequencyLabel.AutoSize = true;
            this.State0TuningStartFrequencyLabel.Location = new Point(15, 153);
            this.State0TuningStartFrequencyLabel.Name = "State0TuningStartFrequencyLabel";
            this.State0TuningStartFrequencyLabel.Size = new Size(146, 13);
            this.State0TuningStartFrequencyLabel.TabIndex = 5;
            this.State0TuningStartFrequencyLabel.Text = "Tuning Start Frequency (kHz)";
            // 
            // State0FixedFrequencyLabel
            // 
            this.State0FixedFrequencyLabel.AutoSize = true;
            this.State0FixedFrequencyLabel.Location = new Point(15, 127);
            this.State0FixedFrequencyLabel.Name = "State0FixedFrequencyLabel";
            this.State0FixedFrequencyLabel.Size = new Size(113, 13);
            this.State0FixedFrequencyLabel.TabIndex = 4;
            this.State0FixedFrequencyLabel.Text = "Fixed Frequency (kHz)";
            // 
            // State0AutoFrequencyTuningLabel
            // 
            this.State0AutoFrequencyTuningLabel.AutoSize = true;
            this.State0AutoFrequencyTuningLabel.Location = new Point(15, 101);
            this.State0AutoFrequencyTuningLabel.Name = "State0AutoFrequencyTuningLabel";
            this.State0AutoFrequencyTuningLabel.Size = new Size(118, 13);
            this.State0AutoFrequencyTuningLabel.TabIndex = 3;
            this.State0AutoFrequencyTuningLabel.Text = "Auto Frequency Tuning";
            // 
            // State0RegulationModeLabel
            // 
            this.State0RegulationModeLabel.AutoSize = true;
            this.State0RegulationModeLabel.Location = new Point(15, 74);
            this.State0RegulationModeLabel.Name = "State0RegulationModeLabel";
            this.State0RegulationModeLabel.Size = new Size(88, 13);
            this.State0RegulationModeLabel.TabIndex = 2;
            this.State0RegulationModeLabel.Text = "Regulation Mode";
            // 
            // State0SetpointLabel
            // 
            this.State0SetpointLabel.AutoSize = true;
            this.State0SetpointLabel.Location = new Point(15, 48);
            this.State0SetpointLabel.Name = "State0SetpointLabel";
            this.State0SetpointLabel.Size = new Size(46, 13);
            this.State0SetpointLabel.TabIndex = 1;
            this.State0SetpointLabel.Text = "Setpoint";
            // 
            // State0SyncDelayLabel
            // 
            this.State0SyncDelayLabel.AutoSize = true;
            this.State0SyncDelayLabel.Location = new Point(15, 21);
            this.State0SyncDelayLabel.Name = "State0SyncDelayLabel";
            this.State0SyncDelayLabel.Size = new Size(81, 13);
            this.State0SyncDelayLabel.TabIndex = 0;
            this.State0SyncDelayLabel.Text = "Sync Delay (µs)";
            // 
            // StateOneGroupBox
            // 
            this.StateOneGroupBox.Controls.Add(this.State1SetpointNumUpDown);
            this.StateOneGroupBox.Controls.Add(this.State1TuningStartFrequencyNumUpDown);
            this.StateOneGroupBox.Controls.Add(this.State1FixedFrequencyNumUpDown);
            this.StateOneGroupBox.Controls.Add(this.State1AutoFrequencyTuningComboBox);
            this.StateOneGroupBox.Controls.Add(this.State1RegulationModeComboBox);
            this.StateOneGroupBox.Controls.Add(this.State1SyncDelayNumUpDown);
            this.StateOneGroupBox.Controls.Add(this.State1TuningStartFrequencyLabel);
            this.StateOneGroupBox.Controls.Add(this.State1FixedFrequencyLabel);
            this.StateOneGroupBox.Controls.Add(this.State1AutoFrequencyTuningLabel);
            this.StateOneGroupBox.Controls.Add(this.State1RegulationModeLabel);
            this.StateOneGroupBox.Controls.Add(this.State1SetpointLabel);
            this.StateOneGroupBox.Controls.Add(this.State1SyncDelayLabel);
            this.StateOneGroupBox.Location = new Point(3, 79);
            this.StateOneGroupBox.Name = "StateOneGroupBox";
            this.StateOneGroupBox.Size = new Size(303, 203);
            this.StateOneGroupBox.TabIndex = 4;
            this.StateOneGroupBox.TabStop = false;
            this.StateOneGroupBox.Text = "State 1";
            // 
            // State1SetpointNumUpDown
            // 
            this.State1SetpointNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State1SetpointNumUpDown.Location = new Point(196, 45);
            this.State1SetpointNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State1SetpointNumUpDown.MonitorModeDependent = true;
            this.State1SetpointNumUpDown.Name = "State1SetpointNumUpDown";
            this.State1SetpointNumUpDown.Size = new Size(100, 20);
            this.State1SetpointNumUpDown.TabIndex = 12;
            this.State1SetpointNumUpDown.ValueChanged += new System.EventHandler(this.State1SetpointNumUpDown_ValueChanged);
            // 
            // State1TuningStartFrequencyNumUpDown
            // 
            this.State1TuningStartFrequencyNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State1TuningStartFrequencyNumUpDown.Location = new Point(196, 151);
            this.State1TuningStartFrequencyNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State1TuningStartFrequencyNumUpDown.MonitorModeDependent = true;
            this.State1TuningStartFrequencyNumUpDown.Name = "State1TuningStartFrequencyNumUpDown";
            this.State1TuningStartFrequencyNumUpDown.Size = new Size(100, 20);
            this.State1TuningStartFrequencyNumUpDown.TabIndex = 11;
            this.State1TuningStartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State1TuningStartFrequencyNumUpDown_ValueChanged);
            // 
            // State1FixedFrequencyNumUpDown
            // 
            this.State1FixedFrequencyNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State1FixedFrequencyNumUpDown.Location = new Point(196, 125);
            this.State1FixedFrequencyNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State1FixedFrequencyNumUpDown.MonitorModeDependent = true;
            this.State1FixedFrequencyNumUpDown.Name = "State1FixedFrequencyNumUpDown";
            this.State1FixedFrequencyNumUpDown.Size = new Size(100, 20);
            this.State1FixedFrequencyNumUpDown.TabIndex = 10;
            this.State1FixedFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State1FixedFrequencyNumUpDown_ValueChanged);
            // 
            // State1AutoFrequencyTuningComboBox
            // 
            this.State1AutoFrequencyTuningComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.State1AutoFrequencyTuningComboBox.FormattingEnabled = true;
            this.State1AutoFrequencyTuningComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.State1AutoFrequencyTuningComboBox.Location = new Point(196, 98);
            this.State1AutoFrequencyTuningComboBox.MonitorModeDependent = true;
            this.State1AutoFrequencyTuningComboBox.Name = "State1AutoFrequencyTuningComboBox";
            this.State1AutoFrequencyTuningComboBox.Size = new Size(100, 21);
            this.State1AutoFrequencyTuningComboBox.TabIndex = 9;
            this.State1AutoFrequencyTuningComboBox.SelectedIndexChanged += new System.EventHandler(this.State1AutoFrequencyTuningComboBox_SelectedIndexChanged);
            // 
            // State1RegulationModeComboBox
            // 
            this.State1RegulationModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.State1RegulationModeComboBox.FormattingEnabled = true;
            this.State1RegulationModeComboBox.Items.AddRange(new object[] {
            "Forward",
            "Load",
            "VA Limit"});
            this.State1RegulationModeComboBox.Location = new Point(196, 71);
            this.State1RegulationModeComboBox.MonitorModeDependent = true;
            this.State1RegulationModeComboBox.Name = "State1RegulationModeComboBox";
            this.State1RegulationModeComboBox.Size = new Size(100, 21);
            this.State1RegulationModeComboBox.TabIndex = 8;
            this.State1RegulationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.State1RegulationModeComboBox_SelectedIndexChanged);
            // 
            // State1SyncDelayNumUpDown
            // 
            this.State1SyncDelayNumUpDown.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.State1SyncDelayNumUpDown.Location = new Point(196, 19);
            this.State1SyncDelayNumUpDown.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.State1SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State1SyncDelayNumUpDown.Name = "State1SyncDelayNumUpDown";
            this.State1SyncDelayNumUpDown.Size = new Size(100, 20);
            this.State1SyncDelayNumUpDown.TabIndex = 6;
            this.State1SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State1SyncDelayNumUpDown_ValueChanged);
            // 
            // State1TuningStartFrequencyLabel
            // 
            this.State1TuningStartFrequencyLabel.AutoSize = true;
            this.State1TuningStartFrequencyLabel.Location = new Point(16, 153);
            this.State1TuningStartFrequencyLabel.Name = "State1TuningStartFrequencyLabel";
            this.State1TuningStartFrequencyLabel.Size = new Size(146, 13);
            this.State1TuningStartFrequencyLabel.TabIndex = 5;
            this.State1TuningStartFrequencyLabel.Text = "Tuning Start Frequency (kHz)";
            // 
            // State1FixedFrequencyLabel
            // 
            this.State1FixedFrequencyLabel.AutoSize = true;
            this.State1FixedFrequencyLabel.Location = new Point(16, 127);
            this.State1FixedFrequencyLabel.Name = "State1FixedFrequencyLabel";
            this.State1FixedFrequencyLabel.Size = new Size(113, 13);
            this.State1FixedFrequencyLabel.TabIndex = 4;
            this.State1FixedFrequencyLabel.Text = "Fixed Frequency (kHz)";
            // 
            // State1AutoFrequencyTuningLabel
            // 
            this.State1AutoFrequencyTuningLabel.AutoSize = true;
            this.State1AutoFrequencyTuningLabel.Location = new Point(16, 101);
            this.State1AutoFrequencyTuningLabel.Name = "State1AutoFrequencyTuningLabel";
            this.State1AutoFrequencyTuningLabel.Size = new Size(118, 13);
            this.State1AutoFrequencyTuningLabel.TabIndex = 3;
            this.State1AutoFrequencyTuningLabel.Text = "Auto Frequency Tuning";
            // 
            // State1RegulationModeLabel
            // 
            this.State1RegulationModeLabel.AutoSize = true;
            this.State1RegulationModeLabel.Location = new Point(16, 74);
            this.State1RegulationModeLabel.Name = "State1RegulationModeLabel";
            this.State1RegulationModeLabel.Size = new Size(88, 13);
            this.State1RegulationModeLabel.TabIndex = 2;
            this.State1RegulationModeLabel.Text = "Regulation Mode";
            // 
            // State1SetpointLabel
            // 
            this.State1SetpointLabel.AutoSize = true;
            this.State1SetpointLabel.Location = new Point(16, 48);
            this.State1SetpointLabel.Name = "State1SetpointLabel";
            this.State1SetpointLabel.Size = new Size(46, 13);
            this.State1SetpointLabel.TabIndex = 1;
            this.State1SetpointLabel.Text = "Setpoint";
            // 
            // State1SyncDelayLabel
            // 
            this.State1SyncDelayLabel.AutoSize = true;
            this.State1SyncDelayLabel.Location = new Point(16, 21);
            this.State1SyncDelayLabel.Name = "State1SyncDelayLabel";
            this.State1SyncDelayLabel.Size = new Size(81, 13);
            this.State1SyncDelayLabel.TabIndex = 0;
            this.State1SyncDelayLabel.Text = "Sync Delay (µs)";
            // 
            // DualPulsingParamConsolidatedState0MaxOnTimeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.PulsingGroupBox);
            this.Controls.Add(this.StateZeroGroupBox);
            this.Controls.Add(this.StateOneGroupBox);
            this.Name = "DualPulsingParamConsolidatedState0MaxOnTimeControl";
            this.Size = new Size(620, 285);
            this.PulsingGroupBox.ResumeLayout(false);
            this.PulsingGroupBox.PerformLayout();
            ((ISupportInitialize)(this.PulsingDutyCycleNumUpDown)).EndInit();
            ((ISupportInitialize)(this.PulsingFrequencyNumUpDown)).EndInit();
            this.StateZeroGroupBox.ResumeLayout(false);
            this.StateZeroGroupBox.PerformLayout();
            ((ISupportInitialize)(this.State0MaxOnTimeNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State0SetpointNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State0TuningStartFrequencyNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State0FixedFrequencyNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State0SyncDelayNumUpDown)).EndInit();
            this.StateOneGroupBox.ResumeLayout(false);
            this.StateOneGroupBox.PerformLayout();
            ((ISupportInitialize)(this.State1SetpointNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State1TuningStartFrequencyNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State1FixedFrequencyNumUpDown)).EndInit();
            ((ISupportInitialize)(this.State1SyncDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
