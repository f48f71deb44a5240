using System;

namespace VFP.Devices
{
    /// <summary>
    /// Class to configure operations specific to a device:
    /// Reading from the power supply Configurable, Write Only and Data Logging EEPROM settings 
    /// and showing the respective Forms based on the device model.
    /// </summary>
    internal partial class Device_7434746_A00
    {
        /// <summary>
        /// Gets the device's version of Reset Statistics Form object
        /// </summary>
        /// <returns>"Reset Statistics" Form object</returns>
        protected override VFP.Forms.ElvoZo GetResetStatisticsForm()
        {
            // Each call creates a new form instance bound to this device.
            return new VFP.Forms.ResetStatistics.ResetStatisticsForm(this);
        }

        /// <summary>
        /// Gets the device's version of DataLoggingForm and its subcomponents 
        /// internal and communication data logging user controls 
        /// </summary>
        /// <returns>DataLoggingForm object</returns>
        protected override VFP.Forms.ElvoZo GetDataLoggingForm()
        {
            // The two logging controls are built against the same device instance as the form,
            // then attached to it before it is returned.
            var dataLoggingForm = new VFP.Forms.DataLogging.DataLoggingForm(this);
            var internalLoggingControl = new VFP.Forms.DataLogging.InternalDataLoggingWithStatusControl(this);
            var communicationLoggingControl = new VFP.Forms.DataLogging.CommunicationDataLoggingControl(this);

            dataLoggingForm.SetInternalLogControl(internalLoggingControl);
            dataLoggingForm.SetCommunicationLogControl(communicationLoggingControl);

            return dataLoggingForm;
        }

        /// <summary>
        /// Gets the device's version of AutoRun Form object
        /// </summary>
        /// <returns>AutoRun Form object</returns>
        protected override VFP.Forms.ElvoZo GetAutoRunForm()
        {
            // This model uses the dual-pulsing variant of the auto-run screen.
            return new VFP.Forms.AutoRun.AutoRunDualPulsingForm(this);
        }

        /// <summary>
        /// Gets the device's version of EasyButtonConfig Form object
        /// </summary>
        /// <returns>EasyButtonConfig Form object</returns>
        protected override VFP.Forms.ElvoZo GetEasyButtonForm()
        {
            return new VFP.Forms.EasyButton.EasyButtonConfigFileForm(this);
        }

        /// <summary>
        /// Sets the dictionaries of 
        /// PowerSource's control modes, ignition modes,
        /// logic registers, latch entries and thermistors
        /// ControlModes of the Power Supply based on the available features of the hardware.
        /// IgnitionModes of the Power Supply based on the available features of the hardware.
        /// LogicRegisters of the Power Supply based on the pin configuration.
        /// InputLatchEntries and OutputLatchEntries of the Power Supply based on the pin configuration.
        /// Thermistors of the Power Supply based on the available features of the hardware.
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            // Each setup step rebuilds its own collection independently, so the order of these
            // calls does not affect the results.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupThermistors();
        }

        /// <summary>
        /// Sets the ControlModes dictionary of 
        /// Power Supply based on the specifications of the device.
        /// </summary>
        protected virtual void SetupControlModes()
        {
            // Clear runs before the Add calls. Calling Add again for an existing key such as 2
            // would throw, so a second setup pass depends on this reset.
            ControlModes.Clear();
            ControlModes.Add(2, "Host");
            ControlModes.Add(4, "User");

            // The fieldbus mode values 0x10 and 0x20 are distinct bits, like Host 2 and User 4.
            // Each is added only when that interface is present.
            if (Features.DeviceNet) ControlModes.Add(0x10, "DeviceNet");
            if (Features.EtherCAT) ControlModes.Add(0x20, "EtherCAT");
        }

        /// <summary>
        /// Sets the IgnitionModes dictionary of 
        /// Power Supply based on the specifications of the device.
        /// </summary>
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add((int)Ignition.Fixed, "Fixed");
            IgnitionModes.Add((int)Ignition.Variable, "Variable");
            IgnitionModes.Add((int)Ignition.Scan, "Scan");

            // Fast is added only when the hardware reports fast ignition. Other code must not
            // assume the key is present.
            if (Features.FastIgnition)
                IgnitionModes.Add((int)Ignition.Fast, "Fast");

            // Configurable is added after the optional Fast entry. Anything that walks this
            // dictionary in insertion order will then list Fast before Configurable.
            IgnitionModes.Add((int)Ignition.Configurable, "Configurable");
        }

        /// <summary>
        /// Sets the logic registers dictionary of 
        /// Power Supply based on the pin configuration.
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            // The keys are base addresses of the logic devices. Calling Add twice with the same
            // address would throw, so each address must stay unique.
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000, "User Card PLD");
            LogicRegisters.Add(0xf0000000, "CPU Module FPGA");

            // Any nonzero character at PIN positions 5 or 6 adds the com slot FPGA and PLD
            // entries; only when both are '0' are they left out.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        /// <summary>
        /// Sets the input and output latch entries dictionaries of 
        /// Power Supply based on the pin configuration.
        /// </summary>
        protected virtual void SetupLatchEntries()
        {
            // Both dictionaries are cleared first. A card type that matches no branch therefore
            // leaves them empty rather than keeping entries from an earlier call.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Each branch adds only the latch bits that user card type drives. Bits not listed for
            // the card type stay absent, so neither dictionary has to be contiguous. For type '8',
            // for example, the input keys are 0, 1, 2, 4 and 5.
            if (PIN[(int)Pin.UserType] == '2')
            {
                InputLatchEntries[0] = "RF On Enabled";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2]= "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";


                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }

            else if(PIN[(int)Pin.UserType] == '3')
            {
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }

            else if (PIN[(int)Pin.UserType] == '8')
            {
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";

                OutputLatchEntries[0] = "HALO_ON";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }

            else if (PIN[(int)Pin.UserType] == '9')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }

            else if (PIN[(int)Pin.UserType] == 'C')
            {
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }

            else if (PIN[(int)Pin.UserType] == 'G')
            {
                InputLatchEntries[0] = "RF On Enabled";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF_ON";

                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";

            }
        }

        /// <summary>
        /// Sets the ThermistorList dictionary of 
        /// Power Supply based on the specifications of the device.
        /// </summary>
        protected virtual void SetupThermistors()
        {
            // The sensor indexes are not contiguous: 0-3 for the first inverter, 8-11 for the
            // second, and 16 for the combiner. Thermistors is a list of tuples, so duplicate
            // indexes would not be rejected.
            Thermistors.Clear();
            Thermistors.Add(new Tuple<UInt16, String>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<UInt16, String>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<UInt16, String>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<UInt16, String>(3, "RF Coldplate Inverter 1"));
            // Sensors 8-11 and 16 are listed only on two-inverter hardware. A single-inverter unit
            // shows just indexes 0-3.
            if (Features.TwoInverters)
            {
                Thermistors.Add(new Tuple<UInt16, String>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<UInt16, String>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<UInt16, String>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<UInt16, String>(11, "Heated Inverter 2"));
                Thermistors.Add(new Tuple<UInt16, String>(16, "Combiner"));
            }
        }

        /// <summary>
        /// Gets or sets whether logging uses a timed snapshot
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
