/*
 * Shows the device's pulsing measurement errors and its warning and fault flags without letting
 * the user change them. Read fetches all seven values in one device call and, only when it returns
 * 0, writes the two errors as percentages and switches the five LEDs; Send does nothing and
 * ValuesAreDifferent always returns false, so there is never anything to write back.
 */
using System;
using System.Windows.Forms;

using VFP.Forms.Common;

namespace VFP.Forms.Configuration.Pulsing {
    public partial class PulseWarningFaultStatusControl : UserControl, IConfigurationPageControl {
        /**********************/
        /* PUBLIC REFERENCES  */
        /**********************/

        protected IPulseWarningFaultStatus Device { get; set; }

        /**********************/
        /* PUBLIC INTERFACE   */
        /**********************/

        public event EventHandler ValuesUpdated;

        /**********************/
        /*  PUBLIC VARIABLES  */
        /**********************/

        public bool ReadOnly {
            get {
                // Pulsing Warning Fault Status cannot be changed by the user
                return true;
            }
        }

        /**********************/
        /*     CONSTRUCTORS   */
        /**********************/

        public PulseWarningFaultStatusControl() {
            this.InitializeComponent();
        }

        public PulseWarningFaultStatusControl(IPulseWarningFaultStatus _device) {
            this.InitializeComponent();
            // Read dereferences Device, so this constructor must be used before Read is called;
            // the parameterless one leaves it unset.
            this.Device = _device;
        }

        /**********************/
        /* PUBLIC METHODS     */
        /**********************/

        public void Read() {
            UInt16 frequencyMeasurementError, dutyCycleMeasurementError;
            Byte frequencyWarning, dutyCycleWarning, frequencyFault, dutyCycleFault, highPowerFault;
            // A nonzero status skips every update, so the boxes and LEDs keep what they last
            // showed.
            if (Device.GetPulsingMeasurementErrorsAndWarnings(out frequencyMeasurementError, out dutyCycleMeasurementError,
                out frequencyWarning, out dutyCycleWarning, out frequencyFault, out dutyCycleFault, out highPowerFault) == 0) {

                // The raw number gets a percent sign with no scaling, e.g. 12 becomes "12%".
                FrequencyMeasurementErrorTextBox.Text = frequencyMeasurementError.ToString() + "%";
                DutyCycleMeasurementErrorTextBox.Text = dutyCycleMeasurementError.ToString() + "%";
                // Convert.ToBoolean turns any nonzero byte into true, so 0 switches the LED off
                // and 1 or 255 switches it on.
                FrequencyWarningLED.On = Convert.ToBoolean(frequencyWarning);
                DutyCycleWarningLED.On = Convert.ToBoolean(dutyCycleWarning);
                FrequencyFaultLED.On = Convert.ToBoolean(frequencyFault);
                DutyCycleFaultLED.On = Convert.ToBoolean(dutyCycleFault);
                HighPowerFaultLED.On = Convert.ToBoolean(highPowerFault);
            }
        }

        public void Send() {
            // Cannot send warning fault status values to device
        }

        public bool ValuesAreDifferent() {
            // Cannot send warning fault status values to device
            return false;
        }
    }
}
