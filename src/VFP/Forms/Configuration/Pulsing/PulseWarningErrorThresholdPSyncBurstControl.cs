/*
 * Extends the pulse warning/error threshold control with two "burst" thresholds, frequency and
 * duty cycle, each kept as a Variable<decimal> that pairs the value read from the device with the
 * value the user entered. The constructor wires each Variable to its numeric box, so device reads
 * fill the box, box edits come back as user values through the ValueChanged handlers, and a
 * difference turns the box bold. Read and Send first run the base behaviour for the non-burst
 * thresholds, then handle the two burst values, where a device status of 0 means success.
 */
using System;
using System.Drawing;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing {
    public partial class PulseWarningErrorThresholdPSyncBurstControl : PulseWarningErrorThresholdControl {
        /**********************/
        /* PUBLIC REFERENCES  */
        /**********************/

        protected IPulseWarningErrorThresholdPSyncBurst DeviceRef {
            get {
                // The 'as' cast yields null instead of throwing when the device does not implement
                // the burst interface.
                return this.Device as IPulseWarningErrorThresholdPSyncBurst;
            }
        }

        /**********************/
        /*  PUBLIC VARIABLES  */
        /**********************/

        public override bool UserValuesDifferent {
            get {
                // && binds tighter than ||, so this is true when any of the four thresholds (two
                // base, two burst) has a user value that both differs from the device value and
                // passes its valid check.
                return this.FrequencyThreshold.Different && this.FrequencyThreshold.UserValueValid ||
                       this.DutyCycleThreshold.Different && this.DutyCycleThreshold.UserValueValid ||
                       this.BurstFrequencyThreshold.Different && this.BurstFrequencyThreshold.UserValueValid ||
                       this.BurstDutyCycleThreshold.Different && this.BurstDutyCycleThreshold.UserValueValid;
            }
        }

        /// <summary>
        /// A value counts as valid only when Convert.ToUInt16 succeeds, that is when it rounds into
        /// 0–65535; 70000 or -1 overflows, the exception is caught and the value is reported
        /// invalid.
        /// </summary>
        public Variable<decimal> BurstFrequencyThreshold { get; } = new Variable<decimal> {
            ValidCheck = (value) => {
                try {
                    Convert.ToUInt16(value);
                    return true;
                } catch { return false; }
            }
        };

        /// <summary>
        /// Same 0–65535 rule as the burst frequency threshold.
        /// </summary>
        public Variable<decimal> BurstDutyCycleThreshold { get; } = new Variable<decimal> {
            ValidCheck = (value) => {
                try {
                    Convert.ToUInt16(value);
                    return true;
                } catch { return false; }
            }
        };

        /**********************/
        /*     CONSTRUCTORS   */
        /**********************/

        public PulseWarningErrorThresholdPSyncBurstControl() {
            // Builds the layout only; no Variable actions are wired without a device.
            this.InitializeComponent();
        }

        public PulseWarningErrorThresholdPSyncBurstControl(IPulseWarningErrorThresholdPSyncBurst _device)
                : base(_device) {

            // The controls must exist before the lambdas below refer to them.
            this.InitializeComponent();

            this.BurstFrequencyThreshold.DeviceValueUpdatedAction = (value) => FrequencyBurstWarningThresholdNumUpDown.Value = value;
            // Any user edit raises the base OnValuesUpdated so the page can react.
            this.BurstFrequencyThreshold.UserValueChangedAction = (value) => this.OnValuesUpdated();
            // Bold marks a box whose user value differs from the device value; a new Font is built
            // from the current one each time.
            this.BurstFrequencyThreshold.DifferenceCheckedAction = (different) => FrequencyBurstWarningThresholdNumUpDown.Font = different ?
                new Font(FrequencyBurstWarningThresholdNumUpDown.Font, FontStyle.Bold) : new Font(FrequencyBurstWarningThresholdNumUpDown.Font, FontStyle.Regular);

            this.BurstDutyCycleThreshold.DeviceValueUpdatedAction = (value) => DutyCycleBurstWarningThresholdNumUpDown.Value = value;
            this.BurstDutyCycleThreshold.UserValueChangedAction = (value) => this.OnValuesUpdated();
            this.BurstDutyCycleThreshold.DifferenceCheckedAction = (different) => DutyCycleBurstWarningThresholdNumUpDown.Font = different ?
                new Font(DutyCycleBurstWarningThresholdNumUpDown.Font, FontStyle.Bold) : new Font(DutyCycleBurstWarningThresholdNumUpDown.Font, FontStyle.Regular);
        }

        /**********************/
        /* PUBLIC METHODS     */
        /**********************/

        public override void Read() {
            // Base values
            base.Read();

            // Burst Frequency Warning
            UInt16 burstFrequencyThreshold;
            // A nonzero status leaves DeviceValue untouched, and the two burst reads succeed or
            // fail independently.
            if (DeviceRef.GetPulseFrequencyBurstWarningThreshold(out burstFrequencyThreshold) == 0) {
                BurstFrequencyThreshold.DeviceValue = burstFrequencyThreshold;
            }
            // Burst Duty Cycle Warning
            UInt16 burstDutyCycleThreshold;
            if (DeviceRef.GetPulseDutyCycleBurstWarningThreshold(out burstDutyCycleThreshold) == 0) {
                BurstDutyCycleThreshold.DeviceValue = burstDutyCycleThreshold;
            }
        }

        public override void Send() {
            // Base values
            base.Send();

            // Burst Frequency Warning
            if (BurstFrequencyThreshold.Different && BurstFrequencyThreshold.UserValueValid) {
                UInt16 burstFrequencyThreshold = Convert.ToUInt16(BurstFrequencyThreshold.UserValue);
                if (DeviceRef.SetPulseFrequencyBurstWarningThreshold(burstFrequencyThreshold) == 0) {
                    // Marked as sent only on status 0, so after a failed write the value stays
                    // different and is written again on the next Send.
                    BurstFrequencyThreshold.UserValueSent();
                }
            }
            // Burst Duty Cycle Warning
            if (BurstDutyCycleThreshold.Different && BurstDutyCycleThreshold.UserValueValid) {
                UInt16 burstDutyCycleThreshold = Convert.ToUInt16(BurstDutyCycleThreshold.UserValue);
                if (DeviceRef.SetPulseDutyCycleBurstWarningThreshold(burstDutyCycleThreshold) == 0) {
                    BurstDutyCycleThreshold.UserValueSent();
                }
            }
        }

        /**********************/
        /*   EVENT HANDLERS   */
        /**********************/

        protected virtual void FrequencyBurstWarningThresholdNumUpDown_ValueChanged(object sender, EventArgs e) {
            // Each edit in the box becomes the burst frequency user value that Send later compares
            // and writes.
            this.BurstFrequencyThreshold.UserValue = FrequencyBurstWarningThresholdNumUpDown.Value;
        }

        protected virtual void DutyCycleBurstWarningThresholdNumUpDown_ValueChanged(object sender, EventArgs e) {
            // Each edit in the box becomes the burst duty cycle user value.
            this.BurstDutyCycleThreshold.UserValue = DutyCycleBurstWarningThresholdNumUpDown.Value;
        }
    }
}
