/*
 * A user control that shows and edits four low real impedance ignition settings for one pulse
 * state, or for CW when State is negative. Each setting is a VariableComplex<decimal, uint> that
 * links the decimal in a spin box to the uint exchanged with the device, using the Conversion and
 * ReverseConversion set in the device constructor. Read loads the device values through the
 * getters. The spin box handlers copy each edit into UserValue. Send writes back only the settings
 * that are both different and valid. State is passed as the index to every device call, so it must
 * be set before Read or Send.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VFP.Forms.Common;
using VFP.Hal;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    /// <summary>
    /// User control to display and change low real impedance ignition settings.
    /// </summary>
    public partial class LowRealImpedanceControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region properties

        /// <summary>
        /// Device this form interacts with.
        /// </summary>
        protected ILowRealImpedance Device { get; set; }

        /// <summary>
        /// True if any user values are valid and different.
        /// </summary>
        public virtual bool UserValuesDifferent
        {
            get
            {
                // A setting counts as pending only when it differs and its user value is valid, so
                // an invalid edit never enables sending.
                return (MinimumThreshold.Different && MinimumThreshold.UserValueValid) ||
                       (Setpoint.Different && Setpoint.UserValueValid) ||
                       (MonitoringDuration.Different && MonitoringDuration.UserValueValid) ||
                       (SetpointDuration.Different && SetpointDuration.UserValueValid);
            }
        }

        /// <summary>
        /// True If UI is in read only mode.
        /// </summary>
        public virtual bool ReadOnly
        {
            // This is always false here; it is virtual so derived controls can override it.
            get { return false; }
        }

        /// <summary>
        /// PulseState this setting is representing.
        /// -1 for CW.
        /// </summary>
        public int State
        {
            get { return state; }
            set
            {
                state = value;

                // Any non-negative state appears as a number; for example, 2 gives "Low Real
                // Impedance (State 2)".
                if (state >= 0)
                {
                    CurrentRegModeIgnitionGroupBox.Text = "Low Real Impedance (State " + state + ")";
                }
                else
                {
                    CurrentRegModeIgnitionGroupBox.Text = "Low Real Impedance (CW)";
                }
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Raised when the control's local values are changed.
        /// </summary>
        public event EventHandler ValuesUpdated;

        /// <summary>
        /// Calls the ValuesUpdated event.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            // With no subscribers the event is null, so it is invoked only when it has a handler.
            if (ValuesUpdated != null)
            {
                ValuesUpdated.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// These four settings each hold a device value and a user value and convert between
        /// decimal UI units and device uints.
        /// </summary>
        public VariableComplex<decimal, uint> MinimumThreshold { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> Setpoint { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> MonitoringDuration { get; } = new VariableComplex<decimal, uint>();
        public VariableComplex<decimal, uint> SetpointDuration { get; } = new VariableComplex<decimal, uint>();

        /// <summary>
        /// Until State is assigned, the control uses -1, which means CW.
        /// </summary>
        private int state = -1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LowRealImpedanceControl()
        {
            // This constructor leaves Device and every conversion unset, so Read and Send need the
            // device constructor.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor specifying device.
        /// </summary>
        /// <param name="device"></param>
        public LowRealImpedanceControl(ILowRealImpedance device)
        {
            InitializeComponent();
            Device = device;

            // Writing the device value into the spin box changes its Value, which raises
            // ValueChanged if the value differs and copies it back into UserValue.
            MinimumThreshold.DeviceValueUpdatedAction = (value) =>
            {
                RealMinimumThresholdNumUpDown.Value = value;
            };
            MinimumThreshold.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            MinimumThreshold.DifferenceCheckedAction = (different) =>
            {
                // Each call builds a new Font from the current one, bold when the user value
                // differs and regular otherwise.
                RealMinimumThresholdNumUpDown.Font = different ? new Font(RealMinimumThresholdNumUpDown.Font, FontStyle.Bold) :
                    new Font(RealMinimumThresholdNumUpDown.Font, FontStyle.Regular);
            };
            MinimumThreshold.Conversion = (value) =>
            {
                // The threshold travels in hundredths of an ohm, so 1.25 becomes 125.
                // Convert.ToUInt32 throws OverflowException for negative results.
                return Convert.ToUInt32(value * 100);
            };
            MinimumThreshold.ReverseConversion = (value) =>
            {
                // The reverse turns 125 back into 1.25.
                return (value / 100M);
            };


            Setpoint.DeviceValueUpdatedAction = (value) =>
            {
                HighPowerSetpointNumUpDown.Value = value;
            };
            Setpoint.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            Setpoint.DifferenceCheckedAction = (different) =>
            {
                HighPowerSetpointNumUpDown.Font = different ? new Font(HighPowerSetpointNumUpDown.Font, FontStyle.Bold) :
                    new Font(HighPowerSetpointNumUpDown.Font, FontStyle.Regular);
            };
            Setpoint.Conversion = (value) =>
            {
                // With the HALO feature the setpoint is sent in tenths of a watt, so 150.5 becomes
                // 1505. Without it, whole watts are sent and Convert.ToUInt32 rounds half to even,
                // so 150.5 becomes 150.
                return Device.Features.HALO ? Convert.ToUInt32(value * 10M) : Convert.ToUInt32(value);
            };
            Setpoint.ReverseConversion = (value) =>
            {
                // The reverse must use the same HALO check; for example, 1505 is shown as 150.5
                // with HALO and as 1505 without it.
                return Device.Features.HALO ? (value / 10M) : value;
            };


            MonitoringDuration.DeviceValueUpdatedAction = (value) =>
            {
                RealMonitoringDurationNumUpDown.Value = value;
            };
            MonitoringDuration.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            MonitoringDuration.DifferenceCheckedAction = (different) =>
            {
                RealMonitoringDurationNumUpDown.Font = different ? new Font(RealMonitoringDurationNumUpDown.Font, FontStyle.Bold) :
                    new Font(RealMonitoringDurationNumUpDown.Font, FontStyle.Regular);
            };
            MonitoringDuration.Conversion = (value) =>
            {
                // The spin box allows two decimals, but the device takes whole milliseconds, so
                // 2.75 is sent as 3.
                return Convert.ToUInt32(value);
            };
            MonitoringDuration.ReverseConversion = (value) =>
            {
                return value;
            };


            SetpointDuration.DeviceValueUpdatedAction = (value) =>
            {
                HighPowerSetpointDurationNumUpDown.Value = value;
            };
            SetpointDuration.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };
            SetpointDuration.DifferenceCheckedAction = (different) =>
            {
                HighPowerSetpointDurationNumUpDown.Font = different ? new Font(HighPowerSetpointDurationNumUpDown.Font, FontStyle.Bold) :
                    new Font(HighPowerSetpointDurationNumUpDown.Font, FontStyle.Regular);
            };
            SetpointDuration.Conversion = (value) =>
            {
                // The setpoint duration is sent unchanged as whole milliseconds; its spin box has
                // no decimal places.
                return Convert.ToUInt32(value);
            };
            SetpointDuration.ReverseConversion = (value) =>
            {
                return value;
            };
        }

        /// <summary>
        /// Reads values from device.
        /// </summary>
        public virtual void Read()
        {
            uint value;
            // Each getter is checked on its own, so one failed read leaves only that setting's
            // previous device value in place.
            if (Device.GetLowRIgnitionRealMinThreshold(State, out value) == (int)VFPStatus.SUCCESS)
            {
                MinimumThreshold.DeviceValueConverted = value;
            }

            if (Device.GetLowRIgnitionHighPowerSetpoint(State, out value) == (int)VFPStatus.SUCCESS)
            {
                Setpoint.DeviceValueConverted = value;
            }

            if (Device.GetLowRIgnitionRealMonitoringDuration(State, out value) == (int)VFPStatus.SUCCESS)
            {
                MonitoringDuration.DeviceValueConverted = value;
            }

            if (Device.GetLowRIgnitionHighPowerSetpointDuration(State, out value) == (int)VFPStatus.SUCCESS)
            {
                SetpointDuration.DeviceValueConverted = value;
            }

            // This raises the event once after all four reads, whether or not any read succeeded.
            OnValuesUpdated();
        }

        /// <summary>
        /// Sends values to the device.
        /// </summary>
        public virtual void Send()
        {
            // The && chain short-circuits, so the device is called only for pending valid
            // settings. UserValueSent runs only when the device reports SUCCESS, so a rejected
            // setting stays different.
            if (MinimumThreshold.Different && MinimumThreshold.UserValueValid && Device.SetLowRIgnitionRealMinThreshold(State, MinimumThreshold.UserValueConverted) ==
                (int)VFPStatus.SUCCESS)
            {
                MinimumThreshold.UserValueSent();
            }

            if (Setpoint.Different && Setpoint.UserValueValid && Device.SetLowRIgnitionHighPowerSetpoint(State, Setpoint.UserValueConverted) ==
                (int)VFPStatus.SUCCESS)
            {
                Setpoint.UserValueSent();
            }

            if (MonitoringDuration.Different && MonitoringDuration.UserValueValid && Device.SetLowRIgnitionRealMonitoringDuration(State, MonitoringDuration.UserValueConverted) ==
                (int)VFPStatus.SUCCESS)
            {
                MonitoringDuration.UserValueSent();
            }

            if (SetpointDuration.Different && SetpointDuration.UserValueValid && Device.SetLowRIgnitionHighPowerSetpointDuration(State, SetpointDuration.UserValueConverted) ==
                (int)VFPStatus.SUCCESS)
            {
                SetpointDuration.UserValueSent();
            }
        }

        /// <summary>
        /// Checks if the user selected values are different then the read device values.
        /// </summary>
        /// <returns></returns>
        public virtual bool ValuesAreDifferent()
        {
            // This gives the same answer as UserValuesDifferent, which derived controls may
            // override.
            return UserValuesDifferent;
        }

        /// <summary>
        /// Change highlighting when user updates RealMinimumThresholdNumUpDown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OuterLoopMultiplierNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This copies the threshold spin box into UserValue; Send later converts it to
            // hundredths.
            MinimumThreshold.UserValue = RealMinimumThresholdNumUpDown.Value;
        }

        /// <summary>
        /// Change highlighting when user updates HighPowerSetpointNumUpDown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void IgnitionTimerNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This stores the setpoint in watts; the HALO check applies only when it is converted
            // for sending.
            Setpoint.UserValue = HighPowerSetpointNumUpDown.Value;
        }

        /// <summary>
        /// Change highlighting when user updates RealMonitoringDurationNumUpDown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RealMonitoringDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MonitoringDuration.UserValue = RealMonitoringDurationNumUpDown.Value;
        }

        /// <summary>
        /// Change highlighting when user updates HighPowerSetpointDurationNumUpDown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void HighPowerSetpointDurationNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            SetpointDuration.UserValue = HighPowerSetpointDurationNumUpDown.Value;
        }
    }
}
