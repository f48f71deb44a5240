using System;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    /// <summary>
    /// Control to edit arc configuration parameters that are related to the reflected power threshold.
    /// </summary>
    public partial class ArcConfigurationReflectedPowerThresholdControl : ArcConfigurationControl
    {
        /// <summary>
        /// Null when Device does not implement IArcConfigurationReflectedPowerThreshold, because of
        /// the "as" cast.
        /// </summary>
        private IArcConfigurationReflectedPowerThreshold DeviceRef => Device as IArcConfigurationReflectedPowerThreshold;

        /// <summary>
        /// A changed threshold counts only when it is also valid, the same condition Send uses, so
        /// an invalid entry never reports as pending.
        /// </summary>
        public override bool UserValuesDifferent => (RflThresholdHigh.Different && RflThresholdHigh.UserValueValid) || base.UserValuesDifferent;

        public VariableComplex<decimal, UInt16> RflThresholdHigh { get; } = new VariableComplex<decimal, UInt16>();


        public ArcConfigurationReflectedPowerThresholdControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor taking device as parameter.
        /// </summary>
        /// <param name="_device">Object of type <see cref="IArcConfigurationReflectedPowerThreshold"/> that this control will edit.</param>
        public ArcConfigurationReflectedPowerThresholdControl(IArcConfigurationReflectedPowerThreshold _device) : base(_device)
        {
            InitializeComponent();
            // Creates lambda functions that will be executed by Variable objects when update/user value change happens.
            RflThresholdHigh.DeviceValueUpdatedAction = (value) =>
            {
                // Setting Value can raise ValueChanged, which copies the device value back into
                // UserValue.
                HighReflectedPowerThresholdNumUpDown.Value = value;
            };
            RflThresholdHigh.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            RflThresholdHigh.DifferenceCheckedAction = (different) =>
            {
                HighReflectedPowerThresholdNumUpDown.Font = different ? new System.Drawing.Font(HighReflectedPowerThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(HighReflectedPowerThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            // Conversion function tell object to convert incoming value to the Type defined as second generic type.
            RflThresholdHigh.Conversion = (value) =>
            {
                // Convert.ToUInt16 rounds half to even, so 12.5 becomes 12 and 13.5 becomes 14. It
                // throws OverflowException outside 0..65535, and the up-down's Maximum is 65535.
                return Convert.ToUInt16(value);
            };
            // Reverse Conversion function tell object to convert given value to expected value of the UI element using type defined as the first generic type.
            RflThresholdHigh.ReverseConversion = (value) =>
            {
                return value;
            };
        }

        public override void Read()
        {
            base.Read();
            UInt16 value;
            // A nonzero status leaves the previous device value and the displayed number
            // unchanged.
            if (DeviceRef.GetArcReflectedPowerThreshold(out value) == 0)
            {
                RflThresholdHigh.DeviceValueConverted = value;
            }
        }

        public override void Send()
        {
            base.Send();
            if (RflThresholdHigh.Different && RflThresholdHigh.UserValueValid)
            {
                // UserValueSent runs only on status 0, so a failed write is not marked as sent.
                if (DeviceRef.SetArcReflectedPowerThreshold(RflThresholdHigh.UserValueConverted) == 0)
                {
                    RflThresholdHigh.UserValueSent();
                }
            }
        }

        protected override void SetEnabledControls()
        {
            // Without a device, neither the base controls nor the threshold change their enabled
            // state.
            if (Device == null)
            {
                return;
            }

            base.SetEnabledControls();

            // The threshold is editable only when PulseArcMode is 2.
            if (Device.PulseArcMode == 2)
            {
                HighReflectedPowerThresholdNumUpDown.Enabled = true;
            }
            else
            {
                HighReflectedPowerThresholdNumUpDown.Enabled = false;
            }
        }

        protected virtual void HighReflectedPowerThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RflThresholdHigh.UserValue = HighReflectedPowerThresholdNumUpDown.Value;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applies the enabled state once on load, since the constructors do not.
            SetEnabledControls();
        }
    }
}
