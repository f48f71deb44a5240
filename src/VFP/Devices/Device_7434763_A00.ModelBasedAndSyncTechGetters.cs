/*
 * Reads model-based tuning, ignition, tuning-mask, pulsing and SyncTech settings from the user
 * board over the AE bus, with each getter running one separate request-and-reply exchange. Every
 * method builds an AEBusCmdData addressed to BusAddresses.UserBoard and picks a subcommand. It
 * then appends a selector payload, sends the command through Comm.Execute and decodes the reply
 * bytes with BitConverter at fixed offsets. Per-state getters map state 0 to the first state and
 * any other integer to the second. Reply fields are written only when the status equals AE_OK, so
 * callers must check the returned code before trusting outputs. None of the getters depends on
 * another having been called first.
 */
using System;
using AECommLibrary;
using System.Windows.Forms;
using VFP.Forms.DataLogging;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus,
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock, IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing, IEditRecipe, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.PIN.IExtendedPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcConfigurationCustom, Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp,
        IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IFrequencySkip, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent, IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        Forms.Configuration.IMD.IIMDControl, Forms.Configuration.ConfigFile.IDeviceConfig, Forms.Configuration.SyncTech.ISyncTech,
        Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.Statistics.IStatisticsDisplay,
        Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        Forms.FastDAQ.IFastDAQThresholdTriggersDebug, Forms.FastDAQ.IFastDAQThresholdTriggers, Forms.FastDAQ.IFastDAQ,

        Forms.Technical.PIN.IPINEdit, Forms.Technical.PIN.IExtendedPINEdit, Forms.Technical.PIN.ITemporaryPINEdit,
        Forms.Technical.PIN.IExtendedTemporaryPINEdit, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IRFControlADC, Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInputUnsignedGain,
        Forms.Technical.UserCard.IUserCardDCBiasInputUnsignedGain,
        Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor, Forms.Technical.DMA.IRegisterEditorDualPulsing, Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanSmokeDetector2,
        Forms.Technical.LEDPanel.ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, Forms.Technical.DCSection.IBuckLEM,
        Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        Forms.Technical.DCFaultLog.IDCFaultLog, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog,
        Forms.SweepLog.ISweepLog,
        Forms.ResetStatistics.IResetStatistics,
        Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging,
        Forms.ConfigFileEditor.IConfigFile, Forms.EasyButton.IEasyButtonConfigFile,
        Forms.EasyButton.IEasyButton,
        Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun
    {
        // Reads the 32-bit loop coefficient for one model-based state. The request payload is two
        // single bytes, the Loop_Coefficient function code followed by the state selector. The
        // reply's first four bytes are decoded as an unsigned value in the host byte order. On a
        // non-OK status, coefficient keeps whatever the caller passed in, because this ref
        // parameter is assigned only on success.
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            // The command starts with an empty payload and each WriteByte appends one byte, so the
            // board receives the function code first and the state selector second.
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.Get_Model_Based };
            cmd.WriteByte((byte)FunctionCode07612.Loop_Coefficient);
            // Only 0 selects FIRST_STATE; 1, 2 or -1 all fall to SECOND_STATE, so an out-of-range
            // state reads the second state instead of failing.
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            // Any non-OK code from Execute is handed back to the caller unchanged, and the reply
            // buffer is not read.
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                // The reply must hold at least four bytes, or BitConverter throws
                // ArgumentException.
                coefficient = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Uses the same two-byte request shape as GetModelBasedLoopCoefficient, but with the
        // detune-angle subcommand and the Model_Parameters function code. The reply is decoded as
        // a signed 32-bit value, so bytes FF FF FF FF yield -1 rather than 4294967295 and negative
        // angles survive.
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_DETUNE_ANGLE };
            cmd.WriteByte((byte)FunctionCode07612.Model_Parameters);
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                angle = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Uses the same request shape with the Model1_Thresholds function code under the
        // initial-gamma-threshold subcommand. The threshold is read unsigned from the first four
        // reply bytes.
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Model1_Thresholds);
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Shares the GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD subcommand with the initial threshold
        // getter and is told apart only by the Gamma_Reference function byte. Changing that enum
        // value therefore changes which quantity the board returns. The result is decoded
        // unsigned.
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Gamma_Reference);
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                point = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Uses the shared subcommand again, distinguished only by Gamma_Reference_Real. The value
        // is decoded as a signed 32-bit integer, so a negative component keeps its sign.
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Gamma_Reference_Real); //GetGammaReferenceReal	
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Counterpart of GetGammaReferenceReal in which only the function byte differs; the reply
        // is also read as a signed 32-bit value from offset 0. Getting both components takes two
        // separate bus exchanges.
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Gamma_Reference_Img);	//GetGammaReferenceImaginary	
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                reference = BitConverter.ToInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Reads the second-state gamma threshold through the shared subcommand. The state byte is
        // still appended, so the request carries both this function code and the state selector.
        public virtual int GetModelBasedSecondStateGammaThreshold(int state, ref uint threshold)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Second_State_Gamma_Threshold);	//GetModelBasedSecondStateGammaThreshold	
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Reads the Model_Timer value under the shared subcommand. The ref parameter named
        // threshold receives that timer reading as an unsigned 32-bit value.
        public virtual int GetModelBasedInitialGammaThresholdTimer(int state, ref uint threshold)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_MODEL_BASED_INITIAL_GAMMA_THRESHOLD };
            cmd.WriteByte((byte)FunctionCode07612.Model_Timer);	//GetModelBasedInitialGammaThresholdTimer		
            if (state == 0)
                cmd.WriteByte((byte)ModelBasedState.FIRST_STATE);
            else
                cmd.WriteByte((byte)ModelBasedState.SECOND_STATE);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            }
            return rc;
        }


        // Unlike the model-based getters, this request carries a single 16-bit function code and
        // no separate state byte. The state is folded into which code is chosen, and the reply's
        // first two bytes become the ramp time.
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            var cmd = new AEBusCmdData((byte)BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.FixedRampRead
            };
            if (state == 0)
                cmd.WriteUShort((ushort)FunctionCode07612.Fixed_Frequency_Ramp_Write);
            else
                cmd.WriteUShort((ushort)FunctionCode07612.Second_State_Fixed_Frequency_Ramp_Write);

            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                // The reply must hold at least two bytes for the 16-bit decode.
                time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Reads the requested tuning mask time for one state by writing a 16-bit function code
        // under GET_TUNING_MASK_TIME. GetActualTuningMaskTime uses the same subcommand with the
        // ACTUAL_ codes instead.
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_TUNING_MASK_TIME
            };
            if (state == 0)
                cmd.WriteUShort((ushort)FunctionCode07612.TUNING_MASK_TIME_READ);
            else
                cmd.WriteUShort((ushort)FunctionCode07612.SECOND_STATE_TUNING_MASK_TIME_READ);
            // On a non-OK status maskTime is left as the caller passed it.
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        // Shares GET_TUNING_MASK_TIME with GetRequestedTuningMaskTime; only the function codes
        // differ, so one subcommand serves both readings.
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            var cmd = new AEBusCmdData((byte)BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_TUNING_MASK_TIME
            };
            if (state == 0)
                cmd.WriteUShort((ushort)FunctionCode07612.FIRST_STATE_ACTUAL_TUNING_MASK_TIME_READ);
            else
                cmd.WriteUShort((ushort)FunctionCode07612.SECOND_STATE_ACTUAL_TUNING_MASK_TIME_READ);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
                maskTime = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        // Reads four ignition settings for one state in a single exchange. The reply is a packed
        // record: bytes 0-1 hold the step direction, 2-3 the detection threshold and 4-7 the step
        // size, each in host byte order. For example, a reply beginning 01 00 0A 00 on a
        // little-endian PC gives stepDirection 1 and detectionThreshold 10.
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection,
            ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            var cmd = new AEBusCmdData((byte)BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_CONFIGURABLE_IGNITION_PARAMETERS
            };
            if (state == 0)
                cmd.WriteUShort((ushort)FunctionCode07612.FIRST_STATE_CONFIGURABLE_IGNITION_PARAMETERS);
            else
                cmd.WriteUShort((ushort)FunctionCode07612.SECOND_STATE_CONFIGURABLE_IGNITION_PARAMETERS);

            var rc = Comm.Execute(cmd, true);
            // The early return on error leaves all four ref outputs as the caller passed them,
            // because decoding starts only after the status check.
            if (rc != AEStatusCodes.AE_OK) return rc;
            // The fields are assigned in offset order, and the reply must hold at least 12 bytes
            // for the final read.
            stepDirection = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The value is four bytes wide at offset 8 and is read whole into the uint.
            startFrequency = BitConverter.ToUInt32(cmd.ReceivedData, 8);
            return rc;
        }

        // Takes no state and writes no payload, so the subcommand alone selects the request. The
        // mode comes back as the first two reply bytes.
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            var cmd = new AEBusCmdData((byte)BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_TUNING_DELAY
            };
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        // Passes the caller's state straight into the request as a 16-bit value instead of mapping
        // it to a function code, so state 0 sends 0 and state 1 sends 1. Under the default
        // unchecked context a negative state wraps, for example -1 becomes 65535. The reply is an
        // 8-byte record: working state at 0-1, event type at 2-3 and event value at 4-7.
        public virtual int GetTuningDelayEvent(int state, ref ushort workingState, ref ushort eventType,
            ref uint eventValue)
        {
            var cmd = new AEBusCmdData((byte)BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_FAULT_LOG_TUNING_DELAY
            };
            cmd.WriteUShort((ushort)state);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            workingState = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            eventType = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            eventValue = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return rc;
        }

        // Reads the setpoint-change mask time with a fixed SPT_MASK_READ function code and no
        // state argument. The reply is a two-byte unsigned value.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.SPT_MASK
            };
            cmd.WriteUShort((ushort)FunctionCode07612.SPT_MASK_READ);
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                 time= BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // The subcommand alone identifies this request. The ramp time is the first two reply
        // bytes, and time is left untouched on a non-OK status.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_PULSING_RAMP_TIME };
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                time= BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Decodes a 6-byte reply: a 32-bit pulse frequency at offset 0 and a 16-bit duty cycle at
        // offset 4. Both are assigned inside the one status check, so on success the pair comes
        // from the same reply; otherwise the caller keeps its previous values.
        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard) { SubCommand = (byte)SubCommands_30251.GET_PULSE_FREQUENCY_DUTY_CYCLE_COMBO };
            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
                duty = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            }
            return rc;
        }

        // Reads the fast ignition mode for one state, selected by a 16-bit function code as in the
        // other ushort-coded getters. A state of 0 picks the first state; anything else picks the
        // second.
        public virtual int GetStateFastIgnitionMode(int state, ref ushort mode)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_STATE_FAST_IGNITION_MODE
            };
            if (state == 0)
                cmd.WriteUShort((ushort)FunctionCode07612.FIRST_STATE_FAST_IGNITION_MODE_READ);
            else
                cmd.WriteUShort((ushort)FunctionCode07612.SECOND_STATE_FAST_IGNITION_MODE_READ);

            var rc = Comm.Execute(cmd, true);
            if (rc == AEStatusCodes.AE_OK)
            {
                mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            }
            return rc;
        }

        // Writes no payload and returns the first two reply bytes as a raw ushort rather than a
        // bool, so the caller decides how to treat nonzero values.
        public virtual int GetContinuousSweepEnabled(ref ushort enabled)
        {
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_CONTINUOUS_SWEEP_ENABLED
            };
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }


        // Unlike most getters here, time is zeroed before the exchange, so any non-OK status
        // yields 0 rather than the caller's old value. The ternary applies the same rule as the
        // other getters: state 0 picks the FIRST_STATE_ code and any other value the SECOND_STATE_
        // code.
        public virtual int GetFrequencyTuningMaxTime(int state, ref uint time)
        {
            time = 0;
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_TUNING_MAX_TIME
            };
            cmd.WriteUShort((state == 0) ? (ushort)FunctionCode07612.FIRST_STATE_TUNING_MAX_TIME_READ : (ushort)FunctionCode07612.SECOND_STATE_TUNING_MAX_TIME_READ);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rc;
        }

        // Fills a 16-byte buffer with the configuration checksum. The passed array must not be
        // null, since its Length is read first. An array of any other length is replaced by a
        // fresh zeroed 16-byte array, which the caller receives through the ref parameter even if
        // the exchange then fails. An existing 16-byte array is reused and overwritten in place.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }

            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (byte)SubCommands_30251.GET_CONFIG_CHECKSUM,
            };
            cmd.WriteUShort((ushort)FunctionCode07612.GET_CONFIG_CHECKSUM);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            // Copies exactly ReceivedDataLength bytes, so a reply shorter than 16 leaves the
            // remaining bytes as they were: zero in a fresh array, old contents in a reused one. A
            // reply longer than 16 makes Array.Copy throw.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return rc;
        }

        // The three SyncTech getters share GET_SYNC_TECH and differ only in the 16-bit function
        // code. This one takes its code from FunctionCode_30251, while the other two use
        // FunctionCode. Each presets its out value, which C# requires before the early return, so
        // a failed call reports false or 0.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (ushort)SubCommands_30251.GET_SYNC_TECH,
            };
            cmd.WriteUShort((ushort)FunctionCode_30251.Get_Sync_Tech_Auto_Cmd);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            // Only the first reply byte is used. Convert.ToBoolean maps 0 to false and any nonzero
            // byte, such as 1 or 255, to true.
            enabled = Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }

        // Returns the SyncTech auto-data begin address from the first two reply bytes. The address
        // stays 0 after any non-OK status.
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (ushort)SubCommands_30251.GET_SYNC_TECH,
            };
            cmd.WriteUShort((ushort)FunctionCode.GetSyncTechAutoBeginAddress);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            address = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rc;
        }

        // Uses the same single-byte boolean decoding as GetSyncTechAutoDataEnabled; on stays false
        // when the exchange fails.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            var cmd = new AEBusCmdData(BusAddresses.UserBoard)
            {
                SubCommand = (ushort)SubCommands_30251.GET_SYNC_TECH,
            };
            cmd.WriteUShort((ushort)FunctionCode.GetSyncTechAutoCableTerminationCmd);
            var rc = Comm.Execute(cmd, true);
            if (rc != AEStatusCodes.AE_OK) return rc;
            on = Convert.ToBoolean(cmd.ReceivedData[0]);
            return rc;
        }
    }
}
