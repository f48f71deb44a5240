using System;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.CurrentRegulationMode;
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms;

namespace VFP.Devices
{
	/// <summary>
	/// Product Number: 7434738-A00
	/// </summary>
	internal partial class Device_7434738_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation, 
		IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing, IRegulationMode, 
		IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing, IExternalReadbackBias, 
		//--- Info
		IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
		//--- Main
		IBasicViewDualPulsing, IBasicViewStandard,
		//--- Configuration
		ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, 
		IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, 
		ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, 
		IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, 
		ICexControl, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedance, IPulsingMode, 
		IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, 
		IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, 
		IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPulseModulation, IFastIgnitionTuningStepBounds, 
		IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, 
		IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, 
		IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, 
		IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, 
		IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, 
		IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, 
		ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, 
		//--- Smith Chart
		ISmithChart, 
		//--- Logging
		ILogging, 
		//--- Monitor
		IMonitor, 
		//--- Statistics
		IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, 
		//--- FAST DAQ
		IFastDAQ, 
		//--- Technical
		IPINEdit, 
		ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, 
		IBuckADC, IRFControlADC, 
		IMeasurementData, IMeasurementCorrectionFactors, 
		IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, 
		IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, 
		IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, 
		IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, 
		IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, 
		ILEDPanel, 
		IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, 
		IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog, 
		ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, 
		ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, 
		IAutoRun
	{
		// Every setter here builds command 0x76, picks the setting with SubCommand and writes its
		// fields in the order the device reads them. Field order and width (byte, 16-bit, 32-bit)
		// set the byte layout, so changing a Write call's type or order changes the frame. Each
		// setter returns the result of Comm.Execute, which is the device's response code.
		public virtual Int32 SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
		{
			// The phase offset goes out as an unsigned 16-bit value, so the caller must convert
			// any signed offset first.
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x2C;   // Set data
			cmdData.WriteUShort(OutputPhaseOffset); // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// The coefficient is signed, and WriteShort keeps a negative value's two's-complement
		// bits. Switching to WriteUShort would force callers to cast and would hide that negatives
		// are allowed.
		public virtual Int32 SetUserPowerCorrectionCoefficient(Int16 coeff)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x2D;             // Set data
			cmdData.WriteShort(coeff);      // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		public virtual Int32 SetUserLimitMemoryMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x31;               // Set data
			cmdData.WriteUShort(mode);      // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		public virtual Int32 SetFixedFrequencyMemoryMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x33;               // Set data
			cmdData.WriteUShort(mode);      // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Subcommand 0x34 is shared with SetVariableToFixedTuningMode. Here a leading word of 1
		// comes before the mode, so the two frames differ in length as well as content.
		public virtual Int32 SetFixedToVariableTuningMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x34;               // Set data
			cmdData.WriteUShort(0x01);
			cmdData.WriteUShort(mode);      // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Only the mode word follows the subcommand here. There is no leading selector word,
		// unlike SetFixedToVariableTuningMode.
		public virtual Int32 SetVariableToFixedTuningMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x34;               // Set data
			cmdData.WriteUShort(mode);      // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// The payload is one byte followed by a 32-bit value, five bytes in all. Widening the
		// first field would shift the time constant by one or more bytes.
		public virtual Int32 SetUserReadbackFilterConfig(Byte UserReadbackDAC, UInt32 UserFilterTimeConstant)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x35;                                           // Set data
			cmdData.WriteByte(UserReadbackDAC);                                  // Set input parameter
			cmdData.WriteUInt(UserFilterTimeConstant);                           // Set input parameter
			return Comm.Execute(cmdData, true);                                  // Send command and check response
		}

		// One frame sets both pulse states at once. The layout is a 16-bit revision of 1, then
		// enabled, duty cycle and pulse frequency, then a state-one block and a state-zero block
		// of identical shape. Each block is sync delay (4), setpoint (4), regulation mode (2), two
		// zero words (2+2), auto-tune flag (2), fixed frequency (4) and tuning start frequency
		// (4), which is 24 bytes. The total is 2+2+2+4+24+24 = 58 bytes.
		public virtual Int32 SetDualPulsingControls(UInt16 pulsingEnabled, UInt16 pulsingDutyCycle, UInt32 pulsingFrequency, UInt32 stateOneSyncDelay, UInt32 stateOneSetpoint, UInt16 stateOneRegulationMode, UInt16 stateOneAutoFreqTuning, UInt32 stateOneFixedFreq, UInt32 stateOneTuningStartFreq, UInt32 stateZeroSyncDelay, UInt32 stateZeroSetpoint, UInt16 stateZeroRegulationMode, UInt16 stateZeroAutoFreqTuning, UInt32 stateZeroFixedFreq, UInt32 stateZeroTuningStartFreq)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x36;                   // Set data
			// The revision word comes first. Any field added or removed below changes the layout
			// that this revision number labels.
			cmdData.WriteShort(0x01);					 // Revision
			cmdData.WriteUShort(pulsingEnabled);         // Set input parameter
			cmdData.WriteUShort(pulsingDutyCycle);       // Set input parameter
			cmdData.WriteUInt(pulsingFrequency);         // Set input parameter
			cmdData.WriteUInt(stateOneSyncDelay);        // Set input parameter
			cmdData.WriteUInt(stateOneSetpoint);         // Set input parameter
			cmdData.WriteUShort(stateOneRegulationMode); // Set input parameter
			// These two zero words sit between the regulation mode and the auto-tune flag. The
			// fields after them line up only while both words stay in place.
			cmdData.WriteUShort(0x00);					 // Set input parameter
			cmdData.WriteUShort(0x00);					 // Set input parameter
			cmdData.WriteUShort(stateOneAutoFreqTuning); // Set input parameter
			cmdData.WriteUInt(stateOneFixedFreq);        // Set input parameter
			cmdData.WriteUInt(stateOneTuningStartFreq);  // Set input parameter
			cmdData.WriteUInt(stateZeroSyncDelay);       // Set input parameter
			cmdData.WriteUInt(stateZeroSetpoint);        // Set input parameter
			cmdData.WriteUShort(stateZeroRegulationMode);// Set input parameter
			// This zero pair mirrors the state-one block, so the two blocks keep the same offsets.
			cmdData.WriteUShort(0x00);					 // Set input parameter
			cmdData.WriteUShort(0x00);					 // Set input parameter
			cmdData.WriteUShort(stateZeroAutoFreqTuning);// Set input parameter
			cmdData.WriteUInt(stateZeroFixedFreq);       // Set input parameter
			cmdData.WriteUInt(stateZeroTuningStartFreq); // Set input parameter
			return Comm.Execute(cmdData, true);          // Send command and check response
		}

		// Subcommand 0x37 takes a selector word first: 1 memory type, 2 trigger source, 3 trigger
		// position, 4 sample rate. The first three send selector, 16-bit value and a trailing zero
		// word, six bytes.
		public virtual Int32 SetFastDAQMemoryType(UInt16 type)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x37;         // Set data
			cmdData.WriteUShort(0x01);
			cmdData.WriteUShort(type);         // Set input parameter
			// This trailing zero word keeps the frame at the six-byte shape that the 16-bit
			// selectors use.
			cmdData.WriteUShort(0x00);         // Set input parameter
			return Comm.Execute(cmdData, true);                    // Send command and check response
		}

		public virtual Int32 SetFastDAQTriggerSource(UInt16 source)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x37;         // Set data
			cmdData.WriteUShort(0x02);
			cmdData.WriteUShort(source);     // Set input parameter
			cmdData.WriteUShort(0x00);         // Set input parameter
			return Comm.Execute(cmdData, true);                    // Send command and check response
		}

		public virtual Int32 SetFastDAQTriggerPosition(UInt16 position)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x37;         // Set data
			cmdData.WriteUShort(0x03);
			cmdData.WriteUShort(position);     // Set input parameter
			cmdData.WriteUShort(0x00);         // Set input parameter
			return Comm.Execute(cmdData, true);                    // Send command and check response
		}

		// The sample rate needs 32 bits, so this frame is selector plus UInt32, also six bytes,
		// with no trailing zero word.
		public virtual Int32 SetFastDAQSampleRate(UInt32 rate)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x37;     // Set data
			cmdData.WriteUShort(0x04);
			cmdData.WriteUInt(rate);     // Set input parameter
			return Comm.Execute(cmdData, true);                // Send command and check response
		}

		// The three flags are packed as bits of one word: acquire is bit 0, force trigger bit 1,
		// stop bit 2. For example, acquire plus force trigger gives 0x3, and all three give 0x7.
		// All false sends 0.
		public virtual Int32 SetFastDAQControl(Boolean acquireData, Boolean forceTrigger, Boolean stopAcquisition)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x38;     // Set data
			UInt16 ctrlByte = 0;
			if (acquireData)
				ctrlByte |= 0x1;
			if (forceTrigger)
				ctrlByte |= 0x2;
			if (stopAcquisition)
				ctrlByte |= 0x4;
			cmdData.WriteUShort(ctrlByte);   // Set input parameter
			return Comm.Execute(cmdData, true);                  // Send command and check response
		}

		// State-one time comes before state-zero time. A trailing zero word follows, as in
		// SetFrequencyEdgeRampTime.
		public virtual Int32 SetPowerEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x3A;     // Set data
			cmdData.WriteUShort(state1Time); // Set input parameter
			cmdData.WriteUShort(state0Time); // Set input parameter
			cmdData.WriteUShort(0x00);     // Set input parameter
			return Comm.Execute(cmdData, true);                // Send command and check response
		}

		public virtual Int32 SetFastIgnitionSweepTime(UInt16 SweepTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte) 0x76);  // Create command object
			cmdData.SubCommand = 0x3E;              // Set data
			cmdData.WriteUShort(SweepTime);         // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		public virtual Int32 SetFastIgnitionRampTime(UInt16 RampTime)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x3F;              // Set data
			cmdData.WriteUShort(RampTime);          // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// This has the same layout as SetPowerEdgeRampTime under subcommand 0x40: state one, state
		// zero, then a zero word.
		public virtual Int32 SetFrequencyEdgeRampTime(UInt16 state1Time, UInt16 state0Time)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x40;     // Set data
			cmdData.WriteUShort(state1Time); // Set input parameter
			cmdData.WriteUShort(state0Time); // Set input parameter
			cmdData.WriteUShort(0x00);     // Set input parameter
			return Comm.Execute(cmdData, true);                // Send command and check response
		}

		public virtual Int32 SetStatisticsTimeWindow(UInt16 window)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x44;          // Set data
			cmdData.WriteUShort(window);        // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Subcommand 0x45 picks the threshold with a selector word: 1 is the pulse-frequency
		// threshold and 2 is the duty-cycle threshold.
		public virtual Int32 SetPulseFrequencyWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x45;     // Set data
			cmdData.WriteUShort(0x01);
			cmdData.WriteUShort(threshold); // Set input parameter
			return Comm.Execute(cmdData, true);                // Send command and check response
		}

		public virtual Int32 SetPulseDutyCycleWarningThreshold(UInt16 threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x45;     // Set data
			cmdData.WriteUShort(0x02);
			cmdData.WriteUShort(threshold); // Set input parameter
			return Comm.Execute(cmdData, true);                // Send command and check response
		}

		public virtual Int32 SetStatisticsPulseFreqDutySampleCount(UInt16 count)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x47;                  // Set data
			cmdData.WriteUShort(count);
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		public virtual Int32 SetUserCardLowScale(UInt16 UserCardLowScale)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x48;              // Set data
			cmdData.WriteUShort(UserCardLowScale);  // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Subcommand 0x49 uses selector 0 for the mask mode. Selectors 1 to 4 hold the mask times
		// written by SetStatisticsPulseMaskTime.
		public virtual Int32 SetStatisticsPulseMaskMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x49;        // Set data
			cmdData.WriteUShort(0x00);
			cmdData.WriteUShort(mode);        // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// The selector comes from state and mode. State 1 gives 1 when mode is 0 and 3 otherwise.
		// Any other state gives 2 when mode is 0 and 4 otherwise. For example, state 0 with mode 5
		// sends selector 4. Only state 1 and mode 0 are tested exactly; every other value falls
		// into the else branches.
		public virtual Int32 SetStatisticsPulseMaskTime(UInt16 time, Int32 state, Int32 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x49;        // Set data
			if (state == 1)
			{
				if (mode == 0)
				{
					cmdData.WriteUShort(0x01);
				}
				else
				{
					cmdData.WriteUShort(0x03);
				}
			}
			else
			{
				if (mode == 0)
				{
					cmdData.WriteUShort(0x02);
				}
				else
				{
					cmdData.WriteUShort(0x04);
				}
			}
			cmdData.WriteUShort(time);        // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Selector word 1 comes before the rate under subcommand 0x4A.
		public virtual Int32 SetStatisticsSampleRate(UInt16 rate)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4A;
			cmdData.WriteUShort(0x01);
			cmdData.WriteUShort(rate);
			return Comm.Execute(cmdData, true);
		}

		// Subcommand 0x4B is shared by two counts: selector 1 is this count and selector 2 is the
		// pulsing sample count.
		public virtual Int32 SetStatisticsSampleCount(UInt16 count)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4B;
			cmdData.WriteUShort(0x01);
			cmdData.WriteUShort(count);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetStatisticsPulsingSampleCount(UInt16 count)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4B;
			cmdData.WriteUShort(0x02);
			cmdData.WriteUShort(count);
			return Comm.Execute(cmdData, true);
		}

		// Subcommand 0x4C selects the fast-ignition value by a leading word: 1 start delay, 2 max
		// tuning count, 3 step time, 4 step minimum, 5 step maximum. Each value is 32 bits, so
		// every frame is six bytes.
		public virtual Int32 SetFastIgnitionStartDelay(UInt32 delay)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4C;
			cmdData.WriteUShort(0x01);
			cmdData.WriteUInt(delay);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetFastIgnitionMaxTuningCount(UInt32 count)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4C;
			cmdData.WriteUShort(0x02);
			cmdData.WriteUInt(count);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetFastIgnitionTuningStepTime(UInt32 time)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4C;
			cmdData.WriteUShort(0x03);
			cmdData.WriteUInt(time);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetFastIgnitionStepMinimum(UInt32 minimum)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4C;
			cmdData.WriteUShort(0x04);
			cmdData.WriteUInt(minimum);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetFastIgnitionStepMaximum(UInt32 maximum)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4C;
			cmdData.WriteUShort(0x05);
			cmdData.WriteUInt(maximum);
			return Comm.Execute(cmdData, true);
		}

		// The three delays are sent in the order minimum, maximum, inflection. Nothing here checks
		// that minimum is at most maximum; the device's response code is the only check.
		public virtual Int32 SetPulsingMeasurementDelays(UInt16 minimum, UInt16 maximum, UInt16 inflection)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4D;              // Set data
			cmdData.WriteUShort(minimum);               // Set input parameter
			cmdData.WriteUShort(maximum);               // Set input parameter
			cmdData.WriteUShort(inflection);            // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// The selector word comes from state: 1 sends 1, 0 sends 2, and any other value sends 0.
		// The direction word always follows.
		public virtual Int32 SetFrequencyStepDirection(Int32 state, UInt16 dir)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x4E;
			if (state == 1)
			{
				cmdData.WriteUShort(0x01);
			}
			else if (state == 0)
			{
				cmdData.WriteUShort(0x02);
			}
			else
			{
				cmdData.WriteUShort(0x00);
			}
			cmdData.WriteUShort(dir);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetGammaAverageMaskMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x51;            // Set data
			cmdData.WriteUShort(mode);            // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Selector word 1 comes first, then the minimum and maximum as 32-bit values. The order of
		// the bounds is not checked here.
		public virtual Int32 SetSweepSkipFrequencyRange(UInt32 minimum, UInt32 maximum)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x53;      // Set data
			cmdData.WriteUShort(0x01);
			cmdData.WriteUInt(minimum);
			cmdData.WriteUInt(maximum);
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		public virtual Int32 SetStatisticsAcquisitionMode(UInt16 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x56;             // Set data
			cmdData.WriteUShort(mode);             // Set input parameter
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// The external register selector is 16 bits and the count is 32 bits, six bytes in all.
		public virtual Int32 SetUserCardNumberExternalFeedbackInputs(UInt16 externalReg, UInt32 num)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x58;        // Set data
			cmdData.WriteUShort(externalReg);
			cmdData.WriteUInt(num);
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}

		// Subcommand 0x59 carries a parameter index byte, then a state byte, then a 32-bit value.
		// The state byte is 2 when state is 0 and 0 for any other value, including negatives. All
		// the 0x59 setters below follow this pattern and differ only in the index and in whether
		// the value is signed.
		public virtual Int32 SetModelBasedTuningMode(Int32 state, UInt32 mode)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			// Index 0 here is the tuning mode.
			cmdData.WriteByte(0); // 0 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(mode);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedReferenceAngle(Int32 state, UInt32 angle)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(1); // 1 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(angle);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedLoopCoefficient(Int32 state, UInt32 coefficient)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(2); // 2 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(coefficient);
			return Comm.Execute(cmdData, true);
		}

		// Detune angles are written with WriteInt so negative angles keep their sign. The frame
		// stays the same size as the unsigned variants.
		public virtual Int32 SetModelBasedDetuneAngle(Int32 state, Int32 angle)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(3); // 3 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(angle);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedInitialGammaThreshold(Int32 state, UInt32 threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(4); // 4 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(threshold);
			return Comm.Execute(cmdData, true);
		}

		// Index 7 takes the detune angle in tenths, so 12.5 degrees is sent as 125. Index 3 above
		// takes the plain angle value.
		public virtual Int32 SetModelBasedDetuneAngleTenths(Int32 state, Int32 angle)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(7); // 7 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(angle);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedIgnitionDetuneAngle(Int32 state, Int32 angle)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(9); // 9 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(angle);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetGammaReferencePoint(Int32 state, UInt32 point)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(10); // 10 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(point);
			return Comm.Execute(cmdData, true);
		}

		// The real and imaginary parts of the gamma reference are separate indexes, 11 and 12,
		// both signed. Setting one part does not change the other.
		public virtual Int32 SetGammaReferenceReal(Int32 state, Int32 reference)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(11); // 11 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(reference);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetGammaReferenceImaginary(Int32 state, Int32 reference)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(12); // 12 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(reference);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedIgnitionDuration(Int32 state, UInt32 duration)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(13); // 13 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(duration);
			return Comm.Execute(cmdData, true);
		}

		// The phase target is signed, while the tolerance and thresholds that follow are unsigned
		// 32-bit values.
		public virtual Int32 SetModelBasedPhaseAngleTarget(Int32 state, Int32 target)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(14); // 14 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteInt(target);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedPhaseAngleTolerance(Int32 state, UInt32 tolerance)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(15); // 15 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(tolerance);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedPhaseAngleFaultThreshold(Int32 state, UInt32 threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(16); // 16 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(threshold);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedPhaseAngleFaultTimeout(Int32 state, UInt32 Timeout)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(17); // 17 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(Timeout);
			return Comm.Execute(cmdData, true);
		}

		public virtual Int32 SetModelBasedPhaseAngleWarningThreshold(Int32 state, UInt32 threshold)
		{
			AEBusCmdData cmdData = new AEBusCmdData((byte)0x76);  // Create command object
			cmdData.SubCommand = 0x59;
			cmdData.WriteByte(18); // 18 is correct, the next byte determines the state
			if (state == 0)
			{
				cmdData.WriteByte(2);
			}
			else
			{
				cmdData.WriteByte(0);
			}
			cmdData.WriteUInt(threshold);
			return Comm.Execute(cmdData, true);                 // Send command and check response
		}
	}
}
