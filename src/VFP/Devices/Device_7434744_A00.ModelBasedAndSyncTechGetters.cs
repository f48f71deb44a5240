/*
 * Reads model-based gamma, tuning mask, ignition, pulsing, medium-frequency, configuration
 * checksum and SyncTech values from the device, one bus query per method. Each method builds an
 * AEBusCmdData with command byte 248 and sets a sub-command. Some methods also write one or two
 * selector values, picked from their state argument or fixed, before handing the command to
 * Comm.Execute with true. Any result other than ERR_NONE is returned at once. In that case ref
 * outputs keep the caller's value and out outputs keep the zero or false assigned first; the
 * checksum buffer may already have been replaced. On success, fields are decoded from
 * cmd.ReceivedData at fixed byte offsets with BitConverter, and the ERR_NONE result is returned.
 */
using System;
using AECommLibrary;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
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
using VFP.Forms.Technical.DCFaultLog;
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

namespace VFP.Devices {
	partial class Device_7434744_A00 : AEDevice, IPowerOnOff,
	                                  IFrequencyReadoutSingleDualPulsing,
	                                  IPowerReadoutSingleDualPulsing,
	                                  IRegulationModeMultiLevelPulsing,
	                                  IRegulationMode,
	                                  IControlMode,
	                                  ISetpoint,
	                                  ISetpointDualLevelPulsing,
	                                  IExternalReadbackBias,
	                                  IUnitInfo,
	                                  IGeneratorReadings,
	                                  IFenneRo,
	                                  IProcessStatus,
	                                  IFaultsWarnings,
	                                  IOutputVoltageCurrentDualPulsingControl,
	                                  IPhaseReadoutSingleDualPulsing,
	                                  IPowerReadoutDev2,
	                                  IFrequencyReadoutDev2,
	                                  IOutputVoltageCurrentDev2,
	                                  IPhaseReadoutSingleDev2,
	                                  IMediumFrequencyInput,
	                                  ISerialPort,
	                                  IPowerLimitsCorrectionCoeff,
	                                  IPowerLimits,
	                                  INetwork,
	                                  IWatchdog,
	                                  IPowerLimitsCorrectionCoeffUserMemoryMode,
	                                  ISetPointRampingMultiLevelPulsing,
	                                  IRampingMemoryConfigurationMode,
	                                  IRampingMemoryMode,
	                                  IRealTimeClock,
	                                  IRecipe,
	                                  IEditRecipeDualPulsing,
	                                  IEditRecipe,
	                                  IPINReadOnly,
	                                  IExtendedPINReadOnly,
	                                  IArcConfiguration,
	                                  IArcStatus,
	                                  ICexControl,
	                                  IIMDControl,
	                                  IPulsingMode,
	                                  IPulsingParametersSimultaneousSend,
	                                  IPulsingParameters,
	                                  ISyncDelayDualPulsing,
	                                  ISlaveDualPulsing,
	                                  IPulsingOutput,
	                                  IPulsingRamp,
	                                  IPulseMeasurementDelays,
	                                  IPulsingCapabilities,
	                                  IMeasuredPulsingParameters,
	                                  IPulseWarningErrorThreshold,
	                                  IPulseWarningFaultStatus,
	                                  IPowerEdgeRampingDualPulsing,
	                                  IFrequencyEdgeRampingDualPulsing,
	                                  IFastIgnitionTuningStepBounds,
	                                  IFastIgnitionTuning,
	                                  IFastIgnition,
	                                  IModelBasedMultiLevelPulsing,
	                                  IModelBasedMultiLevelPulsingAE,
	                                  IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
	                                  IFrequencyBasicAndMemoryModeMultiLevelPulsing,
	                                  IFrequencyBasicMultiLevelPulsing,
	                                  IFrequencyBasic,
	                                  ITuningParametersDualLevelPulsing,
	                                  IGammaThresholdMultiLevelPulsing,
	                                  IIgnitionMode,
	                                  IFrequencyStepMultiLevelPulsing,
	                                  IFrequencyStep,
	                                  IFrequencyStepGain,
	                                  IFrequencyTuningModeVarToFixedSolo,
	                                  IFrequencyTuningMode,
	                                  IFrequencyTuningMaskTimeMultiLevelPulsing,
	                                  ISweepParametersFreqStepDirectionMultiLevelPulsing,
	                                  IFrequencySkip,
	                                  IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
	                                  IConfigurableIgnitionMultiLevelPulsing,
	                                  IUserReadbackFilterConfig,
	                                  IUserCardLowScale,
	                                  IUserCardConfiguration,
	                                  IDualPulsingParamConsolidated,
	                                  ISetpointChangeMaskTime,
	                                  IUnlockedFaultLatchState,
	                                  IMatchControlMode,
	                                  IMatchFactoryRestoreControl,
	                                  IMatchPinDiode,
	                                  IMatchProcessStatus,
	                                  IMatchTuningParameters,
	                                  IIgnitionPresetPinDiode,
	                                  IDeviceConfig,
	                                  ISyncTech,
	                                  ISmithChart,
	                                  ILogging,
	                                  IMonitor,
	                                  IStatisticsDisplay,
	                                  IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
	                                  IStatisticsParametersDualPulsingAcquisitionPercentMode,
	                                  IFastDAQDebug,
	                                  IFastDAQ,
	                                  IPINEdit,
	                                  IExtendedPINEdit,
	                                  ITemporaryPINEdit,
	                                  IExtendedTemporaryPINEdit,
	                                  ILoopOperation,
	                                  IDACSlider,
	                                  IMotherboardOnboardADC,
	                                  IMainBoostADC,
	                                  IBuckADC,
	                                  IRFControlADC,
	                                  IMeasurementDataADC,
	                                  IMeasurementCorrectionFactorsDynamicPIN,
	                                  IInstantaneousCoefficients,
	                                  IUserCardBase,
	                                  IInputLatchData,
	                                  IOutputLatchData,
	                                  IUserCardSetpointInput,
	                                  IUserCardDCBiasInput,
	                                  IForwardPowerDAC,
	                                  IReflectedPowerDAC,
	                                  IDeliveredPowerDAC,
	                                  IColdplateWaterThermistor,
	                                  IRegisterEditorDualPulsing,
	                                  IDCSectionFPGA,
	                                  IMaskedFaultsNVSetState,
	                                  IMaskedFaultsNV,
	                                  IPerformanceMonitorStatistics,
	                                  IFanOperation4,
	                                  IFanSpeed4SingleCommand,
	                                  IFanAirFlow,
	                                  ILEDPanel,
	                                  IACLine3Phase,
	                                  IDCVoltageCurrent,
	                                  IPhaseOffsetCalibration,
	                                  IOutputAmplitudeScaleFactor,
	                                  IOutputPhaseCalibrationValue,
	                                  IDCFaultLog,
	                                  IEEPROMDigitalSignature,
	                                  IEEPROM,
	                                  ISweepLog,
	                                  IResetStatistics,
	                                  IDataLogging,
	                                  IInternalLogging,
	                                  ILoggingEvent,
	                                  ICommunicationLogging,
	                                  IConfigFile,
	                                  IEasyButtonConfigFile,
	                                  IEasyButton,
	                                  IAutoRunDualPulsing,
	                                  IAutoRun {
		// Queries sub-command 89 with item selector 4 followed by a state byte. The first four
		// reply bytes become the unsigned threshold, and threshold keeps its incoming value if
		// execution fails.
		public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 89;
			cmd.WriteByte(4);
			// Only 0 is tested here, so every other state takes the else branch. State 1, state 5
			// and state -1 all send the same byte 0, while state 0 sends 2.
			if (state == 0) {
				cmd.WriteByte(2);
			} else {
				cmd.WriteByte(0);
			}
			var eResult = Comm.Execute(cmd, true);
			// The error code is returned before ReceivedData is touched, so a failed exchange
			// never decodes a reply.
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Same request shape as GetModelBasedInitialGammaThreshold, but with item selector 10 and
		// the same state-to-byte mapping; the four reply bytes are read as unsigned.
		public virtual int GetGammaReferencePoint(int state, ref uint point) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 89;
			cmd.WriteByte(10);
			if (state == 0) {
				cmd.WriteByte(2);
			} else {
				cmd.WriteByte(0);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Item selector 11 of sub-command 89. Unlike the point getter, the four reply bytes are
		// decoded as a signed Int32, so a reply of FF FF FF FF yields -1 rather than 4294967295.
		public virtual int GetGammaReferenceReal(int state, ref int reference) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 89;
			cmd.WriteByte(11);
			if (state == 0) {
				cmd.WriteByte(2);
			} else {
				cmd.WriteByte(0);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Item selector 12, decoded as signed like GetGammaReferenceReal. Each part is its own
		// Execute call, so reading both parts takes two separate round trips.
		public virtual int GetGammaReferenceImaginary(int state, ref int reference) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 89;
			cmd.WriteByte(12);
			if (state == 0) {
				cmd.WriteByte(2);
			} else {
				cmd.WriteByte(0);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Sub-command 93 takes one 16-bit selector instead of a byte pair: state 0 writes 0 and
		// any other state writes 1. The two-byte reply is read as an unsigned 16-bit time.
		public virtual int GetFixedFrequencyRampTime(int state, ref ushort time) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 93;
			if (state == 0) {
				cmd.WriteShort(0);
			} else {
				cmd.WriteShort(1);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Sub-command 94 is addressed with four 16-bit selectors. This getter uses 0 for state 0
		// and 2 otherwise, while GetActualTuningMaskTime uses 1 and 3. Changing one mapping
		// without the other can make both getters read the same item.
		public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 94;
			if (state == 0) {
				cmd.WriteShort(0);
			} else {
				cmd.WriteShort(2);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Uses the odd selectors of sub-command 94: state 0 sends 1 and other states send 3. These
		// pair with GetRequestedTuningMaskTime's even selectors.
		public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 94;
			if (state == 0) {
				cmd.WriteShort(1);
			} else {
				cmd.WriteShort(3);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Reads four fields from one sub-command 111 reply, packed back to back, so the reply must
		// hold at least 12 bytes. State 0 writes selector 0 and other states write 1. On failure
		// all four ref arguments keep their incoming values.
		public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 111;
			if (state == 0) {
				cmd.WriteShort(0);
			} else {
				cmd.WriteShort(1);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Each offset follows the size of the field before it. The 2-byte field at 0 ends at
			// 2, the 2-byte field at 2 ends at 4, and the 4-byte field at 4 ends at 8.
			detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
			stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
			// Return result from execution
			return eResult;
		}

		// Sub-command 112 is sent with no payload at all; the mode is the first two reply bytes.
		public virtual int GetTuningDelayMode(ref ushort mode) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 112;
			// Send commands
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Writes a fixed 16-bit selector of 1 with sub-command 117, since this method takes no
		// state to choose from.
		public virtual int GetSetpointChangeMaskTime(ref ushort time) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 117;
			cmd.WriteUShort(1);
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Payload-free query on sub-command 126. time keeps the caller's value if Execute reports
		// an error.
		public virtual int GetPulsingRampTime(ref ushort time) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 126;
			// Send commands
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Sub-command 127 returns both values in one six-byte reply: a 32-bit frequency at offset
		// 0, then a 16-bit duty at offset 4. Both values therefore come from the same exchange.
		public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty) {
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 127;
			// Send commands
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);
			// Return result from execution
			return eResult;
		}

		// Unlike the ref getters above, angle is an out parameter zeroed first, so a failed call
		// hands back 0 rather than the caller's value. The selector mapping is the reverse of the
		// sub-command 93 getter: state 0 writes 1 and other states write 0. The four reply bytes
		// are reinterpreted as a single-precision float, not scaled from an integer.
		public virtual int GetOutputPhaseAngle(int state, out float angle) {
			angle = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 153;
			if (state == 0) {
				cmd.WriteUShort(1);
			} else {
				cmd.WriteUShort(0);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			angle = BitConverter.ToSingle(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Sub-command 158 is addressed with four selectors shared with
		// GetCurrentRegModeIgnitionTimer. This getter sends 2 for state 0 and 0 otherwise, while
		// the timer getter sends 3 and 1. setpoint is 0 when Execute fails.
		public virtual int GetCurrentRegModeIgnitionSetpoint(int state, out uint setpoint) {
			setpoint = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 158;
			if (state == 0) {
				cmd.WriteUShort(2);
			} else {
				cmd.WriteUShort(0);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			setpoint = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Counterpart of the setpoint getter on sub-command 158: state 0 writes 3 and other states
		// write 1. The reply is an unsigned 32-bit timer, or 0 on failure.
		public virtual int GetCurrentRegModeIgnitionTimer(int state, out uint timer) {
			timer = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 158;
			if (state == 0) {
				cmd.WriteUShort(3);
			} else {
				cmd.WriteUShort(1);
			}
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			timer = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Both bounds arrive in one sub-command 175 reply, the minimum in bytes 0 to 3 and the
		// maximum in bytes 4 to 7. Both stay 0 if the call fails, so only the return value tells a
		// failed read from a real 0-to-0 range.
		public virtual int GetMediumFrequencyRange(out uint minimum, out uint maximum) {
			minimum = 0;
			maximum = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 175;
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			minimum = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			maximum = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			// Return result from execution
			return eResult;
		}

		// One sub-command 176 reply carries nine 4-byte fields in a fixed order, 36 bytes in all:
		// four unsigned values at offsets 0, 4, 8 and 12, two signed values at 16 and 20, and
		// three floats at 24, 28 and 32. Every output is zeroed before the call, so a failure
		// returns all zeros. Adding or reordering a field means shifting every later offset by
		// four.
		public virtual int GetMediumFrequencyMeasurements(out uint frequency, out uint forwardPower, out uint reflectedPower, out uint deliveredPower, out int R, out int X, out float voltage, out float current, out float phase) {
			frequency = 0;
			forwardPower = 0;
			reflectedPower = 0;
			deliveredPower = 0;
			R = 0;
			X = 0;
			voltage = 0;
			current = 0;
			phase = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 176;
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
			forwardPower = BitConverter.ToUInt32(cmd.ReceivedData, 4);
			reflectedPower = BitConverter.ToUInt32(cmd.ReceivedData, 8);
			deliveredPower = BitConverter.ToUInt32(cmd.ReceivedData, 12);
			// R and X are decoded as signed Int32, unlike the unsigned values before them, so a
			// reply with the top bit set comes through as a negative number.
			R = BitConverter.ToInt32(cmd.ReceivedData, 16);
			X = BitConverter.ToInt32(cmd.ReceivedData, 20);
			voltage = BitConverter.ToSingle(cmd.ReceivedData, 24);
			current = BitConverter.ToSingle(cmd.ReceivedData, 28);
			phase = BitConverter.ToSingle(cmd.ReceivedData, 32);
			// Return result from execution
			return eResult;
		}

		// The caller's buffer is reused only when it has exactly 16 entries. Any other length,
		// such as an 8-byte array, is replaced by a new zeroed 16-byte array before the request is
		// sent. The caller then sees that new array through the ref argument even if Execute
		// fails.
		public virtual int GetConfigCheckSum(ref byte[] checkSum) {
			if (checkSum.Length != 16) {
				checkSum = new byte[16];
			}
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 227;
			cmd.WriteUShort(0);
			// Send commands
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copies as many bytes as ReceivedDataLength reports rather than a fixed 16. A shorter
			// reply, say 10 bytes, leaves the last six entries as they were before the call, which
			// are zeros if the array was just created.
			Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
			// Return result from execution
			return eResult;
		}

		// Sub-command 302 is shared by three SyncTech getters, told apart by a 16-bit selector: 1
		// here, 2 for the address and 3 for cable termination. Only the first reply byte is used,
		// and Convert.ToBoolean turns 0 into false and any nonzero byte, such as 2, into true.
		public virtual int GetSyncTechAutoDataEnabled(out bool enabled) {
			enabled = false;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 302;
			cmd.WriteUShort(1);
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
			// Return result from execution
			return eResult;
		}

		// Selector 2 of sub-command 302. The address is the first two reply bytes read as an
		// unsigned 16-bit value, or 0 on failure.
		public virtual int GetSyncTechAutoDataAddress(out ushort address) {
			address = 0;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 302;
			cmd.WriteUShort(2);
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
			// Return result from execution
			return eResult;
		}

		// Selector 3 of sub-command 302, decoded like the auto-data enabled flag: a nonzero first
		// reply byte means true. on stays false when Execute fails.
		public virtual int GetSyncTechCableTermination(out bool on) {
			on = false;
			var cmd = new AEBusCmdData((byte)248);
			cmd.SubCommand = 302;
			cmd.WriteUShort(3);
			var eResult = Comm.Execute(cmd, true);
			if (eResult != (int)AECommunicationErrors.ERR_NONE) {
				return eResult;
			}
			// Copy data to buffer
			on = Convert.ToBoolean(cmd.ReceivedData[0]);
			// Return result from execution
			return eResult;
		}
	}
}
