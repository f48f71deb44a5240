/*
 * Fills this device's configuration tables (logic register addresses, input and output latch
 * names, and control modes) from feature flags and characters of the PIN string.
 * SetupConfigurationVariables runs the three setup methods in a fixed order. Each of them clears
 * its own table before refilling it, so calling it again rebuilds the tables instead of appending
 * to them.
 */
using VFP.Forms.Common;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    partial class Device_7434652_B00
    {
        protected override void SetupConfigurationVariables()
        {
            this.SetupLogicRegisters();
            this.SetupLatchEntries();
            this.SetupControlModes();
        }

        protected override void SetupControlModes()
        {
            this.ControlModes.Clear();
            this.ControlModes.Add(2, "Host");
            this.ControlModes.Add(4, "User");

            // The DeviceNet mode is registered under key 16 only when that feature flag is set.
            // Without it, only keys 2 and 4 are offered.
            if (Features.DeviceNet)
            {
                this.ControlModes.Add(16, "DeviceNet");
            }
        }

        protected override void SetupLogicRegisters()
        {
            this.LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");

            // The two com slot entries are added when either PIN character at index 5 or index 6
            // is not '0'. A PIN with '0' at both positions keeps only the four motherboard FPGA
            // entries.
            if (this.PIN[5] != '0' || this.PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        protected override void SetupLatchEntries()
        {
            this.InputLatchEntries.Clear();
            this.OutputLatchEntries.Clear();

            // The latch names depend on the PIN character at index 8. Both '5' and 'C' name input
            // bit 6 RF_ON, but they name output bits 0 to 2 or 0 to 4 differently. Any other
            // character leaves both tables empty after the clears above.
            if (PIN[8] == '5')
            {
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == 'C')
            {
                InputLatchEntries[6] = "RF_ON";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

    }
}
