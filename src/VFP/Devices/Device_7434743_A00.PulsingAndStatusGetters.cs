/*
 * Reads pulsing, ramping, tuning, frequency, limit, fan and status values from the device. Each
 * getter builds an AEBusCmdData request from a command byte, adding a selector byte or 16-bit
 * sub-command word where several getters share one command, and passes it to Comm.Execute. Every
 * getter returns as soon as Execute gives a nonzero result; out parameters then hold their zeroed
 * defaults and ref parameters keep the caller's values. On success the value is decoded from
 * ReceivedData with BitConverter, which uses host byte order. A few getters also copy the decoded
 * value into a class member: MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode
 * or PulseArcMode.
 */
using System;
using System.Threading;
using AECommLibrary;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.TuningLog;
using VFP.Forms.Monitor;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.DataLogging;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.SmithChart;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Technical.DMA;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.General;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Main;
using VFP.Forms.Logging;

namespace VFP.Devices
{
    internal partial class Device_7434743_A00 : AEDevice,
        // Tab: Main
        IPowerOnOff,                            // Main Group
        IFrequencyReadoutSingleDualPulsing,     // Readout Group
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,       // Input Group
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,                  // Readout Group
        IUnitInfo,                              // Information group
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,                         // Status group
        IFaultsWarnings,
        IBasicViewDualPulsing,                  
        IBasicViewStandard,

        // Tab: Configuration
        ISerialPort,                            // Serial Port subtab
        INetwork,                                  // Network subtab
        IWatchdog,                              // Watchdog subtab
        IPowerLimitsCorrectionCoeffUserMemoryMode,  // Limits subtab
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,                     // Ramping subtab
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,

        IRealTimeClock,                         // RTC Subtab

        IRecipe,                                // Recipe subtab
        IEditRecipeDualPulsing,
        IEditRecipe,

        IPINReadOnly,                           // PIN subtab
        IExtendedPINReadOnly,

        IArcConfiguration,                      // Arc Configuration
        IArcConfigurationCustom,
        IArcStatus,

        ICexControl,                            // CEX Subtab

        IPulsingMode,                           // Pulsing subtab
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,                                                 
        IPulsingRamp,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,                    

        // Frequency Control Group
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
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
        ISweepParametersGammaAvgMask,
        IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent,
        IPSyncInMultiplier,
        
        // User Card
        IUserReadbackFilterConfig,                                   
        IUserCardLowScale,        

        // Dual Pulsing Group
        IDualPulsingParamConsolidated,                

        // General Group
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,

        // IMD subtab
        IIMDControl,

        // Config File
        IDeviceConfig,

        // SyncTech
        ISyncTech,

        // Edit Tab
        ISmithChart,
               
        // Logging Tab
        ILogging,

        // Monitor Tab
        IMonitor,

        // Statistics Tab
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,

        // Fast DAQ - Debug
        IFastDAQDebug,
        IFastDAQ,        

        // Technical Tab
        IPINEdit,                                                          
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,                                                            
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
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
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,

        // EEPROM Tab
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        IEEPROM,                

        ITuningLogDualPulsing,
        ITuningLog,

        ISweepLog,

        IResetStatistics,

        // Data Logging Tab
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,

        //Config File Editor Tab
        IConfigFile,

        //Easy Button Tab
        IEasyButtonConfigFile,
        IEasyButton,

        // Auto Run
        IAutoRunDualPulsing,
        IAutoRun
    {

        // Asks command 0x97 for the ramp settings of one state. State 0 sends sub-command word
        // 0x0004, and any other state, including negative values, sends 0x0001. The reply carries
        // three 16-bit values starting at offset 2, so its first two bytes are skipped. Example on
        // a little-endian host: reply bytes 00 00 03 00 E8 03 64 00 give mode 3, up 1000 and down
        // 100.
        public virtual int GetRampParameters(int state, out ushort mode, out ushort up, out ushort down)
        {
            // Out values must be assigned before any return, so a failed Execute leaves the caller
            // with mode, up and down all zero.
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0x97);
            if (state == 0) CmdData.WriteUShort(0x0004);
            else CmdData.WriteUShort(0x0001);
            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            // BitConverter throws if ReceivedData holds fewer than eight bytes, so a short reply
            // surfaces as an exception rather than as a nonzero result.
            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            up = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
            down = BitConverter.ToUInt16(CmdData.ReceivedData, 6);

            return res;
        }

        // Shares command 0x97 with GetRampParameters and GetRampingConfigurationMode. Only the
        // sub-command word differs (0x0002 here), and the mode is likewise read from offset 2
        // rather than 0.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0x97);
            CmdData.WriteUShort(0x0002);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);

            return res;
        }

        // Same exchange as GetRampMemoryMode with sub-command 0x0005; mode stays 0 if Execute
        // fails.
        public virtual int GetRampingConfigurationMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0x97);
            CmdData.WriteUShort(0x0005);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 2);

            return res;
        }

        // No selector is written, so the device receives the bare 0x9E command. threshold is a ref
        // parameter and keeps the caller's value on failure; on success the first four reply bytes
        // become the 32-bit threshold.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x9E);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;

        }

        // Maps state to a selector byte: 0 sends 0x02, 1 sends 0x01, and every other value,
        // negatives included, sends 0x03. The reply is decoded the same way as in the
        // parameterless overload.
        public virtual int GetRetuningThreshold(int state, ref uint threshold)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x9E);

            if (state == 0) CmdData.WriteByte(0x02);
            else if (state == 1) CmdData.WriteByte(0x01);
            else CmdData.WriteByte(0x03);            

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            threshold = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;

        }

        // Bare 0x9F request. The tune time is the 32-bit value at the start of the reply, and time
        // is left untouched on failure.
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x9F);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;


        }

        // Unlike the other per-state getters, state is sent as-is after a byte cast rather than
        // being mapped to a selector. In the default unchecked context only the low eight bits go
        // out, so state 257 sends 1 and -1 sends 0xFF.
        public virtual int GetTuneTime(int state, ref uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0x9F);
            CmdData.WriteByte((byte)state);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // State 0 sends selector 0x02 and state 1 sends 0x01. Any other state writes no selector,
        // so the request goes out as the bare 0xA0 command. delay keeps its incoming value when
        // Execute fails.
        public virtual int GetTuneDelay(int state, ref uint delay)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA0);
            if (state == 0) CmdData.WriteByte(0x02);
            else if (state == 1) CmdData.WriteByte(0x01);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sends 0xA1 with no selector. The getters below use the same command with selector bytes
        // 0x06, 0x04, 0x00, 0x02 or 0x03, so the selector alone decides which value the device
        // returns.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA1);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // State 0 sends selector 0x06, state 1 sends 0x04, and any other state sends 0x00. The
        // reply is read as a 32-bit value at offset 0.
        public virtual int GetFixedFrequency(int state, ref uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA1);
            if (state == 0) CmdData.WriteByte(0x06);
            else if (state == 1) CmdData.WriteByte(0x04);
            else CmdData.WriteByte(0x00);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Selector 0x02 on command 0xA1. The result goes only to the ref argument and is not
        // stored in any member.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA1);
            CmdData.WriteByte(0x02);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;

        }

        // Selector 0x03 on command 0xA1; frequency is unchanged if Execute fails.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA1);
            CmdData.WriteByte(0x03);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }
            
        // The 4-byte buffer is allocated before the exchange, so a failed call still hands back a
        // zero-filled array rather than null. On success the first four reply bytes are copied.
        // Array.Copy throws if the reply is shorter than four bytes, and any extra bytes are
        // ignored.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];
            AEBusCmdData CmdData = new AEBusCmdData(0xA2);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            Array.Copy(CmdData.ReceivedData, processStatus, 4);

            return res;
        }

        // Selector 0x00 on command 0xA3 returns four consecutive 16-bit values at offsets 0, 2, 4
        // and 6, assigned to fan1 through fan4 in order. The reply must therefore hold at least
        // eight bytes. All four ref values keep their old contents on failure.
        public virtual int GetFanSpeedsTachCounts(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA3);
            CmdData.WriteByte(0x00);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            fan1 = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(CmdData.ReceivedData, 6);

            return res;
        }

        // Same exchange and four-value layout as GetFanSpeedsTachCounts; only the selector byte
        // differs (0x02).
        public virtual int GetFanSpeedsRPM(ref UInt16 fan1, ref UInt16 fan2, ref UInt16 fan3, ref UInt16 fan4)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA3);
            CmdData.WriteByte(0x02);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            fan1 = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(CmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(CmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(CmdData.ReceivedData, 6);

            return res;
        }

        // Only states 0 and 1 are accepted, mapping to selectors 0x05 and 0x04. Any other state
        // returns -1 before anything is sent, so a bad argument yields -1 and leaves setpoint
        // untouched.
        public virtual int GetInternalSetpoint(int state, ref uint setpoint)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA4);
            if (state == 0) CmdData.WriteByte(0x05);
            else if (state == 1) CmdData.WriteByte(0x04);
            else return -1;

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            setpoint = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Bare 0xA8 request; the result is the 16-bit value at offset 0.
        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA8);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            value = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Besides filling limit, the decoded value is stored in MaxPower, so a successful call
        // also updates that member. A failed call changes neither.
        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xA9);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            this.MaxPower = limit;

            return res;
        }

        // As with GetUserPowerLimit, a successful read also writes ReflectedPowerLimit; on failure
        // neither it nor limit changes.
        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAA);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            this.ReflectedPowerLimit = limit;

            return res;
        }

        // Selector 0x00 on command 0xAB. Unlike GetMaxExternalFeedbackValue, this value is not
        // copied into any member.
        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAB);
            CmdData.WriteByte((byte)0x00);        // Return User External Feedback Limit

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            limit = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Selector 0x01 on command 0xAB; on success the decoded value is also stored in
        // MaxExternalLimit.
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAB);
            CmdData.WriteByte((byte)0x01);        // Return Max External Feedback Value

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            value = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            MaxExternalLimit = value;

            return res;
        }

        // Starts the block of 0xAC getters, which differ only in the 16-bit sub-command and in the
        // width of the value read at offset 0. This one sends sub-command 0x0001 and also stores
        // the mode in PulseMasterSlaveMode.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0001);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            this.PulseMasterSlaveMode = mode;

            return res;
        }

        // Sub-command 0x0002. The reply word is returned raw, so any nonzero value is left for the
        // caller to interpret.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0002);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            onOff = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0004 returns a 32-bit delay; delay keeps the caller's value if Execute
        // fails.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0004);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0005 with a 16-bit reply; mode is 0 after a failed call.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0005);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0006, decoded the same way as GetPulseMemoryMode.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0006);

            int res = Comm.Execute(CmdData, true);

            if (res != 0)return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0007. BitConverter.ToBoolean reads only the first reply byte, so enabled
        // is true for any nonzero byte and false for 0. It also stays false if Execute fails.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0007);            
            
            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            enabled = BitConverter.ToBoolean(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0008; a successful read also updates PulseArcMode.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0008);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);
            this.PulseArcMode = mode;

            return res;

        }

        // Sub-command 0x0009 with a 32-bit reply. This is the same request the per-state overload
        // sends for any state other than 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0009);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // State 0 sends sub-command 0x0013; every other state sends 0x0009, matching the
        // parameterless overload.
        public virtual int GetSlaveMaxOnTime(int state, ref uint time)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            if (state == 0) CmdData.WriteShort(0x0013);
            else CmdData.WriteShort(0x0009);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            time = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x000A with a 16-bit reply; mode is 0 on failure.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x000A);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            mode = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x000B. Here the value comes back as 32 bits, unlike the 16-bit values read
        // with sub-commands 0x0010 and 0x0011.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x000B);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            cycle = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // State 0 sends sub-command 0x000D and any other state sends 0x000C. The delay is the
        // 32-bit value at offset 0.
        public virtual int GetPulseSyncDelay(int state, ref uint delay)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            if (state == 0) CmdData.WriteShort(0x000D);
            else CmdData.WriteUShort(0x000C);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-commands 0x000E here and 0x000F in the next getter each return a 32-bit value; each
        // out value is 0 on failure.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x000E);            

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;            

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x000F);          
            
            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            frequency = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-commands 0x0010 here and 0x0011 in the next getter each return a 16-bit value read
        // from offset 0.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0010);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;
            dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0011);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-command 0x0012 with a 16-bit reply. timeout is a ref parameter and keeps its value
        // if the call fails.
        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0012);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            timeout = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }        

        // Sub-commands 0x0014, 0x0015 and 0x0016 read three 32-bit delays through otherwise
        // identical methods; each out value is 0 after a failed Execute.
        public virtual int GetPulseSyncOutput0Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0014);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetPulseSyncOutput1Delay(out uint delay)
        {
            delay = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0015);            

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetPulseSyncOutput2Delay(out uint delay)
        {
            delay = 0;           

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteShort(0x0016);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            delay = BitConverter.ToUInt32(CmdData.ReceivedData, 0);

            return res;
        }

        // Sub-commands 0x0017 through 0x001A, used here and in the next three getters, each return
        // a 16-bit value at offset 0 and leave the out value at 0 on failure.
        public virtual int GetPSyncInFrequencyMultiplier(out ushort multiplier)
        {
            multiplier = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteUShort(0x0017);
            

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            multiplier = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetPSyncInGlobalOnTime(out ushort onTime)
        {
            onTime = 0;        
        
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteUShort(0x0018);            
            
            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            onTime = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetPSyncInGlobalOnTimeMultiplier(out ushort multiplier)
        {
            multiplier = 0;
        
            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteUShort(0x0019);
            
            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            multiplier = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        public virtual int GetPSyncInOffStateDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData CmdData = new AEBusCmdData(0xAC);
            CmdData.WriteUShort(0x001A);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            dutyCycle = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Bare 0xAD request; the 16-bit value at offset 0 is returned in dissipation, which is
        // unchanged on failure.
        public virtual int GetPowerDissipation(ref UInt16 dissipation)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAD);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            dissipation = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // The device byte is written before the channel byte, so the argument order sets the order
        // of the request bytes. The 16-bit reply at offset 0 becomes value.
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xAE);
            CmdData.WriteByte(device);
            CmdData.WriteByte(channel);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            value = BitConverter.ToUInt16(CmdData.ReceivedData, 0);

            return res;
        }

        // Selector 0x00 on command 0xB4; only the first reply byte is kept.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xB4);
            CmdData.WriteByte(0x0);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            data = CmdData.ReceivedData[0];

            return res;
        }

        // Replaces the caller's array with a new one sized to ReceivedDataLength and copies that
        // many bytes, so the result's length follows the reply rather than the array passed in. On
        // failure data is left as passed, which may be null.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData CmdData = new AEBusCmdData(0xB5);
            CmdData.WriteByte(0x0);

            int res = Comm.Execute(CmdData, true);

            if (res != 0) return res;

            data = new byte[CmdData.ReceivedDataLength];
            System.Array.Copy(CmdData.ReceivedData, data, data.Length);

            return res;
        }
    }
}
