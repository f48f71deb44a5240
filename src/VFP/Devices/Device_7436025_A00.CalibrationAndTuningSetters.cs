/*
 * Pushes calibration, fault, flash-programming, EEPROM, pulsing and tuning settings to the device,
 * usually as one command per call. Each method builds a new AEBusCmdData from a command number,
 * often with a SubCommand and, where a subcommand is shared, a leading selector word. It then
 * appends fields in a fixed order and returns the int from Comm.Execute. No state is kept between
 * calls other than the shared Comm object, so the payload layout alone decides what the device
 * reads. Local input checks return -1 before anything is sent, and the signed WriteEEPROM overload
 * chains four exchanges, stopping at the first nonzero result.
 */
using AECommLibrary;
using System;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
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
	internal partial class Device_7436025_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasicAndRampTime, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime, IFastIgnitionTuning, IFastIgnition, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities, IPulseMeasurementDelays, IPulsingRamp, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IAutoStabilityExtended, IAutoStability, IReflectedPowerTimer, IControlLoopGain, ISetpointChangeMaskTime, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IExtendedPINReadOnly, IAutoRun, IPINEdit, IExtendedPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditor32Bit, IDCSectionFPGA, IZynqRegisterSection, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl, IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, IConfigFile, IStatisticsDisplay, IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, IEasyButtonConfigFile, IEasyButton
	{
        // Sends a DC voltage offset for the section chosen by Destination, using command 87 with
        // subcommand 34. The float is first converted to fixed point, and only the first two bytes
        // of that conversion go on the wire, followed by a zero word. Returns -1 without sending
        // anything when the conversion throws; otherwise returns the result of Comm.Execute.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] array;
            try
            {
                // The bare catch turns any exception from the conversion, whatever its type, into
                // -1, so callers see one error code for every conversion failure.
                array = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
            {
                SubCommand = 34
            };
            aEBusCmdData.WriteUShort(Destination);
            // Bytes are written one at a time in array order, so the byte order on the wire is
            // exactly the order FixedPointToByteArray produced.
            aEBusCmdData.WriteByte(array[0]);
            aEBusCmdData.WriteByte(array[1]);
            // The trailing zero word completes the payload: destination, two offset bytes, then
            // zero.
            aEBusCmdData.WriteUShort(0);
            return Comm.Execute(aEBusCmdData, true);
        }

        // Same layout and error handling as SetDCVoltageOffset, differing only in subcommand 35,
        // so a change to the fixed-point conversion must be made in both methods.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] array;
            try
            {
                array = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
            {
                SubCommand = 35
            };
            aEBusCmdData.WriteUShort(Destination);
            aEBusCmdData.WriteByte(array[0]);
            aEBusCmdData.WriteByte(array[1]);
            aEBusCmdData.WriteUShort(0);
            return Comm.Execute(aEBusCmdData, true);
        }

        // Sends three words in the order fpgaSelection, offset, value under subcommand 39; no
        // range check is done here, so any ushort goes out unchanged.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 39
			};
			aEBusCmdData.WriteUShort(fpgaSelection);
			aEBusCmdData.WriteUShort(offset);
			aEBusCmdData.WriteUShort(value);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 48, with a single zero word as its only payload.
		public virtual int ClearNonVolatileFaults()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 48
			};
			aEBusCmdData.WriteUShort(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Shares subcommand 49 with SetWarningState; the leading word 0 selects this fault
		// variant. The payload order is selector, latchState, then code, the reverse of the
		// parameter order, so swapping arguments at a call site would send the code in the
		// latch-state slot without any error.
		public virtual int SetFaultState(ushort code, ushort latchState)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 49
			};
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(latchState);
			aEBusCmdData.WriteUShort(code);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetWarningState(ushort code, ushort latchState)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 49
			};
			// The selector 1 here, against 0 in SetFaultState, is the only difference between the
			// two payloads.
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(latchState);
			aEBusCmdData.WriteUShort(code);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Two words, destination then scaleFactor, under subcommand 50.
		public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 50
			};
			aEBusCmdData.WriteUShort(destination);
			aEBusCmdData.WriteUShort(scaleFactor);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Unlike SetCEXOutputAmplitudeScaleFactor, a zero word sits between destination and value,
		// making the payload three words; dropping it would shift value into the wrong field.
		public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 51
			};
			aEBusCmdData.WriteUShort(destination);
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(value);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 69 of command 87 with one zero word. It is separate from subcommand 69 of
		// command 118, used by the pulse warning thresholds, because the command number differs.
		public virtual int ClearDCLatchedFaultLog()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 69
			};
			aEBusCmdData.WriteUShort(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 99 carries newline-terminated text rather than binary fields. This method and
		// the next two each send a fixed text and take no parameters.
		public virtual int SetMuxSelect()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 99
			};
			aEBusCmdData.WriteString("M0\n");
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int ResetConfigAddressPointer()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 99
			};
			aEBusCmdData.WriteString("R\n");
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int EraseConfig1()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 99
			};
			aEBusCmdData.WriteString("EC\n");
			return Comm.Execute(aEBusCmdData, true);
		}

		// The record goes out as three writes: a leading P, the caller's hexString as given, then
		// a newline. Any newline already inside hexString is sent as well, ahead of the appended
		// one.
		public virtual int ProgramHexRecord(string hexString)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 99
			};
			aEBusCmdData.WriteString("P");
			aEBusCmdData.WriteString(hexString);
			aEBusCmdData.WriteString("\n");
			return Comm.Execute(aEBusCmdData, true);
		}

		// Same framing as ProgramHexRecord, but with a leading V instead of P; that first
		// character is the only difference.
		public virtual int VerifyHexRecord(string hexString)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 99
			};
			aEBusCmdData.WriteString("V");
			aEBusCmdData.WriteString(hexString);
			aEBusCmdData.WriteString("\n");
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 249, with the mode as a single word.
		public virtual int SetCalibrationMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(87)
			{
				SubCommand = 249
			};
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Writes up to 248 bytes to the EEPROM block given by moduleID and blockOffset, starting
		// at address, using command 90. The payload has a fixed size: address, length byte, data,
		// zero padding up to 248 bytes, then moduleID, blockOffset, writeCalibrated and the two
		// constant bytes 3 and 0. data must not be null, since data.Length is read first.
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
		{
			// The limit also keeps the cast of the length to byte exact, because 248 fits in a
			// byte.
			if (data.Length > 248)
			{
				return -1;
			}
			AEBusCmdData aEBusCmdData = new AEBusCmdData(90);
			aEBusCmdData.WriteByte(address);
			aEBusCmdData.WriteByte((byte)data.Length);
			aEBusCmdData.WriteByteArray(data);
			// Padding makes the trailing fields always land at the same offset: 10 data bytes get
			// 238 zero bytes, and a full 248-byte array gets none.
			aEBusCmdData.WriteZeroFiller(248 - data.Length);
			aEBusCmdData.WriteByte(moduleID);
			aEBusCmdData.WriteByte(blockOffset);
			aEBusCmdData.WriteBool(writeCalibrated);
			aEBusCmdData.WriteByte(3);
			aEBusCmdData.WriteByte(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Performs the same data write as the other overload, then signs the block. Each of the
		// four exchanges returns its nonzero result at once. A failure after the first exchange
		// leaves the data written but the signature not updated.
		public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
		{
			if (data.Length > 248)
			{
				return -1;
			}
			AEBusCmdData aEBusCmdData = new AEBusCmdData(90);
			aEBusCmdData.WriteByte(address);
			aEBusCmdData.WriteByte((byte)data.Length);
			aEBusCmdData.WriteByteArray(data);
			aEBusCmdData.WriteZeroFiller(248 - data.Length);
			aEBusCmdData.WriteByte(moduleID);
			aEBusCmdData.WriteByte(blockOffset);
			aEBusCmdData.WriteBool(writeCalibrated);
			aEBusCmdData.WriteByte(3);
			aEBusCmdData.WriteByte(0);
			int num = Comm.Execute(aEBusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			// Sends command 204 with byte 3; the first 6 bytes of its reply are kept for SignTab.
			aEBusCmdData = new AEBusCmdData(204);
			aEBusCmdData.WriteByte(3);
			num = Comm.Execute(aEBusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			byte[] array = new byte[6];
			Array.Copy(aEBusCmdData.ReceivedData, array, 6);
			// Sends command 190 with the same moduleID and blockOffset; its reply buffer is the
			// data later passed to SignTab.
			aEBusCmdData = new AEBusCmdData(190);
			aEBusCmdData.WriteByte(moduleID);
			aEBusCmdData.WriteByte(blockOffset);
			aEBusCmdData.WriteByte(3);
			num = Comm.Execute(aEBusCmdData, true);
			if (num != 0)
			{
				return num;
			}
			// The word at offset 2 of that reply is passed to SignTab as its last argument.
			ushort num2 = BitConverter.ToUInt16(aEBusCmdData.ReceivedData, 2);
			// SignTab gets the reply buffer, the signature address, the 6 bytes kept from command
			// 204 and the constant 4. A nonzero result ends the method before anything more is
			// written.
			num = AEUtility.SignTab(aEBusCmdData.ReceivedData, digitalSignatureAddr, array, 4, num2);
			if (num != 0)
			{
				return num;
			}
			byte[] array2 = new byte[16];
			// Takes the 16 bytes at digitalSignatureAddr from the buffer given to SignTab;
			// digitalSignatureAddr plus 16 must lie within that buffer, or Array.Copy throws an
			// ArgumentException.
			Array.Copy(aEBusCmdData.ReceivedData, digitalSignatureAddr, array2, 0, 16);
			aEBusCmdData = new AEBusCmdData(90);
			aEBusCmdData.WriteByte(digitalSignatureAddr);
			aEBusCmdData.WriteByte(16);
			aEBusCmdData.WriteByteArray(array2);
			// The 16 signature bytes plus 232 zero bytes fill the same 248-byte data area used by
			// the first write.
			aEBusCmdData.WriteZeroFiller(232);
			aEBusCmdData.WriteByte(moduleID);
			aEBusCmdData.WriteByte(blockOffset);
			// This write sends a literal 0 where the first write sent writeCalibrated, whatever
			// the caller passed.
			aEBusCmdData.WriteByte(0);
			aEBusCmdData.WriteByte(3);
			aEBusCmdData.WriteByte(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Command 92, with the mode as one byte.
		public virtual int SetLoopControlMode(byte mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(92);
			aEBusCmdData.WriteByte(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Command 93, with the frequency as a four-byte uint; SetPulseDutyCycle below uses command
		// 96 with a two-byte value.
		public virtual int SetPulseFrequency(uint freq)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(93);
			aEBusCmdData.WriteUInt(freq);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetPulseDutyCycle(ushort dutyCycle)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(96);
			aEBusCmdData.WriteUShort(dutyCycle);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Command 98 carries destination, matrix and eight signed words. The four real
		// coefficients K11, K12, K21 and K22 come first, then the four reactive ones in the same
		// order, so callers must pass arguments in this payload order.
		public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(98);
			aEBusCmdData.WriteByte(destination);
			aEBusCmdData.WriteByte(matrix);
			aEBusCmdData.WriteShort(realK11);
			aEBusCmdData.WriteShort(realK12);
			aEBusCmdData.WriteShort(realK21);
			aEBusCmdData.WriteShort(realK22);
			aEBusCmdData.WriteShort(reacK11);
			aEBusCmdData.WriteShort(reacK12);
			aEBusCmdData.WriteShort(reacK21);
			aEBusCmdData.WriteShort(reacK22);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Sends the PIN followed by 32 - PIN.Length zero bytes, so a 4-character PIN gets 28. PIN
		// must not be null, since its Length is read.
		public override int SetPINNumber(string PIN)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(99);
			aEBusCmdData.WriteString(PIN);
			aEBusCmdData.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Same as the single-argument form, but with a section word ahead of the padded PIN.
		public override int SetPINNumber(ushort section, string PIN)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(99);
			aEBusCmdData.WriteUShort(section);
			aEBusCmdData.WriteString(PIN);
			aEBusCmdData.WriteZeroFiller(32 - PIN.Length);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Each command-118 method below picks its parameter with a SubCommand. Several subcommands
		// are shared and use a leading selector word to choose the field.
		public virtual int SetFrequencyStepMinimum(uint min)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 1
			};
			aEBusCmdData.WriteUInt(min);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetFrequencyStepMaximum(uint max)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 2
			};
			aEBusCmdData.WriteUInt(max);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetStepUpGain(ushort gain)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 3
			};
			aEBusCmdData.WriteUShort(gain);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetStepDownGain(ushort gain)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 4
			};
			aEBusCmdData.WriteUShort(gain);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommands 6 and 7 set the high and low thresholds separately; nothing here checks that
		// low stays below high.
		public virtual int SetGammaThresholdHigh(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 6
			};
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetGammaThresholdLow(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 7
			};
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetMaxTuningCount(ushort count)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 8
			};
			aEBusCmdData.WriteUShort(count);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Reuses subcommand 8 from SetMaxTuningCount but puts a signed 1 ahead of the count, so
		// the payload is two words instead of one.
		public virtual int SetMaxTuningCountPulsing(ushort count)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 8
			};
			aEBusCmdData.WriteShort(1);
			aEBusCmdData.WriteUShort(count);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetIgnitionMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 15
			};
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetCexLockMode(ushort LockMode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 16
			};
			aEBusCmdData.WriteUShort(LockMode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetScanStepSize(uint stepSize)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 17
			};
			aEBusCmdData.WriteUInt(stepSize);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetCexOutputMode(ushort OutputMode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 20
			};
			aEBusCmdData.WriteUShort(OutputMode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetGammaThresholdMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 21
			};
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetTuningStepTime(ushort time)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 22
			};
			aEBusCmdData.WriteUShort(time);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetTuningGainDelay(ushort delay)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 23
			};
			aEBusCmdData.WriteUShort(delay);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetIMDFilterFrequency(ushort frequency)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 43
			};
			aEBusCmdData.WriteUShort(frequency);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 44
			};
			aEBusCmdData.WriteUShort(OutputPhaseOffset);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetUserPowerCorrectionCoefficient(short coeff)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 45
			};
			aEBusCmdData.WriteShort(coeff);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 47 groups the auto-stability settings. The first word selects the field, from
		// 1 for mode through 8 for tuning threshold 2, and the second word carries the value.
		public virtual int SetAutoStabilityMode(ushort StabilityMode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(StabilityMode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(2);
			aEBusCmdData.WriteUShort(StartDelay);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(3);
			aEBusCmdData.WriteUShort(EnterThreshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(4);
			aEBusCmdData.WriteUShort(ExitThreshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityRampRate(ushort rampRate)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(5);
			aEBusCmdData.WriteUShort(rampRate);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityStepSize(ushort stepSize)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(6);
			aEBusCmdData.WriteUShort(stepSize);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityTuningThreshold1(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(7);
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetAutoStabilityTuningThreshold2(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 47
			};
			aEBusCmdData.WriteUShort(8);
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 52 with selector 0. SetFixedToVariableTuningMode sends selector 1 and is
		// otherwise identical.
		public virtual int SetVariableToFixedTuningMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 52
			};
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetFixedToVariableTuningMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 52
			};
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 53 with a byte followed by a four-byte uint, so the payload is five bytes
		// long.
		public virtual int SetUserReadbackFilterConfig(byte UserReadbackDAC, uint UserFilterTimeConstant)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 53
			};
			aEBusCmdData.WriteByte(UserReadbackDAC);
			aEBusCmdData.WriteUInt(UserFilterTimeConstant);
			return Comm.Execute(aEBusCmdData, true);
		}

		// These two fast-ignition setters are not virtual, so unlike the other setters in this
		// class they cannot be overridden by a derived device class.
		public int SetFastIgnitionSweepTime(ushort SweepTime)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 62
			};
			aEBusCmdData.WriteUShort(SweepTime);
			return Comm.Execute(aEBusCmdData, true);
		}

		public int SetFastIgnitionRampTime(ushort RampTime)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 63
			};
			aEBusCmdData.WriteUShort(RampTime);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 66 groups the reflected-power settings under a leading selector from 1 to 7.
		// This overload sends selector 1 with a ushort, while the uint overload sends selector 3
		// with four bytes. A plain constant such as 100 binds to this ushort overload, because
		// ushort converts implicitly to uint and is therefore the better match. To reach selector
		// 3, pass a uint variable or a literal with a U suffix.
		public virtual int SetReflectedFaultTimeout(ushort FaultTimeout)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(FaultTimeout);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetReflectedFaultThreshold(ushort FaultThreshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(2);
			aEBusCmdData.WriteUShort(FaultThreshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetReflectedFaultTimeout(uint FaultTimeout)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(3);
			aEBusCmdData.WriteUInt(FaultTimeout);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Selector 4, with a four-byte value.
		public virtual int SetReflectedWarningTimeout(uint FaultTimeout)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(4);
			aEBusCmdData.WriteUInt(FaultTimeout);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetReflectedWarningThreshold(ushort WarningThreshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(5);
			aEBusCmdData.WriteUShort(WarningThreshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Selectors 6 and 7 carry no value of their own; a zero word fills the value slot so the
		// payload keeps its selector-plus-value shape.
		public virtual int ResetReflectedWarningCount()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(6);
			aEBusCmdData.WriteUShort(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int ResetReflectedFaultCount()
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 66
			};
			aEBusCmdData.WriteUShort(7);
			aEBusCmdData.WriteUShort(0);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetSweepAutoFrequencyMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 67
			};
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 69 of command 118, with selector 1 for the frequency threshold and 2 for the
		// duty-cycle threshold.
		public virtual int SetPulseFrequencyWarningThreshold(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 69
			};
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetPulseDutyCycleWarningThreshold(ushort threshold)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 69
			};
			aEBusCmdData.WriteUShort(2);
			aEBusCmdData.WriteUShort(threshold);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 72, with one word.
		public virtual int SetUserCardLowScale(ushort UserCardLowScale)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 72
			};
			aEBusCmdData.WriteUShort(UserCardLowScale);
			return Comm.Execute(aEBusCmdData, true);
		}

		// Subcommand 73 selects the statistics pulse-mask field: 0 for mode and 1 for time.
		public virtual int SetStatisticsPulseMaskMode(ushort mode)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 73
			};
			aEBusCmdData.WriteUShort(0);
			aEBusCmdData.WriteUShort(mode);
			return Comm.Execute(aEBusCmdData, true);
		}

		public virtual int SetStatisticsPulseMaskTime(ushort time)
		{
			AEBusCmdData aEBusCmdData = new AEBusCmdData(118)
			{
				SubCommand = 73
			};
			aEBusCmdData.WriteUShort(1);
			aEBusCmdData.WriteUShort(time);
			return Comm.Execute(aEBusCmdData, true);
		}
	}
}
