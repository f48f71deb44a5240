/*
 * Shows the minimum delay, maximum delay and inflection point for one pulsing state and keeps them
 * in step with a device. Each value lives in a Variable<decimal> that holds a device value and a
 * user value. Read loads the device values, the Variable callbacks push them into the spinners,
 * and the spinners' ValueChanged handlers write user edits back as user values. Each edit raises
 * ValuesUpdated and bolds a spinner whose value differs. Send writes all three values in one
 * device call. Set State before calling Read or Send, because both pass it to the device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class PulseMeasurementDelaysMLPControl : UserControl, IConfigurationPageControl, IPulseStateDependentControl
    {
        #region Public Events

        /// <summary>
        /// Raised by each Variable's UserValueChangedAction, so any edit to any of the three
        /// spinners raises it.
        /// </summary>
        public event EventHandler ValuesUpdated;

        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        #endregion // Public Events

        private IPulseMeasurementDelaysMLP device;

        public virtual bool UserValuesDifferent
        {
            get
            {
                // Differences alone are not enough: if any one value fails its check, this is
                // false and Send writes nothing.
                return MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different
                    ? MinimumDelay.UserValueValid && MaximumDelay.UserValueValid && InflectionPoint.UserValueValid
                    : false;
            }
        }

        public virtual bool ReadOnly { get { return false; } }

        /// <summary>
        /// A negative state leaves the group title without a state number; the value is passed to
        /// the device as it is.
        /// </summary>
        private int state = -1;
        public int State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                // For example, State = 2 gives the title "Measurement Delays State 2".
                if (state >= 0)
                    MeasurementDelaysGroupBox.Text = $"Measurement Delays State {state}";
                else
                    MeasurementDelaysGroupBox.Text = $"Measurement Delays";
            }
        }

        #region Variables

        public Variable<decimal> MinimumDelay { get; } = new Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                // A value is valid only if Convert.ToUInt16 accepts it: 65535 passes, while 65536
                // and -1 overflow and fail.
                try
                {
                    var _ = Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };

        /// <summary>
        /// Same 16-bit unsigned range check as the minimum delay.
        /// </summary>
        public Variable<decimal> MaximumDelay { get; } = new Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                try
                {
                    var _ = Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };

        /// <summary>
        /// Same 16-bit unsigned range check as the two delays.
        /// </summary>
        public Variable<decimal> InflectionPoint { get; } = new Variable<decimal>
        {
            ValidCheck = (value) =>
            {
                try
                {
                    var _ = Convert.ToUInt16(value);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        };

        #endregion

        /// <summary>
        /// Builds the controls only; it sets no device and wires no Variable callbacks.
        /// </summary>
        public PulseMeasurementDelaysMLPControl()
        {
            InitializeComponent();
        }

        public PulseMeasurementDelaysMLPControl(IPulseMeasurementDelaysMLP _device)
        {
            InitializeComponent();
            device = _device;

            // Setting the spinner's Value raises its ValueChanged handler whenever the value
            // changes, which copies the device value into the user value.
            MinimumDelay.DeviceValueUpdatedAction = (value) =>
            {
                MinimumDelayNumUpDown.Value = value;
            };

            MinimumDelay.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            // Bold marks a value that differs from the device; each new Font is built from the
            // spinner's current font.
            MinimumDelay.DifferenceCheckedAction = (different) =>
            {
                MinimumDelayNumUpDown.Font = different
                    ? new Font(MinimumDelayNumUpDown.Font, FontStyle.Bold)
                    : new Font(MinimumDelayNumUpDown.Font, FontStyle.Regular);
            };

            MaximumDelay.DeviceValueUpdatedAction = (value) =>
            {
                MaximumDelayNumUpDown.Value = value;
            };

            MaximumDelay.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            MaximumDelay.DifferenceCheckedAction = (different) =>
            {
                MaximumDelayNumUpDown.Font = different
                    ? new Font(MaximumDelayNumUpDown.Font, FontStyle.Bold)
                    : new Font(MaximumDelayNumUpDown.Font, FontStyle.Regular);
            };

            InflectionPoint.DeviceValueUpdatedAction = (value) =>
            {
                InflectionPointNumUpDown.Value = value;
            };

            InflectionPoint.UserValueChangedAction = (value) =>
            {
                OnValuesUpdated();
            };

            InflectionPoint.DifferenceCheckedAction = (different) =>
            {
                InflectionPointNumUpDown.Font = different
                    ? new Font(InflectionPointNumUpDown.Font, FontStyle.Bold)
                    : new Font(InflectionPointNumUpDown.Font, FontStyle.Regular);
            };
        }

        #region IConfigurationPageControl

        public virtual void Read()
        {
            // Only status 0 updates the variables; any other status keeps the values already
            // shown.
            var status = device.GetPulsingMeasurementDelays(state, out var minimumDelay, out var maximumDelay, out var inflectionPoint);
            if (status == 0)
            {
                MinimumDelay.DeviceValue = minimumDelay;
                MaximumDelay.DeviceValue = maximumDelay;
                InflectionPoint.DeviceValue = inflectionPoint;
            }
        }

        public virtual void Send()
        {
            // All three values go in one call, even if only one of them changed.
            if (MinimumDelay.Different || MaximumDelay.Different || InflectionPoint.Different)
            {
                if (MinimumDelay.UserValueValid && MaximumDelay.UserValueValid && InflectionPoint.UserValueValid)
                {
                    // Convert.ToUInt16 rounds a fractional value to the nearest whole number, so
                    // 10.6 is sent as 11.
                    var minimumDelay = Convert.ToUInt16(MinimumDelay.UserValue);
                    var maximumDelay = Convert.ToUInt16(MaximumDelay.UserValue);
                    var inflectionPoint = Convert.ToUInt16(InflectionPoint.UserValue);

                    var status = device.SetPulsingMeasurementDelays(state, minimumDelay, maximumDelay, inflectionPoint);
                    if (status == 0)
                    {
                        // These calls run only when the device returns 0, so after a failed write
                        // the values stay marked as different.
                        MinimumDelay.UserValueSent();
                        MaximumDelay.UserValueSent();
                        InflectionPoint.UserValueSent();
                    }
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return UserValuesDifferent;
        }

        #endregion

        #region Minimum Delay

        /// <summary>
        /// Wired to the spinner in InitializeComponent; the two handlers below follow the same
        /// pattern.
        /// </summary>
        protected virtual void MinimumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MinimumDelay.UserValue = MinimumDelayNumUpDown.Value;
        }

        #endregion

        #region Maximum Delay

        protected virtual void MaximumNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            MaximumDelay.UserValue = MaximumDelayNumUpDown.Value;
        }

        #endregion

        #region Inflection Point

        protected virtual void InflectionPointNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            InflectionPoint.UserValue = InflectionPointNumUpDown.Value;
        }

        #endregion
    }
}
