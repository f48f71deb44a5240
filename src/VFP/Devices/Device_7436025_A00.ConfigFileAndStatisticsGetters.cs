/*
 * Reads values from the generator over the AE bus. Each method builds an AEBusCmdData for one
 * command byte, usually 0xCF with a sub-command, writes its request words and runs it through
 * Comm.Execute. Fields are then decoded from ReceivedData at fixed byte offsets into ref or out
 * arguments, but only when the returned status is zero. A nonzero status is returned as is and
 * skips decoding, so outputs keep their prior values except where a method has reset them before
 * the command. Several readers work in pages (config error log, config file data, fault and
 * warning statistics), sending a start index and reading back where the next page begins. Apart
 * from Comm, the only member touched is RegulationMode, which GetSnapshot writes on every
 * successful read.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;

using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Statistics;
using VFP.Forms;


using VFP.Forms.Configuration.RTC;

using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;

using VFP.Forms.EasyButton;

using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;

using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;

namespace VFP.Devices //Generator Device
{
	#region 7436025 A00 Device Definition
	/// <summary>
	/// 7436025 A00 Device Definition
	/// </summary>
	internal partial class Device_7436025_A00 : AEDevice, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParameters, VFP.Forms.Configuration.Frequency.IGammaThreshold, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.ISweepParameters, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing, VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRamping, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain, VFP.Forms.Configuration.General.ISetpointChangeMaskTime, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditor32Bit, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Technical.DMA.IZynqRegisterSection, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
		VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeFinalOutput, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode, VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition, VFP.Forms.Statistics.IStatisticsSamplePulseMask, VFP.Forms.Statistics.IStatisticsSampleParams, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart,
		VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
	{
		
		#region 7436025 A00 Custom Code

		#region Thermistor Forms

		// Reads a signed 32-bit raw value for the chosen Source and returns it as a float scaled
		// down by 256.
		public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x21; 
			cmd.WriteUShort(Source);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			// The int is converted to float on assignment, so the two scaling steps below run in
			// float arithmetic.
			ThermistorDeltaTemperature = BitConverter.ToInt32(cmd.ReceivedData, 0);
			// Dividing by 0x10000 and then multiplying by 2^8 nets to dividing by 256. For
			// example, a raw 6400 gives 6400 / 65536 = 0.09765625, times 256 = 25.0.
			ThermistorDeltaTemperature /= (float)(0x010000);
			ThermistorDeltaTemperature *= (float)(Math.Pow(2, 8));
			return status;
		}

		#endregion

		#region DC Section Forms

		// Reads the DC voltage offset for Source. The reply is decoded by ByteTools over its whole
		// received length, using the same fixed-point arguments, 14 and 2, as GetDCCurrentOffset.
		public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x22; 
			cmd.WriteUShort(Source);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			OffsetValue = (float)(ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2));
			return status;
		}

		// Same request shape and decoding as GetDCVoltageOffset; only the sub-command differs.
		public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x23;
			cmd.WriteUShort(Source);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			OffsetValue = (float)(ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2));
			return status;
		}

		// The request payload is the FPGA selection word followed by the offset word. The register
		// value is taken from the first two reply bytes.
		public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x27;
			cmd.WriteUShort(fpgaSelection);
			cmd.WriteUShort(offset);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return status;
		}

        #endregion

        #region FAN

		// The ref parameter is named status, so the bus result is kept in comReturn and returned
		// separately. The single request word is always zero.
		public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x30;
            cmd.WriteUShort(0);

            int comReturn = Comm.Execute(cmd, true);
            if (comReturn != 0)
            {
                return comReturn;
            }
            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return comReturn;
        }

        #endregion

        #region Smoke Detector

        // Sends one zero request word. The reply carries two 16-bit readings: detector1 at bytes
        // 0–1 and detector2 at bytes 2–3.
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort(0);

            int comReturn = Comm.Execute(cmd, true);
            if (comReturn != 0)
            {
                return comReturn;
            }
            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return comReturn;
        }

        #endregion

        #region CEX Controls

        // Returns the first 16-bit word of the reply for the given source as the scale factor,
        // without any scaling.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(source);

            int comReturn = Comm.Execute(cmd, true);
            if (comReturn != 0)
            {
                return comReturn;
            }
            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return comReturn;
        }
		
		// Unlike the amplitude reader, the request is three words: source followed by two zero
		// words. Only the first reply word is returned.
		public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x33;
			cmd.WriteUShort(source);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);
			int comReturn = Comm.Execute(cmd, true);
			if (comReturn != 0)
			{
				return comReturn;
			}
			value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return comReturn;
		}

		#endregion CEX Controls
		
        #region Measured Data
		
		// Reads an unsigned 32-bit delay from reply bytes 0–3 and returns it raw.
		public virtual int GetActualMeasurementDelayTime(ref uint delay)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x34; 
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			return status;
		}
		
		// Raw 16-bit reading with no unit conversion. GetDCCurrent follows the same pattern with
		// sub-command 0x43.
		public virtual int GetDCVoltage(ref ushort voltage)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x42;
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			voltage = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return status;
		}

		public virtual int GetDCCurrent(ref ushort current)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0x43; 
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			current = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return status;
		}
		
		#endregion
		
		#region Config File Editor
		
		// Reads one page of the configuration error log starting at startEntry. startEntry is
		// rewritten with the value in reply bytes 0–1 and nextEntry with bytes 4–5, so nextEntry
		// can be passed back as the following startEntry. Reply bytes 2–3 are not read, and the
		// log text begins at byte 6.
		public virtual int GetConfigErrorLog(ref List<string> entries, ref ushort startEntry, ref ushort nextEntry)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE1;
			cmd.WriteUShort(startEntry);
			
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			
			startEntry = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			nextEntry = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			
			// The list is cleared only after the command succeeds, so on a bus error the caller's
			// previous entries remain.
			entries.Clear();
			
			string log = "";
			
			log = Encoding.Default.GetString(cmd.ReceivedData, 6, cmd.ReceivedDataLength - 6);
			int location = 0;
			// Each pass cuts at the first ':' anywhere in the remaining text, and searches for '.'
			// only when no colon sits above index zero. The trimmed piece before the separator is
			// added. For "A. B: C." the colon wins and gives "A. B", then " C." yields "C" at the
			// period, and the empty remainder ends the loop. Text after the last separator is
			// dropped.
			do
			{
				location = log.IndexOf(':');
				// A separator at index 0 does not count. Text starting with ':' therefore falls
				// through to the period search, and the colon stays inside the entry; ":x." gives
				// ":x".
				if (location > 0)
				{
					entries.Add(log.Substring(0, location).Trim());
					log = log.Substring(location + 1);
				}
				else
				{
					location = log.IndexOf('.');
					if (location > 0)
					{
						entries.Add(log.Substring(0, location).Trim());
						log = log.Substring(location + 1);
					}
					else
					{
						// No more information found
						break;
					}
				}
			}
			while (true);
			
			return status;
		}
		
		// Reads one page of the configuration file, starting at startByte, into data. If data is
		// smaller than 248 bytes it is replaced first; because data is passed by ref, the caller
		// sees the new array.
		public virtual int GetConfigFileData(ref byte[] data, ref ushort startByte, ref ushort pageLength, ref ushort nextByte)
		{
			if (data.Length < 248)
			{
				data = new byte[248];
			}
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE4;
			cmd.WriteUShort(startByte);
			
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			
			// Rejects replies too short for the three header words and returns -1. The ref values
			// stay unchanged, except that data may already have been enlarged.
			if (cmd.ReceivedDataLength < 6)
			{
				return -1;
			}
			
			// The header holds three 16-bit words: the echoed start offset, the page length and
			// the offset of the next page.
			startByte = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			pageLength = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			nextByte = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			
			// Only the ReceivedDataLength - 6 payload bytes are overwritten. Any later bytes of
			// data keep what they held before and are not part of this page.
			Array.Copy(cmd.ReceivedData, 6, data, 0, cmd.ReceivedDataLength - 6);
			
			return status;
		}
		
		// Reads the configuration file length as an unsigned 32-bit value from reply bytes 0–3.
		public virtual int GetConfigFileLength(ref uint length)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE5;
			cmd.WriteUShort(0);
			
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			length = BitConverter.ToUInt32(cmd.ReceivedData, 0);

			return status;
		}
		
		// As in GetNonVolatileFaultStatus, the output is named status, so the bus result travels
		// in comReturn.
		public virtual int GetConfigEraseStatus(ref ushort status)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xE6;
			cmd.WriteUShort(0);
			
			int comReturn = Comm.Execute(cmd, true);
			if (comReturn != 0)
			{
				return comReturn;
			}
			
			status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return comReturn;
		}

		#endregion Config File Editor

		#region Calibration data

		#region Global Calibration

		// Reads the calibration mode word from reply bytes 0–1.
		public virtual int GetCalibrationMode(ref ushort mode)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xCF);
			cmd.SubCommand = 0xF9;
			cmd.WriteUShort(0);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			return status;
		}

		#endregion Global Calibration

		#region Measurement Calibration

		// Uses command 0xD0 with no sub-command, and the request is two bytes: source, then
		// matrix. The reply holds eight signed 16-bit coefficients. The real terms K11, K12, K21
		// and K22 sit at bytes 0–7, followed by the reactive terms in the same order at bytes
		// 8–15.
		public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xD0);
			cmd.WriteByte(source);
			cmd.WriteByte(matrix);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
			realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
			realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
			realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
			reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
			reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
			reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
			reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

			return status;
		}

		#endregion Measurement Calibration

		#endregion Calibration data

		#region Serial Port

		/// <summary>
		/// Gets the specified Serial Port settings. Each serial port is Index 0 and 1.
		/// </summary>
		/// <param name="rate">Serial Port Rate: 0=OFF, 1=9600, 2=19200, 3=38400, 4=57600</param>
		/// <param name="serialInterface">Serial Port Interface: 0=RS232, 1=RS485, 2=USB</param>
		public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
		{
			// Outputs are set to zero before the command because out parameters must be assigned
			// on every path. On a bus error the caller gets zeros together with the nonzero
			// status.
			address = 0;
			rate = 0;
			serialInterface = 0;
			AEBusCmdData cmd = new AEBusCmdData(0xD4);
			cmd.WriteByte(serialPort);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			// Reply bytes 0, 1 and 2 hold the address, the rate code and the interface code, each
			// as one raw byte.
			address = cmd.ReceivedData[0];
			rate = cmd.ReceivedData[1];
			serialInterface = cmd.ReceivedData[2];

			return status;
		}

		#endregion Serial Port

		#region Masked Faults

		// The list is cleared before the command, so a failed read leaves the caller with an empty
		// list rather than stale codes.
		public virtual int GetMaskedFaultCodeList(ref System.Collections.Generic.List<ushort> faultList)
		{
			faultList.Clear();
			AEBusCmdData cmd = new AEBusCmdData(0xD6);
			cmd.WriteByte(0);
			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			// The bound ReceivedDataLength - 1 reads only complete 16-bit pairs. A 5-byte reply
			// gives codes at offsets 0 and 2 and drops the odd last byte; an empty reply adds
			// nothing.
			for (int ii = 0; ii < cmd.ReceivedDataLength - 1; ii += 2)
			{
				faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, ii));
			}

			return status;
		}
		
		#endregion Masked Faults
		
		#region RTC
		// Time is constructed before the command so the out parameter is assigned even on failure.
		// The command carries no request data.
		public virtual int GetTime(out RTC Time)
		{
			Time = new RTC();

			AEBusCmdData cmd = new AEBusCmdData(0xD7);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			// Seven reply bytes map in order to seconds, minutes, hours, day of week, day, month
			// and year. They are stored without conversion, unlike the BCD decoding in
			// GetMaximumColdplateTemperatureStats.
			Time.Seconds = cmd.ReceivedData[0];
			Time.Minutes = cmd.ReceivedData[1];
			Time.Hours = cmd.ReceivedData[2];
			Time.DayOfWeek = cmd.ReceivedData[3];
			Time.Day = cmd.ReceivedData[4];
			Time.Month = cmd.ReceivedData[5];
			Time.Year = cmd.ReceivedData[6];
			
			return status;
		}
		
		#endregion RTC

        #region Statistics

        // Fills the caller's dictionary with byte slices of one snapshot reply, keyed by
        // SnapshotVars. Entries are assigned through the indexer, so existing keys are
        // overwritten. Both reply layouts share offsets 0–23: forward, reflected and delivered
        // power, setpoint, then the 4-byte impedances, frequency and process status. On success it
        // returns a literal 0.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
		{
			// In AE mode it sends 0xDE and reads the longer layout. There, bytes 24–25 are
			// skipped, control-loop status sits at 26–27, regulation mode at 28 and control mode
			// at 29.
			if (AppStatus.VFP_MODE == VFPMode.AE)
			{
				AEBusCmdData cmd = new AEBusCmdData(0xDE);
				int comReturn =	Comm.Execute(cmd, true);
				if (comReturn != 0)
				{
					return comReturn;
				}
				snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
				Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
				snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
				Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
				snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
				Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
				snapshotValues[SnapshotVars.Setpoint] = new byte[2];
				Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
				snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
				Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
				snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
				Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
				snapshotValues[SnapshotVars.Frequency] = new byte[4];
				Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
				snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
				Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
				snapshotValues[SnapshotVars.OutputOn] = new byte[1];
				// OutputOn is bit 5 of the first process-status byte: 0x20 gives 1 and 0x1F gives
				// 0.
				snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
				snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
				Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
				// This entry is two bytes long, but only its first byte is copied from the reply;
				// the second stays zero.
				snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
				Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
				// Side effect: the device's RegulationMode is refreshed from every successful
				// snapshot.
				this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
				snapshotValues[SnapshotVars.ControlMode] = new byte[1];
				Array.Copy(cmd.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);
				// Full keeps a copy of the entire reply, ReceivedDataLength bytes, alongside the
				// split-out fields.
				snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
				Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
				return 0;
			}

			// The non-AE path sends 0xDB, with regulation and control mode at bytes 24 and 25.
			// ControlLoopStatus is not written here, so a value left in the dictionary by an
			// earlier AE-mode call remains.
			AEBusCmdData cmdNoRip = new AEBusCmdData(0xDB);
			int comReturnNoRip = Comm.Execute(cmdNoRip, true);
			if (comReturnNoRip != 0)
			{
				return comReturnNoRip;
			}
			snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
			Array.Copy(cmdNoRip.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
			snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
			Array.Copy(cmdNoRip.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
			snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
			Array.Copy(cmdNoRip.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
			snapshotValues[SnapshotVars.Setpoint] = new byte[2];
			Array.Copy(cmdNoRip.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
			snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
			Array.Copy(cmdNoRip.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
			snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
			Array.Copy(cmdNoRip.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
			snapshotValues[SnapshotVars.Frequency] = new byte[4];
			Array.Copy(cmdNoRip.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
			snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
			Array.Copy(cmdNoRip.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
			snapshotValues[SnapshotVars.OutputOn] = new byte[1];
			snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 1);
			snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
			Array.Copy(cmdNoRip.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
			this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
			snapshotValues[SnapshotVars.ControlMode] = new byte[1];
			Array.Copy(cmdNoRip.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
			snapshotValues[SnapshotVars.Full] = new byte[cmdNoRip.ReceivedDataLength];
			Array.Copy(cmdNoRip.ReceivedData, snapshotValues[SnapshotVars.Full], cmdNoRip.ReceivedDataLength);
			return 0;
		}

		#region FaultWarningStatistics

		// Command 0xDC with selector word 0 and index 0 returns the system counters as unsigned
		// 32-bit values. GetFaultStats, GetWarningStats and GetMaximumColdplateTemperatureStats
		// use selectors 1, 2 and 3.
		public virtual int GetSystemStatistics(ref uint[] stats)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xDC);
			cmd.WriteUShort(0);
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			// (cmd.ReceivedDataLength / 4) = (cmd.ReceivedDataLength >> 2)
			stats = new uint[cmd.ReceivedDataLength >> 2];
			// stats was replaced above with a new array of ReceivedDataLength / 4 entries. A
			// 10-byte reply yields two counters and ignores its last two bytes.
			for (int index = 0; index < stats.Length; index++)
			{
				stats[index] = BitConverter.ToUInt32(cmd.ReceivedData, index * 4);
			}
			return status;
		}

		// Pages through fault statistics. Each request sends selector 1 and a page identifier
		// starting at 0. Reply bytes 2–3 give the last page index and bytes 4–5 the record count
		// for this page; bytes 0–1 are not read.
		public virtual int GetFaultStats(ref List<System.Tuple<ushort, uint>> faultStats)
		{
			// A fresh list is created up front, so a bus error partway through returns the status
			// with the records from pages already read.
			faultStats = new List<System.Tuple<ushort, uint>>();
			ushort identifier = 0;
			ushort lastIndex = 0;
			ushort numberOfElements = 0;
			int location = 0;
			int status = 0;
			do
			{
				AEBusCmdData cmd = new AEBusCmdData(0xDC);
				cmd.WriteUShort((ushort)1);
				cmd.WriteUShort(identifier);
				status = Comm.Execute(cmd, true);
				if (status != 0)
				{
					return status;
				}
				
				lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
				numberOfElements = BitConverter.ToUInt16(cmd.ReceivedData, 4);
				// Records are 6 bytes each, starting at byte 6: a 16-bit code followed by a 32-bit
				// count. With two records they are read at offsets 6 and 12, and the second count
				// spans bytes 14–17.
				for (int count = 0; count < numberOfElements; count++)
				{
					location = (count + 1) * 6;
					faultStats.Add(new Tuple<ushort,uint>(BitConverter.ToUInt16(cmd.ReceivedData, location), BitConverter.ToUInt32(cmd.ReceivedData, location + 2)));
				}
				// lastIndex is re-read from every reply, and the loop runs until the identifier
				// passes it. A lastIndex of 0 means a single request.
				identifier++;
			}
			while (identifier <= lastIndex);

			return status;
		}

		// Same paging and record layout as GetFaultStats, using selector 2 and filling
		// warningStats.
		public virtual int GetWarningStats(ref List<System.Tuple<ushort, uint>> warningStats)
		{
			warningStats = new List<System.Tuple<ushort, uint>>();
			ushort identifier = 0;
			ushort lastIndex = 0;
			ushort numberOfElements = 0;
			int location = 0;
			int status = 0;
			do
			{
				AEBusCmdData cmd = new AEBusCmdData(0xDC);
				cmd.WriteUShort((ushort)2);
				cmd.WriteUShort(identifier);
				status = Comm.Execute(cmd, true);
				if (status != 0)
				{
					return status;
				}

				lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
				numberOfElements = BitConverter.ToUInt16(cmd.ReceivedData, 4);
				for (int count = 0; count < numberOfElements; count++)
				{
					location = (count + 1) * 6;
					warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, location), BitConverter.ToUInt32(cmd.ReceivedData, location + 2)));
				}
				identifier++;
			}
			while (identifier <= lastIndex);

			return status;
		}

		// Selector 3 returns two 12-byte blocks, RF at bytes 0–11 and DC at bytes 12–23. Each
		// block is a signed 32-bit maximum temperature followed by a timestamp.
		public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
		{
			AEBusCmdData cmd = new AEBusCmdData(0xDC);
			cmd.WriteUShort(3);
			cmd.WriteUShort(0);

			int status = Comm.Execute(cmd, true);
			if (status != 0)
			{
				return status;
			}
			rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
			// The timestamp bytes run backwards from the year: year at 11, month 10, day 9, hour
			// 7, minute 6, second 5. Byte 4's decoded value is multiplied by 10 into milliseconds,
			// so a decoded 45 gives 450. Byte 8 is not read, and the year is the decoded byte
			// alone, not a four-digit year.
			rfYear = ByteTools.BCDByteToInt(cmd.ReceivedData[11]);
			rfMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[10]);
			rfDay = ByteTools.BCDByteToInt(cmd.ReceivedData[9]);
			rfHour = ByteTools.BCDByteToInt(cmd.ReceivedData[7]);
			rfMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[6]);
			rfSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[5]);
			rfMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[4]) * 10;
			// The DC block repeats the RF layout shifted by 12 bytes, so byte 20 is the unread
			// one.
			dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
			dcYear = ByteTools.BCDByteToInt(cmd.ReceivedData[23]);
			dcMonth = ByteTools.BCDByteToInt(cmd.ReceivedData[22]);
			dcDay = ByteTools.BCDByteToInt(cmd.ReceivedData[21]);
			dcHour = ByteTools.BCDByteToInt(cmd.ReceivedData[19]);
			dcMinute = ByteTools.BCDByteToInt(cmd.ReceivedData[18]);
			dcSecond = ByteTools.BCDByteToInt(cmd.ReceivedData[17]);
			dcMilli = ByteTools.BCDByteToInt(cmd.ReceivedData[16]) * 10;

			return status;
		}

		#endregion FaultWarningStatistics

		#endregion Statistics
		
        #endregion Custom Code
	}
	#endregion 7436025 A00 Device Definition

}
