/*
 * Reads tuning, frequency, ramping, fan, limit and pulsing settings from the generator over the AE
 * bus, with one request per call. Each getter builds an AECommLibrary.AEBusCmdData for a command
 * code and may append a selector that picks a sub-value or a pulse state. It runs the request
 * through Comm.Execute with true as the second argument and returns that result code. Only a zero
 * code leads to decoding the reply bytes into the caller's ref or out arguments; any other code is
 * returned at once. A few getters also copy the decoded value into device members, so the last
 * successful read is kept there.
 */
using System;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.FastDAQ;

namespace VFP.Devices {
	partial class Device_7434741_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, IRegulationModeMultiLevelPulsing, ISetpoint, ISetpointDualLevelPulsing, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
		IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
		ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing,
		IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip,
		IFrequencyTuningMode,
		IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
		IConfigurableIgnitionMultiLevelPulsing,
		IFrequencyTuningMaxTimeMLP, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, ITuningDelayEvent, IModelBasedMultiLevelPulsingSecondState,
		IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
		IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays,
		ISweepParametersMultiLevelPulsing,
		IPulsingCapabilities, IPulseWarningFaultStatus,
		IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
		IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff,
		IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IDeviceConfig, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IRecipeOperation, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit, IExtendedPINEdit, IExtendedPINReadOnly, IPerformanceMonitorStatistics,
		IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA,
		IControlLoopGainZenteno, IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, IThermistorDCRFColdplateHeatedAmbientCombiner, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
		IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
		IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
		IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ICustomerInternalDataLogging,
		ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
		IResetStatistics, IAutoRun, IConfigFile, IEasyButtonConfigFile, IEasyButton {

		// Sends command 0x82 with selector 0x03 and decodes the reply as text. Encoding.Default
		// depends on the runtime and the system code page, and Trim removes leading and trailing
		// whitespace. firmwareNum is a ref argument, so on a nonzero code it keeps whatever the
		// caller passed in.
		public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x82);
			cmdData.WriteByte(0x03);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0)
				return rc;
			// Only the first ReceivedDataLength bytes of the buffer are decoded, so the string
			// length follows the reply and not the buffer size.
			firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
			return rc;
		}

		// Same request and decoding as the bootloader getter above. Selector 0x04 is the only
		// difference; the command 0x82 text getters use selectors 0x03, 0x04, 0x05, 0x06 and 0x0F.
		public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x82);
			cmdData.WriteByte(0x04);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0)
				return rc;
			firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
			return rc;
		}

		// Command 0x82 with selector 0x05, decoded the same way as the other 0x82 text getters.
		public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x82);
			cmdData.WriteByte(0x05);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0)
				return rc;
			firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
			return rc;
		}

		// Command 0x82 with selector 0x06, decoded the same way as the other 0x82 text getters.
		public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x82);
			cmdData.WriteByte(0x06);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0)
				return rc;
			firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
			return rc;
		}

		// Command 0x82 with selector 0x0F. partNum is left unchanged when the exchange returns a
		// nonzero code.
		public virtual int GetConfigFile1PartNumber(ref string partNum) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x82);
			cmdData.WriteByte(0x0F);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
			return rc;
		}

		// Sends command 0x84 with selector 0x00 and decodes the first two reply bytes as an
		// unsigned 16-bit value. BitConverter reads in host byte order and throws if ReceivedData
		// has fewer bytes than it needs.
		public virtual int GetCexPhaseOffset(ref ushort PhaseOffset) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x84);
			cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x8A with no selector; the first four reply bytes become the timeout.
		public virtual int GetTuningTimeoutValue(ref uint timeout) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x8A);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			timeout = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x8A with selector 0x01 returns a ten-byte record: a uint at offset 0, then
		// ushorts at offsets 4, 6 and 8. state1Gamma is taken from offset 6, before state0Gamma at
		// offset 8, so swapping these reads would swap the two values.
		public virtual int GetTuningTimeoutValues(ref uint time, ref ushort mode, ref ushort state1Gamma, ref ushort state0Gamma) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x8A);
			cmdData.WriteByte(0x01);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0x00);
			mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x04);
			state1Gamma = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x06);
			state0Gamma = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x08);
			return rc;
		}

		// timer is zeroed first because C# requires every out argument to be set on every path,
		// including the early error return. A failed call therefore yields 0, whereas the ref
		// getters leave the caller's value unchanged.
		public virtual int GetWatchdogTimer(out ushort timer) {
			timer = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x8B);
			cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			timer = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x8C with no selector; time reads as 0 when the exchange fails.
		public virtual int GetAEBusTimeOut(out ushort time) {
			time = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x8C);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x90 with a selector mapped from state: 1 sends 0x01, 0 sends 0x02, and any
		// other value, such as -1 or 2, sends 0x00. The maximum getter uses the same mapping with
		// command 0x91.
		public virtual int GetMinimumTuningFrequency(int state, ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x90);
			// For example, state 0 fails the first test, matches the nested one and writes 0x02.
			cmdData.WriteByte(state == 1 ? (byte) 0x01 : (state == 0 ? (byte) 0x02 : (byte) 0x00));
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Same state mapping and reply decoding as the minimum getter, with command 0x91.
		public virtual int GetMaximumTuningFrequency(int state, ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x91);
			cmdData.WriteByte(state == 1 ? (byte) 0x01 : (state == 0 ? (byte) 0x02 : (byte) 0x00));
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x92 with no selector bytes at all.
		public virtual int GetTuningStartFrequency(ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x92);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Only states 0 and 1 append a selector, 0x02 and 0x01 respectively. Any other state
		// appends nothing, so the request matches the parameterless overload byte for byte, unlike
		// the min/max getters, which send 0x00.
		public virtual int GetTuningStartFrequency(int state, ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x92);
			if (state == 0) {
				cmdData.WriteByte(0x02);
			} else if (state == 1) {
				cmdData.WriteByte(0x01);
			}
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Sends an explicit 0x00 selector, the same request the state overload sends for a state
		// other than 0 or 1. For example, GetFrequencyMode(5, ref m) and GetFrequencyMode(ref m)
		// produce identical requests.
		public virtual int GetFrequencyMode(ref ushort mode) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x94);
			cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			return rc;
		}

		public virtual int GetFrequencyMode(int state, ref ushort mode) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x94);
			if (state == 0) {
				cmdData.WriteByte(0x02);
			} else if (state == 1) {
				cmdData.WriteByte(0x01);
			} else
				cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
			return rc;
		}
		
		// Command 0x97 with no selector; the reply holds mode, up and down as ushorts at offsets
		// 0, 2 and 4.
		public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down) {
			mode = 0;
			up = 0;
			down = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x97);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			up = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x02);
			down = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0x04);
			return rc;
		}

		// State 0 sends 0x04 and every other state sends 0x01, written with WriteUShort. With a
		// selector, the fields start at offset 2 instead of 0, so the first two reply bytes are
		// skipped and the reply needs at least eight bytes.
		public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down) {
			mode = 0;
			up = 0;
			down = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x97);
			if (state == 0) {
				cmdData.WriteUShort(0x04);
			} else
				cmdData.WriteUShort(0x01);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			// Offsets 2, 4 and 6 here differ from 0, 2 and 4 in the parameterless overload; keep
			// them matched to the selector form.
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x02);
			up = BitConverter.ToUInt16(cmdData.ReceivedData, 0x04);
			down = BitConverter.ToUInt16(cmdData.ReceivedData, 0x06);
			return rc;
		}
		
		// Shares command 0x97 with the ramp getters and uses selector 0x02. As in the state
		// overload, the value is read at offset 2, not 0.
		public virtual int GetRampMemoryMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x97);
			cmdData.WriteUShort(0x02);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0){
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x02);
			return rc;
		}

		// Command 0x9E with no selector; the threshold is the first four reply bytes.
		public virtual int GetRetuningThreshold(ref uint threshold) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x9E);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// State 0 sends 0x02 and state 1 sends 0x01. Any other state sends 0x03 rather than the
		// 0x00 used by several other getters, so no state value reproduces the parameterless
		// request.
		public virtual int GetRetuningThreshold(int state, ref uint threshold) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x9E);
			if (state == 0) {
				cmdData.WriteByte(0x02);
			} else if (state == 1) {
				cmdData.WriteByte(0x01);
			} else
				cmdData.WriteByte(0x03);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0x9F with no selector.
		public virtual int GetTuneTime(ref uint time) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x9F);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// state is not mapped; it is cast to byte and sent as is. State 0 sends 0x00 and state 1
		// sends 0x01, unlike the 0 to 0x02 mapping in most state getters here. The cast keeps only
		// the low eight bits, so 257 sends 0x01 and -1 sends 0xFF.
		public virtual int GetTuneTime(int state, ref uint time) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x9F);
			cmdData.WriteByte((byte)state);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0xA0 with no selector.
		public virtual int GetTuneDelay(ref uint delay) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA0);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// As with the tuning start frequency, only states 0 and 1 add a selector. Other states
		// send the same request as the parameterless overload.
		public virtual int GetTuneDelay(int state, ref uint delay) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA0);
			if (state == 0) {
				cmdData.WriteByte(2);
			} else if (state == 1) {
				cmdData.WriteByte(1);
			}
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0xA1 with no selector. The fixed, maximum and minimum frequency getters all
		// share 0xA1 and are told apart only by the selector.
		public virtual int GetFixedFrequency(ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// State 0 sends 0x06, state 1 sends 0x04 and any other state sends 0x00. The 0x00 is
		// written explicitly, so this request is one byte longer than the parameterless
		// overload's.
		public virtual int GetFixedFrequency(int state, ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);
			if (state == 0) {
				cmdData.WriteByte(0x06);
			} else if (state == 1) {
				cmdData.WriteByte(0x04);
			} else {
				cmdData.WriteByte(0x00);
			}
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0xA1 with selector 0x02; the reply is decoded like the fixed frequency.
		public virtual int GetMaxFrequency(ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);
			cmdData.WriteByte(0x02);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// Command 0xA1 with selector 0x03, decoded the same way.
		public virtual int GetMinFrequency(ref uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA1);
			cmdData.WriteByte(0x03);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
			return rc;
		}

		// The four-byte array is created before the request, so even a failed call hands back a
		// non-null, zero-filled array. Array.Copy takes exactly the first four reply bytes and
		// throws ArgumentException if ReceivedData is shorter.
		public virtual int GetProcessStatus(out byte[] processStatus) {
			processStatus = new byte[4];
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA2);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			Array.Copy(cmdData.ReceivedData, processStatus, 4);
			return rc;
		}

		// Command 0xA3 with selector 0x00; four ushorts at offsets 0, 2, 4 and 6 fill fan1 to fan4
		// in that order.
		public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA3);
			cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x02);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x04);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x06);
			return rc;
		}

		// Same command and layout as the tach count getter; only selector 0x02 differs.
		public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA3);
			cmdData.WriteByte(0x02);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x02);
			fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x04);
			fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 0x06);
			return rc;
		}

		// Command 0xA8 with no selector; the value is the first two reply bytes.
		public virtual int GetExternalFeedback(ref ushort value) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA8);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			value = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xA9 with no selector.
		public virtual int GetUserPowerLimit(ref ushort limit) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xA9);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			// Written only after a zero code, so a failed read leaves MaxPower at its previous
			// value.
			MaxPower = limit;
			return rc;
		}

		// Command 0xAA with no selector.
		public virtual int GetUserReflectedLimit(ref ushort limit) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAA);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			// Like MaxPower above, ReflectedPowerLimit is updated only on a successful read.
			ReflectedPowerLimit = limit;
			return rc;
		}

		// Command 0xAB with selector 0x00; unlike the 0x01 getter below, it caches nothing.
		public virtual int GetUserExternalFeedbackLimit(ref ushort limit) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAB);
			cmdData.WriteByte(0x00);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAB with selector 0x01; on success the value is also kept in MaxExternalLimit.
		public virtual int GetMaxExternalFeedbackValue(ref ushort value) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAB);
			cmdData.WriteByte(0x01);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			value = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			MaxExternalLimit = value;
			return rc;
		}

		// The pulsing getters from here on share command 0xAC and differ only in the selector,
		// which is written with WriteShort rather than WriteByte. Keep that call when adding
		// selectors to this command.
		public virtual int GetPulseMasterSlaveMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x01);
			int rc = Comm.Execute(cmdData, true);

			if (rc != 0) {
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			// Cached only on success, so a failed exchange leaves PulseMasterSlaveMode unchanged
			// while the out argument reads 0.
			PulseMasterSlaveMode = mode;
			return rc;
		}

		// Command 0xAC with selector 0x02; onOff reads 0 on failure.
		public virtual int GetPulseSyncOutput(out ushort onOff) {
			onOff = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x02);
			int rc = Comm.Execute(cmdData, true);

			if (rc != 0) {
				return rc;
			}
			onOff = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x04, the only 0xAC getter here besides the slave max on time
		// getters that decodes four bytes.
		public virtual int GetPulseSyncInputDelay(ref uint delay) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x04);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x05.
		public virtual int GetPulseMemoryMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x05);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x06.
		public virtual int GetPulseExplicitEnableMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x06);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x07; enabled is false on failure.
		public virtual int GetPulseEnabled(out bool enabled) {
			enabled = false;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x07);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			// BitConverter.ToBoolean looks only at the first byte and returns true for any nonzero
			// value, so 0x02 also reads as enabled.
			enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x08.
		public virtual int GetPulseArcManagementMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x08);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			// Cached only on success, so a failed read leaves PulseArcMode unchanged.
			PulseArcMode = mode;
			return rc;
		}

		// Command 0xAC with selector 0x09; the reply is a four-byte value.
		public virtual int GetSlaveMaxOnTime(ref uint time) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x09);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// State 0 sends selector 0x13 and any other state sends 0x09. GetSlaveMaxOnTime(1, ref t)
		// therefore sends the same request as the parameterless overload.
		public virtual int GetSlaveMaxOnTime(int state, ref uint time) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			if (state == 0) {
				cmdData.WriteShort(0x13);
			} else
				cmdData.WriteShort(0x09);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			time = BitConverter.ToUInt32(cmdData.ReceivedData, 0x00);
			return rc;
		}

		// Command 0xAC with selector 0x0A; mode reads 0 on failure.
		public virtual int GetPulseSyncOutputMode(out ushort mode) {
			mode = 0;
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xAC);
			cmdData.WriteShort(0x0A);
			int rc = Comm.Execute(cmdData, true);
			if (rc != 0) {
				return rc;
			}
			mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0x00);
			return rc;
		}

	}
}
