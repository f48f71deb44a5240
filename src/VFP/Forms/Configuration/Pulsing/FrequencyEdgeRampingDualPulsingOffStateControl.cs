/*
 * Keeps three microsecond timings (state 1 ramp, state 0 ramp and off-state time) in step between
 * numeric inputs and a device's frequency edge ramp get and set calls. Each timing is a
 * Variable<decimal> holding a user value and a device value. The device constructor hooks each one
 * to its input, to bold highlighting and to ValuesUpdated. Read fills the device values in one
 * call, edits come back through the ValueChanged handlers, and Send writes all three together.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class FrequencyEdgeRampingDualPulsingOffStateControl : UserControl, IConfigurationPageControl
    {
        protected IFrequencyEdgeRampingDualPulsingOffState Device { get; set; }
        /// <summary>
        /// True only when at least one timing differs and all three user values pass ValidCheck,
        /// the same test Send applies before calling the device.
        /// </summary>
        public bool UserValuesDifferent { get => (State1RampTime.Different || State0RampTime.Different || OffStateTime.Different) && State1RampTime.UserValueValid && State0RampTime.UserValueValid && OffStateTime.UserValueValid; }

        public event EventHandler ValuesUpdated;

        protected virtual void OnValuesUpdated()
        {
            // The null-conditional call makes raising the event harmless when nothing is
            // subscribed.
            ValuesUpdated?.Invoke(this, EventArgs.Empty);
        }

        public bool ReadOnly
        {
            get => false;           
        }

        /// <summary>
        /// A value is valid only if Convert.ToUInt16 succeeds, which rounds half to even and throws
        /// outside 0 to 65535. So 65535.4 passes as 65535, while 65535.5 rounds to 65536 and fails,
        /// as does -1.
        /// </summary>
        public Variable<decimal> State1RampTime { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                { 
                    var computed = Convert.ToUInt16(value);
                    return true;
                }
                catch
                { 
                    return false;
                }
            },
        };

        /// <summary>
        /// Same 16-bit check as State1RampTime.
        /// </summary>
        public Variable<decimal> State0RampTime { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                { 
                    var computed = Convert.ToUInt16(value);
                    return true;
                }
                catch
                { 
                    return false;
                }
            },
        };

        /// <summary>
        /// Same 16-bit check as State1RampTime.
        /// </summary>
        public Variable<decimal> OffStateTime { get; } = new Variable<decimal>()
        {
            ValidCheck = value =>
            {
                try
                { 
                    var computed = Convert.ToUInt16(value);
                    return true;
                }
                catch
                { 
                    return false;
                }
            },
        };

        /// <summary>
        /// Leaves Device null and wires no hooks, so Send and Read need an instance built with the
        /// device constructor.
        /// </summary>
        public FrequencyEdgeRampingDualPulsingOffStateControl()
        {
            InitializeComponent();
        }

        public FrequencyEdgeRampingDualPulsingOffStateControl(IFrequencyEdgeRampingDualPulsingOffState _device)
        {
            InitializeComponent();

            Device = _device;

            #region State1RampTime
            // Setting the input's Value raises ValueChanged when the number changes, and its
            // handler copies the number into UserValue, so a Read also refreshes the user value.
            State1RampTime.DeviceValueUpdatedAction = value =>
            {
                State1RampTimeNumUpDown.Value = value;
            };
            State1RampTime.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            State1RampTime.DifferenceCheckedAction = different =>
            {
                // Bold marks a differing field; each call builds a new Font from the current one,
                // changing only its style.
                State1RampTimeNumUpDown.Font = different ? new System.Drawing.Font(State1RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(State1RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            #endregion

            #region State0RampTime
            State0RampTime.DeviceValueUpdatedAction = value =>
            {
                State0RampTimeNumUpDown.Value = value;
            };
            State0RampTime.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            State0RampTime.DifferenceCheckedAction = different =>
            {
                State0RampTimeNumUpDown.Font = different ? new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            #endregion

            #region OffStateTime
            OffStateTime.DeviceValueUpdatedAction = value =>
            {
                OffStateTimeNumUpDown.Value = value;
            };
            OffStateTime.UserValueChangedAction = value =>
            {
                OnValuesUpdated();
            };
            OffStateTime.DifferenceCheckedAction = different =>
            {
                OffStateTimeNumUpDown.Font = different ? new System.Drawing.Font(OffStateTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(OffStateTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            #endregion
        }

        public virtual void Send()
        {
            // The device takes all three timings in one call, so one changed field resends all
            // three and one invalid field blocks all three.
            if ((State1RampTime.Different || State0RampTime.Different || OffStateTime.Different) && State1RampTime.UserValueValid && State0RampTime.UserValueValid && OffStateTime.UserValueValid)
            {
                var rampTime1 = Convert.ToUInt16(State1RampTime.UserValue);
                var rampTime0 = Convert.ToUInt16(State0RampTime.UserValue);
                var offTime = Convert.ToUInt16(OffStateTime.UserValue);
                // Zero means success, and only then are the values marked sent; on any other
                // result they stay different and the next Send tries again.
                if (Device.SetFrequencyEdgeRampTime(rampTime1, rampTime0, offTime) == 0)
                {
                    State1RampTime.UserValueSent();
                    State0RampTime.UserValueSent();
                    OffStateTime.UserValueSent();
                }
            }
        }

        public virtual void Read()
        {
            ushort rampTime1, rampTime0, offTime;
            // On a nonzero result the device values keep what they held before.
            if (Device.GetFrequencyEdgeRampTime(out rampTime1, out rampTime0, out offTime) == 0)
            {
                State1RampTime.DeviceValue = rampTime1;
                State0RampTime.DeviceValue = rampTime0;
                OffStateTime.DeviceValue = offTime;
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        /// <summary>
        /// Each handler copies its input's number into the matching UserValue and is virtual so a
        /// subclass can change that mapping.
        /// </summary>
        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            State1RampTime.UserValue = State1RampTimeNumUpDown.Value;
        }

        protected virtual void State0RampTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            State0RampTime.UserValue = State0RampTimeNumUpDown.Value;
        }

        protected virtual void OffStateTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            OffStateTime.UserValue = OffStateTimeNumUpDown.Value;
        }
    }
}
