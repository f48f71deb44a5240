using AECommLibrary;

using System;
using System.Linq;

namespace VFP.Devices
{
    // This class module is derived from the <AEDevice> class module
    // which can be viewed for further documentation.

    // This is the device that implements the equipment data interface.
    // It deals with Frequency-based, multi-state pulsing.
    internal partial class Device_7434762_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.Pulsing.IDriveStateDetermination, VFP.Forms.Configuration.Pulsing.ISplitCW, VFP.Forms.Configuration.Pulsing.ISetpointStateSyncing, VFP.Forms.Configuration.Pulsing.IAdjustedDriveStart, VFP.Forms.Configuration.Pulsing.IHoldFrequencyState1, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended, VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault, VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.General.IStateControlMethodOverride, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Statistics.IStatisticsDisplayPulseSync, VFP.Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        // A large number of methods and properties are in this file as it represents the final derived class which deals with Frequency, multi-state pulsing. 
        // This device has a LOT of functionality. 
        // Much of the functionality is common to all communication interfaces and pulsing types.
        // If you maintain configurations using this template it is recommended that you compare this to the other devices for guidance as to what functionality you need to include in your device specific interface.
        public virtual int GetSlaveMaxOnTime(int state, ref UInt32 time) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetSlaveMaximumOnTime (Cmd 0xAC Subcmd 0x13)(HOST 32bit Certify Required ETM 7434762) supported in version 1.4321.x.x and later.
        {
            // Sub-command 19 and 9 below are the same values as 0x13 and 0x09; the base of the
            // literal does not change the value written.
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            // State 0 sends sub-command 19 and any other state value sends 9, so only 0 and
            // nonzero are told apart here.
            if (state == 0)
            {
                cmd.WriteShort(19); // was 0x13 value must be in DECIMAL, but C# Converts to HEX when Written.
            }
            else
            {
                cmd.WriteShort(9); // was 0x9 value must be in DECIMAL, but C# Converts to HEX when Written.
            }
            // A nonzero result from Execute is passed straight back and time keeps the caller's
            // value, because it is a ref parameter.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The reply must hold at least 4 bytes from offset 0, or BitConverter throws instead
            // of returning an error code.
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // mode is an out parameter, so it is set to 0 first; a failed call therefore reports 0
        // rather than an old value.
        public virtual int GetPulseSyncOutputMode(out UInt16 mode) // ESS Special Function 0xAC Cmd (Host to 7534554_A00) Sub CMD GetPulseSyncOutputMode (Cmd 0xAC Subcmd 0xA)(HOST Certify Required) supported in version 29B0.x and later.
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(10); // was 0xA value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Reads 2 bytes in host byte order, which is little-endian on the Windows platforms
            // .NET Framework runs on.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // cycle is a ref parameter, so on a nonzero result it keeps whatever the caller passed in.
        public virtual int GetPulseSlaveDutyCycle(ref UInt32 cycle) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPSyncSlaveDutyCycle (Cmd 0xAC Subcmd 0xB)(HOST 32bit Certify Required ETM 7434762) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(11); // was 0xB value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            cycle = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // State 0 sends sub-command 13 (0x0D) and any other state sends 12 (0x0C); only 0 and
        // nonzero are told apart.
        public virtual int GetPulseSyncDelay(int state, ref UInt32 delay) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPSyncOFFDelay (Cmd 0xAC Subcmd 0xD)(HOST 32bit Certify Required ETM 7434762) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC 
            if (state == 0)
            {
                cmd.WriteShort(13); // was 0x0D value must be in DECIMAL, but C# Converts to HEX when Written.
            }
            else
            {
                cmd.WriteUShort(12); // was 0xC value must be in DECIMAL, but C# Converts to HEX when Written.
            }
            // On failure delay is left unchanged, because it is a ref parameter.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // The out value is cleared first so a failed call leaves 0; callers must check the return
        // code before trusting it.
        public virtual int GetMinimumPulsingFrequency(out uint frequency) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetMinimumPulsingFrequency (Cmd 0xAC Subcmd 0xE)(HOST 32bit Certify Required ETM 7434762) supported in version 1.2357.x.x and later.
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(14); // was 0xE value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The reply is read as an unsigned 32-bit value from the first 4 bytes; a shorter
            // reply throws.
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Same request shape as the minimum query, differing only in sub-command 15 (0x0F).
        public virtual int GetMaximumPulsingFrequency(out uint frequency) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetMaximumPulsingFrequency (Cmd 0xAC Subcmd 0xF)(HOST 32bit Certify Required ETM 7434762) supported in version 1.2357.x.x and later.
        {
            frequency = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(15); // was 0xF value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Duty-cycle bounds are 16-bit, unlike the 32-bit frequency bounds, so only the first 2
        // reply bytes are used.
        public virtual int GetMinimumDutyCycle(out UInt16 dutyCycle) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetMinimumDutyCycle (Cmd 0xAC Subcmd 0x10)(HOST 16bit Certify Required ETM 7434762) supported in version 1.2357.x.x and later.
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(16); // was 0x10 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Sub-command 17 is 0x11; the reply is read as a 16-bit unsigned value.
        public virtual int GetMaximumDutyCycle(out UInt16 dutyCycle) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetMaximumDutyCycle (Cmd 0xAC Subcmd 0x11)(HOST 16bit Certify Required ETM 7434762) supported in version 1.2357.x.x and later.
        {
            dutyCycle = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(17); // was 0x11 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            dutyCycle = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // timeout is a ref parameter, so on failure it keeps the caller's value; only the first 2
        // reply bytes are read.
        public virtual int GetPulseSyncInputFaultTimeout(ref UInt16 timeout) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPulseSyncInputFaultTimeout (Cmd 0xAC Subcmd 0x12)(HOST 16bit ETM 7434762) supported in version 1.2364.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(18); // was 0x12 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            timeout = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Output delays 0, 1 and 2 use consecutive sub-commands 20, 21 and 22 (0x14 to 0x16); each
        // reply is one 32-bit value.
        public virtual int GetPulseSyncOutput0Delay(out uint delay) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPulseSyncOutput0Delay (Cmd 0xAC Subcmd 0x14)(HOST 32bit Certify Required ETM 7434762) supported in version 1.3023.x.x and later.
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(20); // was 0x14 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetPulseSyncOutput1Delay(out uint delay) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPulseSyncOutput1Delay (Cmd 0xAC Subcmd 0x15)(HOST 32bit Certify Required ETM 7434762) supported in version 1.3023.x.x and later.
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(21); // was 0x15 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetPulseSyncOutput2Delay(out uint delay) // ESS Special Function 0xAC Cmd (Host to 7434762_A00) Sub CMD GetPulseSyncOutput2Delay (Cmd 0xAC Subcmd 0x16)(HOST 32bit Certify Required ETM 7434762) supported in version 1.3023.x.x and later.
        {
            delay = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC); // ESS Special Function Cmd 0xAC
            cmd.WriteShort(22); // was 0x16 value must be in DECIMAL, but C# Converts to HEX when Written.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Command 0xAD takes no sub-command bytes; the request is sent with an empty payload.
        public virtual int GetPowerDissipation(ref UInt16 dissipation) // ESS Special Function 0xAD Cmd (Host to 7434762_A00) Sub CMD Read Power Dissipation(Cmd 0xAD)(HOST, 16bit Observe only, ETM 7434762) supported in version 1.3149.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAD); // ESS Special Function Cmd 0xAD
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The reply is read as a 16-bit unsigned value; dissipation is unchanged when Execute
            // fails.
            dissipation = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // The device byte goes first and the channel byte second; swapping them addresses a
        // different DAC output.
        public virtual int GetDACState(byte device, byte channel, ref UInt16 value) // ESS Special Function 0xAE Cmd (Host to 7434762_A00) Sub CMD Read DAC Output State(Cmd 0xAE Subcmd 0x0001)(HOST, 16bit, Certify Required, ETM 7434762) supported in version 1.2364.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAE); // ESS Special Function Cmd 0xAE
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // The single 0x00 byte selects the input latch; only the first reply byte is returned.
        public virtual int GetUserCardInputLatchData(ref Byte data) // ESS Special Function 0xB4 Cmd (Host to 7434762_A00) Sub CMD Return User Card Input Latch Data(Cmd 0xB4)(HOST, 8 bit, Observe only, ETM 7434762) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB4); // ESS Special Function Cmd 0xB4
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = cmd.ReceivedData[0];

            return ret;
        }

        // Command 0xB5 selects the ADC source by its one sub-command byte: 0x00 motherboard, 0x02
        // user card, 0x03 DC section 2, 0x04 DC section 1, 0x05 RFC board.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data) // ESS Special Function 0xB5 Cmd (Host to 8016296_B00) Sub CMD Read SPI Motherboard Onboard ADC Data(Cmd 0xB5 Subcmd 0x0000)(HOST, Variable, N / A) supported in version 1.4235.12405.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5); // ESS Special Function Cmd 0xB5
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // A new array sized to the reply replaces the caller's array; a reply of 0 bytes gives
            // an empty array, not null.
            data = new byte[cmd.ReceivedDataLength];
            // Only ReceivedDataLength bytes are copied, so any extra capacity in ReceivedData is
            // never exposed to the caller.
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        // Same framing as the motherboard read; only the sub-command byte 0x02 differs.
        public virtual int GetSPIUserCardADCData(ref byte[] data) // ESS Special Function 0xB5 Cmd (Host to 7434762_B00) Sub CMD Read SPI User Card ADC Data(Cmd 0xB5 Subcmd 0x0002)(HOST, Variable, N/A) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5); // ESS Special Function Cmd 0xB5
            cmd.WriteByte(0x02);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        // Sub-command 0x03 is DC section ADC 2; it comes before ADC 1 (0x04) in numbering.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data) // ESS Special Function 0xB5 Cmd (Host to 7434762_B00) Sub CMD Read SPI DC Section ADC 2 Data(Cmd 0xB5 Subcmd 0x0003)(HOST, Variable, N/A) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5); // ESS Special Function Cmd 0xB5
            cmd.WriteByte(0x03);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data) // ESS Special Function 0xB5 Cmd (Host to 7434762_B00) Sub CMD Read SPI DC Section ADC 1 Data(Cmd 0xB5 Subcmd 0x0004)(HOST, Variable, N/A) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5); // ESS Special Function Cmd 0xB5
            cmd.WriteByte(0x04);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        public virtual int GetSPIRFCBoardADCData(ref byte[] data) // ESS Special Function 0xB5 Cmd (Host to 7434762_B00) Sub CMD Read SPI RFC Board ADC Data(Cmd 0xB5 Subcmd 0x0005)(HOST, Variable, N/A) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB5); // ESS Special Function Cmd 0xB5
            cmd.WriteByte(0x05);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = new byte[cmd.ReceivedDataLength];
            Array.Copy(cmd.ReceivedData, data, data.Length);

            return ret;
        }

        // Command 0xB6 sub-commands 0x00, 0x01 and 0x02 return uncorrected voltage, corrected
        // voltage and corrected power in the same 16-byte layout.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) // ESS Special Function 0xB6 Cmd (Host to 7434762_A00) Sub CMD GetUncorrectedVoltageMeasurementData (Cmd 0xB6 Subcmd 0x0000)(HOST 32bit, Certify Required ETM 7534512) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB6); // ESS Special Function Cmd 0xB6
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The reply holds four signed 32-bit values at offsets 0, 4, 8 and 12, in the order
            // reflected Q, reflected I, forward Q, forward I; a reply shorter than 16 bytes
            // throws.
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return ret;
        }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) // ESS Special Function 0xB6 Cmd (Host to 7434762_A00) Sub CMD GetCorrectedVoltageMeasurementData (Cmd 0xB6 Subcmd 0x0001)(HOST 32bit, Certify Required ETM 7534512) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB6); // ESS Special Function Cmd 0xB6
            cmd.WriteByte(0x01);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return ret;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI) // ESS Special Function 0xB6 Cmd (Host to 7434762_A00) Sub CMD GetCorrectedPowerMeasurementData (Cmd 0xB6 Subcmd 0x0002)(HOST 32bit, Certify Required ETM 7534512) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB6); // ESS Special Function Cmd 0xB6
            cmd.WriteByte(0x02);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // Same four-value layout as the voltage reads, taken from sub-command 0x02.
            reflectedQ = BitConverter.ToInt32(cmd.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmd.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmd.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmd.ReceivedData, 12);

            return ret;
        }

        // Command 0xB7 sub-command 0x00 is the user card output latch and 0x01 the LED panel
        // latch; only the first reply byte is returned.
        public virtual int GetUserCardOutputLatchData(ref Byte data) // ESS Special Function 0xB7 Cmd (Host to 7434762_A00) Sub CMD Return User Card Output Latch Data(Cmd 0xB7 Subcmd 0x0000)(HOST, 32 bit, Observe only, ETM 7434762) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB7); // ESS Special Function Cmd 0xB7
            cmd.WriteByte(0x00);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = cmd.ReceivedData[0];

            return ret;
        }

        public virtual int GetLEDPanelOutputLatchState(ref Byte data) // ESS Special Function 0xB7 Cmd (Host to 7434762_A00) Sub CMD Return LED Panel Status Latch State(Cmd 0xB7 Subcmd 0x0001)(HOST, 32 bit, Observe only, ETM 7434762) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xB7); // ESS Special Function Cmd 0xB7
            cmd.WriteByte(0x01);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            data = cmd.ReceivedData[0];

            return ret;
        }

        // Every 0xBC request is four bytes: recipe number, group (0x00 for whole-recipe values,
        // 0x01 for per-step values), step number, then the item within the group.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Number of Steps(Cmd 0xBC Subcmd 0x000000)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            // The group and step bytes are unused for recipe-level items but must still be sent so
            // the request keeps its four-byte shape.
            cmd.WriteByte(0x00); // 100 THS This is unused, but has to be populated to make the command work
            cmd.WriteByte(0x00); // Tenths This is unused, but has to be populated to make the command work
            // Item 0x00 in the recipe-level group is the step count; 0x01 is iterations and 0x02
            // the final output state.
            cmd.WriteByte(0x00); // Hundreds Recipe number of steps sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The reply is read as a signed 32-bit value from the first 4 bytes; steps keeps the
            // caller's value on failure.
            steps = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Number of Iterations(Cmd 0xBC Subcmd 0x000001)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 9.
            cmd.WriteByte(0x00); // 100 THS This is unused, but has to be populated to make the command work
            cmd.WriteByte(0x00); // Tenths This is unused, but has to be populated to make the command work
            cmd.WriteByte(0x01); // Hundreds Recipe Iteration Sub Command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            iterations = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Item 0x02 in the recipe-level group returns the final output state.
        public virtual int GetRecipeFinalOutputState(byte recipe, ref int outputState) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Final Output State(Cmd 0xBC Subcmd 0x000002)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x00); // 100 THS This is unused, but has to be populated to make the command work
            cmd.WriteByte(0x00); // Tenths This is unused, but has to be populated to make the command work
            cmd.WriteByte(0x02); // Hundreds recipe final output state sub command.
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            outputState = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Per-step items use group byte 0x01 with the step number in the third byte; items 0x00 to
        // 0x06 are type, duration, setpoint, ramp mode, ramp rate, frequency mode and frequency.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Type(Cmd 0xBC Subcmd 0x000100)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x00); // Hundreds Step type sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            stepType = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Duration(Cmd 0xBC Subcmd 0x000101)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenth Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x01); // Hundreds Step duration sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            duration = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Setpoint(Cmd 0xBC Subcmd 0x000102)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x02); // Hundreds Step setpoint sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // The state overload keeps the same four-byte layout and changes only the group byte.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, int state, ref int setpoint) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Multi-State Step Setpoint(Cmd 0xBC Subcmd 0x000102|0x00000200)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            // State 0 sends group 0x02; any other state value sends group 0x01, the same byte the
            // single-state overload uses.
            if (state == 0) // Multi-State Indentifier (0 = State 0 | 1 = State 1)
            {
                cmd.WriteByte(0x02); // 100 THS This is the step setpoint sub command OR'd with 0x200
            }
            else
            {
                cmd.WriteByte(0x01); // 100 THS This is the step setpoint sub command OR'd with 0x000100
            }
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            // The item byte stays 0x02 for both states; only the group byte carries the state.
            cmd.WriteByte(0x02); // Hundreds Step setpoint sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            setpoint = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Ramp Mode(Cmd 0xBC Subcmd 0x000103)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x03); // Hundreds Step ramp mode sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Same state rule as the setpoint overload: state 0 gives group 0x02 and any other value
        // gives 0x01.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, int state, ref int rampMode) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Multi-State Step Ramp Mode(Cmd 0xBC Subcmd 0x000103|0x00000200)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            if (state == 0) // Multi-State Indentifier (0 = State 0 | 1 = State 1)
            {
                cmd.WriteByte(0x02); // 100 THS This is the step ramp mode sub command OR'd with 0x200
            }
            else
            {
                cmd.WriteByte(0x01); // 100 THS This is the step ramp mode sub command OR'd with 0x000100
            }
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x03); // Hundreds Step ramp mode sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            rampMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Ramp Rate(Cmd 0xBC Subcmd 0x000104)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x04); // Hundreds Step ramp rate sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Group byte follows the state rule used by the other state overloads; the item byte 0x04
        // selects ramp rate.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, int state, ref int rampRate) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Multi-State Step Ramp Rate(Cmd 0xBC Subcmd 0x000104|0x00000200)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            if (state == 0) // Multi-State Indentifier (0 = State 0 | 1 = State 1)
            {
                cmd.WriteByte(0x02); // 100 THS This is the step ramp rate sub command OR'd with 0x200
            }
            else
            {
                cmd.WriteByte(0x01); // 100 THS This is the step ramp rate sub command OR'd with 0x000100
            }
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x04); // Hundreds Step ramp rate sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            rampRate = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Frequency Mode(Cmd 0xBC Subcmd 0x000105)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x05); // Hundreds Step frequency mode sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Group byte follows the state rule used by the other state overloads; the item byte 0x05
        // selects frequency mode.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, int state, ref int freqMode) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Multi-State Step Frequency Mode(Cmd 0xBC Subcmd 0x000105|0x00000200)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            if (state == 0) // Multi-State Indentifier (0 = State 0 | 1 = State 1)
            {
                cmd.WriteByte(0x02); // 100 THS This is the step frequency mode sub command OR'd with 0x200
            }
            else
            {
                cmd.WriteByte(0x01); // 100 THS This is the step frequency mode sub command OR'd with 0x000100
            }
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x05); // Hundreds Step frequency mode sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            freqMode = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }

        // Item 0x06 selects the step frequency; there is no state overload here, so only group
        // 0x01 is sent.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency) // ESS Special Function 0xBC Cmd (Host to 7434762_A00) Sub CMD Read Recipe Step Frequency(Cmd 0xBC Subcmd 0x000106)(HOST 32 bit Reference to 7434762_A00) supported in version 1.2354.x.x and later.
        {
            AEBusCmdData cmd = new AEBusCmdData(0xBC); // ESS Special Function Cmd 0xBC
            cmd.WriteByte(recipe); // TEN THS Recipe to query. The ten thousands represents the Recipe number. This can range from 0 to 10 depending on the model. Prototype models allow Recipe 0 to Recipe 10.
            cmd.WriteByte(0x01); // 100 THS This is the recipe step sub command.
            cmd.WriteByte(step); // Tenths Recipe step. This can range from 0 to 30 depending on the model. Prototype models allow Steps 0 to 15.
            cmd.WriteByte(0x06); // Hundreds Step frequency sub command
            int ret = Comm.Execute(cmd, true);
            if (ret != 0)
            {
                return ret;
            }
            // The frequency is read as a signed 32-bit value; frequency keeps the caller's value
            // on a nonzero result.
            frequency = BitConverter.ToInt32(cmd.ReceivedData, 0);

            return ret;
        }
    }
}
