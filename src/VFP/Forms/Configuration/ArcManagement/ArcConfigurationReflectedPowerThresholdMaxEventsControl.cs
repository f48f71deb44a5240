/*
 * Extends the reflected-power threshold arc settings panel with one more setting: a maximum event
 * count. The count is held in a VariableComplex that links the numeric box, the value read from
 * the device and the user's pending edit. Read and Send run the base class's work first, then
 * fetch or write the count through the device's max-events interface. Editing the box updates the
 * user value, raises the panel's values-updated notice, and shows the box in bold while it differs
 * from the device. The box is enabled only in fast pulse arc mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Hal;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ArcManagement
{
    public partial class ArcConfigurationReflectedPowerThresholdMaxEventsControl : ArcConfigurationReflectedPowerThresholdControl
    {
        #region Properties

        /// <summary>
        /// Read and Send use this without a null check, so Device must implement this interface.
        /// </summary>
        private IArcConfigurationReflectedPowerThresholdMaxEvents DeviceRef => Device as IArcConfigurationReflectedPowerThresholdMaxEvents;

        /// <summary>
        /// A changed count counts as a difference only if it is also valid; otherwise the base
        /// class decides.
        /// </summary>
        public override bool UserValuesDifferent => (MaxEvents.Different && MaxEvents.UserValueValid) || base.UserValuesDifferent;

        public VariableComplex<decimal, ushort> MaxEvents { get; } = new VariableComplex<decimal, ushort>();

        #endregion

        #region Constructors

        public ArcConfigurationReflectedPowerThresholdMaxEventsControl()
        {
            InitializeComponent();
        }

        public ArcConfigurationReflectedPowerThresholdMaxEventsControl(IArcConfigurationReflectedPowerThresholdMaxEvents device)
            : base(device) // Call the constructor for the base class, passing in the same device.
        {
            InitializeComponent();

            MaxEvents.DeviceValueUpdatedAction = value => MaximumEventsNumUpDown.Value = value;
            MaxEvents.UserValueChangedAction = value => OnValuesUpdated();
            MaxEvents.DifferenceCheckedAction = different => MaximumEventsNumUpDown.Font = 
                different ? new Font(MaximumEventsNumUpDown.Font, FontStyle.Bold) : new Font(MaximumEventsNumUpDown.Font, FontStyle.Regular);
            // The box's Maximum of 65535 keeps the decimal within ushort range for this
            // conversion.
            MaxEvents.Conversion = value => Convert.ToUInt16(value);
            MaxEvents.ReverseConversion = value => value;
        }

        #endregion

        #region Methods

        // This method is used to read all of the values used in this UserControl's properties.
        public override void Read()
        {
            base.Read();

            // The stored device value changes only on SUCCESS; otherwise the previous value stays.
            if (DeviceRef.GetArcMaximumEvents(out ushort availableEvents) == (int)VFPStatus.SUCCESS)
            {
                MaxEvents.DeviceValueConverted = availableEvents;
            }
        }

        // This method is used to send any unsent values in this UserControl's properties to the Device.
        public override void Send()
        {
            base.Send();

            if (MaxEvents.Different & MaxEvents.UserValueValid)
            {
                // UserValueSent runs only after a successful write, so a failed write stays
                // pending for the next Send.
                if (DeviceRef.SetArcMaximumEvents(MaxEvents.UserValueConverted) == (int)VFPStatus.SUCCESS)
                {
                    MaxEvents.UserValueSent();
                }
            }
        }

        protected override void SetEnabledControls()
        {
            // When no device is set, this returns before the base logic or the enable rule runs.
            if (Device == null) { return; }

            base.SetEnabledControls();

            if (Device.PulseArcMode == (int)PulseArcMode.Fast)
            {
                MaximumEventsNumUpDown.Enabled = true;
            }
            else
            {
                MaximumEventsNumUpDown.Enabled = false;
            }
        }

        #endregion

        #region Events

        #region User Control Material-Related Events

        protected virtual void MaximumEventsNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MaxEvents.UserValue = MaximumEventsNumUpDown.Value;
        }

        #endregion

        #endregion
    }
}
