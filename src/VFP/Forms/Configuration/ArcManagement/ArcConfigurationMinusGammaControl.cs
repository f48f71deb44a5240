/*
 * Binds a set of device arc-management settings to a WinForms page, one VariableComplex per
 * setting, each pairing a UI value (combo index or decimal) with a device ushort. The constructor
 * wires each field's callbacks: device updates are pushed into the controls, user edits raise
 * ValuesUpdated, and differing values are shown in bold. Read pulls every setting from Device, and
 * Send writes back only the valid, differing ones. The Arc Protection combo is the exception: its
 * handler writes the mode to the device as soon as the selection changes. SetEnabledControls
 * enables the nine dependent controls only while Device.PulseArcMode is 2, and runs after Read, on
 * load, on a device mode change and when the mode value arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.ArcManagement
{
    public partial class ArcConfigurationMinusGammaControl : UserControl, IConfigurationPageControl
    {
        #region Properties

        /// <summary>
        /// Assigned only by the device constructor; the parameterless constructor leaves it null,
        /// which is why OnHandleDestroyed checks it before unsubscribing.
        /// </summary>
        protected IArcConfigurationMinusGamma Device { get; set; }

        /// <summary>
        /// True when any field has a user value that both differs from the device value and is
        /// valid (&amp;&amp; binds tighter than ||). ArcMode is included even though its handler
        /// writes immediately, so it counts only while that write has not succeeded.
        /// </summary>
        public virtual bool UserValuesDifferent =>
            ArcMode.Different && ArcMode.UserValueValid ||
            ArcSuppressTime.Different && ArcSuppressTime.UserValueValid ||
            NumAttempts.Different && NumAttempts.UserValueValid ||
            InitialDelayTime.Different && InitialDelayTime.UserValueValid ||
            SetpointDelayTime.Different && SetpointDelayTime.UserValueValid ||
            ReflectionCoefficient.Different && ReflectionCoefficient.UserValueValid ||
            ReflectedPowerDetectMode.Different && ReflectedPowerDetectMode.UserValueValid ||
            ExternalArcInputMode.Different && ExternalArcInputMode.UserValueValid ||
            RFLatchState.Different && RFLatchState.UserValueValid ||
            OutputSignalControl.Different && OutputSignalControl.UserValueValid;

        #endregion

        #region Events

        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Called by every field's UserValueChangedAction, so any user edit on the page notifies
        /// listeners through ValuesUpdated.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// This page is always editable; the property never returns true.
        /// </summary>
        public bool ReadOnly => false;

        /// <summary>
        /// The int side is the combo box index and the ushort side is the device value; the
        /// constructor sets how the two map.
        /// </summary>
        public VariableComplex<int, ushort> ArcMode { get; } = new VariableComplex<int, ushort>();
        /// <summary>
        /// Decimal matches NumericUpDown.Value, so these fields take the spinner value directly;
        /// the ushort side is what the device getters and setters use.
        /// </summary>
        public VariableComplex<decimal, ushort> ArcSuppressTime { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<decimal, ushort> NumAttempts { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<decimal, ushort> InitialDelayTime { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<decimal, ushort> SetpointDelayTime { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<decimal, ushort> ReflectionCoefficient { get; } = new VariableComplex<decimal, ushort>();
        public VariableComplex<int, ushort> ReflectedPowerDetectMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> ExternalArcInputMode { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> RFLatchState { get; } = new VariableComplex<int, ushort>();
        public VariableComplex<int, ushort> OutputSignalControl { get; } = new VariableComplex<int, ushort>();
        #endregion

        #region Constructors

        /// <summary>
        /// Calls InitializeComponent only: Device stays null and no VariableComplex callbacks are
        /// wired.
        /// </summary>
        public ArcConfigurationMinusGammaControl()
        {
            InitializeComponent();
        }

        public ArcConfigurationMinusGammaControl(IArcConfigurationMinusGamma device)
        {
            InitializeComponent();
            // Starts the four dependent combos on their first item so they show a selection before
            // any device read. Their handlers only set UserValue and never touch Device, so this
            // can run before Device is assigned.
            ArcOutputSignalControlComboBox.SelectedIndex = 0;
            EnableExternalArcInputComboBox.SelectedIndex = 0;
            ReflectedPowerArcDetectionModeComboBox.SelectedIndex = 0;
            RFPowerLatchStateComboBox.SelectedIndex = 0;

            Device = device;
            // Lets a device-side mode change re-run SetEnabledControls; the handler is removed
            // again in OnHandleDestroyed.
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;
            // Showing the device mode sets SelectedIndex, which raises SelectedIndexChanged when
            // the index changes, so ArcProtectionComboBox_SelectedIndexChanged copies the same
            // index into UserValue. SetEnabledControls then runs so the dependent controls follow
            // the new mode.
            ArcMode.DeviceValueUpdatedAction = value =>
            {
                ArcProtectionComboBox.SelectedIndex = value;
                SetEnabledControls();
            };
            ArcMode.UserValueChangedAction = value => { OnValuesUpdated(); };
            // Each field's font turns bold while the field reports a difference and back to
            // regular otherwise. This is how the page marks unsent edits.
            ArcMode.DifferenceCheckedAction = different =>
                ArcProtectionComboBox.Font = different
                    ? new Font(ArcProtectionComboBox.Font, FontStyle.Bold)
                    : new Font(ArcProtectionComboBox.Font, FontStyle.Regular);
            // Maps combo index to device value: index 0 ("Disable") gives 0 and index 1 ("Enable")
            // gives 2. Any other index, including -1 for no selection, throws.
            ArcMode.Conversion = value =>
            {
                switch (value)
                {
                    case 0: return 0;
                    case 1: return 2;
                    default: throw new Exception();
                }
            };
            // Inverse of the mapping above: a device value of 2 becomes index 1, and every other
            // value becomes index 0. For example, a device 5 displays as "Disable".
            ArcMode.ReverseConversion = value =>
            {
                if (value == 2)
                    return 1;
                else
                    return 0;
            };

            ArcSuppressTime.DeviceValueUpdatedAction = value => { ArcSuppressTimeNumUpDown.Value = value; };
            ArcSuppressTime.UserValueChangedAction = value => { OnValuesUpdated(); };
            ArcSuppressTime.DifferenceCheckedAction = different =>
                ArcSuppressTimeNumUpDown.Font = different
                    ? new Font(ArcSuppressTimeNumUpDown.Font, FontStyle.Bold)
                    : new Font(ArcSuppressTimeNumUpDown.Font, FontStyle.Regular);
            // Convert.ToUInt16 on a decimal rounds to the nearest integer, with halves going to
            // even: 2.5 gives 2 and 3.5 gives 4. A value outside 0..65535 throws
            // OverflowException. The designer limits the spinner to a maximum of 65535.
            ArcSuppressTime.Conversion = value => Convert.ToUInt16(value);

            // The device ushort widens implicitly to decimal, so a device value of 100 is shown as
            // 100 with no scaling.
            ArcSuppressTime.ReverseConversion = value => value;


            NumAttempts.DeviceValueUpdatedAction = value => { NumberOfAttemptsNumUpDown.Value = value; };
            NumAttempts.UserValueChangedAction = value => { OnValuesUpdated(); };
            NumAttempts.DifferenceCheckedAction = different =>
                NumberOfAttemptsNumUpDown.Font = different
                    ? new Font(NumberOfAttemptsNumUpDown.Font, FontStyle.Bold)
                    : new Font(NumberOfAttemptsNumUpDown.Font, FontStyle.Regular);
            // Same ushort rounding and range rule as ArcSuppressTime; the attempt count goes to
            // the device unscaled.
            NumAttempts.Conversion = value => Convert.ToUInt16(value);

            NumAttempts.ReverseConversion = value => value;


            InitialDelayTime.DeviceValueUpdatedAction = value => { InitialDelayTimeNumUpDown.Value = value; };
            InitialDelayTime.UserValueChangedAction = value => { OnValuesUpdated(); };
            InitialDelayTime.DifferenceCheckedAction = different =>
                InitialDelayTimeNumUpDown.Font = different
                    ? new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Bold)
                    : new Font(InitialDelayTimeNumUpDown.Font, FontStyle.Regular);
            InitialDelayTime.Conversion = value => Convert.ToUInt16(value);

            InitialDelayTime.ReverseConversion = value => value;

            SetpointDelayTime.DeviceValueUpdatedAction = value => { SetpointDelayTimeNumUpDown.Value = value; };
            SetpointDelayTime.UserValueChangedAction = value => { OnValuesUpdated(); };
            SetpointDelayTime.DifferenceCheckedAction = different =>
                SetpointDelayTimeNumUpDown.Font = different
                    ? new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Bold)
                    : new Font(SetpointDelayTimeNumUpDown.Font, FontStyle.Regular);
            // The designer range for this field is 0..65535, the range of Convert.ToUInt16.
            SetpointDelayTime.Conversion = value => Convert.ToUInt16(value);

            SetpointDelayTime.ReverseConversion = value => value;

            ReflectionCoefficient.DeviceValueUpdatedAction = value => { ReflectionCoefficientNumUpDown.Value = value; };
            ReflectionCoefficient.UserValueChangedAction = value => { OnValuesUpdated(); };
            ReflectionCoefficient.DifferenceCheckedAction = different =>
                ReflectionCoefficientNumUpDown.Font = different
                    ? new Font(ReflectionCoefficientNumUpDown.Font, FontStyle.Bold)
                    : new Font(ReflectionCoefficientNumUpDown.Font, FontStyle.Regular);
            // The spinner value is sent as a plain ushort with no scaling, so a coefficient must
            // be entered in the device's integer units, 0..65535.
            ReflectionCoefficient.Conversion = value => Convert.ToUInt16(value);

            ReflectionCoefficient.ReverseConversion = value => value;


            // Assigning SelectedIndex raises SelectedIndexChanged when the index changes, so the
            // device value also lands in UserValue through
            // ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged.
            ReflectedPowerDetectMode.DeviceValueUpdatedAction =
                value => { ReflectedPowerArcDetectionModeComboBox.SelectedIndex = value; };
            ReflectedPowerDetectMode.UserValueChangedAction = value => { OnValuesUpdated(); };
            ReflectedPowerDetectMode.DifferenceCheckedAction = different =>
                ReflectedPowerArcDetectionModeComboBox.Font = different
                    ? new Font(ReflectedPowerArcDetectionModeComboBox.Font, FontStyle.Bold)
                    : new Font(ReflectedPowerArcDetectionModeComboBox.Font, FontStyle.Regular);
            // The combo index goes to the device as-is: "Disable" is 0 and "Enable" is 1. An index
            // of -1 would make Convert.ToUInt16 throw OverflowException.
            ReflectedPowerDetectMode.Conversion = value => Convert.ToUInt16(value);
            // The device ushort becomes the combo index unchanged, so the device value must be 0
            // or 1 to match an item.
            ReflectedPowerDetectMode.ReverseConversion = value =>
            {
                try
                {
                    return value;
                }
                catch
                {
                    return -1;
                }
            };


            ExternalArcInputMode.DeviceValueUpdatedAction =
                value => { EnableExternalArcInputComboBox.SelectedIndex = value; };
            ExternalArcInputMode.UserValueChangedAction = value => { OnValuesUpdated(); };
            ExternalArcInputMode.DifferenceCheckedAction = different =>
                EnableExternalArcInputComboBox.Font = different
                    ? new Font(EnableExternalArcInputComboBox.Font, FontStyle.Bold)
                    : new Font(EnableExternalArcInputComboBox.Font, FontStyle.Regular);
            ExternalArcInputMode.Conversion = value => Convert.ToUInt16(value);
            ExternalArcInputMode.ReverseConversion = value =>
            {
                try
                {
                    return value;
                }
                catch
                {
                    return -1;
                }
            };

            // Device 0 selects "RF Off" and 1 selects "RF On"; the index and device value are
            // identical in both directions.
            RFLatchState.DeviceValueUpdatedAction = value => { RFPowerLatchStateComboBox.SelectedIndex = value; };
            RFLatchState.UserValueChangedAction = value => { OnValuesUpdated(); };
            RFLatchState.DifferenceCheckedAction = different =>
                RFPowerLatchStateComboBox.Font = different
                    ? new Font(RFPowerLatchStateComboBox.Font, FontStyle.Bold)
                    : new Font(RFPowerLatchStateComboBox.Font, FontStyle.Regular);
            RFLatchState.Conversion = value => Convert.ToUInt16(value);
            RFLatchState.ReverseConversion = value =>
            {
                try
                {
                    return value;
                }
                catch
                {
                    return -1;
                }
            };

            // Device 0 selects "Off" and 1 selects "On", using the same one-to-one index mapping
            // as the other dependent combos.
            OutputSignalControl.DeviceValueUpdatedAction =
                value => { ArcOutputSignalControlComboBox.SelectedIndex = value; };
            OutputSignalControl.UserValueChangedAction = value => { OnValuesUpdated(); };
            OutputSignalControl.DifferenceCheckedAction = different =>
                ArcOutputSignalControlComboBox.Font = different
                    ? new Font(ArcOutputSignalControlComboBox.Font, FontStyle.Bold)
                    : new Font(ArcOutputSignalControlComboBox.Font, FontStyle.Regular);
            OutputSignalControl.Conversion = value => Convert.ToUInt16(value);
            OutputSignalControl.ReverseConversion = value =>
            {
                try
                {
                    return value;
                }
                catch
                {
                    return -1;
                }
            };

        }

        #endregion

        #region IConfigurationPageControl Functions

        /// <summary>
        /// Each getter that does not return OK leaves its field's previous device value in place,
        /// so one failed read does not clear the others.
        /// </summary>
        public virtual void Read()
        {
            // Reads each setting in a fixed order, starting with the mode. Each getter returns a
            // status code that is compared with VFPStatus.SUCCESS cast to int, and the raw ushort
            // goes into DeviceValueConverted.
            if (Device.GetPulseArcManagementMode(out ushort mode) == (int)VFPStatus.SUCCESS)
                ArcMode.DeviceValueConverted = mode;
            if (Device.GetArcSuppressionTime(out ushort suppressionTime) == (int)VFPStatus.SUCCESS)
                ArcSuppressTime.DeviceValueConverted = suppressionTime;
            if (Device.GetArcNumberOfAttempts(out ushort numAttempts) == (int)VFPStatus.SUCCESS)
                NumAttempts.DeviceValueConverted = numAttempts;
            if (Device.GetArcInitialDelayTime(out ushort initialDelay) == (int)VFPStatus.SUCCESS)
                InitialDelayTime.DeviceValueConverted = initialDelay;
            if (Device.GetArcSetpointDelayTime(out ushort setpointDelay) == (int)VFPStatus.SUCCESS)
                SetpointDelayTime.DeviceValueConverted = setpointDelay;
            if (Device.GetArcReflectedPowerDetectionMode(out ushort detectMode) == (int)VFPStatus.SUCCESS)
                ReflectedPowerDetectMode.DeviceValueConverted = detectMode;
            if (Device.GetArcReflectionCoefficientWindow(out ushort reflectionCoefficient) == (int)VFPStatus.SUCCESS)
                ReflectionCoefficient.DeviceValueConverted = reflectionCoefficient;
            if (Device.GetArcExternalInputMode(out ushort inputMode) == (int)VFPStatus.SUCCESS)
                ExternalArcInputMode.DeviceValueConverted = inputMode;
            if (Device.GetArcRFPowerLatchState(out ushort latchState) == (int)VFPStatus.SUCCESS)
                RFLatchState.DeviceValueConverted = latchState;
            if (Device.GetArcOutputSignalControl(out ushort outputSignalControl) == (int)VFPStatus.SUCCESS)
                OutputSignalControl.DeviceValueConverted = outputSignalControl;
            // Runs once after all reads, so the enabled state reflects Device.PulseArcMode even
            // when the mode read failed and ArcMode's update callback did not run.
            SetEnabledControls();
        }

        /// <summary>
        /// Writes the nine dependent settings, each independently; ArcMode is left out because its
        /// combo handler writes it immediately. UserValueSent runs only when the setter returns
        /// SUCCESS, so a rejected write leaves that field untouched while the others proceed.
        /// </summary>
        public virtual void Send()
        {
            // Skips fields the user has not changed or whose value is invalid, so unchanged
            // settings are never rewritten.
            if (ArcSuppressTime.Different && ArcSuppressTime.UserValueValid)
                if (Device.SetArcSuppressionTime(ArcSuppressTime.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    ArcSuppressTime.UserValueSent();
            if (NumAttempts.Different && NumAttempts.UserValueValid)
                if (Device.SetArcNumberOfAttempts(NumAttempts.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    NumAttempts.UserValueSent();
            if (InitialDelayTime.Different && InitialDelayTime.UserValueValid)
                if (Device.SetArcInitialDelayTime(InitialDelayTime.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    InitialDelayTime.UserValueSent();
            if (SetpointDelayTime.Different && SetpointDelayTime.UserValueValid)
                if (Device.SetArcSetpointDelayTime(SetpointDelayTime.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    SetpointDelayTime.UserValueSent();
            if (ReflectionCoefficient.Different && ReflectionCoefficient.UserValueValid)
                if (Device.SetArcReflectionCoefficientWindow(ReflectionCoefficient.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    ReflectionCoefficient.UserValueSent();
            if (ReflectedPowerDetectMode.Different && ReflectedPowerDetectMode.UserValueValid)
                if (Device.SetArcReflectedPowerDetectionMode(ReflectedPowerDetectMode.UserValueConverted) ==
                    (int)VFPStatus.SUCCESS)
                    ReflectedPowerDetectMode.UserValueSent();
            if (ExternalArcInputMode.Different && ExternalArcInputMode.UserValueValid)
                if (Device.SetArcExternalInputMode(ExternalArcInputMode.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    ExternalArcInputMode.UserValueSent();
            if (RFLatchState.Different && RFLatchState.UserValueValid)
                if (Device.SetArcRFPowerLatchState(RFLatchState.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    RFLatchState.UserValueSent();
            if (OutputSignalControl.Different && OutputSignalControl.UserValueValid)
                if (Device.SetArcOutputSignalControl(OutputSignalControl.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    OutputSignalControl.UserValueSent();
        }

        /// <summary>
        /// Same test as UserValuesDifferent, exposed through IConfigurationPageControl.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #endregion

        #region Other Functions

        /// <summary>
        /// Keys off Device.PulseArcMode rather than the ArcMode field, so it follows what the
        /// device reports. ArcProtectionComboBox is never touched here and stays enabled.
        /// </summary>
        protected virtual void SetEnabledControls()
        {
            // 2 is the device value that ArcMode.Conversion produces for "Enable"; any other mode
            // disables all nine dependent controls.
            if (Device.PulseArcMode == 2)
            {
                ArcSuppressTimeNumUpDown.Enabled = true;
                InitialDelayTimeNumUpDown.Enabled = true;
                NumberOfAttemptsNumUpDown.Enabled = true;
                ReflectionCoefficientNumUpDown.Enabled = true;
                SetpointDelayTimeNumUpDown.Enabled = true;
                ArcOutputSignalControlComboBox.Enabled = true;
                EnableExternalArcInputComboBox.Enabled = true;
                ReflectedPowerArcDetectionModeComboBox.Enabled = true;
                RFPowerLatchStateComboBox.Enabled = true;
            }
            else
            {
                ArcSuppressTimeNumUpDown.Enabled = false;
                InitialDelayTimeNumUpDown.Enabled = false;
                NumberOfAttemptsNumUpDown.Enabled = false;
                ReflectionCoefficientNumUpDown.Enabled = false;
                SetpointDelayTimeNumUpDown.Enabled = false;
                ArcOutputSignalControlComboBox.Enabled = false;
                EnableExternalArcInputComboBox.Enabled = false;
                ReflectedPowerArcDetectionModeComboBox.Enabled = false;
                RFPowerLatchStateComboBox.Enabled = false;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Unlike the other handlers, this one writes to the device at once: the new index becomes
        /// UserValue, is converted (1 gives 2), and is sent when it differs and is valid. A failed
        /// write skips UserValueSent.
        /// </summary>
        protected virtual void ArcProtectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArcMode.UserValue = ArcProtectionComboBox.SelectedIndex;
            // When this change comes from a device read, the new index equals the device value, so
            // this guard stops the handler from writing it back.
            if (ArcMode.Different && ArcMode.UserValueValid)
                if (Device.SetPulseArcManagementMode(ArcMode.UserValueConverted) == (int)VFPStatus.SUCCESS)
                    ArcMode.UserValueSent();
        }

        /// <summary>
        /// The numeric handlers only record the spinner value; nothing is written until Send runs.
        /// </summary>
        protected virtual void ArcSuppressTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            ArcSuppressTime.UserValue = ArcSuppressTimeNumUpDown.Value;
        }

        protected virtual void NumberOfAttemptsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            NumAttempts.UserValue = NumberOfAttemptsNumUpDown.Value;
        }

        protected virtual void InitialDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            InitialDelayTime.UserValue = InitialDelayTimeNumUpDown.Value;
        }

        protected virtual void SetpointDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetpointDelayTime.UserValue = SetpointDelayTimeNumUpDown.Value;
        }

        protected virtual void ReflectionCoefficientNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            ReflectionCoefficient.UserValue = ReflectionCoefficientNumUpDown.Value;
        }

        /// <summary>
        /// Stores the index only; Send writes it later, unlike the Arc Protection combo.
        /// </summary>
        protected virtual void ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReflectedPowerDetectMode.UserValue = ReflectedPowerArcDetectionModeComboBox.SelectedIndex;
        }

        protected virtual void EnableExternalArcInputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExternalArcInputMode.UserValue = EnableExternalArcInputComboBox.SelectedIndex;
        }

        protected virtual void RFPowerLatchStateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RFLatchState.UserValue = RFPowerLatchStateComboBox.SelectedIndex;
        }

        protected virtual void ArcOutputSignalControlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            OutputSignalControl.UserValue = ArcOutputSignalControlComboBox.SelectedIndex;
        }

        /// <summary>
        /// The device reports a mode change, and the enabled state is recomputed from
        /// Device.PulseArcMode.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        /// <summary>
        /// Detaches from the device event so the device no longer calls SetEnabledControls on a
        /// control whose handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (Device != null)
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs after base.OnLoad so the designer's initially disabled controls are brought in line
        /// with the device mode before the page is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetEnabledControls();
        }

        #endregion
    }
}
