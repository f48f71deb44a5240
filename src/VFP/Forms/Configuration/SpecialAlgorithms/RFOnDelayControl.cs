using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public partial class RFOnDelayControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so Read and Send need an instance
        /// built with a device.
        /// </summary>
        protected IRFOnDelay Device { get; set; }

        public virtual Boolean UserValuesDifferent
        {
            get
            {
                // An invalid user value never counts as a pending change.
                return RFOnDelay.Different && RFOnDelay.UserValueValid;
            }
        }

        public virtual Boolean ReadOnly
        {
            get { return false; }
        }

        public event EventHandler ValuesUpdated;

        protected virtual void OnValuesUpdated()
        {
            if (ValuesUpdated != null)
                ValuesUpdated(this, EventArgs.Empty);
        }

        // VariableComplex is a .NET control that owns all 3 aspects of a variable independantly:
        // 1. The value as it was read from the device
        // 2. The value from the form with the added 'Different' flag
        // 3. The device native value versions of both the above, with the conversion routing defined
        // This allows all functionality of the variable (read, write, check for differences) in one package
        public VariableComplex<Decimal, UInt16> RFOnDelay { get; } = new VariableComplex<Decimal, UInt16>();

        public RFOnDelayControl()
        {
            InitializeComponent();
        }

        public RFOnDelayControl(IRFOnDelay device)
        {
            InitializeComponent();

            Device = device;

            // RFOnDelay

            // Action to update the GUI controls when the device value is read
            RFOnDelay.DeviceValueUpdatedAction = (value) =>
            {
                // Setting the control raises DelayTimeNumUpDown_ValueChanged, which feeds the same
                // value back as the user value.
                DelayTimeNumUpDown.Value = value;
            };
            // Action to update the GUI controls when the user changes them
            RFOnDelay.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            // Action to highlight controls when the new user value is different from the device value
            RFOnDelay.DifferenceCheckedAction = (different) =>
            {
                DelayTimeNumUpDown.Font = different ?
                    new System.Drawing.Font(DelayTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(DelayTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            // Function to convert values from what the form used to what the device uses
            RFOnDelay.Conversion = (value) => Convert.ToUInt16(value);
            // Function to convert values from what the device uses to what the form uses
            RFOnDelay.ReverseConversion = (value) => value;
        }

        /// <summary>
        /// A nonzero return leaves the previous value in place, and listeners are still notified.
        /// </summary>
        public virtual void Read()
        {
            UInt16 uintValue;

            // Read from device
            if (Device.GetRFOnDelay(out uintValue) == 0)
            {
                // Update both the device and form variables
                RFOnDelay.DeviceValueConverted = uintValue;
            }

            this.OnValuesUpdated();
        }

        /// <summary>
        /// Written only when different and valid. If the write fails, the value stays marked
        /// different and is retried on the next Send.
        /// </summary>
        public virtual void Send()
        {
            if (RFOnDelay.Different && RFOnDelay.UserValueValid)
            {
                // Write form value to device
                if (Device.SetRFOnDelay(RFOnDelay.UserValueConverted) == 0)
                {
                    // Sync device and form variables
                    RFOnDelay.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return this.UserValuesDifferent;
        }

        protected virtual void DelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RFOnDelay.UserValue = DelayTimeNumUpDown.Value;
        }
    }
}
