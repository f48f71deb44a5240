using System;
using System.Windows.Forms;
using VFP.Forms.Common;

namespace VFP.Forms.Configuration.SpecialAlgorithms
{
    public partial class NoPlasmaMonitoringConfigurationControl : UserControl, IConfigurationPageControl
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so Read and Send need an instance
        /// built with a device.
        /// </summary>
        protected INoPlasmaMonitoringConfiguration Device { get; set; }

        public virtual Boolean UserValuesDifferent
        {
            get
            {
                // A field only counts when it differs and its user value is valid, so invalid
                // edits never mark the page as having changes to send.
                return RValueThreshold.Different && RValueThreshold.UserValueValid ||
                    RFOnDelay.Different && RFOnDelay.UserValueValid ||
                    FaultDelay.Different && FaultDelay.UserValueValid;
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
        public VariableComplex<Decimal, UInt16> RValueThreshold { get; } = new VariableComplex<Decimal, UInt16>();

        public VariableComplex<Decimal, UInt16> RFOnDelay { get; } = new VariableComplex<Decimal, UInt16>();

        public VariableComplex<Decimal, UInt16> FaultDelay { get; } = new VariableComplex<Decimal, UInt16>();

        public NoPlasmaMonitoringConfigurationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each variable is wired with callbacks and conversions before any Read, so the first
        /// device value already reaches the controls and sets the bold state.
        /// </summary>
        public NoPlasmaMonitoringConfigurationControl(INoPlasmaMonitoringConfiguration device)
        {
            InitializeComponent();

            Device = device;

            // RValueThreshold

            // Action to update the GUI controls when the device value is read
            RValueThreshold.DeviceValueUpdatedAction = (value) =>
            {
                RValueThresholdNumUpDown.Value = value;
            };
            // Action to update the GUI controls when the user changes them
            RValueThreshold.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };
            // Action to highlight controls when the new user value is different from the device value
            RValueThreshold.DifferenceCheckedAction = (different) =>
            {
                // Bold marks a value that differs from the device; it returns to regular once the
                // two match again.
                RValueThresholdNumUpDown.Font = different ?
                    new System.Drawing.Font(RValueThresholdNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(RValueThresholdNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };
            // Function to convert values from what the form used to what the device uses
            RValueThreshold.Conversion = (value) => Convert.ToUInt16(value * 100);
            // Function to convert values from what the device uses to what the form uses
            RValueThreshold.ReverseConversion = (value) => value / (Decimal)100;

            // RFOnDelay

            RFOnDelay.DeviceValueUpdatedAction = (value) =>
            {
                RFOnDelayTimeNumUpDown.Value = value;
            };

            RFOnDelay.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };

            RFOnDelay.DifferenceCheckedAction = (different) =>
            {
                RFOnDelayTimeNumUpDown.Font = different ?
                    new System.Drawing.Font(RFOnDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(RFOnDelayTimeNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            // The control limits this to whole numbers from 0 to 65535, so the value fits UInt16
            // unchanged.
            RFOnDelay.Conversion = (value) => Convert.ToUInt16(value);

            RFOnDelay.ReverseConversion = (value) => value;

            // FaultDelay

            FaultDelay.DeviceValueUpdatedAction = (value) =>
            {
                FaultDelayNumUpDown.Value = value;
            };

            FaultDelay.UserValueChangedAction = (value) =>
            {
                this.OnValuesUpdated();
            };

            FaultDelay.DifferenceCheckedAction = (different) =>
            {
                FaultDelayNumUpDown.Font = different ?
                    new System.Drawing.Font(FaultDelayNumUpDown.Font, System.Drawing.FontStyle.Bold) :
                    new System.Drawing.Font(FaultDelayNumUpDown.Font, System.Drawing.FontStyle.Regular);
            };

            FaultDelay.Conversion = (value) => Convert.ToUInt16(value);

            FaultDelay.ReverseConversion = (value) => value;
        }

        /// <summary>
        /// Each setting is read on its own. A nonzero return leaves that setting at its previous
        /// value while the others still update.
        /// </summary>
        public virtual void Read()
        {
            UInt16 uintValue;

            // Read from device
            if (Device.GetNoPlasmaRValueThreshold(out uintValue) == 0)
            {
                // Update both the device and form variables
                RValueThreshold.DeviceValueConverted = uintValue;
            }

            if (Device.GetNoPlasmaRFOnDelay(out uintValue) == 0)
            {
                // Update both the device and form variables
                RFOnDelay.DeviceValueConverted = uintValue;
            }

            if (Device.GetNoPlasmaFaultDelay(out uintValue) == 0)
            {
                // Update both the device and form variables
                FaultDelay.DeviceValueConverted = uintValue;
            }

            // Raised even when some reads failed, so listeners always refresh after a read.
            this.OnValuesUpdated();
        }

        /// <summary>
        /// Only settings that differ and are valid are written. A failed write keeps the setting
        /// marked different, so it stays bold and is sent again on the next Send.
        /// </summary>
        public virtual void Send()
        {
            if (RValueThreshold.Different && RValueThreshold.UserValueValid)
            {
                // Write form value to device
                if (Device.SetNoPlasmaRValueThreshold(RValueThreshold.UserValueConverted) == 0)
                {
                    // Sync device and form variables
                    RValueThreshold.UserValueSent();
                }
            }

            if (RFOnDelay.Different && RFOnDelay.UserValueValid)
            {
                // Write form value to device
                if (Device.SetNoPlasmaRFOnDelay(RFOnDelay.UserValueConverted) == 0)
                {
                    // Sync device and form variables
                    RFOnDelay.UserValueSent();
                }
            }

            if (FaultDelay.Different && FaultDelay.UserValueValid)
            {
                // Write form value to device
                if (Device.SetNoPlasmaFaultDelay(FaultDelay.UserValueConverted) == 0)
                {
                    // Sync device and form variables
                    FaultDelay.UserValueSent();
                }
            }
        }

        public virtual bool ValuesAreDifferent()
        {
            return this.UserValuesDifferent;
        }

        /// <summary>
        /// Every edit passes through the variable, which runs the difference check and raises
        /// ValuesUpdated.
        /// </summary>
        protected virtual void RThresholdNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RValueThreshold.UserValue = RValueThresholdNumUpDown.Value;
        }

        protected virtual void RFOnDelayTimeNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            RFOnDelay.UserValue = RFOnDelayTimeNumUpDown.Value;
        }

        protected virtual void FaultDelayNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            FaultDelay.UserValue = FaultDelayNumUpDown.Value;
        }
    }
}
