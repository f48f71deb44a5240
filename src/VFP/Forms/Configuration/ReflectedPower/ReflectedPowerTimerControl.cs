/*
 * Lets a user view and edit a device's reflected-power warning and fault thresholds and timeouts,
 * and view and reset its warning and fault counts. Each of the four editable settings is held in a
 * Variable<decimal> that keeps the device's value and the user's value apart. The second
 * constructor wires each one to its numeric up-down, so device reads refresh the control and edits
 * flow back as user values. Read pulls all six values from Device, Send writes back only settings
 * that differ and pass their check, and UserValuesDifferent tells the host page whether a Send has
 * anything to do. The counts bypass the Variables and go straight into read-only text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.ReflectedPower
{
    public partial class ReflectedPowerTimerControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Only the second constructor sets this; Read, Send and both reset handlers call it
        /// without a null check, so a control built with the parameterless constructor must not
        /// reach them.
        /// </summary>
        protected IReflectedPowerTimer Device { get; set; }

        #region User Controlled Variables

        /// <summary>
        /// True as soon as any one of the four settings both differs and is valid; an invalid edit
        /// alone, such as a timeout of 70000 that fails the UInt16 check, leaves it false.
        /// </summary>
        public virtual bool UserValuesDifferent {
            get {
                // In the event a user value becomes valid that's different
                // from the last time a check was done
                if (FaultThreshold.Different && FaultThreshold.UserValueValid) {
                    return true;
                }
                if (FaultTimeout.Different && FaultTimeout.UserValueValid) {
                    return true;
                }
                if (WarningThreshold.Different && WarningThreshold.UserValueValid) {
                    return true;
                }
                if (WarningTimeout.Different && WarningTimeout.UserValueValid) {
                    return true;
                }

                return false;
            }
        }

        public virtual bool ReadOnly
        {
            // The page reports itself as editable in every case, whatever the device or its state.
            get { return false; }
        }

        public event EventHandler ValuesUpdated;
        /// <summary>
        /// Raised from each Variable's UserValueChangedAction so a listener can re-query
        /// ValuesAreDifferent; the null check makes raising with no subscribers a no-op.
        /// </summary>
        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
            {
                ValuesUpdated(this, EventArgs.Empty);
            }
        }


        #endregion

        // Variables
        public Variable<decimal> FaultThreshold { get; } = new Variable<decimal> {
            ValidCheck = value => {
                // Valid means the decimal converts to UInt16: Convert rounds to the nearest whole
                // number, ties to even, then throws outside 0 to 65535, so 65535.4 passes as 65535
                // while 65535.5 rounds to 65536 and is rejected.
                try {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch {
                    return false;
                }
            }
        };
        public Variable<decimal> FaultTimeout { get; } = new Variable<decimal> {
            ValidCheck = value => {
                // The timeouts use the same UInt16 check even though their up-downs go up to
                // 3600000, so any timeout above 65535 is held as invalid and never sent.
                try {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch {
                    return false;
                }
            }
        };
        public Variable<decimal> WarningThreshold { get; } = new Variable<decimal> {
            ValidCheck = value => {
                try {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch {
                    return false;
                }
            }
        };
        public Variable<decimal> WarningTimeout { get; } = new Variable<decimal> {
            ValidCheck = value => {
                try {
                    Convert.ToUInt16(value);
                    return true;
                }
                catch {
                    return false;
                }
            }
        };



        #region Constructor

        /// <summary>
        /// Builds only the layout: Device stays null and no Variable actions are wired.
        /// </summary>
        public ReflectedPowerTimerControl ()
        {
            this.InitializeComponent ();
        }

        public ReflectedPowerTimerControl (IReflectedPowerTimer _device)
        {
            this.InitializeComponent ();
            this.Device = _device;

            
            // Writing the up-down's Value raises its ValueChanged when the value actually changes,
            // and that handler copies it into UserValue, so a device read also refreshes the user
            // side.
            FaultThreshold.DeviceValueUpdatedAction = (value) => {
                FaultThresholdNumUpDown.Value = value;
            };
            FaultThreshold.UserValueChangedAction = (value) => {
                this.OnValuesUpdated ();
            };
            // Bold marks a setting whose user value differs from the device; each call builds a
            // new Font from the current one with only the style changed.
            FaultThreshold.DifferenceCheckedAction = (different) => {
                if (different) {
                    FaultThresholdNumUpDown.Font = new Font(FaultThresholdNumUpDown.Font, FontStyle.Bold);
                }
                else {
                    FaultThresholdNumUpDown.Font = new Font(FaultThresholdNumUpDown.Font, FontStyle.Regular);
                }
            };

            FaultTimeout.DeviceValueUpdatedAction = (value) => {
                FaultTimeoutNumUpDown.Value = value;
            };
            FaultTimeout.UserValueChangedAction = (value) => {
                this.OnValuesUpdated ();
            };
            FaultTimeout.DifferenceCheckedAction = (different) => {
                if (different) {
                    FaultTimeoutNumUpDown.Font = new Font(FaultTimeoutNumUpDown.Font, FontStyle.Bold);
                }
                else {
                    FaultTimeoutNumUpDown.Font = new Font(FaultTimeoutNumUpDown.Font, FontStyle.Regular);
                }
            };


            WarningThreshold.DeviceValueUpdatedAction = (value) => {
                WarningThresholdNumUpDown.Value = value;
            };
            WarningThreshold.UserValueChangedAction = (value) => {
                this.OnValuesUpdated ();
            };
            WarningThreshold.DifferenceCheckedAction = (different) => {
                if (different) {
                    WarningThresholdNumUpDown.Font = new Font(WarningThresholdNumUpDown.Font, FontStyle.Bold);
                }
                else {
                    WarningThresholdNumUpDown.Font = new Font(WarningThresholdNumUpDown.Font, FontStyle.Regular);
                }
            };

            WarningTimeout.DeviceValueUpdatedAction = (value) => {
                WarningTimeoutNumUpDown.Value = value;
            };
            WarningTimeout.UserValueChangedAction = (value) => {
                this.OnValuesUpdated ();
            };
            WarningTimeout.DifferenceCheckedAction = (different) => {
                if (different) {
                    WarningTimeoutNumUpDown.Font = new Font(WarningTimeoutNumUpDown.Font, FontStyle.Bold);
                }
                else {
                    WarningTimeoutNumUpDown.Font = new Font(WarningTimeoutNumUpDown.Font, FontStyle.Regular);
                }
            };
        }

        #endregion


        #region Methods

        public virtual void Read ()
        {
            // Warning
            ushort WarningThresholdValue;
            // A return of 0 is taken as success; on any other code the Variable keeps its previous
            // device value and the up-down is not touched.
            if (Device.GetReflectedWarningThreshold (out WarningThresholdValue) == 0) {
                WarningThreshold.DeviceValue = WarningThresholdValue;
            }
            uint WarningTimeoutValue;
            // Timeouts come back as uint and widen to decimal without loss.
            if (Device.GetReflectedWarningTimeout (out WarningTimeoutValue) == 0) {
                WarningTimeout.DeviceValue = WarningTimeoutValue;
            }
            uint WarningCountValue;
            if (Device.GetReflectedWarningCount(out WarningCountValue) == 0) {
                // Counts are display-only: they skip the Variable machinery and go straight to the
                // text box.
                WarningCountTextBox.Text = WarningCountValue.ToString();
            }

            // Fault
            ushort FaultThresholdValue;
            if (Device.GetReflectedFaultThreshold (out FaultThresholdValue) == 0) {
                FaultThreshold.DeviceValue = FaultThresholdValue;
            }
            uint FaultTimeoutValue;
            if (Device.GetReflectedFaultTimeout (out FaultTimeoutValue) == 0) {
                FaultTimeout.DeviceValue = FaultTimeoutValue;
            }
            uint FaultCountValue;
            if (Device.GetReflectedFaultCount(out FaultCountValue) == 0) {
                FaultCountTextBox.Text = FaultCountValue.ToString();
            }
        }

        /// <summary>
        /// Each of the four settings is handled independently, warning before fault; one failed
        /// write does not stop the others.
        /// </summary>
        public virtual void Send()
        {
            // Warning
            if (WarningThreshold.Different && WarningThreshold.UserValueValid)
            {
                // The && short-circuit means this conversion runs only for a value UserValueValid
                // accepts; a whole-number up-down value such as 250 converts to 250 unchanged.
                ushort WarningThresholdValue = Convert.ToUInt16(WarningThreshold.UserValue);
                if (Device.SetReflectedWarningThreshold(WarningThresholdValue) == 0)
                {
                    // Only a 0 return marks the value sent; any other code leaves it different, so
                    // the next Send tries it again.
                    WarningThreshold.UserValueSent();
                }
            }
            if (WarningTimeout.Different && WarningTimeout.UserValueValid)
            {
                // The timeout is narrowed to ushort here although Read fetches it as uint.
                ushort WarningTimeoutValue = Convert.ToUInt16(WarningTimeout.UserValue);
                if (Device.SetReflectedWarningTimeout(WarningTimeoutValue) == 0)
                {
                    WarningTimeout.UserValueSent();
                }
            }

            // Fault
            if (FaultThreshold.Different && FaultThreshold.UserValueValid)
            {
                ushort FaultThresholdValue = Convert.ToUInt16(FaultThreshold.UserValue);
                if (Device.SetReflectedFaultThreshold(FaultThresholdValue) == 0)
                {
                    FaultThreshold.UserValueSent();
                }
            }
            if (FaultTimeout.Different && FaultTimeout.UserValueValid)
            {
                ushort FaultTimeoutValue = Convert.ToUInt16(FaultTimeout.UserValue);
                if (Device.SetReflectedFaultTimeout(FaultTimeoutValue) == 0)
                {
                    FaultTimeout.UserValueSent();
                }
            }
        }

        /// <summary>
        /// Gives the same result as UserValuesDifferent, exposed as a method.
        /// </summary>
        public virtual bool ValuesAreDifferent ()
        {
            return this.UserValuesDifferent;
        }

        #endregion


        #region EventHandlers

        /// <summary>
        /// Each ValueChanged handler copies the up-down into the matching UserValue; this also
        /// fires when DeviceValueUpdatedAction sets Value in code.
        /// </summary>
        protected virtual void WarningThresholdNumUpDown_ValueChanged (object sender, EventArgs e)
        {
            WarningThreshold.UserValue = WarningThresholdNumUpDown.Value;
        }
        protected virtual void WarningTimeoutNumUpDown_ValueChanged (object sender, EventArgs e)
        {
            WarningTimeout.UserValue = WarningTimeoutNumUpDown.Value;
        }

        protected virtual void FaultThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            FaultThreshold.UserValue = FaultThresholdNumUpDown.Value;
        }
        protected virtual void FaultTimeoutNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            FaultTimeout.UserValue = FaultTimeoutNumUpDown.Value;
        }

        protected virtual void WarningResetCountButton_Click(object sender, EventArgs e)
        {
            // The count is re-read only after a successful reset; if the reset fails the box keeps
            // its old text, and if the re-read fails it keeps showing the count from before the
            // reset.
            if (Device.ResetReflectedWarningCount() == 0) {
                uint WarningCountValue;
                if (Device.GetReflectedWarningCount(out WarningCountValue) == 0) {
                    WarningCountTextBox.Text = WarningCountValue.ToString();
                }
            }
        }

        protected virtual void FaultResetCountButton_Click(object sender, EventArgs e)
        {
            // Follows the same reset-then-re-read order as the warning count, for the fault count.
            if (Device.ResetReflectedFaultCount() == 0) {
                uint FaultCountValue;
                if (Device.GetReflectedFaultCount(out FaultCountValue) == 0) {
                    FaultCountTextBox.Text = FaultCountValue.ToString();
                }
            }
        }

        #endregion
    }
}
