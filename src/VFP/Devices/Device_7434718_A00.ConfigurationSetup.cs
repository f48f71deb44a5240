/*
 * Fills the device's lookup tables of control modes, ignition modes, input and output latch labels
 * and logic register addresses, each shaped by Features flags or by characters of PIN.
 * SetupConfigurationVariables runs the four builders in a fixed order. Each builder clears its own
 * table before adding, so calling it again replaces the contents rather than appending. The
 * builders are virtual, so a derived device can replace any single table and keep the others.
 */
using VFP;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.AutoRun;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

// ReSharper disable All

namespace VFP.Devices
{
	partial class Device_7434718_A00
	{
		/// <summary>
		/// Runs control modes, ignition modes, latch entries and logic registers in that order; no
		/// builder reads another's table, so the order changes nothing here.
		/// </summary>
		protected override void SetupConfigurationVariables()
		{
			SetupControlModes();
			SetupIgnitionModes();
			SetupLatchEntries();
			SetupLogicRegisters();
		}	

		/// <summary>
		/// Every key is a distinct power of two: 2 and 4 are always present, and 16 and 32 only
		/// when the matching feature is on. With neither feature on the table has two entries; with
		/// both it has four.
		/// </summary>
		protected virtual void SetupControlModes()
		{
			// The Clear call keeps a repeat run from adding Host again to a table that already
			// holds it.
			ControlModes.Clear();
			ControlModes.Add((byte)2, @"Host");
			ControlModes.Add((byte)4, @"User");
			if (Features.DeviceNet)
			{
				ControlModes.Add((byte)16, @"DeviceNet");
			}
			if (Features.EtherCAT)
			{
				ControlModes.Add((byte)32, @"EtherCAT");
			}
		}	

		/// <summary>
		/// Keys 0 to 2 are always present, so the table holds three modes, or four when
		/// Features.FastIgnition adds key 3.
		/// </summary>
		protected virtual void SetupIgnitionModes()
		{
			IgnitionModes.Clear();			
			IgnitionModes.Add(0, @"Fixed");
			IgnitionModes.Add(1, @"Variable");
			IgnitionModes.Add(2, @"Scan");
			if (Features.FastIgnition)
			{
				IgnitionModes.Add(3, @"Fast");
			}
		}		
		
		/// <summary>
		/// Both latch tables are cleared together, so labels left over from a previous PIN never
		/// survive.
		/// </summary>
		protected virtual void SetupLatchEntries()
		{
			InputLatchEntries.Clear();
			OutputLatchEntries.Clear();
		
			// Only the character at PIN[8] picks the label set. If it matches none of 2, 3, 5, 9,
			// C or D, both tables stay empty.
			if (PIN[8] == '2')
			{
				// Indices are sparse: here input 6 is set but inputs 3 to 5 are not, so code
				// reading these tables must allow for missing positions.
				InputLatchEntries[0] = @"RF On Enabled";
				InputLatchEntries[1] = @"BIAS_PWR_REG";
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"CEX_LOCK";
			}
			else if (PIN[8] == '3')
			{
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"CEX_LOCK";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == '5')
			{
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"FAULT";
				OutputLatchEntries[1] = @"RF_ON_STATUS";
				OutputLatchEntries[2] = @"OVERTEMP";

			}
			else if (PIN[8] == '9')
			{
				InputLatchEntries[1] = @"BIAS_PWR_REG";
				InputLatchEntries[2] = @"FWD_LOAD_REG";
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"OUT_OF_SETPOINT";
				OutputLatchEntries[1] = @"OVERTEMP";
				OutputLatchEntries[2] = @"FAULT";
				OutputLatchEntries[3] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == 'C')
			{
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = @"NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = @"MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = @"NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}
			else if (PIN[8] == 'D')
			{
				InputLatchEntries[1] = @"VAR_FIXED_FREQ";
				InputLatchEntries[6] = @"RF On Status";
				
				OutputLatchEntries[0] = @"MODULE_STATUS_GREEN";
				OutputLatchEntries[1] = @"NETWORK_STATUS_GREEN";
				OutputLatchEntries[2] = @"MODULE_STATUS_AMBER";
				OutputLatchEntries[3] = @"NETWORK_STATUS_AMBER";
				OutputLatchEntries[4] = @"RF_ON_STATUS";
			}			
		}

		/// <summary>
		/// Keys are 32-bit register addresses and values are display names. The seven base entries
		/// are always added in the order listed, not sorted by address.
		/// </summary>
		protected virtual void SetupLogicRegisters()
		{
			LogicRegisters.Clear();
			LogicRegisters.Add(0x60010000u,                   "Motherboard FPGA (BCLK)");
			LogicRegisters.Add(0x60030000u,                   "Motherboard FPGA (ADC)");
			LogicRegisters.Add(0x60040000u,                   "Motherboard FPGA (DAC)");
			LogicRegisters.Add(0x60060000u,                   "Motherboard FPGA (RFCLK)");
			LogicRegisters.Add(0x60070000u,                   "Motherboard FPGA (DDS)");
			LogicRegisters.Add(0x60020000u,                   "User Card PLD");
			LogicRegisters.Add(0xF0000000u,                   "CPU Module FPGA");
			// Com Slot entries are skipped only when both PIN[5] and PIN[6] are '0'. For example,
			// PIN[5]='0' and PIN[6]='1' gives nine entries, while '0' and '0' gives seven.
			if (PIN[5] != '0' || PIN[6] != '0')
			{
				LogicRegisters.Add(0x60050000u,               "Com Slot FPGA");
				LogicRegisters.Add(0x60058000u,               "Com Slot PLD");
			}
		}
		

		/// <summary>
		/// Each device instance starts with this flag false, and the setup methods above neither
		/// read nor change it.
		/// </summary>
		public bool UseTimedSnapshotForLogging { get; set; } = false;
	}
}
