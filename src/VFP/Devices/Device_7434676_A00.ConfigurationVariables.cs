/*
 * Fills this device's lookup tables: control-mode codes, logic-register addresses, user-card input
 * and output latch names, thermistor channels and ignition modes. SetupConfigurationVariables runs
 * each setup step in turn. SetupControlModes, SetupLogicRegisters, SetupLatchEntries and
 * SetupThermistors each clear their table before filling it, so calling them again rebuilds the
 * table instead of appending to it. What each table holds depends on the Features flags and on
 * single characters of PIN, so both must be set before this runs; every step is virtual, so a
 * derived device can replace any one table.
 */
using System;
using System.Windows.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.Pulsing;

namespace VFP.Devices
{
    partial class Device_7434676_A00 : AEDevice
    {
        //---------------------------------------------------------
        // Setup Device Specific Configuration Variables
        //---------------------------------------------------------
        #region Setup Device Specific Configuration Variables
        protected override void SetupConfigurationVariables()
        {
            // SetupControlModes, SetupLogicRegisters, SetupLatchEntries and SetupThermistors read
            // only Features and PIN, never another table, so their order here carries no
            // dependency between them.
            SetupControlModes();
            SetupLogicRegisters();
            SetupLatchEntries();
            SetupThermistors();
            SetupIgnitionModes();
        }

        // Sensor index and display name of each reported temperature sensor; the second inverter
        // adds its four sensors on channels 8 to 11.
        protected virtual void SetupThermistors()
        {
            // Without the Clear, a second call would list each sensor twice.
            Thermistors.Clear();
            Thermistors.Add(new Tuple<ushort, string>(0, "Ambient Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(1, "Heated Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(2, "DC Coldplate Inverter 1"));
            Thermistors.Add(new Tuple<ushort, string>(3, "RF Coldplate Inverter 1"));
            // Channels 4 to 7 are never listed, so a single-inverter unit has four entries (0 to
            // 3) and a dual one has eight. The second inverter's names run in a different order:
            // channel 8 is the DC coldplate, while channel 0 is ambient.
            if (Features.TwoInverters)
            {
                Thermistors.Add(new Tuple<ushort, string>(8, "DC Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(9, "RF Coldplate 2"));
                Thermistors.Add(new Tuple<ushort, string>(10, "Ambient Inverter 2"));
                Thermistors.Add(new Tuple<ushort, string>(11, "Heated Inverter 2"));
            }
        }

        /// <summary>
        /// If true, logging reads its values from the timed snapshot.
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }

        /// <summary>
        /// The keys are the mode codes and each is a distinct power of two. User (4) and Host (2)
        /// are always present; Clear keeps a rerun from adding the same keys again.
        /// </summary>
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add(4, "User");
            ControlModes.Add(2, "Host");
            // With both DeviceNet and EtherCAT enabled the table holds four modes (4, 2, 16, 32);
            // with neither it holds two.
            if (Features.DeviceNet)
            {
                ControlModes.Add(16, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(32, "EtherCAT");
            }
        }

        /// <summary>
        /// Keys are the base addresses shown next to each block's display name; the first five
        /// entries are unconditional.
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000, "User Card PLD");
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");
            // PIN must have at least seven characters here or indexing throws. The two Com Slot
            // blocks are added unless both characters 5 and 6 are '0'. For example, "00" at those
            // positions gives five entries, while "10" or "01" gives seven.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Every case sets param to 0 before using it, and the unmatched path never reads it,
            // so the starting -1 is never used as an index.
            int param = -1;

            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Selects the latch naming set from PIN character 8, so PIN needs at least nine
            // characters. A character matching no case leaves both tables empty after the Clear
            // above. Positions a case does not assign get no name from this method; for example,
            // case '2' names inputs 0, 1, 2 and 6 and skips 3 to 5. Input 6, "RF On Status", is
            // named in every case.
            switch (PIN[8])
            {
                case '2':
                case 'G':
                    param = 0;
                    InputLatchEntries[param + 0] = "RF_PWR_ON";
                    InputLatchEntries[param + 1] = "BIAS_PWR_REG";
                    InputLatchEntries[param + 2] = "FWD_LOAD_REG";
                    InputLatchEntries[param + 6] = "RF On Status";
                    param = 0;
                    OutputLatchEntries[param + 0] = "SETPOINT_STATUS";
                    OutputLatchEntries[param + 1] = "OVERTEMP";
                    OutputLatchEntries[param + 2] = "AC_ON";
                    OutputLatchEntries[param + 3] = "CEX_LOCK";
                    break;
                // Same as case '2' except that input 1 stays unnamed and output 4 gains
                // RF_ON_STATUS.
                case '3':
                    param = 0;
                    InputLatchEntries[param + 0] = "RF_PWR_ON";
                    InputLatchEntries[param + 2] = "FWD_LOAD_REG";
                    InputLatchEntries[param + 6] = "RF On Status";
                    param = 0;
                    OutputLatchEntries[param + 0] = "SETPOINT_STATUS";
                    OutputLatchEntries[param + 1] = "OVERTEMP";
                    OutputLatchEntries[param + 2] = "AC_ON";
                    OutputLatchEntries[param + 3] = "CEX_LOCK";
                    OutputLatchEntries[param + 4] = "RF_ON_STATUS";
                    break;
                // This is the only case without SETPOINT_STATUS; it names just outputs 1 and 4.
                // GetUserCardTechnicalControl checks the same PIN character for '8' to add the
                // delivered-power DAC.
                case '8':
                    param = 0;
                    InputLatchEntries[param + 0] = "RF_ENABLE";
                    InputLatchEntries[param + 1] = "LOW_SCALE";
                    InputLatchEntries[param + 2] = "FWD_LOAD_REG";
                    InputLatchEntries[param + 4] = "PULSE_OUTPUT_SEL";
                    InputLatchEntries[param + 5] = "FREQ_MODE_SEL";
                    InputLatchEntries[param + 6] = "RF On Status";
                    param = 0;
                    OutputLatchEntries[param + 1] = "GEN_STATUS";
                    OutputLatchEntries[param + 4] = "RF_ON_STATUS";
                    break;
                // This assigns exactly the same names as the '2' and 'G' case.
                case '9':
                    param = 0;
                    InputLatchEntries[param + 0] = "RF_PWR_ON";
                    InputLatchEntries[param + 1] = "BIAS_PWR_REG";
                    InputLatchEntries[param + 2] = "FWD_LOAD_REG";
                    InputLatchEntries[param + 6] = "RF On Status";
                    param = 0;
                    OutputLatchEntries[param + 0] = "SETPOINT_STATUS";
                    OutputLatchEntries[param + 1] = "OVERTEMP";
                    OutputLatchEntries[param + 2] = "AC_ON";
                    OutputLatchEntries[param + 3] = "CEX_LOCK";
                    break;
                // RF_ON_STATUS takes output 3, which the other cases give to CEX_LOCK, and only
                // inputs 0 and 6 are named.
                case 'K':
                    param = 0;
                    InputLatchEntries[param + 0] = "RF_PWR_ON";
                    InputLatchEntries[param + 6] = "RF On Status";
                    param = 0;
                    OutputLatchEntries[param + 0] = "SETPOINT_STATUS";
                    OutputLatchEntries[param + 1] = "OVERTEMP";
                    OutputLatchEntries[param + 2] = "AC_ON";
                    OutputLatchEntries[param + 3] = "RF_ON_STATUS";
                    break;
            }
        }
        #endregion
    }
}
