/*
 * Edits eleven arc settings of an IArcConfiguration device, each kept in a VariableComplex that
 * pairs a control-side value (a combo index or a spinner decimal) with a UInt16 device code. The
 * device constructor attaches callbacks to each field. Conversion and ReverseConversion translate
 * between the two sides, DeviceValueUpdatedAction pushes a device value into its editor, and
 * DifferenceCheckedAction toggles bold. Read pulls every code in through DeviceValueConverted, the
 * editors' change handlers fill UserValue, and Send pushes changed, valid fields out through
 * UserValueConverted. The arc mode combo writes to the device at once, and SetEnabledControls
 * gates the ten detail editors on the device's PulseArcMode, both after Read and on the device's
 * PulseArcModeChanged event.
 */
using VFP.Forms.BaseControls;
using VFP.Forms.Common;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// This is a settings page that mirrors each arc setting in a VariableComplex holding both the
    /// device value and the user value. Changed fields are shown in bold, and only fields that are
    /// changed and valid are written back.
    /// </summary>
    public class ArcConfigurationControl : UserControl, IConfigurationPageControl
    {
        #region Fields

        /// <summary>
        /// Designer container for components; Dispose releases it only on the disposing path and
        /// only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This box is docked to fill the control and parents every label and editor below, so its
        /// size and layout govern the whole page.
        /// </summary>
        protected AEGroupBox ConfigurationGroupBox;
        /// <summary>
        /// The five spinners are whole-number editors from 0 to 65535, the UInt16 range their
        /// fields convert to. Each starts disabled and is enabled only while SetEnabledControls
        /// sees mode 2.
        /// </summary>
        protected AENumericUpDown ReflectionCoefficientNumUpDown;
        protected Label ReflectionCoefficientLabel;
        protected AENumericUpDown SetpointDelayTimeNumUpDown;
        protected Label SetpointDelayTimeLabel;
        protected AENumericUpDown InitialDelayTimeNumUpDown;
        protected Label InitialDelayTimeLabel;
        protected AENumericUpDown NumberOfAttemptsNumUpDown;
        protected Label NumberOfAttemptsLabel;
        protected AENumericUpDown ArcSuppressTimeNumUpDown;
        protected Label ArcSuppressTimeLabel;
        protected Label GammaArcDetectionModeLabel;
        /// <summary>
        /// In the five detail combos the selected index is used as the device code itself, so
        /// reordering a combo's items changes the code that is sent.
        /// </summary>
        protected AEComboBox GammaArcDetectionModeComboBox;
        protected Label ArcOutputSignalControlLabel;
        protected AEComboBox ArcOutputSignalControlComboBox;
        protected Label RFPowerLatchStateLabel;
        /// <summary>
        /// Only this combo and EnableExternalArcInputComboBox use DropDownList, which rules out
        /// typed text; the other combos keep the default DropDown style.
        /// </summary>
        protected AEComboBox RFPowerLatchStateComboBox;
        protected Label EnableExternalArcLabel;
        protected AEComboBox EnableExternalArcInputComboBox;
        protected Label ReflectedPowerArcDetectionModeLabel;
        protected AEComboBox ReflectedPowerArcDetectionModeComboBox;
        protected Label ArcProtectionLabel;
        /// <summary>
        /// The arc mode selector is absent from both branches of SetEnabledControls. Its index maps
        /// to device codes 0 and 2 rather than passing straight through.
        /// </summary>
        protected AEComboBox ArcProtectionComboBox;
        #endregion // Fields

        #region Properties

        /// <summary>
        /// This is null when the parameterless constructor is used. Read, Send and
        /// SetEnabledControls all dereference it.
        /// </summary>
        protected IArcConfiguration Device { get; set; }

        /// <summary>
        /// Virtual, and ValuesAreDifferent forwards to it, so an override here changes both
        /// answers.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            // ArcMode is included even though its combo writes to the device at once. A failed
            // immediate write leaves it different, so it keeps this true until Send succeeds.
            get
            {
                // && binds tighter than ||, so each field counts only when it is both changed and
                // valid. An invalid edit alone leaves this false.
                return ArcMode.Different && ArcMode.UserValueValid == true
                    || ArcSuppressTime.Different && ArcSuppressTime.UserValueValid == true
                    || NumAttempts.Different && NumAttempts.UserValueValid == true
                    || InitialDelayTime.Different && InitialDelayTime.UserValueValid == true
                    || SetpointDelayTime.Different && SetpointDelayTime.UserValueValid == true
                    || ReflectionCoefficient.Different && ReflectionCoefficient.UserValueValid == true
                    || ReflectedPowerDetectMode.Different && ReflectedPowerDetectMode.UserValueValid == true
                    || ExternalArcInputMode.Different && ExternalArcInputMode.UserValueValid == true
                    || RFLatchState.Different && RFLatchState.UserValueValid == true
                    || OutputSignalControl.Different && OutputSignalControl.UserValueValid == true
                    || GammaDetectionMode.Different && GammaDetectionMode.UserValueValid == true;
            }
        }
        #endregion // Properties

        #region Events

        /// <summary>
        /// This is raised whenever one of the ten detail fields gets a new user value, so a host
        /// can refresh its Send or Apply state. ArcMode does not raise it, because it is written
        /// immediately.
        /// </summary>
        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Each detail field's UserValueChangedAction calls this. An override that skips the base
        /// call stops ValuesUpdated from reaching any subscriber.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            // The null check skips raising the event when there are no subscribers.
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        #endregion // Events

        #region Interface Properites

        /// <summary>
        /// Fixed at false, whatever Device or the current arc mode is; enabling and disabling
        /// individual editors is done by SetEnabledControls instead.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                // This page is always editable.
                return false;
            }
        }
        /// <summary>
        /// These are get-only properties with initializers, so the objects exist before either
        /// constructor body runs. The default selections in the device constructor therefore
        /// already have somewhere to store a user value, and the callbacks attached later stay on
        /// the same object for the control's life.
        /// </summary>
        public VariableComplex<Int32, UInt16> ArcMode { get; } = new VariableComplex<Int32, UInt16>();
        /// <summary>
        /// Spinner-backed fields use Decimal on the control side because NumericUpDown.Value is a
        /// decimal, while the combo-backed fields use Int32 to match SelectedIndex.
        /// </summary>
        public VariableComplex<Decimal, UInt16> ArcSuppressTime { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Decimal, UInt16> NumAttempts { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Decimal, UInt16> InitialDelayTime { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Decimal, UInt16> SetpointDelayTime { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Decimal, UInt16> ReflectionCoefficient { get; } = new VariableComplex<Decimal, UInt16>();
        public VariableComplex<Int32, UInt16> ReflectedPowerDetectMode { get; } = new VariableComplex<Int32, UInt16>();
        public VariableComplex<Int32, UInt16> ExternalArcInputMode { get; } = new VariableComplex<Int32, UInt16>();
        public VariableComplex<Int32, UInt16> RFLatchState { get; } = new VariableComplex<Int32, UInt16>();
        public VariableComplex<Int32, UInt16> OutputSignalControl { get; } = new VariableComplex<Int32, UInt16>();
        public VariableComplex<Int32, UInt16> GammaDetectionMode { get; } = new VariableComplex<Int32, UInt16>();

        #endregion // Interface Properites

        #region Constructors

        /// <summary>
        /// This constructor wires up none of the conversions or callbacks and leaves Device null.
        /// </summary>
        public ArcConfigurationControl()
        {
            // Only the designer setup runs here: there are no default selections, conversions or
            // callbacks, and no Device subscription, so OnHandleDestroyed finds nothing to remove.
            InitializeComponent();
        }
        /// <summary>
        /// The order matters here: controls first, then the default selections, then Device and its
        /// event, then the callbacks. Device must not be null.
        /// </summary>
        public ArcConfigurationControl(IArcConfiguration device)
        {
            // This must come first, because it creates every control field and hooks the change
            // handlers that the lines below trigger; before it, all those fields are null.
            InitializeComponent();

            // Setting SelectedIndex raises SelectedIndexChanged, which stores a user value. These
            // five handlers never touch Device, so it is fine to run them before Device is
            // assigned.
            ArcOutputSignalControlComboBox.SelectedIndex = 0;
            // The UserValueChangedAction and DifferenceCheckedAction callbacks are attached
            // further down, so storing these defaults raises no ValuesUpdated through them and
            // changes no fonts.
            EnableExternalArcInputComboBox.SelectedIndex = 0;
            GammaArcDetectionModeComboBox.SelectedIndex = 0;
            ReflectedPowerArcDetectionModeComboBox.SelectedIndex = 0;
            RFPowerLatchStateComboBox.SelectedIndex = 0;

            // ArcProtectionComboBox is left out of the defaults above because its handler calls
            // Device. Setting it before this line would dereference a null Device.
            Device = device;
            // This subscription holds a reference from the device back to this control. It is
            // removed in OnHandleDestroyed.
            Device.PulseArcModeChanged += Device_PulseArcModeChanged;

            // Changing SelectedIndex here also fires ArcProtectionComboBox_SelectedIndexChanged.
            // That handler only writes to the device when the value differs and is valid.
            ArcMode.DeviceValueUpdatedAction = (value) =>
            {
                // The value here is on the Int32 side. ReverseConversion below yields only 0 or 1,
                // both valid indexes of the two-item list, so a device code of 2 arrives as 1 and
                // selects Enable.
                ArcProtectionComboBox.SelectedIndex = value;
                // Enabling is re-evaluated each time a new arc mode arrives, in addition to the
                // end of Read and the device's PulseArcModeChanged event.
                SetEnabledControls();
            };
            ArcMode.DifferenceCheckedAction = (different) =>
            {
                // A new Font is built on every check, keeping the current family and size and
                // switching only bold on or off.
                ArcProtectionComboBox.Font = different ? new System.Drawing.Font(ArcProtectionComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ArcProtectionComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            // The combo index and the device code differ: index 0 is sent as 0 and index 1
            // (Enable) as 2. Any other index, including -1 when nothing is selected, throws, so
            // only the two listed items may be offered.
            ArcMode.Conversion = value =>
            {
                switch (value)
                {
                    case 0: return (UInt16)0;
                    case 1: return (UInt16)2;
                    default: throw new Exception();
                }
            };
            // Device code 2 shows as Enable (index 1), and every other code shows as Disable
            // (index 0). For example, a device reporting 1 displays Disable, and bolding then
            // depends on how the converted values compare.
            ArcMode.ReverseConversion = value =>
                value == 2 ? 1 : 0;

            // This writes the device value into the spinner. That raises ValueChanged, which
            // copies it back into UserValue.
            ArcSuppressTime.DeviceValueUpdatedAction = (value) =>
            {
                // A value produced by ReverseConversion from a UInt16 lies between 0 and 65535,
                // inside the spinner's Minimum and Maximum, so this stays clear of the
                // ArgumentOutOfRangeException that NumericUpDown raises outside that range. If the
                // spinner already shows the same number, ValueChanged does not fire.
                ArcSuppressTimeNumUpDown.Value = value;
            };
            // Every user edit notifies listeners, even when the value ends up equal to the device
            // value.
            ArcSuppressTime.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            ArcSuppressTime.DifferenceCheckedAction = (different) =>
            {
                ArcSuppressTimeNumUpDown.Font = different ? new System.Drawing.Font(ArcSuppressTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ArcSuppressTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            // Convert.ToUInt16 on a decimal rounds to the nearest integer, with halves going to
            // even, so 2.5 becomes 2 and 3.5 becomes 4. It throws OverflowException outside 0 to
            // 65535, which is the range the spinner Maximum of 65535 is set to match.
            ArcSuppressTime.Conversion = value => Convert.ToUInt16(value);
            // The device value widens to decimal without loss. For example, 1200 shows as 1200 in
            // the spinner.
            ArcSuppressTime.ReverseConversion = value => value;

            // NumAttempts and the three spinner fields after it repeat the ArcSuppressTime wiring,
            // each one bound only to its own spinner and font.
            NumAttempts.DeviceValueUpdatedAction = (value) =>
            {
                NumberOfAttemptsNumUpDown.Value = value;
            };
            NumAttempts.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            NumAttempts.DifferenceCheckedAction = (different) =>
            {
                NumberOfAttemptsNumUpDown.Font = different ? new System.Drawing.Font(NumberOfAttemptsNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(NumberOfAttemptsNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            NumAttempts.Conversion = value => Convert.ToUInt16(value);
            NumAttempts.ReverseConversion = value => value;

            // The labels give this delay and the setpoint delay in milliseconds and the arc
            // suppress time in microseconds, yet every spinner passes the device code through
            // unscaled, so the units live on the device side.
            InitialDelayTime.DeviceValueUpdatedAction = (value) =>
            {
                InitialDelayTimeNumUpDown.Value = value;
            };
            InitialDelayTime.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            InitialDelayTime.DifferenceCheckedAction = (different) =>
            {
                InitialDelayTimeNumUpDown.Font = different ? new System.Drawing.Font(InitialDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(InitialDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            InitialDelayTime.Conversion = value => Convert.ToUInt16(value);
            InitialDelayTime.ReverseConversion = value => value;

            SetpointDelayTime.DeviceValueUpdatedAction = (value) =>
            {
                SetpointDelayTimeNumUpDown.Value = value;
            };
            SetpointDelayTime.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            SetpointDelayTime.DifferenceCheckedAction = (different) =>
            {
                SetpointDelayTimeNumUpDown.Font = different ? new System.Drawing.Font(SetpointDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(SetpointDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            SetpointDelayTime.Conversion = value => Convert.ToUInt16(value);
            SetpointDelayTime.ReverseConversion = value => value;

            // The reflection coefficient is a whole-number spinner like the others, and the device
            // code is shown as is: a device reporting 25 displays 25, and 25 is sent back.
            ReflectionCoefficient.DeviceValueUpdatedAction = (value) =>
            {
                ReflectionCoefficientNumUpDown.Value = value;
            };
            ReflectionCoefficient.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            ReflectionCoefficient.DifferenceCheckedAction = (different) =>
            {
                ReflectionCoefficientNumUpDown.Font = different ? new System.Drawing.Font(ReflectionCoefficientNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ReflectionCoefficientNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            ReflectionCoefficient.Conversion = value => Convert.ToUInt16(value);
            ReflectionCoefficient.ReverseConversion = value => value;

            // The five combo fields follow one pattern. The device code is written to
            // SelectedIndex as an index, and every edit raises ValuesUpdated just as the spinners
            // do.
            ReflectedPowerDetectMode.DeviceValueUpdatedAction = (value) =>
            {
                ReflectedPowerArcDetectionModeComboBox.SelectedIndex = value;
            };
            ReflectedPowerDetectMode.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            ReflectedPowerDetectMode.DifferenceCheckedAction = (different) =>
            {
                ReflectedPowerArcDetectionModeComboBox.Font = different ? new System.Drawing.Font(ReflectedPowerArcDetectionModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ReflectedPowerArcDetectionModeComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            // The index passes straight through, so index 1 is sent as code 1, unlike ArcMode,
            // which sends 2 for index 1. An index of -1, when nothing is selected, makes
            // Convert.ToUInt16 throw OverflowException.
            ReflectedPowerDetectMode.Conversion = value => Convert.ToUInt16(value);
            // A failed conversion yields -1. Assigning -1 to a ComboBox SelectedIndex clears the
            // selection instead of throwing.
            ReflectedPowerDetectMode.ReverseConversion = value =>
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return -1;
                }
            };

            // Wired like ReflectedPowerDetectMode, with the index and the device code being the
            // same number in both directions.
            ExternalArcInputMode.DeviceValueUpdatedAction = (value) =>
            {
                EnableExternalArcInputComboBox.SelectedIndex = value;
            };
            ExternalArcInputMode.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            ExternalArcInputMode.DifferenceCheckedAction = (different) =>
            {
                EnableExternalArcInputComboBox.Font = different ? new System.Drawing.Font(EnableExternalArcInputComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(EnableExternalArcInputComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            ExternalArcInputMode.Conversion = value => Convert.ToUInt16(value);
            ExternalArcInputMode.ReverseConversion = value =>
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return -1;
                }
            };

            // Same index-equals-code mapping, here for the RF power latch state, whose list is RF
            // Off at index 0 and RF On at index 1.
            RFLatchState.DeviceValueUpdatedAction = (value) =>
            {
                RFPowerLatchStateComboBox.SelectedIndex = value;
            };
            RFLatchState.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            RFLatchState.DifferenceCheckedAction = (different) =>
            {
                RFPowerLatchStateComboBox.Font = different ? new System.Drawing.Font(RFPowerLatchStateComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RFPowerLatchStateComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            RFLatchState.Conversion = value => Convert.ToUInt16(value);
            RFLatchState.ReverseConversion = value =>
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return -1;
                }
            };

            // Same mapping again; the constructor's default selection, index 0, is the Off item,
            // sent as code 0.
            OutputSignalControl.DeviceValueUpdatedAction = (value) =>
            {
                ArcOutputSignalControlComboBox.SelectedIndex = value;
            };
            OutputSignalControl.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            OutputSignalControl.DifferenceCheckedAction = (different) =>
            {
                ArcOutputSignalControlComboBox.Font = different ? new System.Drawing.Font(ArcOutputSignalControlComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(ArcOutputSignalControlComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            OutputSignalControl.Conversion = value => Convert.ToUInt16(value);
            OutputSignalControl.ReverseConversion = value =>
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return -1;
                }
            };

            // Last of the combo fields, with the same mapping; after this, every field except
            // ArcMode raises ValuesUpdated when edited.
            GammaDetectionMode.DeviceValueUpdatedAction = (value) =>
            {
                GammaArcDetectionModeComboBox.SelectedIndex = value;
            };
            GammaDetectionMode.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            GammaDetectionMode.DifferenceCheckedAction = (different) =>
            {
                GammaArcDetectionModeComboBox.Font = different ? new System.Drawing.Font(GammaArcDetectionModeComboBox.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(GammaArcDetectionModeComboBox.Font, System.Drawing.FontStyle.Regular);
            };

            GammaDetectionMode.Conversion = value => Convert.ToUInt16(value);
            GammaDetectionMode.ReverseConversion = value =>
            {
                try
                {
                    return Convert.ToInt32(value);
                }
                catch
                {
                    return -1;
                }
            };
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Each getter returns 0 on success. On any other result, that field keeps its previous
        /// device value, and the remaining fields are still read.
        /// </summary>
        public virtual void Read()
        {
            // One out variable is reused for every read. Each successful call overwrites it before
            // it is used.
            UInt16 value;

            // The arc mode is read first. Its DeviceValueUpdatedAction sets the Arc Protection
            // combo and calls SetEnabledControls before any detail field has been refreshed.
            if (Device.GetPulseArcManagementMode(out value) == 0)
                ArcMode.DeviceValueConverted = value;

            if (Device.GetArcSuppressionTime(out value) == 0)
                ArcSuppressTime.DeviceValueConverted = value;

            if (Device.GetArcNumberOfAttempts(out value) == 0)
                NumAttempts.DeviceValueConverted = value;

            if (Device.GetArcInitialDelayTime(out value) == 0)
                InitialDelayTime.DeviceValueConverted = value;

            if (Device.GetArcSetpointDelayTime(out value) == 0)
                SetpointDelayTime.DeviceValueConverted = value;

            if (Device.GetArcReflectedPowerDetectionMode(out value) == 0)
                ReflectedPowerDetectMode.DeviceValueConverted = value;

            if (Device.GetArcReflectionCoefficientWindow(out value) == 0)
                ReflectionCoefficient.DeviceValueConverted = value;

            if (Device.GetArcExternalInputMode(out value) == 0)
                ExternalArcInputMode.DeviceValueConverted = value;

            if (Device.GetArcRFPowerLatchState(out value) == 0)
                RFLatchState.DeviceValueConverted = value;

            if (Device.GetArcOutputSignalControl(out value) == 0)
                OutputSignalControl.DeviceValueConverted = value;

            if (Device.GetArcGammaDetectionMode(out value) == 0)
                GammaDetectionMode.DeviceValueConverted = value;

            // This runs last, so enabling reflects the mode as the device reports it after all the
            // reads.
            SetEnabledControls();
        }

        /// <summary>
        /// Each field is written independently, in a fixed order. A set that returns nonzero skips
        /// UserValueSent, so that field stays different and is retried on the next Send.
        /// </summary>
        public virtual void Send()
        {
            // ArcMode is normally already sent from its combo handler. This covers a change whose
            // immediate write failed.
            if (ArcMode.Different == true && ArcMode.UserValueValid == true)
                if (Device.SetPulseArcManagementMode(ArcMode.UserValueConverted) == 0)
                    ArcMode.UserValueSent();

            // Spinner fields go out through the Convert.ToUInt16 Conversion, so a stored 1200 is
            // sent as 1200.
            if (ArcSuppressTime.Different == true && ArcSuppressTime.UserValueValid == true)
                if (Device.SetArcSuppressionTime(ArcSuppressTime.UserValueConverted) == 0)
                    ArcSuppressTime.UserValueSent();

            if (NumAttempts.Different == true && NumAttempts.UserValueValid == true)
                if (Device.SetArcNumberOfAttempts(NumAttempts.UserValueConverted) == 0)
                    NumAttempts.UserValueSent();

            if (InitialDelayTime.Different == true && InitialDelayTime.UserValueValid == true)
                if (Device.SetArcInitialDelayTime(InitialDelayTime.UserValueConverted) == 0)
                    InitialDelayTime.UserValueSent();

            if (SetpointDelayTime.Different == true && SetpointDelayTime.UserValueValid == true)
                if (Device.SetArcSetpointDelayTime(SetpointDelayTime.UserValueConverted) == 0)
                    SetpointDelayTime.UserValueSent();

            if (ReflectionCoefficient.Different == true && ReflectionCoefficient.UserValueValid == true)
                if (Device.SetArcReflectionCoefficientWindow(ReflectionCoefficient.UserValueConverted) == 0)
                    ReflectionCoefficient.UserValueSent();

            // Combo fields send the selected index unchanged; only ArcMode remaps its index,
            // sending 2 for 1.
            if (ReflectedPowerDetectMode.Different == true && ReflectedPowerDetectMode.UserValueValid == true)
                if (Device.SetArcReflectedPowerDetectionMode(ReflectedPowerDetectMode.UserValueConverted) == 0)
                    ReflectedPowerDetectMode.UserValueSent();

            if (ExternalArcInputMode.Different == true && ExternalArcInputMode.UserValueValid == true)
                if (Device.SetArcExternalInputMode(ExternalArcInputMode.UserValueConverted) == 0)
                    ExternalArcInputMode.UserValueSent();

            if (RFLatchState.Different == true && RFLatchState.UserValueValid == true)
                if (Device.SetArcRFPowerLatchState(RFLatchState.UserValueConverted) == 0)
                    RFLatchState.UserValueSent();

            if (OutputSignalControl.Different == true && OutputSignalControl.UserValueValid == true)
                if (Device.SetArcOutputSignalControl(OutputSignalControl.UserValueConverted) == 0)
                    OutputSignalControl.UserValueSent();

            // Send never calls SetEnabledControls, so a mode change written here reaches the
            // editors' enabled state only through PulseArcModeChanged or the next Read.
            if (GammaDetectionMode.Different == true && GammaDetectionMode.UserValueValid == true)
                if (Device.SetArcGammaDetectionMode(GammaDetectionMode.UserValueConverted) == 0)
                    GammaDetectionMode.UserValueSent();
        }

        /// <summary>
        /// This is the same test as UserValuesDifferent, kept as a method for callers that expect
        /// one.
        /// </summary>
        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// The detail controls follow the device's reported mode, not the combo selection. While
        /// the mode is anything other than 2, they stay disabled, matching the designer's initial
        /// Enabled = false.
        /// </summary>
        protected virtual void SetEnabledControls()
        {
            // 2 is the device code that the ArcMode conversion produces for Enable, so the detail
            // controls are enabled only while the device reports pulse arc protection as on.
            if (Device.PulseArcMode == 2)
            {
                // ArcProtectionComboBox appears in neither branch, so it stays enabled whatever
                // mode the device reports.
                ArcSuppressTimeNumUpDown.Enabled = true;
                InitialDelayTimeNumUpDown.Enabled = true;
                NumberOfAttemptsNumUpDown.Enabled = true;
                ReflectionCoefficientNumUpDown.Enabled = true;
                SetpointDelayTimeNumUpDown.Enabled = true;
                ArcOutputSignalControlComboBox.Enabled = true;
                EnableExternalArcInputComboBox.Enabled = true;
                GammaArcDetectionModeComboBox.Enabled = true;
                ReflectedPowerArcDetectionModeComboBox.Enabled = true;
                RFPowerLatchStateComboBox.Enabled = true;
            }
            else
            {
                // For example, a device reporting 1 shows Disable in the Arc Protection combo
                // through ReverseConversion and lands here, so the combo and the disabled editors
                // agree.
                ArcSuppressTimeNumUpDown.Enabled = false;
                InitialDelayTimeNumUpDown.Enabled = false;
                NumberOfAttemptsNumUpDown.Enabled = false;
                ReflectionCoefficientNumUpDown.Enabled = false;
                SetpointDelayTimeNumUpDown.Enabled = false;
                ArcOutputSignalControlComboBox.Enabled = false;
                EnableExternalArcInputComboBox.Enabled = false;
                GammaArcDetectionModeComboBox.Enabled = false;
                ReflectedPowerArcDetectionModeComboBox.Enabled = false;
                RFPowerLatchStateComboBox.Enabled = false;                
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// This runs both when the user picks an item and when ArcMode's DeviceValueUpdatedAction
        /// sets the index during Read or a device update.
        /// </summary>
        protected virtual void ArcProtectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {   
            // Unlike the other fields, the arc mode is written to the device as soon as it is
            // picked, not held for Send. The device's PulseArcModeChanged event then re-runs
            // SetEnabledControls, so the detail controls follow the new mode at once.
            ArcMode.UserValue = ArcProtectionComboBox.SelectedIndex;

            // A set that returns nonzero leaves the value marked as different. Send will then try
            // it again.
            if (ArcMode.Different == true && ArcMode.UserValueValid == true)
                if (Device.SetPulseArcManagementMode(ArcMode.UserValueConverted) == 0)
                    ArcMode.UserValueSent();
        }
        /// <summary>
        /// Each ValueChanged handler only records the user value. Nothing reaches the device until
        /// Send.
        /// </summary>
        protected virtual void ArcSuppressTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's decimal is stored unconverted; it becomes a UInt16 only when Send
            // reads UserValueConverted.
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
        /// The raw SelectedIndex is stored, including -1, and is converted only when Send reads
        /// UserValueConverted.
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

        protected virtual void GammaArcDetectionModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            GammaDetectionMode.UserValue = GammaArcDetectionModeComboBox.SelectedIndex;
        }

        /// <summary>
        /// The device may raise this from its own thread. Control.Enabled is then set without an
        /// Invoke here.
        /// </summary>
        protected virtual void Device_PulseArcModeChanged(object sender, EventArgs e)
        {
            // Only the enabled state is refreshed here; ArcMode's device value and the Arc
            // Protection combo are not re-read. SetEnabledControls is virtual, so a derived
            // override also runs on this event.
            SetEnabledControls();
        }

        /// <summary>
        /// Unsubscribing when the handle goes away stops the device from calling into a destroyed
        /// control and from keeping it alive.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Device is null when the parameterless constructor was used.
            if (Device != null)
                Device.PulseArcModeChanged -= Device_PulseArcModeChanged;

            // Calling base after the unsubscribe keeps the normal HandleDestroyed processing,
            // including the event for any other listeners.
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Only the designer container is disposed here. Child controls are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path, where disposing is false, components is skipped and only
            // base.Dispose runs.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// The designer initial values are Enabled = false on the detail controls, with
        /// SelectedIndexChanged and ValueChanged hooked to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConfigurationGroupBox = new AEGroupBox();
            this.GammaArcDetectionModeLabel = new System.Windows.Forms.Label();
            this.GammaArcDetectionModeComboBox = new AEComboBox();
            this.ArcOutputSignalControlLabel = new System.Windows.Forms.Label();
            this.ArcOutputSignalControlComboBox = new AEComboBox();
            this.RFPowerLatchStateLabel = new System.Windows.Forms.Label();
            this.RFPowerLatchStateComboBox = new AEComboBox();
            this.EnableExternalArcLabel = new System.Windows.Forms.Label();
            this.EnableExternalArcInputComboBox = new AEComboBox();
            this.ReflectedPowerArcDetectionModeLabel = new System.Windows.Forms.Label();
            this.ReflectedPowerArcDetectionModeComboBox = new AEComboBox();
            this.ArcProtectionLabel = new System.Windows.Forms.Label();
            this.ArcProtectionComboBox = new AEComboBox();
            this.SetpointDelayTimeNumUpDown = new AENumericUpDown();
            this.SetpointDelayTimeLabel = new System.Windows.Forms.Label();
            this.InitialDelayTimeNumUpDown = new AENumericUpDown();
            this.InitialDelayTimeLabel = new System.Windows.Forms.Label();
            this.NumberOfAttemptsNumUpDown = new AENumericUpDown();
            this.NumberOfAttemptsLabel = new System.Windows.Forms.Label();
            this.ArcSuppressTimeNumUpDown = new AENumericUpDown();
            this.ArcSuppressTimeLabel = new System.Windows.Forms.Label();
            this.ReflectionCoefficientNumUpDown = new AENumericUpDown();
            this.ReflectionCoefficientLabel = new System.Windows.Forms.Label();
            this.ConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfigurationGroupBox
            // 
            this.ConfigurationGroupBox.Controls.Add(this.GammaArcDetectionModeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.GammaArcDetectionModeComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.ArcOutputSignalControlLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcOutputSignalControlComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.RFPowerLatchStateLabel);
            this.ConfigurationGroupBox.Controls.Add(this.RFPowerLatchStateComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.EnableExternalArcLabel);
            this.ConfigurationGroupBox.Controls.Add(this.EnableExternalArcInputComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectedPowerArcDetectionModeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectedPowerArcDetectionModeComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.ArcProtectionLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcProtectionComboBox);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointDelayTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.SetpointDelayTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.InitialDelayTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.InitialDelayTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.NumberOfAttemptsNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.NumberOfAttemptsLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ArcSuppressTimeNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.ArcSuppressTimeLabel);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectionCoefficientNumUpDown);
            this.ConfigurationGroupBox.Controls.Add(this.ReflectionCoefficientLabel);
            this.ConfigurationGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigurationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ConfigurationGroupBox.Name = "ConfigurationGroupBox";
            this.ConfigurationGroupBox.Size = new System.Drawing.Size(345, 325);
            this.ConfigurationGroupBox.TabIndex = 0;
            this.ConfigurationGroupBox.TabStop = false;
            this.ConfigurationGroupBox.Text = "Configuration";
            // 
            // GammaArcDetectionModeLabel
            // 
            this.GammaArcDetectionModeLabel.AutoSize = true;
            this.GammaArcDetectionModeLabel.Location = new System.Drawing.Point(19, 298);
            this.GammaArcDetectionModeLabel.Name = "GammaArcDetectionModeLabel";
            this.GammaArcDetectionModeLabel.Size = new System.Drawing.Size(141, 13);
            this.GammaArcDetectionModeLabel.TabIndex = 22;
            this.GammaArcDetectionModeLabel.Text = "Gamma Arc Detection Mode";
            // 
            // GammaArcDetectionModeComboBox
            // 
            this.GammaArcDetectionModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GammaArcDetectionModeComboBox.Enabled = false;
            this.GammaArcDetectionModeComboBox.FormattingEnabled = true;
            this.GammaArcDetectionModeComboBox.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.GammaArcDetectionModeComboBox.Location = new System.Drawing.Point(242, 295);
            this.GammaArcDetectionModeComboBox.MonitorModeDependent = true;
            this.GammaArcDetectionModeComboBox.Name = "GammaArcDetectionModeComboBox";
            this.GammaArcDetectionModeComboBox.Size = new System.Drawing.Size(79, 21);
            this.GammaArcDetectionModeComboBox.TabIndex = 21;
            this.GammaArcDetectionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.GammaArcDetectionModeComboBox_SelectedIndexChanged);
            // 
            // ArcOutputSignalControlLabel
            // 
            this.ArcOutputSignalControlLabel.AutoSize = true;
            this.ArcOutputSignalControlLabel.Location = new System.Drawing.Point(19, 271);
            this.ArcOutputSignalControlLabel.Name = "ArcOutputSignalControlLabel";
            this.ArcOutputSignalControlLabel.Size = new System.Drawing.Size(126, 13);
            this.ArcOutputSignalControlLabel.TabIndex = 20;
            this.ArcOutputSignalControlLabel.Text = "Arc Output Signal Control";
            // 
            // ArcOutputSignalControlComboBox
            // 
            this.ArcOutputSignalControlComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcOutputSignalControlComboBox.Enabled = false;
            this.ArcOutputSignalControlComboBox.FormattingEnabled = true;
            this.ArcOutputSignalControlComboBox.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.ArcOutputSignalControlComboBox.Location = new System.Drawing.Point(242, 268);
            this.ArcOutputSignalControlComboBox.MonitorModeDependent = true;
            this.ArcOutputSignalControlComboBox.Name = "ArcOutputSignalControlComboBox";
            this.ArcOutputSignalControlComboBox.Size = new System.Drawing.Size(79, 21);
            this.ArcOutputSignalControlComboBox.TabIndex = 19;
            this.ArcOutputSignalControlComboBox.SelectedIndexChanged += new System.EventHandler(this.ArcOutputSignalControlComboBox_SelectedIndexChanged);
            // 
            // RFPowerLatchStateLabel
            // 
            this.RFPowerLatchStateLabel.AutoSize = true;
            this.RFPowerLatchStateLabel.Location = new System.Drawing.Point(19, 244);
            this.RFPowerLatchStateLabel.Name = "RFPowerLatchStateLabel";
            this.RFPowerLatchStateLabel.Size = new System.Drawing.Size(112, 13);
            this.RFPowerLatchStateLabel.TabIndex = 18;
            this.RFPowerLatchStateLabel.Text = "RF Power Latch State";
            // 
            // RFPowerLatchStateComboBox
            // 
            this.RFPowerLatchStateComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RFPowerLatchStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RFPowerLatchStateComboBox.Enabled = false;
            this.RFPowerLatchStateComboBox.FormattingEnabled = true;
            this.RFPowerLatchStateComboBox.Items.AddRange(new object[] {
            "RF Off",
            "RF On"});
            this.RFPowerLatchStateComboBox.Location = new System.Drawing.Point(242, 241);
            this.RFPowerLatchStateComboBox.MonitorModeDependent = true;
            this.RFPowerLatchStateComboBox.Name = "RFPowerLatchStateComboBox";
            this.RFPowerLatchStateComboBox.Size = new System.Drawing.Size(79, 21);
            this.RFPowerLatchStateComboBox.TabIndex = 17;
            this.RFPowerLatchStateComboBox.SelectedIndexChanged += new System.EventHandler(this.RFPowerLatchStateComboBox_SelectedIndexChanged);
            // 
            // EnableExternalArcLabel
            // 
            this.EnableExternalArcLabel.AutoSize = true;
            this.EnableExternalArcLabel.Location = new System.Drawing.Point(19, 217);
            this.EnableExternalArcLabel.Name = "EnableExternalArcLabel";
            this.EnableExternalArcLabel.Size = new System.Drawing.Size(127, 13);
            this.EnableExternalArcLabel.TabIndex = 16;
            this.EnableExternalArcLabel.Text = "Enable External Arc Input";
            // 
            // EnableExternalArcInputComboBox
            // 
            this.EnableExternalArcInputComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EnableExternalArcInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnableExternalArcInputComboBox.Enabled = false;
            this.EnableExternalArcInputComboBox.FormattingEnabled = true;
            this.EnableExternalArcInputComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.EnableExternalArcInputComboBox.Location = new System.Drawing.Point(242, 214);
            this.EnableExternalArcInputComboBox.MonitorModeDependent = true;
            this.EnableExternalArcInputComboBox.Name = "EnableExternalArcInputComboBox";
            this.EnableExternalArcInputComboBox.Size = new System.Drawing.Size(79, 21);
            this.EnableExternalArcInputComboBox.TabIndex = 15;
            this.EnableExternalArcInputComboBox.SelectedIndexChanged += new System.EventHandler(this.EnableExternalArcInputComboBox_SelectedIndexChanged);
            // 
            // ReflectedPowerArcDetectionModeLabel
            // 
            this.ReflectedPowerArcDetectionModeLabel.AutoSize = true;
            this.ReflectedPowerArcDetectionModeLabel.Location = new System.Drawing.Point(19, 190);
            this.ReflectedPowerArcDetectionModeLabel.Name = "ReflectedPowerArcDetectionModeLabel";
            this.ReflectedPowerArcDetectionModeLabel.Size = new System.Drawing.Size(184, 13);
            this.ReflectedPowerArcDetectionModeLabel.TabIndex = 14;
            this.ReflectedPowerArcDetectionModeLabel.Text = "Reflected Power Arc Detection Mode";
            // 
            // ReflectedPowerArcDetectionModeComboBox
            // 
            this.ReflectedPowerArcDetectionModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectedPowerArcDetectionModeComboBox.Enabled = false;
            this.ReflectedPowerArcDetectionModeComboBox.FormattingEnabled = true;
            this.ReflectedPowerArcDetectionModeComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.ReflectedPowerArcDetectionModeComboBox.Location = new System.Drawing.Point(242, 187);
            this.ReflectedPowerArcDetectionModeComboBox.MonitorModeDependent = true;
            this.ReflectedPowerArcDetectionModeComboBox.Name = "ReflectedPowerArcDetectionModeComboBox";
            this.ReflectedPowerArcDetectionModeComboBox.Size = new System.Drawing.Size(79, 21);
            this.ReflectedPowerArcDetectionModeComboBox.TabIndex = 13;
            this.ReflectedPowerArcDetectionModeComboBox.SelectedIndexChanged += new System.EventHandler(this.ReflectedPowerArcDetectionModeComboBox_SelectedIndexChanged);
            // 
            // ArcProtectionLabel
            // 
            this.ArcProtectionLabel.AutoSize = true;
            this.ArcProtectionLabel.Location = new System.Drawing.Point(19, 33);
            this.ArcProtectionLabel.Name = "ArcProtectionLabel";
            this.ArcProtectionLabel.Size = new System.Drawing.Size(74, 13);
            this.ArcProtectionLabel.TabIndex = 12;
            this.ArcProtectionLabel.Text = "Arc Protection";
            // 
            // ArcProtectionComboBox
            // 
            this.ArcProtectionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcProtectionComboBox.FormattingEnabled = true;
            this.ArcProtectionComboBox.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.ArcProtectionComboBox.Location = new System.Drawing.Point(242, 30);
            this.ArcProtectionComboBox.MonitorModeDependent = true;
            this.ArcProtectionComboBox.Name = "ArcProtectionComboBox";
            this.ArcProtectionComboBox.Size = new System.Drawing.Size(79, 21);
            this.ArcProtectionComboBox.TabIndex = 11;
            this.ArcProtectionComboBox.SelectedIndexChanged += new System.EventHandler(this.ArcProtectionComboBox_SelectedIndexChanged);
            // 
            // SetpointDelayTimeNumUpDown
            // 
            this.SetpointDelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetpointDelayTimeNumUpDown.Enabled = false;
            this.SetpointDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 135);
            this.SetpointDelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SetpointDelayTimeNumUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SetpointDelayTimeNumUpDown.MonitorModeDependent = true;
            this.SetpointDelayTimeNumUpDown.Name = "SetpointDelayTimeNumUpDown";
            this.SetpointDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.SetpointDelayTimeNumUpDown.TabIndex = 9;
            this.SetpointDelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.SetpointDelayTimeNumUpDown_ValueChanged);
            // 
            // SetpointDelayTimeLabel
            // 
            this.SetpointDelayTimeLabel.AutoSize = true;
            this.SetpointDelayTimeLabel.Location = new System.Drawing.Point(19, 137);
            this.SetpointDelayTimeLabel.Name = "SetpointDelayTimeLabel";
            this.SetpointDelayTimeLabel.Size = new System.Drawing.Size(124, 13);
            this.SetpointDelayTimeLabel.TabIndex = 8;
            this.SetpointDelayTimeLabel.Text = "Setpoint Delay Time (ms)";
            // 
            // InitialDelayTimeNumUpDown
            // 
            this.InitialDelayTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InitialDelayTimeNumUpDown.Enabled = false;
            this.InitialDelayTimeNumUpDown.Location = new System.Drawing.Point(242, 109);
            this.InitialDelayTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.InitialDelayTimeNumUpDown.MonitorModeDependent = true;
            this.InitialDelayTimeNumUpDown.Name = "InitialDelayTimeNumUpDown";
            this.InitialDelayTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.InitialDelayTimeNumUpDown.TabIndex = 7;
            this.InitialDelayTimeNumUpDown.ValueChanged += new System.EventHandler(this.InitialDelayTimeNumUpDown_ValueChanged);
            // 
            // InitialDelayTimeLabel
            // 
            this.InitialDelayTimeLabel.AutoSize = true;
            this.InitialDelayTimeLabel.Location = new System.Drawing.Point(19, 111);
            this.InitialDelayTimeLabel.Name = "InitialDelayTimeLabel";
            this.InitialDelayTimeLabel.Size = new System.Drawing.Size(109, 13);
            this.InitialDelayTimeLabel.TabIndex = 6;
            this.InitialDelayTimeLabel.Text = "Initial Delay Time (ms)";
            // 
            // NumberOfAttemptsNumUpDown
            // 
            this.NumberOfAttemptsNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NumberOfAttemptsNumUpDown.Enabled = false;
            this.NumberOfAttemptsNumUpDown.Location = new System.Drawing.Point(242, 83);
            this.NumberOfAttemptsNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumberOfAttemptsNumUpDown.MonitorModeDependent = true;
            this.NumberOfAttemptsNumUpDown.Name = "NumberOfAttemptsNumUpDown";
            this.NumberOfAttemptsNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.NumberOfAttemptsNumUpDown.TabIndex = 5;
            this.NumberOfAttemptsNumUpDown.ValueChanged += new System.EventHandler(this.NumberOfAttemptsNumUpDown_ValueChanged);
            // 
            // NumberOfAttemptsLabel
            // 
            this.NumberOfAttemptsLabel.AutoSize = true;
            this.NumberOfAttemptsLabel.Location = new System.Drawing.Point(19, 85);
            this.NumberOfAttemptsLabel.Name = "NumberOfAttemptsLabel";
            this.NumberOfAttemptsLabel.Size = new System.Drawing.Size(102, 13);
            this.NumberOfAttemptsLabel.TabIndex = 4;
            this.NumberOfAttemptsLabel.Text = "Number Of Attempts";
            // 
            // ArcSuppressTimeNumUpDown
            // 
            this.ArcSuppressTimeNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ArcSuppressTimeNumUpDown.Enabled = false;
            this.ArcSuppressTimeNumUpDown.Location = new System.Drawing.Point(242, 57);
            this.ArcSuppressTimeNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ArcSuppressTimeNumUpDown.MonitorModeDependent = true;
            this.ArcSuppressTimeNumUpDown.Name = "ArcSuppressTimeNumUpDown";
            this.ArcSuppressTimeNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.ArcSuppressTimeNumUpDown.TabIndex = 3;
            this.ArcSuppressTimeNumUpDown.ValueChanged += new System.EventHandler(this.ArcSuppressTimeNumUpDown_ValueChanged);
            // 
            // ArcSuppressTimeLabel
            // 
            this.ArcSuppressTimeLabel.AutoSize = true;
            this.ArcSuppressTimeLabel.Location = new System.Drawing.Point(19, 59);
            this.ArcSuppressTimeLabel.Name = "ArcSuppressTimeLabel";
            this.ArcSuppressTimeLabel.Size = new System.Drawing.Size(116, 13);
            this.ArcSuppressTimeLabel.TabIndex = 2;
            this.ArcSuppressTimeLabel.Text = "Arc Suppress Time (μs)";
            // 
            // ReflectionCoefficientNumUpDown
            // 
            this.ReflectionCoefficientNumUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ReflectionCoefficientNumUpDown.Enabled = false;
            this.ReflectionCoefficientNumUpDown.Location = new System.Drawing.Point(242, 161);
            this.ReflectionCoefficientNumUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.ReflectionCoefficientNumUpDown.MonitorModeDependent = true;
            this.ReflectionCoefficientNumUpDown.Name = "ReflectionCoefficientNumUpDown";
            this.ReflectionCoefficientNumUpDown.Size = new System.Drawing.Size(79, 20);
            this.ReflectionCoefficientNumUpDown.TabIndex = 1;
            this.ReflectionCoefficientNumUpDown.ValueChanged += new System.EventHandler(this.ReflectionCoefficientNumUpDown_ValueChanged);
            // 
            // ReflectionCoefficientLabel
            // 
            this.ReflectionCoefficientLabel.AutoSize = true;
            this.ReflectionCoefficientLabel.Location = new System.Drawing.Point(19, 163);
            this.ReflectionCoefficientLabel.Name = "ReflectionCoefficientLabel";
            this.ReflectionCoefficientLabel.Size = new System.Drawing.Size(108, 13);
            this.ReflectionCoefficientLabel.TabIndex = 0;
            this.ReflectionCoefficientLabel.Text = "Reflection Coefficient";
            // 
            // ArcConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ConfigurationGroupBox);
            this.Name = "ArcConfigurationControl";
            this.Size = new System.Drawing.Size(345, 325);
            this.ConfigurationGroupBox.ResumeLayout(false);
            this.ConfigurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetpointDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDelayTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfAttemptsNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArcSuppressTimeNumUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReflectionCoefficientNumUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
