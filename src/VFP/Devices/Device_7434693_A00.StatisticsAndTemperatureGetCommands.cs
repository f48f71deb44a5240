/*
 * Reads diagnostic data from the device over the bus: a snapshot of power, impedance, frequency
 * and status fields, lifetime statistics, fault and warning histories, peak coldplate temperatures
 * with timestamps, PIN strings, active fault and warning codes, and live temperatures. Apart from
 * cached description lookups, each method builds one AEBusCmdData from a command byte and its
 * arguments, runs it through Comm.Execute, and returns any nonzero status. Otherwise it decodes
 * fixed offsets of ReceivedData into its ref outputs. The statistics calls share command 0xDC and
 * choose an operation with their first ushort, and the fault and warning history readers page
 * through that command by index. GetSnapshot also updates RegulationMode and State0RegulationMode,
 * and GetSystemStatisticsDefinition fills systemStatisticsDescriptions so repeat lookups skip the
 * bus.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AECommLibrary;

namespace VFP.Devices
{
	partial class Device_7434693_A00
	{
		/// <summary>
		/// Fills snapshotValues with raw byte slices of one snapshot reply; nothing is scaled here.
		/// Entries are overwritten, so the caller's dictionary must already exist. The two modes
		/// use different commands and offsets, and ControlLoopStatus is set only in ALTEVEL mode.
		/// </summary>
		public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
		{
			if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
			{
				AEBusCmdData aeCommand = new AEBusCmdData(0xDE);
				// A nonzero status leaves every dictionary entry as it was, because no slice is
				// written before this check.
				int status = Comm.Execute(aeCommand, true);
				if (status != 0)
					return status;

				snapshotValues[SnapshotVars.ForwardPower] = new byte[] { aeCommand.ReceivedData[0], aeCommand.ReceivedData[1] };
				snapshotValues[SnapshotVars.ReflectedPower] = new byte[] { aeCommand.ReceivedData[2], aeCommand.ReceivedData[3] };
				snapshotValues[SnapshotVars.DeliveredPower] = new byte[] { aeCommand.ReceivedData[4], aeCommand.ReceivedData[5] };
				snapshotValues[SnapshotVars.Setpoint] = new byte[] { aeCommand.ReceivedData[6], aeCommand.ReceivedData[7] };
				snapshotValues[SnapshotVars.RealImpedance] = new byte[] { aeCommand.ReceivedData[8], aeCommand.ReceivedData[9], aeCommand.ReceivedData[10], aeCommand.ReceivedData[11] };
				snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[] { aeCommand.ReceivedData[12], aeCommand.ReceivedData[13], aeCommand.ReceivedData[14], aeCommand.ReceivedData[15] };
				snapshotValues[SnapshotVars.Frequency] = new byte[] { aeCommand.ReceivedData[16], aeCommand.ReceivedData[17], aeCommand.ReceivedData[18], aeCommand.ReceivedData[19] };
				// Bytes 22 and 23 of the 0xDE reply are skipped, so the State0 block starts at 24.
				snapshotValues[SnapshotVars.RegulationMode] = new byte[] { aeCommand.ReceivedData[20], aeCommand.ReceivedData[21] };
				// Only the first byte of the two-byte field is kept in RegulationMode, and the
				// same holds for State0RegulationMode below.
				RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
				snapshotValues[SnapshotVars.State0ForwardPower] = new byte[] { aeCommand.ReceivedData[24], aeCommand.ReceivedData[25] };
				snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[] { aeCommand.ReceivedData[26], aeCommand.ReceivedData[27] };
				snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[] { aeCommand.ReceivedData[28], aeCommand.ReceivedData[29] };
				snapshotValues[SnapshotVars.State0Setpoint] = new byte[] { aeCommand.ReceivedData[30], aeCommand.ReceivedData[31] };
				snapshotValues[SnapshotVars.State0RealImpedance] = new byte[] { aeCommand.ReceivedData[32], aeCommand.ReceivedData[33], aeCommand.ReceivedData[34], aeCommand.ReceivedData[35] };
				snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[] { aeCommand.ReceivedData[36], aeCommand.ReceivedData[37], aeCommand.ReceivedData[38], aeCommand.ReceivedData[39] };
				snapshotValues[SnapshotVars.State0Frequency] = new byte[] { aeCommand.ReceivedData[40], aeCommand.ReceivedData[41], aeCommand.ReceivedData[42], aeCommand.ReceivedData[43] };
				snapshotValues[SnapshotVars.State0RegulationMode] = new byte[] { aeCommand.ReceivedData[44], aeCommand.ReceivedData[45] };
				State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
				snapshotValues[SnapshotVars.ProcessStatus] = new byte[] { aeCommand.ReceivedData[46], aeCommand.ReceivedData[47], aeCommand.ReceivedData[48], aeCommand.ReceivedData[49] };
				// OutputOn is bit 5 of the first ProcessStatus byte, so a byte of 0x20 or 0x3F
				// gives 1 and 0x1F gives 0.
				snapshotValues[SnapshotVars.OutputOn] = new byte[] { (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01) };
				snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[] { aeCommand.ReceivedData[52], aeCommand.ReceivedData[53] };
				// Bytes 50, 51 and 54 are not mapped to any field, but they still reach callers
				// through the Full entry.
				snapshotValues[SnapshotVars.ControlMode] = new byte[] { aeCommand.ReceivedData[55] };

				// Full is a copy of the whole reply, sized by ReceivedDataLength, so callers can
				// decode fields this method does not split out.
				snapshotValues[SnapshotVars.Full] = new byte[aeCommand.ReceivedDataLength];
				Array.Copy(aeCommand.ReceivedData, snapshotValues[SnapshotVars.Full], aeCommand.ReceivedDataLength);
                return 0;
			}
			else
			{
				// In non-ALTEVEL mode the snapshot comes from command 0xDB with argument 7, and
				// every field sits at a different offset than in the 0xDE reply.
				AEBusCmdData aeCommand = new AEBusCmdData(0xDB);
				aeCommand.WriteByte(7);
				int status = Comm.Execute(aeCommand, true);
				if (status != 0)
					return status;

				// In this reply bytes 0, 1, 10 and 11 are skipped, which shifts the fields by two
				// and then by four compared with the 0xDE layout.
				snapshotValues[SnapshotVars.ForwardPower] = new byte[] { aeCommand.ReceivedData[2], aeCommand.ReceivedData[3] };
				snapshotValues[SnapshotVars.ReflectedPower] = new byte[] { aeCommand.ReceivedData[4], aeCommand.ReceivedData[5] };
				snapshotValues[SnapshotVars.DeliveredPower] = new byte[] { aeCommand.ReceivedData[6], aeCommand.ReceivedData[7] };
				snapshotValues[SnapshotVars.Setpoint] = new byte[] { aeCommand.ReceivedData[8], aeCommand.ReceivedData[9] };
				snapshotValues[SnapshotVars.RealImpedance] = new byte[] { aeCommand.ReceivedData[12], aeCommand.ReceivedData[13], aeCommand.ReceivedData[14], aeCommand.ReceivedData[15] };
				snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[] { aeCommand.ReceivedData[16], aeCommand.ReceivedData[17], aeCommand.ReceivedData[18], aeCommand.ReceivedData[19] };
				snapshotValues[SnapshotVars.Frequency] = new byte[] { aeCommand.ReceivedData[20], aeCommand.ReceivedData[21], aeCommand.ReceivedData[22], aeCommand.ReceivedData[23] };
				snapshotValues[SnapshotVars.RegulationMode] = new byte[] { aeCommand.ReceivedData[24], aeCommand.ReceivedData[25] };
				RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
				snapshotValues[SnapshotVars.State0ForwardPower] = new byte[] { aeCommand.ReceivedData[26], aeCommand.ReceivedData[27] };
				snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[] { aeCommand.ReceivedData[28], aeCommand.ReceivedData[29] };
				snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[] { aeCommand.ReceivedData[30], aeCommand.ReceivedData[31] };
				snapshotValues[SnapshotVars.State0Setpoint] = new byte[] { aeCommand.ReceivedData[32], aeCommand.ReceivedData[33] };
				// Bytes 34 and 35 are skipped here, so the State0 impedance fields start at 36.
				snapshotValues[SnapshotVars.State0RealImpedance] = new byte[] { aeCommand.ReceivedData[36], aeCommand.ReceivedData[37], aeCommand.ReceivedData[38], aeCommand.ReceivedData[39] };
				snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[] { aeCommand.ReceivedData[40], aeCommand.ReceivedData[41], aeCommand.ReceivedData[42], aeCommand.ReceivedData[43] };
				snapshotValues[SnapshotVars.State0Frequency] = new byte[] { aeCommand.ReceivedData[44], aeCommand.ReceivedData[45], aeCommand.ReceivedData[46], aeCommand.ReceivedData[47] };
				snapshotValues[SnapshotVars.State0RegulationMode] = new byte[] { aeCommand.ReceivedData[48], aeCommand.ReceivedData[49] };
				State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];
				snapshotValues[SnapshotVars.ProcessStatus] = new byte[] { aeCommand.ReceivedData[50], aeCommand.ReceivedData[51], aeCommand.ReceivedData[52], aeCommand.ReceivedData[53] };
				snapshotValues[SnapshotVars.OutputOn] = new byte[] { (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01) };
				// ControlLoopStatus is never written in this branch, so the dictionary keeps
				// whatever entry it held before the call.
				snapshotValues[SnapshotVars.ControlMode] = new byte[] { aeCommand.ReceivedData[54] };

				snapshotValues[SnapshotVars.Full] = new byte[aeCommand.ReceivedDataLength];
				Array.Copy(aeCommand.ReceivedData, snapshotValues[SnapshotVars.Full], aeCommand.ReceivedDataLength);

                return 0;
			}
        }

		/// <summary>
		/// Reads the whole statistics block with 0xDC operation 0 and returns it as consecutive
		/// 32-bit values.
		/// </summary>
		public virtual int GetSystemStatistics(ref uint[] stats)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xDC);
            aeCommand.WriteUShort(0); // Operation - Read Statistics
			aeCommand.WriteUShort(0); // Size - Not used when reading
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			// Trailing bytes that do not fill four are dropped; an 18-byte reply gives four
			// values.
			stats = new uint[aeCommand.ReceivedDataLength / 4];
			for (int i = 0; i < stats.Length; ++i)
			{
				// BitConverter reads in host byte order, so the reply bytes are taken as
				// little-endian on common platforms.
				stats[i] = BitConverter.ToUInt32(aeCommand.ReceivedData, i * 4);
			}

			return status;
		}

		/// <summary>
		/// Collects fault history as pairs of code and 32-bit value, paging through 0xDC operation
		/// 1 until the page index passes the last index the device reports.
		/// </summary>
		public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
		{
			faultStats = new List<Tuple<ushort, uint>>();
			ushort curIndex = 0; //Start at zero
			ushort lastIndex = 0;
			ushort count = 0;
			int faultStartPosn = 0;
			int status = 0;

			do
			{
				AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
				aeCommand.WriteUShort(1); // Operation - Read Faults
				aeCommand.WriteUShort(curIndex); // Start index
				status = Comm.Execute(aeCommand, true);
				if (status != 0)
					return status;

				// Each reply holds the last page index at offset 2 and the entry count of this
				// page at offset 4, and both are read again on every page.
				lastIndex = BitConverter.ToUInt16(aeCommand.ReceivedData, 2);
				count = BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

				//Extract Fault Codes
				for (int i = 0; i < count; ++i)
				{
					// Entries are six bytes each, a ushort code and then a uint value; with a
					// count of 2 they sit at bytes 6 to 11 and 12 to 17.
					faultStartPosn = (i + 1) * 6; //+1 One to ignore error codecurrIndex
					var fault = new Tuple<ushort, uint>(BitConverter.ToUInt16(aeCommand.ReceivedData, faultStartPosn),
														BitConverter.ToUInt32(aeCommand.ReceivedData, faultStartPosn + 2));
					faultStats.Add(fault);
				}
				// Pages are requested in order 0, 1, 2 and so on, and entries are appended across
				// pages in that order.
				++curIndex;
			} while (curIndex <= lastIndex);

			return status;
		}

		/// <summary>
		/// Works the same way as GetFaultStats but uses operation 2, so warnings come back as the
		/// same code and value pairs.
		/// </summary>
		public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
		{
			warningStats = new List<Tuple<ushort, uint>>();
			ushort curIndex = 0; //Start at zero
			ushort lastIndex = 0;
			ushort count = 0;
			int warningStartPosn = 0;
			int status = 0;

			do
			{
				AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
				aeCommand.WriteUShort(2); // Operation - Read warnings
				aeCommand.WriteUShort(curIndex); // Start index
				status = Comm.Execute(aeCommand, true);
				if (status != 0)
					return status;

				lastIndex = BitConverter.ToUInt16(aeCommand.ReceivedData, 2);
				count = BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

				//Extract Warning Codes
				for (int i = 0; i < count; ++i)
				{
					warningStartPosn = (i + 1) * 6; //+1 One to ignore error codecurrIndex
					var warning = new Tuple<ushort, uint>(BitConverter.ToUInt16(aeCommand.ReceivedData, warningStartPosn),
														  BitConverter.ToUInt32(aeCommand.ReceivedData, warningStartPosn + 2));
					warningStats.Add(warning);
				}
				++curIndex;
			} while (curIndex <= lastIndex);

			return status;
		}

		/// <summary>
		/// Reply holds two 12-byte records, RF at 0 and DC at 12, each a 32-bit temperature
		/// followed by BCD timestamp bytes in reverse order.
		/// </summary>
		public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
															   ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
			aeCommand.WriteUShort(3);  // Operation - Read Max Coldplate Temperature Stats
			aeCommand.WriteUShort(0);  // Size - Not used when reading
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			rfMaxTemp = BitConverter.ToInt32(aeCommand.ReceivedData, 0);
			// Within each record the byte after the hour, offset 8 here and 20 for DC, is not
			// read.
			rfYear    = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[11]);
			rfMonth   = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[10]);
			rfDay     = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[9]);
			rfHour    = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[7]);
			rfMinute  = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[6]);
			rfSecond  = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[5]);
			// The decoded hundredths byte is scaled by ten to give milliseconds, so a decoded 45
			// becomes 450.
			rfMilli   = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[4]) * 10;

			dcMaxTemp = BitConverter.ToInt32(aeCommand.ReceivedData, 12);
			dcYear    = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[23]);
			dcMonth   = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[22]);
			dcDay     = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[21]);
			dcHour    = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[19]);
			dcMinute  = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[18]);
			dcSecond  = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[17]);
			dcMilli   = Tools.ByteTools.BCDByteToInt(aeCommand.ReceivedData[16]) * 10;

			return status;


		}

		/// <summary>
		/// Returns a cached description when one exists, and otherwise asks the device with
		/// operation 4 and stores the result under the same index.
		/// </summary>
		public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
		{
			if (systemStatisticsDescriptions.ContainsKey(index))
			{
				description = systemStatisticsDescriptions[index];
				return 0;
			}

			AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
			aeCommand.WriteUShort(4); // Operation - System Statistics Definition
			aeCommand.WriteUShort((ushort)index); // Start index
			int status = Comm.Execute(aeCommand, true);
			// A failed call is not cached, so the next call for that index asks the device again.
			if (status != 0)
				return status;

			description = Encoding.Default.GetString(aeCommand.ReceivedData, 0, aeCommand.ReceivedDataLength);
			// The reply begins with an eight-byte header, and here it is removed as the first
			// eight characters of the decoded text; a shorter reply makes Substring throw.
			description = (description.Substring(8)); //Remove current, last status index
			systemStatisticsDescriptions[index] = description;
			return status;
		}

		/// <summary>
		/// Uses the same operation 4 request as the definition lookup, but decodes the header
		/// fields as well as the text and never touches the cache.
		/// </summary>
		public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
			aeCommand.WriteUShort(4); // Operation - System Statistics Definition
			aeCommand.WriteUShort(index); // Start index

			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			// The reply needs eight header bytes before any field can be read; a shorter one
			// returns -1 and leaves every output unchanged.
			if (aeCommand.ReceivedDataLength < 8)
				return -1;

			lastIndex = BitConverter.ToUInt16(aeCommand.ReceivedData, 2);
			value = BitConverter.ToUInt32(aeCommand.ReceivedData, 4);
			description = Encoding.Default.GetString(aeCommand.ReceivedData, 8, aeCommand.ReceivedDataLength - 8);

			return status;
		}

		/// <summary>
		/// Sends operation 4 for index 1 and reports the header's last-index field at offset 2 as
		/// the count.
		/// </summary>
		public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xDC); //Msg ID
			aeCommand.WriteUShort(4); // Operation - System Statistics Definition
			aeCommand.WriteUShort(1); // Start index - 1 to get count

			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			StatisticsCount = BitConverter.ToUInt16(aeCommand.ReceivedData, 2);

			return status;
		}

		public virtual int GetPINNumber(ushort section, ref string pinNum)
		{
			// Command 0xDD returns a text identifier for the chosen section.
			AEBusCmdData aeCommand = new AEBusCmdData(0xDD);
			aeCommand.WriteUShort(section); // Section - 0: DSP Firmware PIN, 1: Motherboard FPGA PIn, ..., 4: RF Control FPGA 0

			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
			{
				// On failure the caller still gets a 31-character string of '0' characters instead
				// of an empty one.
				pinNum = new string('0', 31);
				return status;
			}

			// Embedded NUL characters are removed and the text is padded with spaces to at least
			// 31 characters, and longer text is kept whole.
			pinNum = Encoding.Default.GetString(aeCommand.ReceivedData, 0, aeCommand.ReceivedDataLength).Replace("\0", "").PadRight(31); ;
			return status;
		}

		public virtual int GetFaultCodeList(ref List<ushort> faultList)
		{
			// faultList is cleared in place, so the caller must pass an existing list, and it
			// stays empty if the call fails.
			faultList.Clear();
			AEBusCmdData aeCommand = new AEBusCmdData(0xDF);
			aeCommand.WriteByte(1); //get Fault codes
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			// Codes are read two bytes at a time while the index is below length minus one, so an
			// odd trailing byte is ignored; a 7-byte reply gives codes at 0, 2 and 4.
			int cnt = aeCommand.ReceivedDataLength - 1;
			for (int i = 0; i < cnt; i += 2)
			{
				faultList.Add(BitConverter.ToUInt16(aeCommand.ReceivedData, i));
			}

			return status;
		}

		/// <summary>
		/// Same as GetFaultCodeList with selector 2 for warnings, including the clear-first rule
		/// and the odd-byte handling.
		/// </summary>
		public virtual int GetWarningCodeList(ref List<ushort> warningList)
		{
			warningList.Clear();
			AEBusCmdData aeCommand = new AEBusCmdData(0xDF);
			aeCommand.WriteByte(2); //get Warning codes
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			int cnt = aeCommand.ReceivedDataLength - 1;
			for (int i = 0; i < cnt; i += 2)
			{
				warningList.Add(BitConverter.ToUInt16(aeCommand.ReceivedData, i));
			}

			return status;
		}

		/// <summary>
		/// Command 0xE4 takes a sensor selector byte, 0 for coldplate, 1 for water in and 2 for
		/// water out, and the signed 16-bit reading at offset 0 is returned without scaling.
		/// </summary>
		public virtual int GetColdplateTemperature(ref short coldplateTemp)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xE4);
			aeCommand.WriteByte(0); //Get current coldplate temperature
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			coldplateTemp = BitConverter.ToInt16(aeCommand.ReceivedData, 0);
			return status;
		}

		public virtual int GetWaterInThermistorTemperature(ref short temp)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xE4);
			aeCommand.WriteByte(1); //Get current Water In thermistor temperature
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			temp = BitConverter.ToInt16(aeCommand.ReceivedData, 0);
			return status;
		}

		public virtual int GetWaterOutThermistorTemperature(ref short temp)
		{
			AEBusCmdData aeCommand = new AEBusCmdData(0xE4);
			aeCommand.WriteByte(2); //Get current Water Out thermistor temperature
			int status = Comm.Execute(aeCommand, true);
			if (status != 0)
				return status;

			temp = BitConverter.ToInt16(aeCommand.ReceivedData, 0);
			return status;
		}
	}
}
