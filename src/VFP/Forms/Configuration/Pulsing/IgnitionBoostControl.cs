/*
 * Edits two numeric device settings, a boost percentage and a boost duration, each held in a
 * decimal Variable and fed by its own NumericUpDown. Read fetches both from the device, each
 * spinner's ValueChanged handler records the user's entry, and Send writes back each one that
 * differs and passes its ushort check. The two settings are read and sent independently, so a
 * failure on one does not stop the other. Only the constructor that takes the device sets Device
 * and the callbacks.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing
{
    public partial class IgnitionBoostControl : UserControl, IConfigurationPageControl
    {
        protected IIgnitionBoost Device { get; set; }

        /// <summary>
        /// True if either setting has a valid user value that differs; one pending change is
        /// enough.
        /// </summary>
        public bool UserValuesDifferent { get => (BoostPercentage.Different && BoostPercentage.UserValueValid) || (BoostDuration.Different && BoostDuration.UserValueValid); }
        public event EventHandler ValuesUpdated;

        protected virtual void OnValuesUpdated() => ValuesUpdated?.Invoke(this, EventArgs.Empty);

        public bool ReadOnly => false;

        /// <summary>
        /// Uses the same conversion as Send: Convert.ToUInt16 rounds the decimal to the nearest
        /// whole number, with halves going to even, and throws outside 0..65535. So 12.5 passes as
        /// 12, 65535.4 passes, and 65535.6 fails.
        /// </summary>
        public Variable<decimal> BoostPercentage { get; } = new Variable<decimal>()
        {
            ValidCheck = (value) => { try { Convert.ToUInt16(value); return true; } catch { return false; } }
        };

        public Variable<decimal> BoostDuration { get; } = new Variable<decimal>()
        {
            ValidCheck = (value) => { try { Convert.ToUInt16(value); return true; } catch { return false; } }
        };


        public IgnitionBoostControl()
        {
            InitializeComponent();
        }


        public IgnitionBoostControl(IIgnitionBoost _device) : this()
        {
            Device = _device;

            // Setting Value raises ValueChanged when the value changes, so a device reading also
            // reaches BoostPercentage.UserValue through State1RampTimeNumUpDown_ValueChanged; any
            // ushort fits under the spinner's Maximum of 65535.
            BoostPercentage.DeviceValueUpdatedAction = (value) => PercentageNumUpDown.Value = value;
            BoostPercentage.UserValueChangedAction = (value) => OnValuesUpdated();
            BoostPercentage.DifferenceCheckedAction = (different) => { PercentageNumUpDown.Font = different ? new System.Drawing.Font(PercentageNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(PercentageNumUpDown.Font, System.Drawing.FontStyle.Regular); };

            // The duration is shown in State0RampTimeNumUpDown, whose handler feeds BoostDuration
            // in the same way.
            BoostDuration.DeviceValueUpdatedAction = (value) => State0RampTimeNumUpDown.Value = value;
            BoostDuration.UserValueChangedAction = (value) => OnValuesUpdated();
            BoostDuration.DifferenceCheckedAction = (different) => { State0RampTimeNumUpDown.Font = different ? new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) : new System.Drawing.Font(State0RampTimeNumUpDown.Font, System.Drawing.FontStyle.Regular); };
        }

        public virtual void Send()
        {
            if (BoostPercentage.Different && BoostPercentage.UserValueValid)
            {
                // Rounds as ValidCheck does, so the device gets the whole number that passed
                // validation, not the fraction shown.
                ushort boost = Convert.ToUInt16(BoostPercentage.UserValue);
                if (Device.SetIgnitionBoostPercentage(boost) == 0)
                {
                    BoostPercentage.UserValueSent();
                }
            }

            // Checked independently of the percentage, whether or not that write succeeded.
            if (BoostDuration.Different && BoostDuration.UserValueValid)
            {
                ushort duration = Convert.ToUInt16(BoostDuration.UserValue);
                if (Device.SetIgnitionBoostDuration(duration) == 0)
                {
                    BoostDuration.UserValueSent();
                    BoostDuration.UserValueSent();
                }
            }
        }

        public virtual void Read()
        {
            // Each getter's result is checked on its own; a non-zero result leaves that variable's
            // device value unchanged.
            if (Device.GetIgnitionBoostPercentage(out ushort percentage) == 0)
            {
                // The ushort widens to decimal without loss.
                BoostPercentage.DeviceValue = percentage;
            }

            if (Device.GetIgnitionBoostDuration(out ushort time) == 0)
            {
                BoostDuration.DeviceValue = time;
            }
        }

        public virtual bool ValuesAreDifferent() => UserValuesDifferent;

        /// <summary>
        /// Wired to PercentageNumUpDown's ValueChanged in the designer; it feeds BoostPercentage.
        /// </summary>
        protected virtual void State1RampTimeNumUpDown_ValueChanged(object sender, EventArgs e) => BoostPercentage.UserValue = PercentageNumUpDown.Value;

        protected virtual void State0RampTimeNumUpDown_ValueChanged(object sender, EventArgs e) => BoostDuration.UserValue = State0RampTimeNumUpDown.Value;
    }
}
