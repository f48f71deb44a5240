/*
 * Reads fault and warning code lists, thermistor temperatures, and a large set of tuning,
 * gamma-threshold, CEX, auto-stability and fixed/variable tuning parameters from the generator
 * over the AE bus. Every method follows the same sequence: build an AEBusCmdData for a command
 * byte, add a selector, run it through Comm.Execute, and on a zero result decode the reply bytes
 * with BitConverter into the caller's variable. The selector is a written data byte, a SubCommand,
 * or a SubCommand plus a ushort parameter. A nonzero result from Comm.Execute is returned
 * unchanged and skips decoding, so the int return is the only success signal. The methods keep no
 * state of their own between calls; they share only the Comm object.
 */
using System.Collections.Generic;
using AECommLibrary;
using System;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.Main;

namespace VFP.Devices
{
    partial class Device_7434762_A00 :
        AEDevice,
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
        IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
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
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IDriveStateDetermination,
        ISplitCW,
        ISetpointStateSyncing,
        IAdjustedDriveStart,
        IHoldFrequencyState1,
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
        IStatisticsDisplayPulseSync,
        IStatisticsPulseSyncAveragingMaxTime,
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
        #region Fault and warning code list members

        // Fetches all fault codes in one exchange. The reply body is a flat run of 16-bit codes
        // with no count field, so the number of codes comes only from the reply length.
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // Emptied before the exchange, so a failed read returns with an empty list rather than
            // stale codes. The list must be non-null, because Clear is called on it directly.
            faultList.Clear();
            // Command 0xDF with selector byte 0x01 reads the fault list. GetWarningCodeList sends
            // the same command with selector 0x02 and is otherwise identical.
            AEBusCmdData data = new AEBusCmdData(0xDF);
            data.WriteByte(0x01);
            int res = Comm.Execute(data, true);
            // On failure the list stays empty, because the decode loop below is skipped.
            if (res != 0) return res;
            // Stepping by two and stopping below length − 1 guarantees both bytes of each pair
            // exist. A 6-byte reply gives x = 0, 2, 4 and three codes; a 5-byte reply gives x = 0,
            // 2, and its odd last byte is dropped. BitConverter reads each pair in the host's byte
            // order.
            for (int x = 0; x < data.ReceivedDataLength - 1; x = x + 2)
                faultList.Add(BitConverter.ToUInt16(data.ReceivedData, x));
            return res;
        }

        // Warning counterpart of GetFaultCodeList. It sends selector 0x02 and uses the same
        // clearing, pair decoding and odd-byte handling.
        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            warningList.Clear();
            AEBusCmdData data = new AEBusCmdData(0xDF);
            data.WriteByte(0x02);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            // Same pairing rule as the fault list: each code is taken from offsets x and x + 1, so
            // a trailing single byte is ignored.
            for (int x = 0; x < data.ReceivedDataLength - 1; x = x + 2)
                warningList.Add(BitConverter.ToUInt16(data.ReceivedData, x));
            return res;
        }

        #endregion

        #region IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter & IThermistorDCRFColdplateHeatedAmbientCombiner members

        // Temperature reads share command 0xE4 and differ only in the selector byte written after
        // it; this one uses 0x00. The value is decoded as signed 16-bit, so readings below zero
        // come back negative.
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x00);
            // The reply is decoded only on a zero result. Because the output is passed by ref, a
            // failed read leaves the caller's previous value in place.
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            // Only the first two reply bytes are used. A reply shorter than two bytes makes
            // BitConverter throw instead of producing an error code.
            coldplateTemp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x01 of command 0xE4, decoded the same way as the coldplate read.
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x01);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x02 of command 0xE4; signed 16-bit result from reply offset 0.
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x02);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x03 of command 0xE4; failure returns the Comm code and leaves temp untouched.
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x03);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x04 of command 0xE4; same decoding as the other thermistor reads.
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x04);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x05 of command 0xE4. It is the last of the first-group selectors and has no
        // 0x15 counterpart in the second group below.
        public virtual int GetCombinerThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x05);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        #endregion

        #region IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter members

        // The second-group selectors are the first-group ones plus 0x10. Here 0x11 pairs with 0x01
        // (DC coldplate); 0x12, 0x13 and 0x14 pair with 0x02, 0x03 and 0x04. Adding a reading here
        // means keeping that offset consistent.
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x11);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x12, the 0x10-offset partner of the RF coldplate selector 0x02.
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x12);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x13, the 0x10-offset partner of the ambient selector 0x03.
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x13);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // Selector 0x14, the 0x10-offset partner of the heated selector 0x04.
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData data = new AEBusCmdData(0xE4);
            data.WriteByte(0x14);
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            temp = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        #endregion

        #region IFrequencyStep members

        // The rest of the file uses command 0xF8 with the parameter chosen through SubCommand
        // rather than a written data byte. Replies are decoded from offset 0 with the width the
        // getter expects.
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x01;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            // Four bytes are read as an unsigned 32-bit value, so the reply needs at least four
            // bytes or BitConverter throws.
            min = BitConverter.ToUInt32(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x02 is the upper bound paired with 0x01 above; both decode 32-bit unsigned
        // values.
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x02;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            max = BitConverter.ToUInt32(data.ReceivedData, 0);
            return res;
        }

        // Subcommands 0x03 and 0x04 return the up and down gains as unsigned 16-bit values.
        // Subcommand 0x05 is not read in this group.
        public virtual int GetStepUpGain(ref UInt16 gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x03;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        public virtual int GetStepDownGain(ref UInt16 gain)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x04;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            gain = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // This overload sends subcommand 0x06 with no parameter. The state overload below adds a
        // ushort parameter to choose which value is read.
        public virtual int GetGammaThresholdHigh(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x06;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Maps the caller's state to a ushort parameter: 0 sends 0x02, 1 sends 0x01, and any other
        // value, including negatives, sends 0x03. For example, state 5 sends 0x03.
        // GetGammaThresholdLow and GetTuningStepTime use the identical mapping, so changing it in
        // one place makes the overloads disagree.
        public virtual int GetGammaThresholdHigh(int state, ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x06;
            // The parameter is appended after the subcommand, and the device replies with a single
            // 16-bit threshold for that state.
            if (state == 0)
                data.WriteUShort(0x02);
            else if (state == 1)
                data.WriteUShort(0x01);
            else
                data.WriteUShort(0x03);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x07 without a parameter, mirroring GetGammaThresholdHigh's plain overload.
        public virtual int GetGammaThresholdLow(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x07;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Same state-to-parameter mapping as the high threshold (0 → 0x02, 1 → 0x01, otherwise
        // 0x03), sent with subcommand 0x07.
        public virtual int GetGammaThresholdLow(int state, ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x07;
            if (state == 0)
                data.WriteUShort(0x02);
            else if (state == 1)
                data.WriteUShort(0x01);
            else
                data.WriteUShort(0x03);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x08 with no parameter. GetMaxTuningCountPulsing reuses 0x08 and adds a
        // parameter of 1.
        public virtual int GetMaxTuningCount(ref UInt16 count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x08;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            count = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Identical to GetMaxTuningCount except for the written value 1 after the subcommand, so
        // both reads share the same reply format.
        public virtual int GetMaxTuningCountPulsing(ref UInt16 count)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x08;
            data.WriteShort(0x01);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            count = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x0F; the mode comes back as a raw unsigned 16-bit value with no range check
        // here.
        public virtual int GetIgnitionMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x0f;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x10; like the other CEX getters, it returns the device's raw value without
        // interpreting it.
        public virtual int GetCexLockMode(ref UInt16 LockMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x10;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            LockMode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x11 with no parameter.
        public virtual int GetScanStepSize(ref UInt32 stepSize)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x11;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            stepSize = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x14; raw unsigned 16-bit value from reply offset 0.
        public virtual int GetCexOutputMode(ref UInt16 OutputMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x14;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            OutputMode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x16 without a parameter. The overload below adds the same state mapping as
        // the gamma thresholds.
        public virtual int GetTuningStepTime(ref UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x16;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // State 0 sends 0x02, state 1 sends 0x01, and anything else sends 0x03, the same rule as
        // the gamma threshold overloads.
        public virtual int GetTuningStepTime(int state, ref UInt16 time)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x16;
            if (state == 0)
                data.WriteUShort(0x02);
            else if (state == 1)
                data.WriteUShort(0x01);
            else
                data.WriteUShort(0x03);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            time = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x17; unsigned 16-bit result.
        public virtual int GetTuningGainDelay(ref UInt16 delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x17;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            delay = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x2B; raw unsigned 16-bit value.
        public virtual int GetIMDFilterFrequency(ref UInt16 IMDFilterFrequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2B;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            IMDFilterFrequency = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x2C; decoded unsigned, so the caller receives the raw 16-bit pattern.
        public virtual int GetCEXOutputPhaseOffset(ref UInt16 OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2C;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            OutputPhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x2D, decoded as signed Int16, so a reply of 0xFF 0xFF yields −1 rather than
        // 65535.
        public virtual int GetUserPowerCorrectionCoefficient(ref Int16 coeff)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2D;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            coeff = BitConverter.ToInt16(data.ReceivedData, 0);
            return res;
        }

        // The auto-stability settings all share subcommand 0x2F and differ only in a ushort index
        // from 1 to 9 written after it. Each getter sends exactly one index, so reading every
        // setting takes nine separate exchanges.
        public virtual int GetAutoStabilityMode(ref UInt16 StabilityMode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x01);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            StabilityMode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Index 2 of subcommand 0x2F; same reply decoding as index 1.
        public virtual int GetAutoStabilityStartDelay(ref UInt16 StartDelay)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x02);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            StartDelay = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Indexes 3 and 4 read the enter and exit thresholds as separate exchanges, so the pair is
        // not read atomically.
        public virtual int GetAutoStabilityEnterThreshold(ref UInt16 EnterThreshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x03);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            EnterThreshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        public virtual int GetAutoStabilityExitThreshold(ref UInt16 ExitThreshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x04);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            ExitThreshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Index 5 of subcommand 0x2F.
        public virtual int GetAutoStabilityRampRate(ref UInt16 rampRate)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x05);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            rampRate = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Index 6 of subcommand 0x2F; unsigned 16-bit result.
        public virtual int GetAutoStabilityStepSize(ref UInt16 stepSize)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x06);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            stepSize = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Indexes 7 and 8 read the two tuning thresholds independently with the same decoding.
        public virtual int GetAutoStabilityTuningThreshold1(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x07);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        public virtual int GetAutoStabilityTuningThreshold2(ref UInt16 threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x08);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            threshold = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Index 9 is the highest index used for subcommand 0x2F here.
        public virtual int GetAutoStabilityOscillationMonitor(ref UInt16 monitor)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x2F;
            data.WriteUShort(0x09);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            monitor = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x33 with no parameter.
        public virtual int GetFixedFrequencyMemoryMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x33;
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Subcommand 0x34 holds two modes selected by the written ushort: index 0 here and index 1
        // in GetFixedToVariableTuningMode.
        public virtual int GetVariableToFixedTuningMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x34;
            data.WriteUShort(0x00);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        // Index 1 of subcommand 0x34; otherwise identical to GetVariableToFixedTuningMode.
        public virtual int GetFixedToVariableTuningMode(ref UInt16 mode)
        {
            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x34;
            data.WriteUShort(0x01);
            int res = this.Comm.Execute(data, true);
            if (res != 0) return res;
            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            return res;
        }

        #endregion

        #region IUserReadbackFilterConfig members

        // Unlike the ref-based getters, this one returns two values through out parameters from
        // one reply. Byte 0 holds the DAC selection and bytes 1–4 hold an unsigned 32-bit time
        // constant.
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // C# requires out parameters to be assigned on every return path, including the early
            // error return. A failed read therefore always yields zeros, whereas the ref getters
            // leave the caller's old value.
            UserReadbackDAC = 0x00;
            UserFilterTimeConstant = 0x00000000;

            AEBusCmdData data = new AEBusCmdData(0xF8);
            data.SubCommand = 0x35;
            int res = Comm.Execute(data, true);
            if (res != 0) return res;
            // The first reply byte is taken as-is, and the 32-bit value follows immediately at
            // offset 1 with no padding.
            UserReadbackDAC = data.ReceivedData[0];
            // Reading four bytes from offset 1 means the reply must be at least five bytes long,
            // or BitConverter throws instead of the method returning an error code.
            UserFilterTimeConstant = BitConverter.ToUInt32(data.ReceivedData, 1);
            return res;
        }

        #endregion
    }
}
