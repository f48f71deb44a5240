/*
 * Reads device state over the command bus and decodes the reply bytes into strings, numbers, flags
 * and lists. Revision strings use command 0xC6 and arc settings use 0xC7; network settings and the
 * fault and warning texts use 0xCC. In each of these the first data byte picks the item. The
 * tuning log, performance statistics, memory reads, airflow and AC line voltages use command 0xCF,
 * where the item is chosen through the SubCommand property instead. Every method builds a fresh
 * AEBusCmdData, runs it with Comm.Execute, returns a nonzero status at once, and only decodes
 * ReceivedData on status 0. Fault and warning texts are cached in the faultDescriptions and
 * warningDescriptions dictionaries, shared across calls.
 */
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Logging;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using System.Collections.Generic;
using System.Linq;

namespace VFP.Devices
{
    internal partial class Device_7434711_A00 : AEDevice,
                            IPowerOnOff,
                            IControlMode,
                            IRegulationModeMultiLevelPulsing,
                            IRegulationMode,
                            ISetpointDualLevelPulsing,
                            ISetpoint,
                            IPowerReadoutSingleDualPulsing,
                            IFrequencyReadoutSingleDualPulsing,
                            IExternalReadbackBias,
                            IUnitInfo,
                            IGeneratorReadings,
                            IFaultsWarnings,
                            IFenneRo,
                            IProcessStatus,
                            IBasicViewDualPulsing,
                            IBasicViewStandard,
                            ITuningParametersDualLevelPulsing,
                            IGammaThresholdMultiLevelPulsing,
                            IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
                            IFrequencyBasicAndMemoryModeMultiLevelPulsing,
                            IFrequencyBasicMultiLevelPulsing,
                            IFrequencyBasic,
                            IFrequencyBasicMemoryAndRampTime,
                            IFrequencyBasicAndMemoryMode,
                            IIgnitionMode,
                            IFrequencyStepMultiLevelPulsing,
                            IFrequencyStep,
                            IFrequencyStepGain,
                            IFrequencyTuningMode,
                            IFrequencyTuningMaskTimeMultiLevelPulsing,
                            ISweepParametersMultiLevelPulsing,
                            IFrequencySkip,
                            IConfigurableIgnitionMultiLevelPulsing,
                            IFastIgnitionTuningStepBoundsMultiLevelPulsing,
                            IFastIgnitionTuningStepBounds,
                            IFastIgnitionTuning,
                            IFastIgnition,
                            IModelBasedMultiLevelPulsing,
                            IModelBasedMultiLevelPulsingAE,
                            IPulsingMode,
                            IPulsingParametersTenthsSimultaneousSend,
                            ISyncDelayDualPulsing,
                            ISlaveDualPulsing,
                            IPulsingOutput,
                            IPulseWarningErrorThreshold,
                            IPulseWarningFaultStatus,
                            IPulseMeasurementDelays,
                            IMeasuredPulsingParameters,
                            IPulsingCapabilities,
                            IPowerEdgeRampingDualPulsing,
                            IFrequencyEdgeRampingDualPulsing,
                            IPulseModulation,
                            IPulseBoost,
                            IPowerLimitsCorrectionCoeff,
                            IPowerLimits,
                            INetwork,
                            IWatchdog,
                            IIMDControl,
                            ISetPointRampingMultiLevelPulsing,
                            IRampingMemoryMode,
                            ISerialPort,
                            IRecipe,
                            IEditRecipeDualPulsingFinalOutput,
                            IEditRecipeDualPulsing,
                            IEditRecipe,
                            IArcConfigurationReflectedPowerThreshold,
                            IArcConfiguration,
                            IArcStatus,
                            ICexControl,
                            IUserReadbackFilterConfig,
                            IUserCardLowScale,
                            IUserCardConfiguration,
                            IReflectedPowerTimer,
                            IRealTimeClock,
                            IDualPulsingParamConsolidated,
                            IPINReadOnly,
                            ISetpointChangeMaskTime,
                            IUnlockedFaultLatchState,
                            ISyncTech,
                            IReflectionCoefficient,
                            IPINEdit,
                            IPerformanceMonitorStatistics,
                            IFanOperation4,
                            IFanSpeed4SingleCommand,
                            IFanSmokeDetector2,
                            IFanAirFlow,
                            ILEDPanel,
                            IACLine3Phase,
                            IDCRailVoltage,
                            IPhaseOffsetCalibration,
                            IOutputAmplitudeScaleFactor,
                            IOutputPhaseCalibrationValue,
                            ILoopOperation,
                            IDACSlider,
                            IMotherboardOnboardADC,
                            IMainBoostADC,
                            IUserCardADC,
                            IBuckADC,
                            IBuckADC25,
                            IMeasurementData,
                            IMeasurementCorrectionFactors,
                            IMaskedFaultsNVSetState,
                            IMaskedFaultsNV,
                            IRegisterEditorDualPulsing,
                            IDCSectionFPGA,
                            IColdplateWaterThermistor,
                            IBoostThermistor,
                            IBuckThermistor,
                            IMeasurementDelayTimeDualPulsing,
                            IDCFaultLog,
                            IUserCardBase,
                            IOutputLatchData,
                            IInputLatchData,
                            IUserCardSetpointInput,
                            IUserCardDCBiasInput,
                            IForwardPowerDAC,
                            IReflectedPowerDAC,
                            IDeliveredPowerDAC,
                            IEEPROMDigitalSignature,
                            IEEPROM,
                            IConfigFile,
                            ILogging,
                            IMonitor,
                            IStatisticsDisplay,
                            IStatisticsParametersDualPulsingAcquisitionPercentMode,
                            IFastDAQ,
                            IResetStatistics,
                            ISmithChart,
                            IDataLogging,
                            IInternalLoggingWithStatus,
                            IInternalLogging,
                            ILoggingEvent,
                            ICommunicationLogging,
                            ICustomerInternalDataLogging,
                            ISweepLogWithPSync,
                            ISweepLog,
                            ITuningLogDualPulsing,
                            ITuningLog,
                            IDeviceConfig,
                            IAutoRunDualPulsing,
                            IAutoRun,
                            IEasyButtonConfigFile,
                            IEasyButton
    {
        // Sends command 0xC6 with selector 0x1 and returns the reply as text. On a nonzero status
        // revisionNum keeps whatever the caller passed in, because it is a ref parameter and is
        // only written after success. The revision getters that follow use this same request and
        // decoding and differ only in the selector byte.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            // The selector byte is the only thing that tells the device which revision string to
            // send back, so each getter in this group must use a distinct value.
            cmdData.WriteByte(0x1);
    
             // The status is checked before ReceivedData is touched, so a failed exchange never
             // reaches the decoding step.
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;

            // Only the first ReceivedDataLength bytes are decoded, so any spare room in the
            // receive buffer is ignored; Encoding.Default depends on the platform, and Trim strips
            // leading and trailing whitespace the device may pad the field with.
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Same request and decoding as the other revision getters, with selector 0x4.
        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x4);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            // The second Trim runs on an already trimmed string, so the result is the same as with
            // a single Trim.
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim().Trim();

            return result;
        }
        

        
        
        // Selector 0x5; decoding identical to the other revision getters.
        public virtual int GetColdfireFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x5);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x6; decoding identical to the other revision getters.
        public virtual int GetCommCardAppRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x6);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x7; decoding identical to the other revision getters.
        public virtual int GetCommCardBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x7);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x8; decoding identical to the other revision getters.
        public virtual int GetCommCardFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x8);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x9; decoding identical to the other revision getters.
        public virtual int GetDCControlMainFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x9);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0xA; decoding identical to the other revision getters.
        public virtual int GetDCControlBoostFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0xA);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0xB; decoding identical to the other revision getters.
        public virtual int GetDCControlBuckFPGARevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0xB);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0xF; decoding identical to the other revision getters.
        public virtual int GetConfigFile1RevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0xF);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x10; decoding identical to the other revision getters.
        public virtual int GetConfigFile2RevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x10);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x11; decoding identical to the other revision getters.
        public virtual int GetComCardConfig1RevisionNum(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x11);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0x12; decoding identical to the other revision getters.
        public virtual int GetComCardConfig2RevisionNum(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC6);
    
            cmdData.WriteByte(0x12);
    
             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            revisionNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Reads a 32-bit arc event count with command 0xC7, selector 0x1. The arc getters below
        // share this shape: the out value is zeroed first, the selector is written, and the first
        // two or four reply bytes are converted.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            // C# requires an out parameter to be assigned on every return path, so it is set to 0
            // here. A caller that ignores the status then sees 0, not garbage, after a failed
            // exchange.
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x1);

             int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            // BitConverter reads in host byte order. On a little-endian host the reply bytes 0x10
            // 0x27 0x00 0x00 give 10000. Bytes past the first four are ignored.
            events = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }
        

        
        
        // Selector 0x2; same 32-bit decoding as the per-run count.
        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x2);

             int result = Comm.Execute(cmdData, true);
            if (result != 0)
                return result;

            events = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }
        

        
        
        // Selector 0x3; the value is a 16-bit unsigned number taken from the first two reply
        // bytes.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x3);

             int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            // On a little-endian host the bytes 0xE8 0x03 decode to 1000; any range the value may
            // take is not checked here.
            time = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x4; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x4);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x5; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x5);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x6; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x6);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            state = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x7; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x7);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x8; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x8);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            time = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0x9; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0x9);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            time = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0xA; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0xA);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            attempts = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0xB; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0xB);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            window = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0xC; unlike its neighbours, this one is a 32-bit count read from the first four
        // reply bytes.
        public virtual int GetCumulativeArcEvents(out uint events)
        {
            events = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0xC);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            events = System.BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0xD; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcGammaDetectionMode(out ushort mode)
        {
            mode = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0xD);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            mode = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 0xE; 16-bit value from the first two reply bytes, zero on failure.
        public virtual int GetArcReflectedPowerThreshold(out ushort threshold)
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xC7);

            cmdData.WriteByte(0xE);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            threshold = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Reads four address bytes with command 0xCC, selector 0x0. The bytes are copied in the
        // order the device sends them.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x0);
    
            // The caller's array is replaced before the exchange. After a failed call, address is
            // a new zero-filled 4-byte array, not the array that was passed in.
            address = new byte[4];

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            // Array.Copy takes exactly 4 bytes from the start of the reply; extra reply bytes are
            // ignored.
            System.Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }
        

        
        
        // Selector 0x1; same 4-byte allocate-then-copy handling as GetIPAddress.
        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x1);
    
            address = new byte[4];

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            System.Array.Copy(cmdData.ReceivedData, address, 4);
    
            return result;
        }

        // Selector 0x2; same 4-byte allocate-then-copy handling as GetIPAddress.
        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x2);
    
            address = new byte[4];

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            System.Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }
        

        
        
        // Selector 0x3; like the address getters, but the array is 6 bytes long and exactly 6
        // bytes are copied.
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x3);
    
            macID = new byte[6];

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            System.Array.Copy(cmdData.ReceivedData, macID, 6);

            return result;
        }
        

        
        
        // Decodes one status byte from command 0xCC, selector 0x4, into separate flags. Bits 0 to
        // 3 are error and link flags, bits 4 and 5 encode the speed, and bit 6 the duplex mode.
        // Every output is a ref parameter, so nothing is changed on a nonzero status.
        public virtual int GetPHYStatus(ref bool readFail, ref bool autoNegotiateFail, ref bool linkDown, ref bool remoteFault, ref ushort linkSpeed, ref bool fullDuplex)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x4);

             int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            // Only the first reply byte carries status; the rest of the reply is not read.
            byte returnReceivedData = cmdData.ReceivedData[0];

            // Each test masks one bit and compares it with the mask value, so the four flags are
            // independent; 0x0A, for example, sets autoNegotiateFail and remoteFault only.
            readFail = (returnReceivedData & 0x01) == 1;
            autoNegotiateFail = (returnReceivedData & 0x02) == 2;
            linkDown = (returnReceivedData & 0x04) == 4;
            remoteFault = (returnReceivedData & 0x08) == 8;
            // Masking with 0x30 keeps only bits 4 and 5, so linkSpeedResult can be 0x00, 0x10,
            // 0x20 or 0x30.
            byte linkSpeedResult = (byte)(returnReceivedData & 0x30);

            // Worked example: a status byte of 0x50 masks to 0x10, so linkSpeed becomes 100; bit
            // 0x40 is also set, so fullDuplex becomes true.
            if (linkSpeedResult == 0x10)
            {
                linkSpeed = 100;
            }
            else if (linkSpeedResult == 0x00)
            {
                // Only 0x10 and 0x00 are mapped; for 0x20 or 0x30 linkSpeed keeps the value the
                // caller passed in.
                linkSpeed = 10;
            }

            fullDuplex = (returnReceivedData & 0x40) == 0x40;

            return result;
        }
        

        
        
        // Selector 0x8; the flag is set to false first, so it reads false whenever the exchange
        // fails.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x8);
    
            enabled = false;

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            // BitConverter.ToBoolean reports true for any nonzero first byte, so 0x01 and 0xFF
            // both mean enabled.
            enabled = System.BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // Returns the text for a fault code. Codes already fetched come from the faultDescriptions
        // cache with status 0 and no bus traffic. Other codes are requested with 0xCC, bytes 0x5C
        // and 0x01, and then the 16-bit code.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            // On a cache hit the method skips the device entirely, so a text changed on the device
            // after its first fetch is not seen until the dictionary is cleared.
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return 0;
            }

            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(0x01);
            // The code follows the two selector bytes, so the request payload is four bytes: 0x5C,
            // 0x01 and the two bytes of faultCode.
            cmdData.WriteUShort(faultCode);

             int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            faultDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // Only successful replies are stored, so a failed lookup is retried on the next call
            // for the same code; the indexer overwrites rather than throws if the key is already
            // present.
            faultDescriptions[faultCode] = faultDescription;

            return result;
        }
        

        
        
        // Same caching flow as GetFaultDescription, but with the warningDescriptions dictionary
        // and second selector byte 0x02. Fault and warning codes with the same number are
        // therefore kept apart.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return 0;
            }
    
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);
    
            cmdData.WriteByte(0x5C);
            cmdData.WriteByte(0x02);
            cmdData.WriteUShort(warningCode);

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;
    
            warningDescription = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            // As with faults, the text is cached only after a zero status.
            warningDescriptions[warningCode] = warningDescription;

            return result;
        }
        

        
        
        // Selector 0xC8; the reply is decoded as default-encoding text and trimmed, like the
        // revision strings; domainName is left unchanged on failure.
        public virtual int GetDomainName(ref string domainName)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);
        
            cmdData.WriteByte(0xC8);

             int result = Comm.Execute(cmdData, true);
        
            if (result != 0)
                return result;
        
            domainName = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }
        

        
        
        // Selector 0xCA; same 4-byte allocate-then-copy handling as GetIPAddress.
        public virtual int GetDNSIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);

            cmdData.WriteByte(0xCA);
    
            address = new byte[4];

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;

            System.Array.Copy(cmdData.ReceivedData, address, 4);

            return result;
        }
        

        
        
        // Selector 0xCB; unlike the arc getters, dnsConfig is not zeroed first, so it keeps the
        // caller's value on failure.
        public virtual int GetDNSConfiguration(ref ushort dnsConfig)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCC);
   
            cmdData.WriteByte(0xCB);

             int result = Comm.Execute(cmdData, true);
    
            if (result != 0)
                return result;

            dnsConfig = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Reads the whole tuning log in pages. It asks for record numbers 0 to 63 with command
        // 0xCF, SubCommand 0x1. Each reply holds up to eight 16-byte entries, which gives at most
        // 512 entries. Reading stops at the first entry whose two frequencies are both zero.
        public virtual int GetTuningLogContents(ref List<TuningLogEntry> entries)
        {
            // The list is cleared in place, so the caller must pass a non-null list. Entries added
            // before a failed page stay in it when the error status is returned.
            entries.Clear();

            // 128 / 2 evaluates to 64, so record runs from 0 to 63; being a ushort it cannot
            // overflow within that range.
            for (ushort record = 0; record < (128 / 2); record++)
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

                cmdData.SubCommand = 0x1;
                cmdData.WriteUShort(record);

                int result = Comm.Execute(cmdData, true);
                if (result != 0)
                    return result;

                /// <summary>
                /// Each page is read as 128 bytes in steps of 16, which assumes the reply holds at
                /// least 128 bytes.
                /// </summary>
                for (int i = 0; i < 128; i += 16)
                {
                    uint DetectorGroup0Frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, (int)i);
                    uint DetectorGroup1Frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    // Both frequencies at zero marks the end of the log. The method returns here
                    // with status 0 and keeps every entry gathered so far, including those from
                    // earlier pages.
                    if ((DetectorGroup0Frequency == 0) && (DetectorGroup1Frequency == 0))
                        return result;

                    // The power is stored as a signed integer in hundredths; a raw value of 12345
                    // becomes 123.45, and -250 becomes -2.5.
                    float Detector0Power = (float)System.BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / 100;
                    float Detector1Power = (float)System.BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / 100;
                    TuningLogEntry entry = new TuningLogEntry(DetectorGroup0Frequency, DetectorGroup1Frequency, Detector0Power, Detector1Power);
                    entries.Add(entry);
                }
            }

            return 0;
        }

        // Same paging, end marker and decoding as the parameterless overload. The only difference
        // is that state is written after the record number, so each request payload is 4 bytes.
        public virtual int GetTuningLogContents(ushort state, ref List<TuningLogEntry> entries)
        {
            entries.Clear();

            for (ushort record = 0; record < (128 / 2); record++)
            {
                AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

                cmdData.SubCommand = 0x1;
                cmdData.WriteUShort(record);
                cmdData.WriteUShort(state);

                int result = Comm.Execute(cmdData, true);
                if (result != 0)
                    return result;

                for (int i = 0; i < 128; i += 16)
                {
                    uint DetectorGroup0Frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, (int)i);
                    uint DetectorGroup1Frequency = System.BitConverter.ToUInt32(cmdData.ReceivedData, i + 4);

                    if ((DetectorGroup0Frequency == 0) && (DetectorGroup1Frequency == 0))
                        return result;

                    float Detector0Power = (float)System.BitConverter.ToInt32(cmdData.ReceivedData, i + 8) / 100;
                    float Detector1Power = (float)System.BitConverter.ToInt32(cmdData.ReceivedData, i + 12) / 100;
                    TuningLogEntry entry = new TuningLogEntry(DetectorGroup0Frequency, DetectorGroup1Frequency, Detector0Power, Detector1Power);
                    entries.Add(entry);
                }
            }

            return 0;
        }

        // Fetches a block of 32-bit counters with command 0xCF, SubCommand 0x4, argument 1. The
        // caller must pass a non-null array, because its Length is read before the reply is
        // decoded.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

            cmdData.SubCommand = 0x4;
            cmdData.WriteUShort(0x1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            // The array is replaced only when its size differs from the reply. A 40-byte reply
            // needs 10 counters, so a 10-element array is reused and any other length is swapped
            // for a new one.
            if (statistics.Length != (cmdData.ReceivedDataLength / 4))
            {
                statistics = new uint[cmdData.ReceivedDataLength / 4];
            }

            // Counter i / 4 comes from reply bytes i to i + 3, so a 40-byte reply fills indices 0
            // to 9 in order.
            for (int i = 0; i < cmdData.ReceivedDataLength; i += 4)
            {
                statistics[i / 4] = System.BitConverter.ToUInt32(cmdData.ReceivedData, i);
            }

            return result;
        }

        // Reads one 16-bit value with command 0xCF, SubCommand 0x5. The 14-byte request holds
        // state (2 bytes), a zero uint (4), address (4), offset (2) and a zero ushort (2), in that
        // order.
        public virtual int GetMemoryAddressValue(ushort state, uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

            cmdData.SubCommand = 0x5;
            cmdData.WriteUShort(state);
            cmdData.WriteUInt(0x0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0x0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            // Only the first two reply bytes are used; value is unchanged on failure since it is a
            // ref parameter.
            value = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Reads a 16-bit reading with command 0xCF, SubCommand 0x8, and stores it as a float with
        // no scaling, so raw 250 becomes 250.0.
        public virtual int GetAirFlow(ref float airFlow)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

            cmdData.SubCommand = 0x8;
            cmdData.WriteUShort(0x0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
                return result;

            airFlow = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Reads three consecutive 16-bit values with command 0xCF, SubCommand 0x9. If the status
        // is nonzero, none of the three outputs is written.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0xCF);

            cmdData.SubCommand = 0x9;
            cmdData.WriteUShort(0x0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // The phases sit at reply offsets 0, 2 and 4, so the reply must hold at least 6 bytes;
            // each is taken unscaled in host byte order.
            phase1 = System.BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            phase2 = System.BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            phase3 = System.BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }
    }
}
