/*
 * Reads device settings and readbacks, one request per method. Each method builds an
 * AECommLibrary.AEBusCmdData with command 248 and a sub-command, appends selector bytes or 16-bit
 * words, and runs it through the shared Comm object. Only when Comm.Execute returns zero does it
 * decode fixed offsets of ReceivedData into the caller's variables; a nonzero status is passed
 * back unchanged. Many getters take a state argument that chooses between two selector values, and
 * the mapping differs from command to command. GetMaximumCurrentOutputLimit also writes the shared
 * MaxCurrentLimit field.
 */
using System;
using System.Threading;

namespace VFP.Devices
{
    internal partial class Device_7434761_A00 : AEDevice,VFP.Forms.Main.Input.IPowerOnOff,VFP.Forms.Main.Input.IPhaseAngleMode,VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,VFP.Forms.Main.Readout.IPhaseReadoutSingleDualPulsingTuningPlane,VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,VFP.Forms.Main.Readout.IPowerReadoutDualPulsingDeliveredOnly,VFP.Forms.Main.Readout.IOutputVoltageCurrentDualPulsingTuningPlaneControl,VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,VFP.Forms.Main.Input.IRegulationMode,VFP.Forms.Main.Input.IControlMode,VFP.Forms.Main.Input.ISetpoint,VFP.Forms.Main.Input.ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,VFP.Forms.Main.Input.ISetpointDualLevelPulsing,VFP.Forms.Main.Readout.IExternalReadbackBias,VFP.Forms.Main.Info.IUnitInfo,VFP.Forms.Main.Info.IGeneratorReadings,VFP.Forms.Main.Info.IFenneRo,VFP.Forms.Main.Info.IProcessStatus,VFP.Forms.Main.Info.IFaultsWarnings,VFP.Forms.Main.IBasicViewDualPulsing,VFP.Forms.Main.IBasicViewStandard,VFP.Forms.Configuration.SerialPort.ISerialPort,VFP.Forms.Configuration.Network.INetwork,VFP.Forms.Configuration.Watchdog.IWatchdog,VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,VFP.Forms.Configuration.Limits.IPowerLimits,VFP.Forms.Configuration.SetpointRamping.ISetpointRampingDLPCurrentRegModeControl,VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,VFP.Forms.Configuration.RTC.IRealTimeClock,VFP.Forms.Configuration.Recipe.IRecipe,VFP.Forms.Configuration.IEditRecipeDualPulsing,VFP.Forms.Configuration.IEditRecipe,VFP.Forms.Configuration.PIN.IPINReadOnly,VFP.Forms.Configuration.ArcManagement.IArcConfiguration,VFP.Forms.Configuration.ArcManagement.IArcStatus,VFP.Forms.Configuration.CEX.ICexControl,VFP.Forms.Configuration.IMD.IIMDControl,VFP.Forms.Configuration.CurrentRegulationMode.ICurrentRegModeIgnition,VFP.Forms.Configuration.SpecialAlgorithms.ILowRealImpedance,VFP.Forms.Configuration.Pulsing.IPulsingMode,VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,VFP.Forms.Configuration.Pulsing.IPulsingParameters,VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,VFP.Forms.Configuration.Pulsing.IPulsingOutput,VFP.Forms.Configuration.Pulsing.IPulsingRamp,VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,VFP.Forms.Configuration.Pulsing.IPulseModulation,VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,VFP.Forms.Configuration.Frequency.IFastIgnition,VFP.Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencyBasic,VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IIgnitionMode,VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencyStep,VFP.Forms.Configuration.Frequency.IFrequencyStepGain,VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,VFP.Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IFrequencySkip,VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,VFP.Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,VFP.Forms.Configuration.UserCard.IUserCardLowScale,VFP.Forms.Configuration.UserCard.IUserCardConfiguration,VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,VFP.Forms.Configuration.General.ISetpointChangeMaskTime,VFP.Forms.Configuration.General.IUnlockedFaultLatchState,VFP.Forms.Configuration.ConfigFile.IDeviceConfig,VFP.Forms.Configuration.SyncTech.ISyncTech,VFP.Forms.SmithChart.ISmithChart,VFP.Forms.Logging.ILogging,VFP.Forms.Monitor.IMonitor,VFP.Forms.Statistics.IStatisticsDisplay,VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,VFP.Forms.FastDAQ.IFastDAQ,VFP.Forms.Technical.PIN.ITemporaryPINEdit,VFP.Forms.Technical.PIN.IPINEdit,VFP.Forms.Technical.ControlLoop.ILoopOperation,VFP.Forms.Technical.ControlLoop.IDACSlider,VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,VFP.Forms.Technical.SPIBusADCData.IBuckADC,VFP.Forms.Technical.SPIBusADCData.IRFControlADC,VFP.Forms.Technical.Measurement.IMeasurementData,VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactorsDynamic,VFP.Forms.Technical.Measurement.IPhaseAngleFET,VFP.Forms.Technical.UserCard.IUserCardBase,VFP.Forms.Technical.UserCard.IInputLatchData,VFP.Forms.Technical.UserCard.IOutputLatchData,VFP.Forms.Technical.UserCard.IUserCardSetpointInput,VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,VFP.Forms.Technical.UserCard.IForwardPowerDAC,VFP.Forms.Technical.UserCard.IReflectedPowerDAC,VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,VFP.Forms.Technical.Thermistor.IBoostThermistor,VFP.Forms.Technical.Thermistor.IBuckThermistor,VFP.Forms.Technical.Thermistor.IRFControlThermistor,VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,VFP.Forms.Technical.DMA.IDCSectionFPGA,VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,VFP.Forms.Technical.Fan.IFanOperation4,VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,VFP.Forms.Technical.Fan.IFanAirFlow,VFP.Forms.Technical.LEDPanel.ILEDPanel,VFP.Forms.Technical.DCSection.IACLine3Phase,VFP.Forms.Technical.DCSection.IDCVoltageCurrent,VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,VFP.Forms.Technical.DCFaultLog.IDCFaultLog,VFP.Forms.EEPROM.IEEPROMDigitalSignature,VFP.Forms.EEPROM.IEEPROM,VFP.Forms.SweepLog.ISweepLog,VFP.Forms.ResetStatistics.IResetStatistics,VFP.Forms.DataLogging.IDataLogging,VFP.Forms.DataLogging.IInternalLogging,VFP.Forms.DataLogging.ILoggingEvent,VFP.Forms.DataLogging.ICommunicationLogging,VFP.Forms.ConfigFileEditor.IConfigFile,VFP.Forms.EasyButton.IEasyButtonConfigFile,VFP.Forms.EasyButton.IEasyButton,VFP.Forms.AutoRun.IAutoRunDualPulsing,VFP.Forms.AutoRun.IAutoRun
    {
        // Reads one 32-bit model-based phase-angle value through sub-command 89 with selector byte
        // 15. The next four methods repeat this exchange with selectors 16 to 19, so the first
        // byte is all that tells them apart. Returns the Comm.Execute status; on a nonzero status,
        // tolerance keeps whatever the caller passed in because it is a ref parameter.
        public virtual int GetModelBasedPhaseAngleTolerance(int state,ref uint tolerance)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 89;
            a.WriteByte(15);
            // state picks the second byte: 0 sends 2, and every other value, including negatives,
            // sends 0. For example, state 0 gives the payload [15, 2], while state 1 or 5 gives
            // [15, 0].
            if(state == 0)
            {
                a.WriteByte(2);
            }
            else
            {
                a.WriteByte(0);
            }
            // Returning on a nonzero status before touching ReceivedData keeps reply bytes from a
            // failed exchange out of the caller's variable.
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            // The first four reply bytes are decoded as an unsigned value in the host's byte
            // order, which is little-endian on usual .NET platforms.
            tolerance = BitConverter.ToUInt32(a.ReceivedData,0);
            return r;
        }
        
        // Same request shape as GetModelBasedPhaseAngleTolerance with selector byte 16 and the
        // same state mapping (0 sends 2, anything else sends 0); the threshold comes from the
        // first four reply bytes.
        public virtual int GetModelBasedPhaseAngleFaultThreshold(int state,ref uint threshold)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 89;
            a.WriteByte(16);
            if(state == 0)
            {
                a.WriteByte(2);
            }
            else
            {
                a.WriteByte(0);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            threshold = BitConverter.ToUInt32(a.ReceivedData,0);
            return r;
        }
        
        // Selector byte 17 on sub-command 89. The state mapping and the 32-bit decode at offset 0
        // match the other phase-angle getters.
        public virtual int GetModelBasedPhaseAngleFaultTimeout(int state,ref uint timeout)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 89;
            a.WriteByte(17);
            if(state == 0)
            {
                a.WriteByte(2);
            }
            else
            {
                a.WriteByte(0);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            timeout = BitConverter.ToUInt32(a.ReceivedData,0);
            return r;
        }
        
        // Selector byte 18 on sub-command 89. Only the first byte differs from
        // GetModelBasedPhaseAngleFaultThreshold, so swapping the two selectors would silently swap
        // fault and warning values.
        public virtual int GetModelBasedPhaseAngleWarningThreshold(int state,ref uint threshold)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 89;
            a.WriteByte(18);
            if(state == 0)
            {
                a.WriteByte(2);
            }
            else
            {
                a.WriteByte(0);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            threshold = BitConverter.ToUInt32(a.ReceivedData,0);
            return r;
        }
        
        // Selector byte 19 on sub-command 89, with the same state mapping and 32-bit reply decode
        // as the four getters above.
        public virtual int GetModelBasedPhaseAngleWarningTimeout(int state,ref uint timeout)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 89;
            a.WriteByte(19);
            if(state == 0)
            {
                a.WriteByte(2);
            }
            else
            {
                a.WriteByte(0);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            timeout = BitConverter.ToUInt32(a.ReceivedData,0);
            return r;
        }
        
        // Sub-command 0x5D takes one 16-bit word instead of selector bytes: state 0 writes 0 and
        // any other state writes 1. The ramp time is the first 16-bit unsigned word of the reply.
        public virtual int GetFixedFrequencyRampTime(int state,ref ushort time)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 0x5D;
            if(state == 0)
            {
                a.WriteShort(0);
            }
            else
            {
                a.WriteShort(1);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            time = BitConverter.ToUInt16(a.ReceivedData,0);
            return r;
        }
        
        
        // Requested and actual mask times share sub-command 0x5E and differ only in the word sent.
        // Requested uses 0 for state 0 and 2 otherwise; actual uses 1 and 3. For example, state 1
        // sends 2 here and 3 in GetActualTuningMaskTime.
        public virtual int GetRequestedTuningMaskTime(int state,ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 0x5E;
            if(state == 0)
            {
                a.WriteShort(0);
            }
            else
            {
                a.WriteShort(2);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            maskTime = BitConverter.ToUInt16(a.ReceivedData,0);
            return r;
        }
    
        // Pairs with GetRequestedTuningMaskTime: each request word is one higher than the
        // requested-time word for the same state. State 0 sends 1 and any other state sends 3.
        public virtual int GetActualTuningMaskTime(int state,ref ushort maskTime)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 0x5E;
            if(state == 0)
            {
                a.WriteShort(1);
            }
            else
            {
                a.WriteShort(3);
            }
            int r = Comm.Execute(a,true);
            if(r != 0) return r;
            maskTime = BitConverter.ToUInt16(a.ReceivedData,0);
            return r;
        }
        
        // Reads four ignition parameters from one reply of at least 12 bytes: 16-bit words at
        // offsets 0 and 2, then 32-bit words at offsets 4 and 8. The refs are assigned only after
        // a zero status, so a failed call leaves all four at their earlier values rather than a
        // mix of old and new.
        public virtual int GetConfigurableIgnitionParameters(int state, ref UInt16 stepDirection, ref UInt16 detectionThreshold, ref UInt32 stepSize, ref UInt32 startFrequency)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 111;
            // state 0 sends word 0 and any other state sends word 1, the same mapping as
            // GetFixedFrequencyRampTime.
            if (state == 0)
            {
                a.WriteShort(0);
            }
            else
            {
                a.WriteShort(1);
            }
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            stepDirection = BitConverter.ToUInt16(a.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(a.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(a.ReceivedData, 4);
            startFrequency = BitConverter.ToUInt32(a.ReceivedData, 8);
            return r;
        }    
        
        // Nothing is written to the payload, so sub-command 112 goes out alone. The mode is the
        // first 16-bit word of the reply.
        public virtual int GetTuningDelayMode(ref UInt16 mode)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 112;
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            mode = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // frequency is zeroed first so the out parameter is assigned on every path; a failed call
        // therefore reports 0 alongside its nonzero status. Word 1 selects the frequency, while
        // GetPulsingModulationDutyCycle sends word 2 on the same sub-command 114.
        public virtual int GetPulsingModulationFrequency(out UInt32 frequency)
        {
            frequency = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 114;
            a.WriteUShort(1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            frequency = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Same sub-command 114 as GetPulsingModulationFrequency but with word 2. The reply is read
        // as a 16-bit value rather than 32-bit, and dutyCycle is 0 when the call fails.
        public virtual int GetPulsingModulationDutyCycle(out UInt16 dutyCycle)
        {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 114;
            a.WriteUShort(2);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            dutyCycle = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // Sends word 1 with sub-command 117 and returns the first 16-bit reply word. time is a ref
        // parameter, so it stays unchanged when the status is nonzero.
        public virtual int GetSetpointChangeMaskTime(ref UInt16 time)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 117;
            a.WriteUShort(1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            time = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // Sub-command 126 is sent with no payload; the ramp time is the first 16-bit reply word.
        public virtual int GetPulsingRampTime(ref UInt16 time)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 126;
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            time = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // One reply carries both values: a 32-bit frequency at offset 0 and a 16-bit duty at
        // offset 4, six bytes in all. Both refs are written only after a zero status.
        public virtual int GetPulseFrequencyDutyCycleCombo(ref UInt32 frequency, ref UInt16 duty)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 127;
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            frequency = BitConverter.ToUInt32(a.ReceivedData, 0);
            duty = BitConverter.ToUInt16(a.ReceivedData, 4);
            return r;
        }
        
        // Sub-command 132 with an empty payload reads the limit.
        // GetUserIgnitionOvercurrentDuration uses the same sub-command with word 1 instead.
        public virtual int GetMaximumCurrentOutputLimit(ref UInt32 limit)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 132;
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            limit = BitConverter.ToUInt32(a.ReceivedData, 0);
            // The limit is cached in the shared MaxCurrentLimit field only after a successful
            // read, so code reading that field sees the last value the device reported. A failed
            // read keeps the previous cached value.
            MaxCurrentLimit = limit;
            return r;
        }
        
        // Sub-command 132 again, with word 1 appended. Without that word the request is the same
        // as GetMaximumCurrentOutputLimit, and the reply would be read as a duration. Unlike that
        // method, this one does not update MaxCurrentLimit.
        public virtual int GetUserIgnitionOvercurrentDuration(ref UInt32 duration)
        {
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 132;
            a.WriteUShort(1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            duration = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // The mapping here runs the opposite way from the selector-byte getters: state 0 sends 1
        // and any other state sends 0. The four reply bytes are read as a single-precision float.
        public virtual int GetOutputPhaseAngle(int state, out float angle)
        {
            angle = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 153;
            a.WriteUShort(state==0? (UInt16)1: (UInt16)0);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            angle = BitConverter.ToSingle(a.ReceivedData, 0);
            return r;
        }
        // Sub-command 156 takes two words: the state word (state 0 sends 1, otherwise 0), then 0
        // to select the angle. GetTuningPlaneReactiveImpedance sends 1 in the second position. For
        // example, state 0 sends [1, 0] here and [1, 1] there.
        public virtual int GetTuningPlanePhaseAngle(int state, out float angle)
        {
            angle = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 156;
            a.WriteUShort(state==0? (UInt16)1 : (UInt16)0);
            a.WriteUShort(0);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            angle = BitConverter.ToSingle(a.ReceivedData, 0);
            return r;
        }
    
        // Shares sub-command 156 and the state word with GetTuningPlanePhaseAngle; the second word
        // 1 selects impedance. The reply is decoded as a signed 32-bit integer, so negative
        // reactive values keep their sign.
        public virtual int GetTuningPlaneReactiveImpedance(int state, out Int32 impedance)
        {
            impedance = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 156;
            a.WriteUShort(state==0? (UInt16)1 : (UInt16)0);
            a.WriteUShort(1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            impedance = BitConverter.ToInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Sub-command 157 with no payload. voltage is zeroed first and filled from the first
        // 16-bit reply word only on success.
        public virtual int GetDCRailVoltage(out UInt16 voltage)
        {
            voltage = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 157;
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            voltage = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // Sub-command 158 serves both current-regulation ignition values. For state 0, the words
        // are 2 for the setpoint and 3 for the timer; for any other state, they are 0 and 1. State
        // 0 therefore adds 2 to the word.
        public virtual int GetCurrentRegModeIgnitionSetpoint(int state, out UInt32 setpoint)
        {
            setpoint = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 158;
            a.WriteUShort(state==0? (UInt16)2 : (UInt16)0);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            setpoint = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Timer counterpart of GetCurrentRegModeIgnitionSetpoint: state 0 sends 3 and any other
        // state sends 1. The timer comes from the first four reply bytes.
        public virtual int GetCurrentRegModeIgnitionTimer(int state, out UInt32 timer)
        {
            timer = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 158;
            a.WriteUShort(state==0? (UInt16)3 : (UInt16)1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            timer = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Sub-command 160 serves four low-R ignition values. State 0 uses words 4 to 7 and any
        // other state uses 0 to 3, so each word is 4 higher for state 0. For example, the minimum
        // threshold sends 4 or 0, and the high-power setpoint duration sends 7 or 3.
        public virtual int GetLowRIgnitionRealMinThreshold(int state, out UInt32 threshold)
        {
            threshold = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 160;
            a.WriteUShort(state==0 ? (UInt16)4 : (UInt16)0);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            threshold = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Second of the sub-command 160 values: word 5 for state 0, otherwise 1.
        public virtual int GetLowRIgnitionHighPowerSetpoint(int state, out UInt32 setpoint)
        {
            setpoint = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 160;
            a.WriteUShort(state==0 ? (UInt16)5 : (UInt16)1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            setpoint = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Third of the sub-command 160 values: word 6 for state 0, otherwise 2. The duration is a
        // 32-bit unsigned value at offset 0.
        public virtual int GetLowRIgnitionRealMonitoringDuration(int state, out UInt32 duration)
        {
            duration = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 160;
            a.WriteUShort(state==0 ? (UInt16)6 : (UInt16)2);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            duration = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Fourth of the sub-command 160 values: word 7 for state 0, otherwise 3.
        public virtual int GetLowRIgnitionHighPowerSetpointDuration(int state, out UInt32 duration)
        {
            duration = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 160;
            a.WriteUShort(state==0 ? (UInt16)7 : (UInt16)3);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            duration = BitConverter.ToUInt32(a.ReceivedData, 0);
            return r;
        }
        
        // Reads the configuration checksum into a 16-byte buffer with sub-command 227 and word 0.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The caller's array is reused when it is already 16 bytes long. Otherwise a fresh
            // array replaces it through ref, and the caller sees that new array even if the
            // request then fails.
            if(checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 227;
            a.WriteUShort(0);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            // Copies ReceivedDataLength bytes from the start of the reply. If a reused buffer gets
            // fewer than 16 bytes, its trailing bytes keep their earlier contents.
            Array.Copy(a.ReceivedData,checkSum,a.ReceivedDataLength);
            return r;
        }
        

        // The three SyncTech getters share sub-command 302 and differ only in the word sent: 1 for
        // auto-data enabled, 2 for its address, and 3 for cable termination.
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            enabled = false;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 302;
            a.WriteUShort(1);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            // Convert.ToBoolean on a byte gives true for any nonzero value, so only the first
            // reply byte decides the result.
            enabled = Convert.ToBoolean(a.ReceivedData[0]);
            return r;
        }
        
        // Word 2 on sub-command 302. The address is the first 16-bit reply word and stays 0 on
        // failure.
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 302;
            a.WriteUShort(2);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            address = BitConverter.ToUInt16(a.ReceivedData, 0);
            return r;
        }
        
        // Word 3 on sub-command 302. As with the enabled flag, any nonzero first reply byte reads
        // as on, and a failed call returns false.
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AECommLibrary.AEBusCmdData a = new AECommLibrary.AEBusCmdData(248);
            a.SubCommand = 302;
            a.WriteUShort(3);
            int r = Comm.Execute(a, true);
            if (r != 0) return r;
            on = Convert.ToBoolean(a.ReceivedData[0]);
            return r;
        }
    }
}
