/*
 * Shows and edits a device's dual pulsing settings, one shared pulsing block plus a block for each
 * of two states, and writes them back only when something has changed. Read pulls fifteen values
 * from the device into the Current* fields, which serve as the baseline, and then copies them into
 * the controls. Send compares the controls with that baseline and, after a successful write, makes
 * the controls' values the new baseline. Each control's change handler bolds that control while it
 * differs from the baseline and raises ValuesUpdated, and ValuesAreDifferent gives callers the
 * same comparison. Setpoints are scaled by SetpointMultiplier between displayed and device units,
 * regulation modes go through two lookup maps, and the device's PulseArcModeChanged event enables
 * or disables the whole page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Configuration;

namespace VFP.Forms.Configuration.DualPulsing
{
    public class DualPulsingParamConsolidatedControl : UserControl, IConfigurationPageControl
    {
        #region Member Properties

        /// <summary>
        /// Source and target of every read and write. Only the device constructor sets it, so it is
        /// null when the control is built through the parameterless constructor.
        /// </summary>
        private IDualPulsingParamConsolidated device;

        /// <summary>
        /// True only while Read copies device values into the controls. The change handlers raise
        /// ValuesUpdated during that copy, so listeners can check this flag to tell a load from a
        /// user edit.
        /// </summary>
        public bool ReadFlag
        {
            get;
            protected set;
        }
        /// <summary>
        /// This page is always editable.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Factor between device units and displayed setpoints. It defaults to 1, so device and
        /// display values match unless the device constructor raises it.
        /// </summary>
        protected ushort SetpointMultiplier { get; set; } = 1;
        /// <summary>
        /// Baseline of the last values read from the device or accepted by it, in device units. The
        /// change handlers, ValuesAreDifferent and Send all compare the controls against these
        /// fields. The setpoint fields hold scaled values, and the regulation-mode fields hold the
        /// device's value, not a combo box index.
        /// </summary>
        protected ushort CurrentPulsingEnabled;
        protected ushort CurrentPulsingDutyCycle;
        protected uint CurrentPulsingFrequency;
        protected uint CurrentState1SyncDelay;
        protected uint CurrentState1Setpoint;
        protected ushort CurrentState1RegulationMode;
        protected ushort CurrentState1AutoFreqTuning;
        protected uint CurrentState1FixedFreq;
        protected uint CurrentState1TuningStartFreq;
        protected uint CurrentState0SyncDelay;
        protected uint CurrentState0Setpoint;
        protected ushort CurrentState0RegulationMode;
        protected ushort CurrentState0AutoFreqTuning;
        protected uint CurrentState0FixedFreq;
        protected uint CurrentState0TuningStartFreq;
        /// <summary>
        /// Translates a regulation-mode combo box index to the value the device uses. Index 0 is 6,
        /// 1 is 7 and 2 is 9, so the order of the items in both regulation-mode combo boxes must
        /// match these indexes.
        /// </summary>
        protected Dictionary<int, ushort> regModeIndexToVal = new Dictionary<int, ushort>() { { 0, 6 }, { 1, 7 }, { 2, 9 } };
        /// <summary>
        /// Reverse of regModeIndexToVal, used when reading from the device. The two maps must stay
        /// exact inverses, or a value that is read will not compare equal to the one sent back.
        /// </summary>
        protected Dictionary<ushort, int> regModeValToIndex = new Dictionary<ushort, int>() { { 6, 0 }, { 7, 1 }, { 9, 2 } };
        #endregion

        #region Event Handling
        /// <summary>
        /// Backing delegate for ValuesUpdated. It is null until the first handler is added and
        /// becomes null again after the last one is removed.
        /// </summary>
        protected EventHandler valuesUpdated;
        /// <summary>
        /// Custom accessors keep the same handler from being added twice. Without this, subscribing
        /// twice would raise ValuesUpdated twice per change.
        /// </summary>
        public event EventHandler ValuesUpdated
        {
            // The duplicate check uses delegate equality, so a handler with the same method and
            // the same target counts as already subscribed.
            add
            {
                // GetInvocationList cannot be called on a null delegate, so the first subscription
                // is checked separately.
                if (valuesUpdated == null || !valuesUpdated.GetInvocationList().Contains(value))
                {
                    valuesUpdated += value;
                }
            }
            remove
            {
                // Removing a handler that was never added, or removing from a null delegate,
                // leaves valuesUpdated unchanged.
                valuesUpdated -= value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Parameterless constructor for the designer. device stays null, so calling Read or Send
        /// on an instance built this way throws NullReferenceException.
        /// </summary>
        public DualPulsingParamConsolidatedControl()
        {
            // Creates the child controls and attaches their change handlers; no device is attached
            // here.
            InitializeComponent();
        }
        /// <summary>
        /// Subscribes to the device's mode change. The handler is removed again in
        /// OnHandleDestroyed so the device does not keep this control alive.
        /// </summary>
        public DualPulsingParamConsolidatedControl(IDualPulsingParamConsolidated _device)
        {
            // Must run before the HALO branch below, because that branch changes setpoint controls
            // that are created here.
            InitializeComponent();
            device = _device;
            // The page's Enabled state is not set here. It changes only when the device raises
            // this event.
            device.PulseArcModeChanged += Device_PulseArcModeChanged;
            // On HALO devices, setpoints get one decimal place and the multiplier becomes 10.
            if (device.Features.HALO)
            {
                // DecimalPlaces only controls how many digits are shown. The multiplier below does
                // the unit conversion.
                State0SetpointNumUpDown.DecimalPlaces = 1;
                State1SetpointNumUpDown.DecimalPlaces = 1;
                // From here on, setpoints are exchanged with the device in tenths of the displayed
                // unit. Read, Send, ValuesAreDifferent and both setpoint handlers all scale by
                // this factor, so they must change together.
                SetpointMultiplier = 10;
            }
        }
        #endregion

        #region Interface Implementation
        /// <summary>
        /// Fetches all fifteen values in one GetDualPulsingControls call. The Current* fields are
        /// passed by ref, so the device writes the new baseline directly into them.
        /// </summary>
        public virtual void Read()
        {
            // Marks that the controls are being filled from the device rather than edited by the
            // user. The flag is cleared again after the load, whether or not the read succeeded.
            ReadFlag = true;
            // A return of 0 means success. On any other result the controls keep their previous
            // contents, but ReadFlag is still cleared and listeners are still notified.
            if (device.GetDualPulsingControls(ref CurrentPulsingEnabled, ref CurrentPulsingDutyCycle, ref CurrentPulsingFrequency, ref CurrentState1SyncDelay, ref CurrentState1Setpoint, ref CurrentState1RegulationMode, ref CurrentState1AutoFreqTuning, ref CurrentState1FixedFreq, ref CurrentState1TuningStartFreq, ref CurrentState0SyncDelay, ref CurrentState0Setpoint, ref CurrentState0RegulationMode, ref CurrentState0AutoFreqTuning, ref CurrentState0FixedFreq, ref CurrentState0TuningStartFreq) == 0)
            {
                // Setting these controls fires their change handlers. Because the Current* fields
                // are already updated by this point, each handler compares against the new
                // baseline and leaves the font regular.
                PulsingEnabledComboBox.SelectedIndex = CurrentPulsingEnabled;
                PulsingDutyCycleNumUpDown.Value = CurrentPulsingDutyCycle;
                PulsingFrequencyNumUpDown.Value = CurrentPulsingFrequency;

                // Sync delays and frequencies are shown unscaled. Only the two setpoints go
                // through SetpointMultiplier.
                State1SyncDelayNumUpDown.Value = CurrentState1SyncDelay;
                // Converts the device's integer setpoint into the displayed value. With
                // SetpointMultiplier 10, a device value of 1234 shows as 123.4. With multiplier 1
                // the value shows unchanged.
                State1SetpointNumUpDown.Value = ((decimal)CurrentState1Setpoint) / SetpointMultiplier;
                // A regulation mode from the device that is not 6, 7 or 9 leaves the combo box on
                // its previous selection. It does not throw.
                if (regModeValToIndex.Keys.Contains(CurrentState1RegulationMode))
                {
                    State1RegulationModeComboBox.SelectedIndex = regModeValToIndex[CurrentState1RegulationMode];
                }
                // The device value is used directly as the index into the two items, 0 for
                // Disabled and 1 for Enabled, with no lookup map. A WinForms ComboBox throws
                // ArgumentOutOfRangeException for an index past its last item.
                State1AutoFrequencyTuningComboBox.SelectedIndex = CurrentState1AutoFreqTuning;
                State1FixedFrequencyNumUpDown.Value = CurrentState1FixedFreq;
                State1TuningStartFrequencyNumUpDown.Value = CurrentState1TuningStartFreq;

                State0SyncDelayNumUpDown.Value = CurrentState0SyncDelay;
                // Same scaling as State 1. With multiplier 10, a device value of 50 shows as 5.0.
                State0SetpointNumUpDown.Value = ((decimal)CurrentState0Setpoint) / SetpointMultiplier;
                if (regModeValToIndex.Keys.Contains(CurrentState0RegulationMode))
                {
                    State0RegulationModeComboBox.SelectedIndex = regModeValToIndex[CurrentState0RegulationMode];
                }
                State0AutoFrequencyTuningComboBox.SelectedIndex = CurrentState0AutoFreqTuning;
                State0FixedFrequencyNumUpDown.Value = CurrentState0FixedFreq;
                State0TuningStartFrequencyNumUpDown.Value = CurrentState0TuningStartFreq;
            }
            // Cleared before the final notification, so that notification arrives with ReadFlag
            // false, unlike the ones the change handlers raised during the copy above.
            ReadFlag = false;
            OnValuesUpdated();
        }
        /// <summary>
        /// Writes all fifteen values in one SetDualPulsingControls call, in the same order Read
        /// receives them. Each control's value is converted to the device's integer type, and each
        /// regulation-mode index goes through regModeIndexToVal.
        /// </summary>
        public virtual void Send()
        {
            // Scales the displayed setpoint back to device units, so 123.4 times 10 gives 1234.
            // The cast to uint drops any fraction the control allows beyond its DecimalPlaces.
            uint state1SetpointToSend = ((uint)(State1SetpointNumUpDown.Value * SetpointMultiplier));
            // With multiplier 10, a displayed 5.0 becomes 50. With multiplier 1, the displayed
            // value is sent unchanged.
            uint state0SetpointToSend = ((uint)(State0SetpointNumUpDown.Value * SetpointMultiplier));

            // Send does nothing until each of these combo boxes has a selection. Without this
            // check, regModeIndexToVal would throw KeyNotFoundException on index -1, and an
            // auto-tuning index of -1 would be cast to ushort.
            if(PulsingEnabledComboBox.SelectedIndex >=0 && State1RegulationModeComboBox.SelectedIndex>=0 && State1AutoFrequencyTuningComboBox.SelectedIndex >=0 && State0RegulationModeComboBox.SelectedIndex >=0 && State0AutoFrequencyTuningComboBox.SelectedIndex >=0)
            { 
            // Writes to the device only when at least one field differs from the last values read
            // or sent. Setpoints are compared in device units after scaling.
            if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex
                || CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value
                || CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value

                || CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value
                || CurrentState1Setpoint != state1SetpointToSend
                || CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex]
                || CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value
                || CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value

                || CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value
                || CurrentState0Setpoint != state0SetpointToSend
                || CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex]
                || CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex
                || CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value
                || CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value )
            {
                // The Current* fields and the fonts change only when the device returns 0. On any
                // other result the fields stay bold and the old values remain the baseline.
                if (device.SetDualPulsingControls((ushort)PulsingEnabledComboBox.SelectedIndex, (ushort)PulsingDutyCycleNumUpDown.Value, (uint)PulsingFrequencyNumUpDown.Value,
                    (uint)State1SyncDelayNumUpDown.Value, state1SetpointToSend, regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex], (ushort)State1AutoFrequencyTuningComboBox.SelectedIndex, (uint)State1FixedFrequencyNumUpDown.Value, (uint)State1TuningStartFrequencyNumUpDown.Value,
                    (uint)State0SyncDelayNumUpDown.Value, state0SetpointToSend, regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex], (ushort)State0AutoFrequencyTuningComboBox.SelectedIndex, (uint)State0FixedFrequencyNumUpDown.Value, (uint)State0TuningStartFrequencyNumUpDown.Value) == 0)
                {
                    // The baseline is updated only after a 0 result. That keeps the bold marks,
                    // ValuesAreDifferent and the next Send comparing against values the device
                    // accepted.
                    CurrentPulsingEnabled = (ushort)PulsingEnabledComboBox.SelectedIndex;
                    // The designer sets this control's Maximum to 65535, the largest ushort, which
                    // fits both the ushort baseline and the cast in the call above.
                    CurrentPulsingDutyCycle = (ushort)PulsingDutyCycleNumUpDown.Value;
                    CurrentPulsingFrequency = (uint)PulsingFrequencyNumUpDown.Value;

                    CurrentState1SyncDelay = (uint)State1SyncDelayNumUpDown.Value;
                    // Stores the scaled device value, not the displayed one, because the setpoint
                    // handlers compare it against Value times SetpointMultiplier.
                    CurrentState1Setpoint = state1SetpointToSend;
                    // Stores the device value taken from the map, the same kind of value Read
                    // stores for the regulation mode.
                    CurrentState1RegulationMode = regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex];
                    CurrentState1AutoFreqTuning = (ushort)State1AutoFrequencyTuningComboBox.SelectedIndex;
                    CurrentState1FixedFreq = (uint)State1FixedFrequencyNumUpDown.Value;
                    CurrentState1TuningStartFreq = (uint)State1TuningStartFrequencyNumUpDown.Value;

                    CurrentState0SyncDelay = (uint)State0SyncDelayNumUpDown.Value;
                    CurrentState0Setpoint = state0SetpointToSend;
                    CurrentState0RegulationMode = regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex];
                    CurrentState0AutoFreqTuning = (ushort)State0AutoFrequencyTuningComboBox.SelectedIndex;
                    CurrentState0FixedFreq = (uint)State0FixedFrequencyNumUpDown.Value;
                    CurrentState0TuningStartFreq = (uint)State0TuningStartFrequencyNumUpDown.Value;
                    
                    // After a successful send, every field matches the device again, so all of
                    // them go back to the regular font.
                    PulsingEnabledComboBox.Font = new System.Drawing.Font(PulsingEnabledComboBox.Font, System.Drawing.FontStyle.Regular);
                    // Each Font assignment builds a new Font from the control's current font,
                    // changing only the style.
                    PulsingDutyCycleNumUpDown.Font = new System.Drawing.Font(PulsingDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    PulsingFrequencyNumUpDown.Font = new System.Drawing.Font(PulsingFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);

                    State1SyncDelayNumUpDown.Font = new System.Drawing.Font(State1SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State1SetpointNumUpDown.Font = new System.Drawing.Font(State1SetpointNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State1RegulationModeComboBox.Font = new System.Drawing.Font(State1RegulationModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    State1AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State1AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Regular);
                    State1FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State1FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State1TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State1TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);

                    State0SyncDelayNumUpDown.Font = new System.Drawing.Font(State0SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State0SetpointNumUpDown.Font = new System.Drawing.Font(State0SetpointNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State0RegulationModeComboBox.Font = new System.Drawing.Font(State0RegulationModeComboBox.Font, System.Drawing.FontStyle.Regular);
                    State0AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State0AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Regular);
                    State0FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State0FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
                    State0TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State0TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
                }
            }
            }
        }
        /// <summary>
        /// Raises ValuesUpdated only when at least one handler is subscribed.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            // The check is needed because invoking a null delegate throws NullReferenceException.
            if (valuesUpdated != null)
            {
                valuesUpdated(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Uses the same rule as Send for deciding whether there are unsent edits. Returns false
        /// while any guarded combo box has no selection, even if other fields have changed.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            // Same five-combo guard as Send. It also keeps -1 out of the regModeIndexToVal lookups
            // below.
            if (PulsingEnabledComboBox.SelectedIndex >= 0 && State1RegulationModeComboBox.SelectedIndex >= 0 && State1AutoFrequencyTuningComboBox.SelectedIndex >= 0 && State0RegulationModeComboBox.SelectedIndex >= 0 && State0AutoFrequencyTuningComboBox.SelectedIndex >= 0)
            {
                // Setpoints are compared as the decimal product of Value and SetpointMultiplier,
                // in device units.
                if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex
                    || CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value
                    || CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value

                    || CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value
                    || CurrentState1Setpoint != State1SetpointNumUpDown.Value*SetpointMultiplier
                    || CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex]
                    || CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex
                    || CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value
                    || CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value

                    || CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value
                    || CurrentState0Setpoint != State0SetpointNumUpDown.Value * SetpointMultiplier
                    || CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex]
                    || CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex
                    || CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value
                    || CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Each field's handler makes that field bold when it differs from the last value read or
        /// sent, and regular when it matches. Most handlers then notify ValuesUpdated listeners.
        /// </summary>
        protected virtual void PulsingEnabledComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and -1 never equals a ushort baseline,
            // so a cleared selection shows bold.
            if (CurrentPulsingEnabled != PulsingEnabledComboBox.SelectedIndex)
            {
                PulsingEnabledComboBox.Font = new System.Drawing.Font(PulsingEnabledComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                PulsingEnabledComboBox.Font = new System.Drawing.Font(PulsingEnabledComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void PulsingDutyCycleNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The ushort baseline is widened to decimal for the comparison, so no rounding occurs.
            if(CurrentPulsingDutyCycle != PulsingDutyCycleNumUpDown.Value)
            {
                PulsingDutyCycleNumUpDown.Font = new System.Drawing.Font(PulsingDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                PulsingDutyCycleNumUpDown.Font = new System.Drawing.Font(PulsingDutyCycleNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        /// <summary>
        /// Like the other handlers, this one calls OnValuesUpdated. A change to the
        /// pulsing frequency alone notifies listeners.
        /// </summary>
        protected virtual void PulsingFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPulsingFrequency != PulsingFrequencyNumUpDown.Value)
            {
                PulsingFrequencyNumUpDown.Font = new System.Drawing.Font(PulsingFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                PulsingFrequencyNumUpDown.Font = new System.Drawing.Font(PulsingFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1SyncDelay != State1SyncDelayNumUpDown.Value)
            {
                // The new font is based on State0SyncDelayNumUpDown's font, not this control's own
                // font.
                State1SyncDelayNumUpDown.Font = new System.Drawing.Font(State0SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1SyncDelayNumUpDown.Font = new System.Drawing.Font(State1SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Compares in device units. With multiplier 10 and a baseline of 1234, a display of
            // 123.4 gives 1234 and stays regular, while 123.5 gives 1235 and turns bold.
            if (CurrentState1Setpoint != ((decimal)State1SetpointNumUpDown.Value)*SetpointMultiplier)
            {
                State1SetpointNumUpDown.Font = new System.Drawing.Font(State1SetpointNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1SetpointNumUpDown.Font = new System.Drawing.Font(State1SetpointNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1RegulationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During designer initialization or a cleared selection the index can be -1. That is
            // not a key in regModeIndexToVal, so the lookup would throw.
            if (CurrentState1RegulationMode != regModeIndexToVal[State1RegulationModeComboBox.SelectedIndex])
            {
                State1RegulationModeComboBox.Font = new System.Drawing.Font(State1RegulationModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1RegulationModeComboBox.Font = new System.Drawing.Font(State1RegulationModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1AutoFrequencyTuningComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the pulsing enable box, the index is compared directly with the device
            // value, so only a baseline of 0 or 1 can ever match.
            if (CurrentState1AutoFreqTuning != State1AutoFrequencyTuningComboBox.SelectedIndex)
            {
                State1AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State1AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State1AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1FixedFreq != State1FixedFrequencyNumUpDown.Value)
            {
                State1FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State1FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State1FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State1TuningStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState1TuningStartFreq != State1TuningStartFrequencyNumUpDown.Value)
            {
                State1TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State1TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State1TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State1TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0SyncDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0SyncDelay != State0SyncDelayNumUpDown.Value)
            {
                State0SyncDelayNumUpDown.Font = new System.Drawing.Font(State0SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0SyncDelayNumUpDown.Font = new System.Drawing.Font(State0SyncDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0SetpointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Same device-unit comparison as State 1. With multiplier 1, the displayed value is
            // compared directly.
            if (CurrentState0Setpoint != ((decimal)State0SetpointNumUpDown.Value)*SetpointMultiplier)
            {
                State0SetpointNumUpDown.Font = new System.Drawing.Font(State0SetpointNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0SetpointNumUpDown.Font = new System.Drawing.Font(State0SetpointNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0RegulationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The comparison uses device values. If Read kept a baseline it could not map, that is
            // anything other than 6, 7 or 9, every selection shows bold.
            if (CurrentState0RegulationMode != regModeIndexToVal[State0RegulationModeComboBox.SelectedIndex])
            {
                State0RegulationModeComboBox.Font = new System.Drawing.Font(State0RegulationModeComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0RegulationModeComboBox.Font = new System.Drawing.Font(State0RegulationModeComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0AutoFrequencyTuningComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentState0AutoFreqTuning != State0AutoFrequencyTuningComboBox.SelectedIndex)
            {
                State0AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State0AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0AutoFrequencyTuningComboBox.Font = new System.Drawing.Font(State0AutoFrequencyTuningComboBox.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0FixedFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0FixedFreq != State0FixedFrequencyNumUpDown.Value)
            {
                State0FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State0FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0FixedFrequencyNumUpDown.Font = new System.Drawing.Font(State0FixedFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        protected virtual void State0TuningStartFrequencyNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentState0TuningStartFreq != State0TuningStartFrequencyNumUpDown.Value)
            {
                State0TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State0TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                State0TuningStartFrequencyNumUpDown.Font = new System.Drawing.Font(State0TuningStartFrequencyNumUpDown.Font, System.Drawing.FontStyle.Regular);
            }
            OnValuesUpdated();
        }
        #endregion

        #region Device Event Handlers
        /// <summary>
        /// The whole page is enabled only while the device's PulseArcMode is 3. In any other mode
        /// it is disabled.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // The constructor does not call this handler, so the page keeps its default Enabled
            // state until the device first raises PulseArcModeChanged. Disabling the UserControl
            // also disables every child control.
            if (device.PulseArcMode == 3)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }
        #endregion

        #region Housekeeping
        /// <summary>
        /// Removes the subscription when the window handle goes away. The null check covers the
        /// designer constructor, which never sets device.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (device != null)
            {
                device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            }
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Auto Generated Code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes components only on an explicit Dispose call, when disposing is true.
        /// base.Dispose then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Child controls created and laid out by InitializeComponent. They are protected, so
        /// subclasses that override the handlers can reach them.
        /// </summary>
        protected VFP.Forms.BaseControls.AEGroupBox PulsingGroupBox;
        protected VFP.Forms.BaseControls.AEComboBox PulsingEnabledComboBox;
        protected VFP.Forms.BaseControls.AELabel PulsingEnabledLabel;
        protected VFP.Forms.BaseControls.AELabel PulsingDutyCycleLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulsingDutyCycleNumUpDown;
        protected VFP.Forms.BaseControls.AELabel PulsingFrequencyLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown PulsingFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AEGroupBox StateZeroGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown State0SetpointNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown State0TuningStartFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown State0FixedFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AEComboBox State0AutoFrequencyTuningComboBox;
        protected VFP.Forms.BaseControls.AEComboBox State0RegulationModeComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown State0SyncDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State0TuningStartFrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel State0FixedFrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel State0AutoFrequencyTuningLabel;
        protected VFP.Forms.BaseControls.AELabel State0RegulationModeLabel;
        protected VFP.Forms.BaseControls.AELabel State0SetpointLabel;
        protected VFP.Forms.BaseControls.AELabel State0SyncDelayLabel;
        protected VFP.Forms.BaseControls.AEGroupBox StateOneGroupBox;
        protected VFP.Forms.BaseControls.AENumericUpDown State1SetpointNumUpDown;
        protected VFP.Forms.BaseControls.AENumericUpDown State1FixedFrequencyNumUpDown;
        protected VFP.Forms.BaseControls.AEComboBox State1AutoFrequencyTuningComboBox;
        protected VFP.Forms.BaseControls.AEComboBox State1RegulationModeComboBox;
        protected VFP.Forms.BaseControls.AENumericUpDown State1SyncDelayNumUpDown;
        protected VFP.Forms.BaseControls.AELabel State1TuningStartFrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel State1FixedFrequencyLabel;
        protected VFP.Forms.BaseControls.AELabel State1AutoFrequencyTuningLabel;
        protected VFP.Forms.BaseControls.AELabel State1RegulationModeLabel;
        protected VFP.Forms.BaseControls.AELabel State1SetpointLabel;
        protected VFP.Forms.BaseControls.AELabel State1SyncDelayLabel;
        protected VFP.Forms.BaseControls.AENumericUpDown State1TuningStartFrequencyNumUpDown;

        /// <summary>
        /// Creates all child controls, suspends layout and calls BeginInit on each numeric control,
        /// sets their properties and attaches each value control's change event to its handler,
        /// then ends init and resumes layout. The regulation-mode items are added in the order
        /// Forward, Load, VA Limit, so indexes 0, 1 and 2 map to 6, 7 and 9 through
        /// regModeIndexToVal. Reordering those items changes what Send writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.PulsingGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.PulsingEnabledComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.PulsingEnabledLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingDutyCycleLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingDutyCycleNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.PulsingFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.StateZeroGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.State0SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0TuningStartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0FixedFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0AutoFrequencyTuningComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.State0RegulationModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.State0SyncDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State0TuningStartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0FixedFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0AutoFrequencyTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0RegulationModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.State0SyncDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.StateOneGroupBox = new VFP.Forms.BaseControls.AEGroupBox();
            this.State1SetpointNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1TuningStartFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1FixedFrequencyNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1AutoFrequencyTuningComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.State1RegulationModeComboBox = new VFP.Forms.BaseControls.AEComboBox();
            this.State1SyncDelayNumUpDown = new VFP.Forms.BaseControls.AENumericUpDown();
            this.State1TuningStartFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1FixedFrequencyLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1AutoFrequencyTuningLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1RegulationModeLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1SetpointLabel = new VFP.Forms.BaseControls.AELabel();
            this.State1SyncDelayLabel = new VFP.Forms.BaseControls.AELabel();
            this.PulsingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingDutyCycleNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingFrequencyNumUpDown)).BeginInit();
            this.StateZeroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0SetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0TuningStartFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0FixedFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0SyncDelayNumUpDown)).BeginInit();
            this.StateOneGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State1SetpointNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1TuningStartFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1FixedFrequencyNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SyncDelayNumUpDown)).BeginInit();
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
            this.PulsingGroupBox.Location = new System.Drawing.Point(3, 3);
            this.PulsingGroupBox.Name = "PulsingGroupBox";
            this.PulsingGroupBox.Size = new System.Drawing.Size(613, 70);
            this.PulsingGroupBox.TabIndex = 6;
            this.PulsingGroupBox.TabStop = false;
            this.PulsingGroupBox.Text = "Pulsing";
            // 
            // PulsingEnabledComboBox
            // 
            this.PulsingEnabledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulsingEnabledComboBox.FormattingEnabled = true;
            this.PulsingEnabledComboBox.Items.AddRange(new object[] {
            "Pulsing Off",
            "Pulsing On"});
            this.PulsingEnabledComboBox.Location = new System.Drawing.Point(196, 12);
            this.PulsingEnabledComboBox.MonitorModeDependent = true;
            this.PulsingEnabledComboBox.Name = "PulsingEnabledComboBox";
            this.PulsingEnabledComboBox.Size = new System.Drawing.Size(100, 21);
            this.PulsingEnabledComboBox.TabIndex = 7;
            this.PulsingEnabledComboBox.SelectedIndexChanged += new System.EventHandler(this.PulsingEnabledComboBox_SelectedIndexChanged);
            // 
            // PulsingEnabledLabel
            // 
            this.PulsingEnabledLabel.AutoSize = true;
            this.PulsingEnabledLabel.Location = new System.Drawing.Point(16, 15);
            this.PulsingEnabledLabel.Name = "PulsingEnabledLabel";
            this.PulsingEnabledLabel.Size = new System.Drawing.Size(77, 13);
            this.PulsingEnabledLabel.TabIndex = 6;
            this.PulsingEnabledLabel.Text = "Pulsing Enable";
            // 
            // PulsingDutyCycleLabel
            // 
            this.PulsingDutyCycleLabel.AutoSize = true;
            this.PulsingDutyCycleLabel.Location = new System.Drawing.Point(16, 42);
            this.PulsingDutyCycleLabel.Name = "PulsingDutyCycleLabel";
            this.PulsingDutyCycleLabel.Size = new System.Drawing.Size(112, 13);
            this.PulsingDutyCycleLabel.TabIndex = 5;
            this.PulsingDutyCycleLabel.Text = "Pulsing Duty Cycle (%)";
            // 
            // PulsingDutyCycleNumUpDown
            // 
            this.PulsingDutyCycleNumUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.PulsingDutyCycleNumUpDown.Location = new System.Drawing.Point(196, 40);
            this.PulsingDutyCycleNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PulsingDutyCycleNumUpDown.MonitorModeDependent = true;
            this.PulsingDutyCycleNumUpDown.Name = "PulsingDutyCycleNumUpDown";
            this.PulsingDutyCycleNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.PulsingDutyCycleNumUpDown.TabIndex = 4;
            this.PulsingDutyCycleNumUpDown.ValueChanged += new System.EventHandler(this.PulsingDutyCycleNumUpDown_ValueChanged);
            // 
            // PulsingFrequencyLabel
            // 
            this.PulsingFrequencyLabel.AutoSize = true;
            this.PulsingFrequencyLabel.Location = new System.Drawing.Point(324, 42);
            this.PulsingFrequencyLabel.Name = "PulsingFrequencyLabel";
            this.PulsingFrequencyLabel.Size = new System.Drawing.Size(116, 13);
            this.PulsingFrequencyLabel.TabIndex = 3;
            this.PulsingFrequencyLabel.Text = "Pulsing Frequency (Hz)";
            // 
            // PulsingFrequencyNumUpDown
            // 
            this.PulsingFrequencyNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.PulsingFrequencyNumUpDown.Location = new System.Drawing.Point(506, 40);
            this.PulsingFrequencyNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.PulsingFrequencyNumUpDown.MonitorModeDependent = true;
            this.PulsingFrequencyNumUpDown.Name = "PulsingFrequencyNumUpDown";
            this.PulsingFrequencyNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.PulsingFrequencyNumUpDown.TabIndex = 2;
            this.PulsingFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.PulsingFrequencyNumUpDown_ValueChanged);
            // 
            // StateZeroGroupBox
            // 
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
            this.StateZeroGroupBox.Location = new System.Drawing.Point(312, 79);
            this.StateZeroGroupBox.Name = "StateZeroGroupBox";
            this.StateZeroGroupBox.Size = new System.Drawing.Size(303, 180);
            this.StateZeroGroupBox.TabIndex = 5;
            this.StateZeroGroupBox.TabStop = false;
            this.StateZeroGroupBox.Text = "State 0";
            // 
            // State0SetpointNumUpDown
            // 
            this.State0SetpointNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State0SetpointNumUpDown.Location = new System.Drawing.Point(197, 45);
            this.State0SetpointNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State0SetpointNumUpDown.MonitorModeDependent = true;
            this.State0SetpointNumUpDown.Name = "State0SetpointNumUpDown";
            this.State0SetpointNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State0SetpointNumUpDown.TabIndex = 13;
            this.State0SetpointNumUpDown.ValueChanged += new System.EventHandler(this.State0SetpointNumUpDown_ValueChanged);
            // 
            // State0TuningStartFrequencyNumUpDown
            // 
            this.State0TuningStartFrequencyNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State0TuningStartFrequencyNumUpDown.Location = new System.Drawing.Point(197, 151);
            this.State0TuningStartFrequencyNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State0TuningStartFrequencyNumUpDown.MonitorModeDependent = true;
            this.State0TuningStartFrequencyNumUpDown.Name = "State0TuningStartFrequencyNumUpDown";
            this.State0TuningStartFrequencyNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State0TuningStartFrequencyNumUpDown.TabIndex = 11;
            this.State0TuningStartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State0TuningStartFrequencyNumUpDown_ValueChanged);
            // 
            // State0FixedFrequencyNumUpDown
            // 
            this.State0FixedFrequencyNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State0FixedFrequencyNumUpDown.Location = new System.Drawing.Point(197, 125);
            this.State0FixedFrequencyNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State0FixedFrequencyNumUpDown.MonitorModeDependent = true;
            this.State0FixedFrequencyNumUpDown.Name = "State0FixedFrequencyNumUpDown";
            this.State0FixedFrequencyNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State0FixedFrequencyNumUpDown.TabIndex = 10;
            this.State0FixedFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State0FixedFrequencyNumUpDown_ValueChanged);
            // 
            // State0AutoFrequencyTuningComboBox
            // 
            this.State0AutoFrequencyTuningComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State0AutoFrequencyTuningComboBox.FormattingEnabled = true;
            this.State0AutoFrequencyTuningComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.State0AutoFrequencyTuningComboBox.Location = new System.Drawing.Point(197, 98);
            this.State0AutoFrequencyTuningComboBox.MonitorModeDependent = true;
            this.State0AutoFrequencyTuningComboBox.Name = "State0AutoFrequencyTuningComboBox";
            this.State0AutoFrequencyTuningComboBox.Size = new System.Drawing.Size(100, 21);
            this.State0AutoFrequencyTuningComboBox.TabIndex = 9;
            this.State0AutoFrequencyTuningComboBox.SelectedIndexChanged += new System.EventHandler(this.State0AutoFrequencyTuningComboBox_SelectedIndexChanged);
            // 
            // State0RegulationModeComboBox
            // 
            this.State0RegulationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State0RegulationModeComboBox.FormattingEnabled = true;
            this.State0RegulationModeComboBox.Items.AddRange(new object[] {
            "Forward",
            "Load",
            "VA Limit"});
            this.State0RegulationModeComboBox.Location = new System.Drawing.Point(197, 71);
            this.State0RegulationModeComboBox.MonitorModeDependent = true;
            this.State0RegulationModeComboBox.Name = "State0RegulationModeComboBox";
            this.State0RegulationModeComboBox.Size = new System.Drawing.Size(100, 21);
            this.State0RegulationModeComboBox.TabIndex = 8;
            this.State0RegulationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.State0RegulationModeComboBox_SelectedIndexChanged);
            // 
            // State0SyncDelayNumUpDown
            // 
            this.State0SyncDelayNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State0SyncDelayNumUpDown.Location = new System.Drawing.Point(197, 19);
            this.State0SyncDelayNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State0SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State0SyncDelayNumUpDown.Name = "State0SyncDelayNumUpDown";
            this.State0SyncDelayNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State0SyncDelayNumUpDown.TabIndex = 6;
            this.State0SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State0SyncDelayNumUpDown_ValueChanged);
            // 
            // State0TuningStartFrequencyLabel
            // 
            this.State0TuningStartFrequencyLabel.AutoSize = true;
            this.State0TuningStartFrequencyLabel.Location = new System.Drawing.Point(15, 153);
            this.State0TuningStartFrequencyLabel.Name = "State0TuningStartFrequencyLabel";
            this.State0TuningStartFrequencyLabel.Size = new System.Drawing.Size(146, 13);
            this.State0TuningStartFrequencyLabel.TabIndex = 5;
            this.State0TuningStartFrequencyLabel.Text = "Tuning Start Frequency (kHz)";
            // 
            // State0FixedFrequencyLabel
            // 
            this.State0FixedFrequencyLabel.AutoSize = true;
            this.State0FixedFrequencyLabel.Location = new System.Drawing.Point(15, 127);
            this.State0FixedFrequencyLabel.Name = "State0FixedFrequencyLabel";
            this.State0FixedFrequencyLabel.Size = new System.Drawing.Size(113, 13);
            this.State0FixedFrequencyLabel.TabIndex = 4;
            this.State0FixedFrequencyLabel.Text = "Fixed Frequency (kHz)";
            // 
            // State0AutoFrequencyTuningLabel
            // 
            this.State0AutoFrequencyTuningLabel.AutoSize = true;
            this.State0AutoFrequencyTuningLabel.Location = new System.Drawing.Point(15, 101);
            this.State0AutoFrequencyTuningLabel.Name = "State0AutoFrequencyTuningLabel";
            this.State0AutoFrequencyTuningLabel.Size = new System.Drawing.Size(118, 13);
            this.State0AutoFrequencyTuningLabel.TabIndex = 3;
            this.State0AutoFrequencyTuningLabel.Text = "Auto Frequency Tuning";
            // 
            // State0RegulationModeLabel
            // 
            this.State0RegulationModeLabel.AutoSize = true;
            this.State0RegulationModeLabel.Location = new System.Drawing.Point(15, 74);
            this.State0RegulationModeLabel.Name = "State0RegulationModeLabel";
            this.State0RegulationModeLabel.Size = new System.Drawing.Size(88, 13);
            this.State0RegulationModeLabel.TabIndex = 2;
            this.State0RegulationModeLabel.Text = "Regulation Mode";
            // 
            // State0SetpointLabel
            // 
            this.State0SetpointLabel.AutoSize = true;
            this.State0SetpointLabel.Location = new System.Drawing.Point(15, 48);
            this.State0SetpointLabel.Name = "State0SetpointLabel";
            this.State0SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.State0SetpointLabel.TabIndex = 1;
            this.State0SetpointLabel.Text = "Setpoint";
            // 
            // State0SyncDelayLabel
            // 
            this.State0SyncDelayLabel.AutoSize = true;
            this.State0SyncDelayLabel.Location = new System.Drawing.Point(15, 21);
            this.State0SyncDelayLabel.Name = "State0SyncDelayLabel";
            this.State0SyncDelayLabel.Size = new System.Drawing.Size(81, 13);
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
            this.StateOneGroupBox.Location = new System.Drawing.Point(3, 79);
            this.StateOneGroupBox.Name = "StateOneGroupBox";
            this.StateOneGroupBox.Size = new System.Drawing.Size(303, 180);
            this.StateOneGroupBox.TabIndex = 4;
            this.StateOneGroupBox.TabStop = false;
            this.StateOneGroupBox.Text = "State 1";
            // 
            // State1SetpointNumUpDown
            // 
            this.State1SetpointNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State1SetpointNumUpDown.Location = new System.Drawing.Point(196, 45);
            this.State1SetpointNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State1SetpointNumUpDown.MonitorModeDependent = true;
            this.State1SetpointNumUpDown.Name = "State1SetpointNumUpDown";
            this.State1SetpointNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State1SetpointNumUpDown.TabIndex = 12;
            this.State1SetpointNumUpDown.ValueChanged += new System.EventHandler(this.State1SetpointNumUpDown_ValueChanged);
            // 
            // State1TuningStartFrequencyNumUpDown
            // 
            this.State1TuningStartFrequencyNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State1TuningStartFrequencyNumUpDown.Location = new System.Drawing.Point(196, 151);
            this.State1TuningStartFrequencyNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State1TuningStartFrequencyNumUpDown.MonitorModeDependent = true;
            this.State1TuningStartFrequencyNumUpDown.Name = "State1TuningStartFrequencyNumUpDown";
            this.State1TuningStartFrequencyNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State1TuningStartFrequencyNumUpDown.TabIndex = 11;
            this.State1TuningStartFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State1TuningStartFrequencyNumUpDown_ValueChanged);
            // 
            // State1FixedFrequencyNumUpDown
            // 
            this.State1FixedFrequencyNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State1FixedFrequencyNumUpDown.Location = new System.Drawing.Point(196, 125);
            this.State1FixedFrequencyNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State1FixedFrequencyNumUpDown.MonitorModeDependent = true;
            this.State1FixedFrequencyNumUpDown.Name = "State1FixedFrequencyNumUpDown";
            this.State1FixedFrequencyNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State1FixedFrequencyNumUpDown.TabIndex = 10;
            this.State1FixedFrequencyNumUpDown.ValueChanged += new System.EventHandler(this.State1FixedFrequencyNumUpDown_ValueChanged);
            // 
            // State1AutoFrequencyTuningComboBox
            // 
            this.State1AutoFrequencyTuningComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State1AutoFrequencyTuningComboBox.FormattingEnabled = true;
            this.State1AutoFrequencyTuningComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.State1AutoFrequencyTuningComboBox.Location = new System.Drawing.Point(196, 98);
            this.State1AutoFrequencyTuningComboBox.MonitorModeDependent = true;
            this.State1AutoFrequencyTuningComboBox.Name = "State1AutoFrequencyTuningComboBox";
            this.State1AutoFrequencyTuningComboBox.Size = new System.Drawing.Size(100, 21);
            this.State1AutoFrequencyTuningComboBox.TabIndex = 9;
            this.State1AutoFrequencyTuningComboBox.SelectedIndexChanged += new System.EventHandler(this.State1AutoFrequencyTuningComboBox_SelectedIndexChanged);
            // 
            // State1RegulationModeComboBox
            // 
            this.State1RegulationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.State1RegulationModeComboBox.FormattingEnabled = true;
            this.State1RegulationModeComboBox.Items.AddRange(new object[] {
            "Forward",
            "Load",
            "VA Limit"});
            this.State1RegulationModeComboBox.Location = new System.Drawing.Point(196, 71);
            this.State1RegulationModeComboBox.MonitorModeDependent = true;
            this.State1RegulationModeComboBox.Name = "State1RegulationModeComboBox";
            this.State1RegulationModeComboBox.Size = new System.Drawing.Size(100, 21);
            this.State1RegulationModeComboBox.TabIndex = 8;
            this.State1RegulationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.State1RegulationModeComboBox_SelectedIndexChanged);
            // 
            // State1SyncDelayNumUpDown
            // 
            this.State1SyncDelayNumUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.State1SyncDelayNumUpDown.Location = new System.Drawing.Point(196, 19);
            this.State1SyncDelayNumUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.State1SyncDelayNumUpDown.MonitorModeDependent = true;
            this.State1SyncDelayNumUpDown.Name = "State1SyncDelayNumUpDown";
            this.State1SyncDelayNumUpDown.Size = new System.Drawing.Size(100, 20);
            this.State1SyncDelayNumUpDown.TabIndex = 6;
            this.State1SyncDelayNumUpDown.ValueChanged += new System.EventHandler(this.State1SyncDelayNumUpDown_ValueChanged);
            // 
            // State1TuningStartFrequencyLabel
            // 
            this.State1TuningStartFrequencyLabel.AutoSize = true;
            this.State1TuningStartFrequencyLabel.Location = new System.Drawing.Point(16, 153);
            this.State1TuningStartFrequencyLabel.Name = "State1TuningStartFrequencyLabel";
            this.State1TuningStartFrequencyLabel.Size = new System.Drawing.Size(146, 13);
            this.State1TuningStartFrequencyLabel.TabIndex = 5;
            this.State1TuningStartFrequencyLabel.Text = "Tuning Start Frequency (kHz)";
            // 
            // State1FixedFrequencyLabel
            // 
            this.State1FixedFrequencyLabel.AutoSize = true;
            this.State1FixedFrequencyLabel.Location = new System.Drawing.Point(16, 127);
            this.State1FixedFrequencyLabel.Name = "State1FixedFrequencyLabel";
            this.State1FixedFrequencyLabel.Size = new System.Drawing.Size(113, 13);
            this.State1FixedFrequencyLabel.TabIndex = 4;
            this.State1FixedFrequencyLabel.Text = "Fixed Frequency (kHz)";
            // 
            // State1AutoFrequencyTuningLabel
            // 
            this.State1AutoFrequencyTuningLabel.AutoSize = true;
            this.State1AutoFrequencyTuningLabel.Location = new System.Drawing.Point(16, 101);
            this.State1AutoFrequencyTuningLabel.Name = "State1AutoFrequencyTuningLabel";
            this.State1AutoFrequencyTuningLabel.Size = new System.Drawing.Size(118, 13);
            this.State1AutoFrequencyTuningLabel.TabIndex = 3;
            this.State1AutoFrequencyTuningLabel.Text = "Auto Frequency Tuning";
            // 
            // State1RegulationModeLabel
            // 
            this.State1RegulationModeLabel.AutoSize = true;
            this.State1RegulationModeLabel.Location = new System.Drawing.Point(16, 74);
            this.State1RegulationModeLabel.Name = "State1RegulationModeLabel";
            this.State1RegulationModeLabel.Size = new System.Drawing.Size(88, 13);
            this.State1RegulationModeLabel.TabIndex = 2;
            this.State1RegulationModeLabel.Text = "Regulation Mode";
            // 
            // State1SetpointLabel
            // 
            this.State1SetpointLabel.AutoSize = true;
            this.State1SetpointLabel.Location = new System.Drawing.Point(16, 48);
            this.State1SetpointLabel.Name = "State1SetpointLabel";
            this.State1SetpointLabel.Size = new System.Drawing.Size(46, 13);
            this.State1SetpointLabel.TabIndex = 1;
            this.State1SetpointLabel.Text = "Setpoint";
            // 
            // State1SyncDelayLabel
            // 
            this.State1SyncDelayLabel.AutoSize = true;
            this.State1SyncDelayLabel.Location = new System.Drawing.Point(16, 21);
            this.State1SyncDelayLabel.Name = "State1SyncDelayLabel";
            this.State1SyncDelayLabel.Size = new System.Drawing.Size(81, 13);
            this.State1SyncDelayLabel.TabIndex = 0;
            this.State1SyncDelayLabel.Text = "Sync Delay (µs)";
            // 
            // DualPulsingParamConsolidatedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.PulsingGroupBox);
            this.Controls.Add(this.StateZeroGroupBox);
            this.Controls.Add(this.StateOneGroupBox);
            this.Name = "DualPulsingParamConsolidatedControl";
            this.Size = new System.Drawing.Size(620, 263);
            this.PulsingGroupBox.ResumeLayout(false);
            this.PulsingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingDutyCycleNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulsingFrequencyNumUpDown)).EndInit();
            this.StateZeroGroupBox.ResumeLayout(false);
            this.StateZeroGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State0SetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0TuningStartFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0FixedFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State0SyncDelayNumUpDown)).EndInit();
            this.StateOneGroupBox.ResumeLayout(false);
            this.StateOneGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.State1SetpointNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1TuningStartFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1FixedFrequencyNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.State1SyncDelayNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
