/*
 * Reads logs, statistics, calibration values, temperatures and status from the device over the AE
 * bus. Each method builds an AEBusCmdData with a command number, an optional SubCommand and
 * argument words or bytes, then runs it through Comm.Execute. On a nonzero result it returns that
 * code at once. On success it decodes ReceivedData at fixed byte offsets into the ref or out
 * parameters. Paged reads keep requesting pages until they reach the last-page index found in
 * bytes 2–3 of each reply. Besides the connection, the methods share the
 * systemStatisticsDescriptions cache, the RegulationMode field written by GetSnapshot, and
 * DDSClockFrequency, which the sweep log uses.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Text;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
	internal partial class Device_7434652_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
	{
		/// <summary>
		/// Builds the log selected by word 0 of command 207/24. It fetches every page, joins their
		/// payloads into one byte list and splits that list into entries at 0xFF bytes. The
		/// caller's list is cleared first, so a failed page read returns the error code with
		/// logEntries empty. Success returns 0.
		/// </summary>
		public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
		{
			// Page starts at 0, and the do-while always requests at least that page. lastPage is
			// overwritten by every reply, so the device decides how many pages follow.
			ushort page = 0;
			ushort lastPage = 0;
			logEntries.Clear();
			List<byte> list = new List<byte>();
			do
			{
				AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
				aEBusCmdData.SubCommand = 24;
				// The first word selects the log; GetCommunicationLogContents sends 1 here instead
				// of 0.
				aEBusCmdData.WriteUShort(0);
				aEBusCmdData.WriteUShort(page);
				int result = Comm.Execute(aEBusCmdData, true);
				if (result != 0)
				{
					return result;
				}
				// Bytes 2–3 of each reply give the index of the last page. For example, a reply
				// reporting 2 leads to pages 0, 1 and 2 being fetched.
				lastPage = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
				// The first six bytes of each page are a header and are skipped; only the bytes
				// after them are appended, in page order.
				for (int i = 6; i < aEBusCmdData.ReceivedDataLength; i++)
				{
					list.Add(aEBusCmdData.ReceivedData[i]);
				}
				page++;
			}
			while (page <= lastPage);
			// Each entry runs from one 0xFF marker up to the next one. For bytes FF a b FF c, the
			// first search starts at index 1 and finds 3, giving entry (0,3) = FF a b. The second
			// search starts at 4, finds nothing, and the tail (3,2) = FF c becomes the last entry.
			// An empty list yields no entries.
			int start = 0;
			int end = 0;
			logEntries.Clear();
			while (list.Count > 0)
			{
				// Searching from start+1 keeps the marker at start inside the current entry. Any
				// found index is therefore at least 1, so the test against 0 only separates a hit
				// from IndexOf's -1.
				if ((end = list.IndexOf(byte.MaxValue, start + 1)) > 0)
				{
					logEntries.Add(new DataLogEntry(list, start, end - start));
				}
				else
				{
					// The tail after the last marker becomes the final entry.
					logEntries.Add(new DataLogEntry(list, start, list.Count - start));
					break;
				}
				start = end;
			}
			return 0;
		}

		/// <summary>
		/// Same paging and 0xFF splitting as GetInternalDataLogContents, but with log selector 1 in
		/// the first request word.
		/// </summary>
		public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
		{
			ushort page = 0;
			ushort lastPage = 0;
			logEntries.Clear();
			List<byte> list = new List<byte>();
			do
			{
				AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
				aEBusCmdData.SubCommand = 24;
				aEBusCmdData.WriteUShort(1);
				aEBusCmdData.WriteUShort(page);
				int result = Comm.Execute(aEBusCmdData, true);
				if (result != 0)
				{
					return result;
				}
				lastPage = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
				for (int i = 6; i < aEBusCmdData.ReceivedDataLength; i++)
				{
					list.Add(aEBusCmdData.ReceivedData[i]);
				}
				page++;
			}
			while (page <= lastPage);
			int start = 0;
			int end = 0;
			logEntries.Clear();
			while (list.Count > 0)
			{
				// As in the internal log, each chunk starts at its own 0xFF marker and the tail
				// after the last marker becomes the final entry.
				if ((end = list.IndexOf(byte.MaxValue, start + 1)) > 0)
				{
					logEntries.Add(new DataLogEntry(list, start, end - start));
				}
				else
				{
					logEntries.Add(new DataLogEntry(list, start, list.Count - start));
					break;
				}
				start = end;
			}
			return 0;
		}

		/// <summary>
		/// Command 207/25 with a zero argument word; the status is the first 16-bit word of the
		/// reply.
		/// </summary>
		public virtual int GetRFDriveStatus(ref ushort RfDriveStatus)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 25;
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			RfDriveStatus = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Reads only one page per call, so the caller walks the pages using the returned lastPage.
		/// entries is cleared only after a successful reply, so on failure the caller's list keeps
		/// its previous contents.
		/// </summary>
		public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 27;
			aEBusCmdData.WriteUShort(page);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			lastPage = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
			// Bytes 4–5 hold the payload length in bytes. Adding 6 turns it into the end offset in
			// the buffer, because records start right after the six-byte header.
			ushort dataEnd = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 4);
			dataEnd += 6;
			int i = 6;
			entries.Clear();
			// Each record is 8 bytes: a 32-bit frequency word, a signed 16-bit amplitude and a
			// 16-bit forward power.
			while (i < dataEnd)
			{
				// Converts the 32-bit word to a frequency as word × DDSClockFrequency / 2^32,
				// adding 2^31 first so the division rounds to nearest. Example: word 0x40000000
				// with a clock of 100,000,000 gives 25,000,000.5, which truncates to 25,000,000.
				long frequency = ((long)BitConverter.ToUInt32(aEBusCmdData.ReceivedData, i) * DDSClockFrequency + 2147483648L) / 4294967296L;
				// Treats the signed word as a fraction of 2^15, so 16384 becomes 0.5 and -32768
				// becomes -1.0.
				float relativeAmplitude = (float)(BitConverter.ToInt16(aEBusCmdData.ReceivedData, i + 4) / Math.Pow(2.0, 15.0));
				ushort forwardPower = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i + 6);
				entries.Add(new SweepLogEntry(frequency, relativeAmplitude, forwardPower));
				i += 8;
			}
			return result;
		}

		/// <summary>
		/// Command 207/29 sends the source followed by two zero words; the offset is the first
		/// reply word.
		/// </summary>
		public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 29;
			aEBusCmdData.WriteUShort(source);
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			offset = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 207/32 sends source and thermistor words. The correction is read as signed,
		/// unlike the unsigned CEX values around it.
		/// </summary>
		public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 32;
			aEBusCmdData.WriteUShort(Source);
			aEBusCmdData.WriteUShort(Thermistor);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			ResistanceCorrection = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 207/39 sends the FPGA selection and register offset; the register value is the
		/// first reply word.
		/// </summary>
		public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 39;
			aEBusCmdData.WriteUShort(fpgaSelection);
			aEBusCmdData.WriteUShort(offset);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			value = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 207/50 with only the source word; the scale factor is the first reply word.
		/// </summary>
		public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 50;
			aEBusCmdData.WriteUShort(source);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			scaleFactor = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 207/51 sends the source followed by two zero words, the same request shape as
		/// subcommand 29.
		/// </summary>
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 51;
			aEBusCmdData.WriteUShort(source);
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			value = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 207/249 with a zero argument word; the mode is the first reply word.
		/// </summary>
		public virtual int GetCalibrationMode(ref ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(207);
			aEBusCmdData.SubCommand = 249;
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			mode = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 208 takes the source and matrix as single bytes. The reply holds eight signed
		/// 16-bit values: real K11, K12, K21, K22 at offsets 0–6, then reactive K11 to K22 at
		/// offsets 8–14.
		/// </summary>
		public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(208);
			aEBusCmdData.WriteByte(source);
			aEBusCmdData.WriteByte(matrix);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			realK11 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			realK12 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 2);
			realK21 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 4);
			realK22 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 6);
			reacK11 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 8);
			reacK12 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 10);
			reacK21 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 12);
			reacK22 = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 14);
			return result;
		}

		/// <summary>
		/// The out parameters are zeroed before the call, so a failed read hands back zeros along
		/// with the error code. Command 212 returns address, rate and interface as the first three
		/// reply bytes.
		/// </summary>
		public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
		{
			address = 0;
			rate = 0;
			serialInterface = 0;
			AEBusCmdData aEBusCmdData = new AEBusCmdData(212);
			aEBusCmdData.WriteByte(serialPort);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			address = aEBusCmdData.ReceivedData[0];
			rate = aEBusCmdData.ReceivedData[1];
			serialInterface = aEBusCmdData.ReceivedData[2];
			return result;
		}

		/// <summary>
		/// Command 214 with byte 0 returns consecutive 16-bit codes. The bound ReceivedDataLength -
		/// 1 keeps i+1 in range, so an odd trailing byte is ignored. For example, a length of 5
		/// gives codes at offsets 0 and 2.
		/// </summary>
		public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
		{
			faultList.Clear();
			AEBusCmdData aEBusCmdData = new AEBusCmdData(214);
			aEBusCmdData.WriteByte(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			for (int i = 0; i < aEBusCmdData.ReceivedDataLength - 1; i += 2)
			{
				faultList.Add(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i));
			}
			return result;
		}

		/// <summary>
		/// Command 215 takes no arguments. The seven reply bytes are stored unconverted, from
		/// seconds through year. On failure Time stays at its default value.
		/// </summary>
		public virtual int GetTime(out RTC Time)
		{
			Time = default(RTC);
			AEBusCmdData aEBusCmdData = new AEBusCmdData(215);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			Time.Seconds = aEBusCmdData.ReceivedData[0];
			Time.Minutes = aEBusCmdData.ReceivedData[1];
			Time.Hours = aEBusCmdData.ReceivedData[2];
			Time.DayOfWeek = aEBusCmdData.ReceivedData[3];
			Time.Day = aEBusCmdData.ReceivedData[4];
			Time.Month = aEBusCmdData.ReceivedData[5];
			Time.Year = aEBusCmdData.ReceivedData[6];
			return result;
		}

		/// <summary>
		/// Picks the request by mode: command 222 when VFP_MODE is AE, otherwise 219. Both layouts
		/// share offsets 0–23, covering powers, setpoint, impedances, frequency and process status,
		/// and differ after that. Entries are written into the caller's dictionary, replacing any
		/// existing ones. ControlLoopStatus is only written in the AE branch, so in the other
		/// branch any earlier value stays.
		/// </summary>
		public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
		{
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				AEBusCmdData aEBusCmdData = new AEBusCmdData(222);
				int result = Comm.Execute(aEBusCmdData, true);
				if (result != 0)
				{
					return result;
				}
				snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
				Array.Copy(aEBusCmdData.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
				snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
				Array.Copy(aEBusCmdData.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
				snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
				Array.Copy(aEBusCmdData.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
				snapshotValues[SnapshotVars.Setpoint] = new byte[2];
				Array.Copy(aEBusCmdData.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
				snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
				Array.Copy(aEBusCmdData.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
				snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
				Array.Copy(aEBusCmdData.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
				snapshotValues[SnapshotVars.Frequency] = new byte[4];
				Array.Copy(aEBusCmdData.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
				snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
				Array.Copy(aEBusCmdData.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
				snapshotValues[SnapshotVars.OutputOn] = new byte[1];
				// OutputOn is bit 5 of the first process-status byte. For example, 0x20 gives 1
				// and 0x1F gives 0.
				snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
				snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
				// In this layout, control loop status sits at offsets 26–27, after the process
				// status. Bytes 24–25 are not split out.
				Array.Copy(aEBusCmdData.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
				// The RegulationMode buffer is two bytes long, but only one byte is copied, so its
				// second byte stays 0.
				snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
				Array.Copy(aEBusCmdData.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
				// Updates the device's RegulationMode from the snapshot. Only this AE branch does
				// so.
				RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
				snapshotValues[SnapshotVars.ControlMode] = new byte[1];
				Array.Copy(aEBusCmdData.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);
				// Full keeps the whole reply, so consumers can read fields that are not split out
				// above.
				snapshotValues[SnapshotVars.Full] = new byte[aEBusCmdData.ReceivedDataLength];
				Array.Copy(aEBusCmdData.ReceivedData, snapshotValues[SnapshotVars.Full], aEBusCmdData.ReceivedDataLength);
			}
			else
			{
				// In the non-AE layout, regulation mode and control mode follow the process status
				// directly at offsets 24 and 25, and there is no control loop status field.
				AEBusCmdData aEBusCmdData2 = new AEBusCmdData(219);
				int result = Comm.Execute(aEBusCmdData2, true);
				if (result != 0)
				{
					return result;
				}
				snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
				Array.Copy(aEBusCmdData2.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
				snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
				Array.Copy(aEBusCmdData2.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
				snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
				Array.Copy(aEBusCmdData2.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
				snapshotValues[SnapshotVars.Setpoint] = new byte[2];
				Array.Copy(aEBusCmdData2.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
				snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
				Array.Copy(aEBusCmdData2.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
				snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
				Array.Copy(aEBusCmdData2.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
				snapshotValues[SnapshotVars.Frequency] = new byte[4];
				Array.Copy(aEBusCmdData2.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
				snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
				Array.Copy(aEBusCmdData2.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
				snapshotValues[SnapshotVars.OutputOn] = new byte[1];
				snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
				snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
				Array.Copy(aEBusCmdData2.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
				snapshotValues[SnapshotVars.ControlMode] = new byte[1];
				Array.Copy(aEBusCmdData2.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
				snapshotValues[SnapshotVars.Full] = new byte[aEBusCmdData2.ReceivedDataLength];
				Array.Copy(aEBusCmdData2.ReceivedData, snapshotValues[SnapshotVars.Full], aEBusCmdData2.ReceivedDataLength);
			}
			return 0;
		}

		/// <summary>
		/// Command 220 with selector 0 and page 0 reads a single page. The array is replaced with
		/// one 32-bit value per four reply bytes, and any leftover bytes are dropped.
		/// </summary>
		public virtual int GetSystemStats(ref uint[] stats)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			stats = new uint[aEBusCmdData.ReceivedDataLength / 4];
			for (int i = 0; i < stats.Length; i++)
			{
				stats[i] = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, i * 4);
			}
			return result;
		}

		/// <summary>
		/// Command 220 selector 1, paged. Each reply has the last page at bytes 2–3 and the entry
		/// count at 4–5, followed by 6-byte entries from offset 6: a 16-bit code, then a 32-bit
		/// count. For example, entry 1 reads its code at 12 and its count at 14. A new list is
		/// assigned up front, so a failure partway leaves the caller holding the pages read so far.
		/// </summary>
		public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
		{
			faultStats = new List<Tuple<ushort, uint>>();
			ushort page = 0;
			ushort lastPage = 0;
			ushort entryCount = 0;
			int offset = 0;
			int result = 0;
			do
			{
				AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
				aEBusCmdData.WriteUShort(1);
				aEBusCmdData.WriteUShort(page);
				result = Comm.Execute(aEBusCmdData, true);
				if (result != 0)
				{
					return result;
				}
				lastPage = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
				entryCount = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 4);
				for (int i = 0; i < entryCount; i++)
				{
					offset = (i + 1) * 6;
					faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, offset), BitConverter.ToUInt32(aEBusCmdData.ReceivedData, offset + 2)));
				}
				page++;
			}
			while (page <= lastPage);
			return result;
		}

		/// <summary>
		/// Same paged decoding as GetFaultStats, using selector 2.
		/// </summary>
		public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
		{
			warningStats = new List<Tuple<ushort, uint>>();
			ushort page = 0;
			ushort lastPage = 0;
			ushort entryCount = 0;
			int offset = 0;
			int result = 0;
			do
			{
				AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
				aEBusCmdData.WriteUShort(2);
				aEBusCmdData.WriteUShort(page);
				result = Comm.Execute(aEBusCmdData, true);
				if (result != 0)
				{
					return result;
				}
				lastPage = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
				entryCount = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 4);
				for (int i = 0; i < entryCount; i++)
				{
					offset = (i + 1) * 6;
					warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, offset), BitConverter.ToUInt32(aEBusCmdData.ReceivedData, offset + 2)));
				}
				page++;
			}
			while (page <= lastPage);
			return result;
		}

		/// <summary>
		/// Command 220 selector 3 returns two 12-byte blocks, RF at offset 0 and DC at offset 12.
		/// Each block has a signed 32-bit temperature, then time bytes decoded by
		/// ByteTools.BCDByteToInt. Within a block these are: +4 sub-second, +5 second, +6 minute,
		/// +7 hour, +9 day, +10 month, +11 year. Bytes +8 are not read.
		/// </summary>
		public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
			aEBusCmdData.WriteUShort(3);
			aEBusCmdData.WriteUShort(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			rfMaxTemp = BitConverter.ToInt32(aEBusCmdData.ReceivedData, 0);
			rfYear = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[11]);
			rfMonth = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[10]);
			rfDay = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[9]);
			rfHour = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[7]);
			rfMinute = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[6]);
			rfSecond = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[5]);
			// The sub-second byte is multiplied by 10 to give milliseconds, so a decoded 45
			// becomes 450.
			rfMilli = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[4]) * 10;
			dcMaxTemp = BitConverter.ToInt32(aEBusCmdData.ReceivedData, 12);
			dcYear = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[23]);
			dcMonth = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[22]);
			dcDay = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[21]);
			dcHour = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[19]);
			dcMinute = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[18]);
			dcSecond = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[17]);
			dcMilli = ByteTools.BCDByteToInt(aEBusCmdData.ReceivedData[16]) * 10;
			return result;
		}

		/// <summary>
		/// Looks up the description in systemStatisticsDescriptions first and only queries the
		/// device on a miss. Only successful reads are stored, so a failed lookup is retried on the
		/// next call.
		/// </summary>
		public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
		{
			if (systemStatisticsDescriptions.ContainsKey(index))
			{
				description = systemStatisticsDescriptions[index];
				return 0;
			}
			AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
			// Same request as GetIndividualSystemStatistic. The first 8 characters of the decoded
			// text, which cover the reply's header fields, are removed to leave just the
			// description.
			aEBusCmdData.WriteUShort(4);
			aEBusCmdData.WriteUShort(index);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			description = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 0, aEBusCmdData.ReceivedDataLength);
			description = description.Substring(8);
			systemStatisticsDescriptions[index] = description;
			return result;
		}

		/// <summary>
		/// Same selector-4 request, but not cached. A reply shorter than 8 bytes returns -1 before
		/// any output is touched. Otherwise the last index comes from bytes 2–3, the value from
		/// 4–7, and the text from byte 8 onward.
		/// </summary>
		public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
			aEBusCmdData.WriteUShort(4);
			aEBusCmdData.WriteUShort(index);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			if (aEBusCmdData.ReceivedDataLength < 8)
			{
				return -1;
			}
			lastIndex = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
			value = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 4);
			description = Encoding.Default.GetString(aEBusCmdData.ReceivedData, 8, aEBusCmdData.ReceivedDataLength - 8);
			return result;
		}

		/// <summary>
		/// Requests statistic index 1 and reports its reply's last-index field, at bytes 2–3, as
		/// the count.
		/// </summary>
		public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(220);
			aEBusCmdData.WriteUShort(4);
			aEBusCmdData.WriteUShort(1);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			StatisticsCount = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
			return result;
		}

		/// <summary>
		/// Command 223 with selector 1 reads fault codes, decoding them as 16-bit pairs just like
		/// GetMaskedFaultCodeList.
		/// </summary>
		public virtual int GetFaultCodeList(ref List<ushort> faultList)
		{
			faultList.Clear();
			AEBusCmdData aEBusCmdData = new AEBusCmdData(223);
			aEBusCmdData.WriteByte(1);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			for (int i = 0; i < aEBusCmdData.ReceivedDataLength - 1; i += 2)
			{
				faultList.Add(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i));
			}
			return result;
		}

		/// <summary>
		/// Command 223 with selector 2 reads warning codes, decoded the same way as the fault list.
		/// </summary>
		public virtual int GetWarningCodeList(ref List<ushort> warningList)
		{
			warningList.Clear();
			AEBusCmdData aEBusCmdData = new AEBusCmdData(223);
			aEBusCmdData.WriteByte(2);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			for (int i = 0; i < aEBusCmdData.ReceivedDataLength - 1; i += 2)
			{
				warningList.Add(BitConverter.ToUInt16(aEBusCmdData.ReceivedData, i));
			}
			return result;
		}

		/// <summary>
		/// Command 228 reads a signed 16-bit temperature for the item byte sent. This method uses
		/// item 0, while the water-in and water-out methods below use 1 and 2.
		/// </summary>
		public virtual int GetColdplateTemperature(ref short coldplateTemp)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
			aEBusCmdData.WriteByte(0);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			coldplateTemp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Generic form of the command 228 reads: the caller chooses the item number.
		/// </summary>
		public virtual int GetItemTemperature(byte itemNum, ref short temp)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
			aEBusCmdData.WriteByte(itemNum);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		public virtual int GetWaterInThermistorTemperature(ref short temp)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
			aEBusCmdData.WriteByte(1);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		public virtual int GetWaterOutThermistorTemperature(ref short temp)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(228);
			aEBusCmdData.WriteByte(2);
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			temp = BitConverter.ToInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		/// <summary>
		/// Command 248 carries no argument words. Subcommands 1 and 2 return 32-bit step limits,
		/// and subcommand 3 returns a 16-bit gain.
		/// </summary>
		public virtual int GetFrequencyStepMinimum(ref uint min)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
			aEBusCmdData.SubCommand = 1;
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			min = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		public virtual int GetFrequencyStepMaximum(ref uint max)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
			aEBusCmdData.SubCommand = 2;
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			max = BitConverter.ToUInt32(aEBusCmdData.ReceivedData, 0);
			return result;
		}

		public virtual int GetStepUpGain(ref ushort gain)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(248);
			aEBusCmdData.SubCommand = 3;
			int result = Comm.Execute(aEBusCmdData, true);
			if (result != 0)
			{
				return result;
			}
			gain = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 0);
			return result;
		}
	}
}
