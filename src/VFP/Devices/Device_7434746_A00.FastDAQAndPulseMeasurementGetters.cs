using System;
using AECommLibrary;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Main.Input;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Main.Readout;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Statistics;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;

namespace VFP.Devices
{
    partial class Device_7434746_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IArcConfigurationCustomExtendedBeforeFault,
        IArcConfigurationCustomExtended,
        IArcConfigurationCustom,
        IArcStatusCumulativeBeforeFault,
        IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IThermistorResistanceCorrection,
        IThermistorDeltaTemperature,
        IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
        IThermistorDCRFColdplateHeatedAmbientCombiner,
        IAirFlowCFM,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        // Reads the dual-level pulsing block with subcommand 0x36 and parameter 2. The reply is
        // one fixed layout: common fields at bytes 0 to 7, state 1 at bytes 8 to 31, state 0 at
        // bytes 32 to 55, and the state 0 maximum on time at bytes 56 to 59. Nothing is assigned
        // unless the status is NONE, so on a failed call every ref argument keeps the value the
        // caller passed in.
        public virtual int GetDualPulsingControls(ref UInt16 pulsingEnabled, ref UInt16 pulsingDutyCycle, ref UInt32 pulsingFrequency, 
            ref UInt32 state1SyncDelay, ref UInt32 state1Setpoint, ref UInt16 state1RegulationMode, ref UInt16 state1AutoFreqTuning,
            ref UInt32 state1FixedFreq, ref UInt32 state1TuningStartFreq, ref UInt32 state0SyncDelay, ref UInt32 state0Setpoint,
            ref UInt16 state0RegulationMode, ref UInt16 state0AutoFreqTuning, ref UInt32 state0FixedFreq, ref UInt32 state0TuningStartFreq,
            ref UInt32 state0MaxOnTime)
        {            
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x36;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                // BitConverter decodes in the byte order of the host, which is little-endian on
                // Windows. The offsets below must match the reply layout exactly, because one
                // wrong offset shifts every field after it.
                pulsingEnabled = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                pulsingDutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                pulsingFrequency = BitConverter.ToUInt32(cmdData.ReceivedData, 4);
                state1SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 8);
                state1Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 12);
                // Bytes 18 to 21 come after the state 1 regulation mode and are never read. Auto
                // tuning for state 1 starts at byte 22, so do not pack these offsets together.
                state1RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 16);
                //FREC_DM_DUAL_LEVEL_SWEEP_ADJ
                state1AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 22);
                state1FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 24);
                state1TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 28);

                // State 0 uses the same field pattern as state 1, shifted by 24 bytes. For
                // example, the setpoint moves from 12 to 36 and the fixed frequency from 24 to 48.
                state0SyncDelay = BitConverter.ToUInt32(cmdData.ReceivedData, 32);
                state0Setpoint = BitConverter.ToUInt32(cmdData.ReceivedData, 36);
                // Bytes 42 to 45 are skipped here for the same reason as bytes 18 to 21 in state
                // 1.
                state0RegulationMode = BitConverter.ToUInt16(cmdData.ReceivedData, 40);
                //FREC_DM_DUAL_LEVEL_SWEEP_ADJ
                state0AutoFreqTuning = BitConverter.ToUInt16(cmdData.ReceivedData, 46);
                state0FixedFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 48);
                state0TuningStartFreq = BitConverter.ToUInt32(cmdData.ReceivedData, 52);
                // The last field ends at byte 59, so a successful reply must hold at least 60
                // bytes. A shorter one makes BitConverter throw ArgumentException.
                state0MaxOnTime = BitConverter.ToUInt32(cmdData.ReceivedData, 56);
            }
            return status;
        }
        //Use this custom method instead of generic method because the response has an extra byte in it
        public virtual int GetFastDAQMemoryType(ref UInt16 type)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                type = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // Sends the same request as GetFastDAQThresholdTriggerSource, subcommand 0x37 with
        // parameter 2, but keeps only the first word.
        public virtual int GetFastDAQTriggerSource(ref UInt16 source)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        // Parameter 2 returns the trigger source in bytes 0 to 1 and the threshold in bytes 2 to
        // 3. Both stay unchanged on failure.
        public virtual int GetFastDAQThresholdTriggerSource(ref UInt16 source, ref UInt16 threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                source = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return status;
        }
        // Parameter 3 of subcommand 0x37 returns a 16-bit value.
        public virtual int GetFastDAQTriggerPosition(ref UInt16 position)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(3);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                position = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        // Parameter 4 of subcommand 0x37 returns a 32-bit value, not 16-bit like the other
        // parameters here, so the reply needs at least 4 bytes.
        public virtual int GetFastDAQSampleRate(ref UInt32 rate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x37;
            cmdData.WriteUShort(4);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                rate = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }
        // Subcommand 0x38 takes no parameter. Its first reply byte is a bit field, one flag per
        // bit, and bits 5 to 7 are ignored.
        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x38;
            // This call and the one in GetFastDAQData pass false to Execute, while every other
            // method in this file passes true.
            int status = Comm.Execute(cmdData, false);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                byte data = cmdData.ReceivedData[0];
                // Each flag masks one bit and compares it with that same bit. For example, a byte
                // of 0x0A sets armed and dataAvailable and clears the other three flags.
                acquireData = (data & 0x01) == 1;
                armed = (data & 0x02) == 2;
                triggered = (data & 0x04) == 4;
                dataAvailable = (data & 0x08) == 8;
                dataOverflow = (data & 0x10) == 0x10;
            }
            return status;
        }
        // Reads one page of captured data for a channel with subcommand 0x39. Bytes 0 and 1 of the
        // reply are not read. Bytes 2 to 3 give the last page number, bytes 4 to 5 give the
        // payload length, bytes 6 to 7 are skipped, and the payload starts at byte 8.
        public virtual int GetFastDAQData(UInt16 channel, UInt16 pageNum, ref byte[] data, ref UInt16 lastPageNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x39;
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(pageNum);
            int status = Comm.Execute(cmdData, false);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                lastPageNum = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // The length comes from the device. The reply must hold at least 8 + dataLen bytes
                // or Array.Copy throws. A length of 0 gives an empty array, and the caller still
                // gets lastPageNum.
                UInt16 dataLen = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
                // On success the caller's array is always replaced, so a buffer passed in is never
                // reused. On failure both data and lastPageNum keep the caller's values.
                data = new byte[dataLen];
                Array.Copy(cmdData.ReceivedData, 8, data, 0, (int)dataLen);
            }
            return status;
        }
        //FastDAQ debug modes to improve trigger on-target performance
        //FastDAQ threshold triggers added
        public virtual int GetFastDAQDebugMode(ref int mode)
        {
            return 0;
        }
        // Uses out parameters, so both times are set to 0 first. A failed call therefore reports 0
        // for both times, not the caller's previous values.
        public virtual int GetPowerEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            //Implement command 0x3A custom because the reading also has the command in the response 
            cmdData.SubCommand = 0x3A;
            // Takes a one-byte argument, unlike the 16-bit word most reads in this file send.
            // State 1's time is at bytes 0 to 1 and state 0's at bytes 2 to 3.
            cmdData.WriteByte(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            //Changes to support old hardware that does not return all data
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);//response contaionts the bytes 00 24 MSB first
                state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return status;
        }
        // Subcommand 0x3C with parameter 0. data must not be null, because its Length is read
        // before anything else.
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x3C;
            cmdData.WriteUShort(0);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                //only use the data returned from the target
                if (data.Length != cmdData.ReceivedDataLength)
                    data = new byte[cmdData.ReceivedDataLength];
                // The copy length is data.Length, which equals the reply length, because a buffer
                // of any other size was replaced just above with one sized to ReceivedDataLength.
                Array.Copy(cmdData.ReceivedData, data, data.Length);
            }
            return status;
        }
        //Implement fast ignition sweep time and fast ignition ramp time read and write function
        public virtual int GetFastIgnitionSweepTime(ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x3E;
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        //Implement new sweep time in ms for fast ignition and get it for state 0 sweep time
        public virtual int GetFastIgnitionSweepTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x3E;
            // Only state 0 sends 0. Any other value, including a negative one or a value above 1,
            // sends 1 and so reads state 1.
            if (state == 0)
            {
                cmdData.WriteUShort(0);
            }
            else
            {
                cmdData.WriteUShort(1);
            }
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        // This overload sends subcommand 0x3F with no parameter, the same pattern as the sweep
        // time read above.
        public virtual int GetFastIgnitionRampTime(ref UInt16 CurrentRampTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x3F;
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                CurrentRampTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        //Implement new ramp time in ms for fast ignition and get it for state 0 ramp time
        public virtual int GetFastIgnitionRampTime(int state, ref UInt16 CurrentSweepTime)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x3F;
            if (state == 0)
            {
                cmdData.WriteUShort(0);
            }
            else
            {
                cmdData.WriteUShort(1);
            }
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                CurrentSweepTime = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }

        //Implement the dual level frequency frequency edges (ramping)
        public virtual int GetFrequencyEdgeRampTime(out UInt16 state1Time, out UInt16 state0Time)
        {
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x40;
            cmdData.WriteByte(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            //Changes to support old hardware that does not return all data
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                state1Time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);//response contaionts the bytes 00 24 MSB first
                state0Time = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return status;
        }
        //Implement the measered PSync In, RF Output pulsing parameters
        public virtual int GetMeasuredPulsingParametersPSyncIn(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number                       
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            }
            return status;
        }
        public virtual int GetMeasuredPulsingParametersRFOutput(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number                       
            // The only difference from the PSync In request is parameter id 1 instead of 0. The
            // reply layout is the same.
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            }
            return status;
        }
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out UInt32 frequency, out UInt16 dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            // Parameter id 2 uses the same six-byte reply layout as ids 0 and 1.
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
                dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            }
            return status;
        }
        // Parameter id 3 with no second word returns two 16-bit delays: state 1 at bytes 0 to 1
        // and state 0 at bytes 2 to 3.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out UInt16 state1Delay, out UInt16 state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number                       
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(3);//PARAM_id=3
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                state1Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                state0Delay = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            }
            return status;
        }
        // Same parameter id 3, but with a second word of 1. The reply is two 4-byte floats instead
        // of two 16-bit values, so it needs 8 bytes. Keep this overload and the UInt16 one sending
        // their own requests, because each reply layout matches only its own request.
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out float state1Delay, out float state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number                       
            cmdData.SubCommand = 0x41;
            cmdData.WriteUShort(3);
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                state1Delay = BitConverter.ToSingle(cmdData.ReceivedData, 0);
                state0Delay = BitConverter.ToSingle(cmdData.ReceivedData, 4);
            }
            return status;
        }
        //As a tech I should be able to see the reflected power threshold
        public virtual int GetReflectedFaultThreshold(out UInt16 FaultThreshold)
        {
            FaultThreshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                FaultThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetReflectedFaultTimeout(out UInt32 FaultTimeout)
        {
            FaultTimeout = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(3);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                FaultTimeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetReflectedWarningTimeout(out UInt32 WarningTimeout)
        {
            WarningTimeout = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(4);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                WarningTimeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetReflectedWarningThreshold(out UInt16 WarningThreshold)
        {
            WarningThreshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(5);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                WarningThreshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetReflectedWarningCount(out UInt32 WarningCount)
        {
            WarningCount = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(6);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                WarningCount = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetReflectedFaultCount(out UInt32 FaultCount)
        {
            FaultCount = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x42;
            cmdData.WriteUShort(7);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                FaultCount = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            }
            return status;
        }
        //As a tech I should be able to see the if the sweep auto frequency mode is on or off
        public virtual int GetSweepAutoFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x43;
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        //Implement the pulsing measurement thresholds
        public virtual int GetPulseFrequencyWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetPulseDutyCycleWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(2);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetPulseFrequencyBurstWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(3);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        public virtual int GetPulseDutyCycleBurstWarningThreshold(out UInt16 threshold)
        {
            threshold = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(4);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                threshold = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            }
            return status;
        }
        // Subcommand 0x46 with parameter 1 returns a 9-byte record: two 16-bit error values at
        // bytes 0 to 3, then single-byte flags at bytes 4 to 8. All seven outputs are 0 when the
        // call fails.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out UInt16 freqError, out UInt16 dutyError,
            out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)FunctionNumber.MEMORY_MAP_COMMAND_FUNC_DEC);//command function number
            cmdData.SubCommand = 0x46;
            cmdData.WriteUShort(1);
            int status = Comm.Execute(cmdData, true);//write command to device and wait for response
            if (status == (int)ResponseCode.NONE)//if no communications errors
            {
                freqError = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
                dutyError = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
                // From here on, each field is a single byte read directly, not through
                // BitConverter, so byte order does not apply to them.
                freqWarning = cmdData.ReceivedData[4];
                dutyWarning = cmdData.ReceivedData[5];
                freqFault = cmdData.ReceivedData[6];
                dutyFault = cmdData.ReceivedData[7];
                hiPowerFault = cmdData.ReceivedData[8];
            }
            return status;
        }
    };
}
