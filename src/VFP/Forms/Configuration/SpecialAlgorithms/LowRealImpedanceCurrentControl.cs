/*
 * Edits five low-real-impedance ignition settings and moves them between the numeric boxes and an
 * ILowRealImpedanceCurrent device. Each setting is a VariableComplex that holds a decimal shown on
 * screen and a uint sent to the device, with lambdas for the conversion in each direction. When a
 * box changes, its ValueChanged handler stores the new user value. Read pulls device values in,
 * and Send writes back only the values that differ and are valid. Both construction paths call
 * InitializeComponent first, so the boxes exist before any lambda touches them.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public partial class LowRealImpedanceCurrentControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Used by Read, Send and the Setpoint conversions, so it must be set before any of them
        /// run.
        /// </summary>
        protected ILowRealImpedanceCurrent Device { get; set; }

        public VariableComplex<decimal, uint> MinimumThreshold { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> Setpoint { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> MonitoringDuration { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> SetpointDuration { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> CurrentSetpointDuration { get; } = new VariableComplex<decimal, uint>();

        /// <summary>
        /// An edited value counts only when it also passes UserValueValid, so an invalid edit does
        /// not mark the page as changed.
        /// </summary>
        public virtual bool UserValuesDifferent => (MinimumThreshold.Different && MinimumThreshold.UserValueValid) ||
                                                   (Setpoint.Different && Setpoint.UserValueValid) ||
                                                   (MonitoringDuration.Different && MonitoringDuration.UserValueValid) ||
                                                   (SetpointDuration.Different && SetpointDuration.UserValueValid) ||
                                                   (CurrentSetpointDuration.Different && CurrentSetpointDuration.UserValueValid);

        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Builds the controls only: Device stays null and no callbacks or conversions are attached
        /// to the five values.
        /// </summary>
        public LowRealImpedanceCurrentControl()
        {
            InitializeComponent();
        }

        public LowRealImpedanceCurrentControl(ILowRealImpedanceCurrent device)
        {
            InitializeComponent();

            Device = device;

            // Each value gets the same four hooks: push a device value into its box, raise
            // ValuesUpdated on user edits, bold the box while it differs, and convert to and from
            // the device's uint.
            MinimumThreshold.DeviceValueUpdatedAction            = (value) => RealMinimumThresholdNumUpDown.Value = value;
            MinimumThreshold.UserValueChangedAction              = (value) => OnValuesUpdated();
            // Builds a new Font from the current one with the bold style turned on or off, rather
            // than changing the existing Font object.
            MinimumThreshold.DifferenceCheckedAction             = (different) => RealMinimumThresholdNumUpDown.Font = different ? new System.Drawing.Font(RealMinimumThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RealMinimumThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
            // The device stores hundredths of an ohm: 1.25 becomes 125. Convert.ToUInt32 rounds to
            // the nearest whole number and sends ties to even, matching the box's two decimal
            // places.
            MinimumThreshold.Conversion                          = (value) => Convert.ToUInt32(value * 100);
            MinimumThreshold.ReverseConversion                   = (value) => value / (decimal)100;

            Setpoint.DeviceValueUpdatedAction                    = (value) => HighPowerSetpointNumUpDown.Value = value;
            Setpoint.UserValueChangedAction                      = (value) => OnValuesUpdated();
            Setpoint.DifferenceCheckedAction                     = (different) => HighPowerSetpointNumUpDown.Font = different ? new System.Drawing.Font(HighPowerSetpointNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(HighPowerSetpointNumUpDown.Font, System.Drawing.FontStyle.Regular);
            // Device.Features.HALO is checked on every conversion, not once here. With HALO, 12.5
            // W is sent as 125 tenths. Without it, the value is rounded to whole watts, and 12.5
            // rounds to 12 (ties go to even).
            Setpoint.Conversion                                  = (value) => Device.Features.HALO ? Convert.ToUInt32(value * 10) : Convert.ToUInt32(value);
            Setpoint.ReverseConversion                           = (value) => Device.Features.HALO ? value / (decimal)10 : value;

            MonitoringDuration.DeviceValueUpdatedAction          = (value) => RealMonitoringDurationNumUpDown.Value = value;
            MonitoringDuration.UserValueChangedAction            = (value) => OnValuesUpdated();
            MonitoringDuration.DifferenceCheckedAction           = (different) => RealMonitoringDurationNumUpDown.Font = different ? new System.Drawing.Font(RealMonitoringDurationNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(RealMonitoringDurationNumUpDown.Font, System.Drawing.FontStyle.Regular);
            // Monitoring duration is sent unscaled, so a fractional entry such as 3.75 is rounded
            // to 4 before sending.
            MonitoringDuration.Conversion                        = (value) => Convert.ToUInt32(value);
            MonitoringDuration.ReverseConversion                 = (value) => value;

            SetpointDuration.DeviceValueUpdatedAction            = (value) => HighPowerSetpointDurationNumUpDown.Value = value;
            SetpointDuration.UserValueChangedAction              = (value) => OnValuesUpdated();
            SetpointDuration.DifferenceCheckedAction             = (different) => HighPowerSetpointDurationNumUpDown.Font = different ? new System.Drawing.Font(HighPowerSetpointDurationNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(HighPowerSetpointDurationNumUpDown.Font, System.Drawing.FontStyle.Regular);
            // The box for this value has no decimal places, so its conversion is a plain rounding
            // to uint.
            SetpointDuration.Conversion                          = (value) => Convert.ToUInt32(value);
            SetpointDuration.ReverseConversion                   = (value) => value;

            CurrentSetpointDuration.DeviceValueUpdatedAction     = (value) => HighCurrentSetpointDurationNumUpDown.Value = value;
            CurrentSetpointDuration.UserValueChangedAction       = (value) => OnValuesUpdated();
            CurrentSetpointDuration.DifferenceCheckedAction      = (different) => HighCurrentSetpointDurationNumUpDown.Font = different ? new System.Drawing.Font(HighCurrentSetpointDurationNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(HighCurrentSetpointDurationNumUpDown.Font, System.Drawing.FontStyle.Regular);
            // Scaled by 100 like the threshold: 2.5 becomes 250.
            CurrentSetpointDuration.Conversion                   = (value) => Convert.ToUInt32(value * 100);
            CurrentSetpointDuration.ReverseConversion            = (value) => value / (decimal)100;
        }

        protected virtual void OnValuesUpdated()
        {
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each getter returns 0 on success, and only then is the value stored. A failed read
        /// leaves the previous value in place, and the other reads still run.
        /// </summary>
        public virtual void Read()
        {
            if (Device.GetLowRIgnitionRealMinThreshold(out uint minThreshold) == 0)
                MinimumThreshold.DeviceValueConverted = minThreshold;
            if (Device.GetLowRIgnitionHighPowerSetpoint(out uint highPowerSetpoint) == 0)
                Setpoint.DeviceValueConverted = highPowerSetpoint;            
            if (Device.GetLowRIgnitionRealMonitoringDuration(out uint realMonitoringDuration) == 0)
                MonitoringDuration.DeviceValueConverted = realMonitoringDuration;
            if (Device.GetLowRIgnitionHighPowerSetpointDuration(out uint highPowerSetpointDuration) == 0)
                SetpointDuration.DeviceValueConverted = highPowerSetpointDuration;
            if (Device.GetLowRIgnitionHighCurrentSetpointDuration(out uint highCurrentSetpointDuration) == 0)
                CurrentSetpointDuration.DeviceValueConverted = highCurrentSetpointDuration;
            // Raised once after all five reads, whether or not any of them succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so the device setter is called only for a value
        /// that differs and is valid. UserValueSent is recorded only when the setter returns 0. A
        /// failed write leaves that value marked different, so the next Send tries it again.
        /// </summary>
        public virtual void Send()
        {
            if (MinimumThreshold.Different && MinimumThreshold.UserValueValid && Device.SetLowRIgnitionRealMinThreshold(MinimumThreshold.UserValueConverted) == 0)
                MinimumThreshold.UserValueSent();
            if (Setpoint.Different && Setpoint.UserValueValid && Device.SetLowRIgnitionHighPowerSetpoint(Setpoint.UserValueConverted) == 0)
                Setpoint.UserValueSent();
            if (MonitoringDuration.Different && MonitoringDuration.UserValueValid && Device.SetLowRIgnitionRealMonitoringDuration(MonitoringDuration.UserValueConverted) == 0)
                MonitoringDuration.UserValueSent();
            if (SetpointDuration.Different && SetpointDuration.UserValueValid && Device.SetLowRIgnitionHighPowerSetpointDuration(SetpointDuration.UserValueConverted) == 0)
                SetpointDuration.UserValueSent();
            if (CurrentSetpointDuration.Different && CurrentSetpointDuration.UserValueValid && Device.SetLowRIgnitionHighCurrentSetpointDuration(CurrentSetpointDuration.UserValueConverted) == 0)
                CurrentSetpointDuration.UserValueSent();
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// This page always allows editing.
        /// </summary>
        public virtual bool ReadOnly => false;

        /// <summary>
        /// Wired in the designer to the minimum-threshold box, so it feeds MinimumThreshold despite
        /// the handler's name.
        /// </summary>
        protected virtual void OuterLoopMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MinimumThreshold.UserValue = RealMinimumThresholdNumUpDown.Value;
        }

        /// <summary>
        /// Wired in the designer to the high-power setpoint box, so it feeds Setpoint.
        /// </summary>
        protected virtual void IgnitionTimerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            Setpoint.UserValue = HighPowerSetpointNumUpDown.Value;
        }

        protected virtual void RealMonitoringDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MonitoringDuration.UserValue = RealMonitoringDurationNumUpDown.Value;
        }

        protected virtual void HighPowerSetpointDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetpointDuration.UserValue = HighPowerSetpointDurationNumUpDown.Value;
        }

        /// <summary>
        /// Feeds the box labelled as the high current setpoint in amps. Its value goes through the
        /// ×100 conversion.
        /// </summary>
        protected virtual void HighCurrentSetpointDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            CurrentSetpointDuration.UserValue = HighCurrentSetpointDurationNumUpDown.Value;
        }
    }
}
