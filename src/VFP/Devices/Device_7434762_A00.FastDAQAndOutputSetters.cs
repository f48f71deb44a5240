/*
 * Builds the Fast DAQ channel list for this generator and turns user and form actions into AE bus
 * commands that are sent through Comm. SetupFastDAQVariables scales the power and frequency axes
 * from the cached MaxPower, MinFrequency and MaxFrequency, and registers getters that each fetch
 * one numbered capture channel through GetFastDAQData. The setters build an
 * AECommLibrary.AEBusCmdData with a command number, append a fixed-order payload and return
 * Comm.Execute's code, where 0 is treated as success. Several setters update cached fields such as
 * MaxPower or RegulationMode only on success, so those fields hold the last value the device
 * accepted. The recipe setters share command 0x15 and pick their target with a four-byte header.
 */
using System;

namespace VFP.Devices
{
    internal partial class Device_7434762_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff,
VFP.Forms.Main.Input.IControlMode,
VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
VFP.Forms.Main.Input.ISetpoint,
VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
VFP.Forms.Main.Input.IRegulationMode,
VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
VFP.Forms.Main.Readout.IExternalReadbackBias,
VFP.Forms.Main.Info.IUnitInfo,
VFP.Forms.Main.Info.IGeneratorReadings,
VFP.Forms.Main.Info.IFenneRo,
VFP.Forms.Main.Info.IProcessStatus,
VFP.Forms.Main.Info.IFaultsWarnings,
VFP.Forms.Main.IBasicViewDualPulsing,
VFP.Forms.Main.IBasicViewStandard,
VFP.Forms.Configuration.Watchdog.IWatchdog,
VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
VFP.Forms.Configuration.Limits.IPowerLimits,
VFP.Forms.Configuration.Network.INetwork,
VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFrequencyBasic,
VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime,
VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode,
VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IIgnitionMode,
VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFrequencyStep,
VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFrequencySkip,
VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IContinuousSweep,
VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
VFP.Forms.Configuration.Frequency.IFastIgnition,
VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThresholdFast,
VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
VFP.Forms.Configuration.Pulsing.IPulsingMode,
VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
VFP.Forms.Configuration.Pulsing.IPulsingOutput,
VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
VFP.Forms.Configuration.Pulsing.IPulsingRamp,
VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst,
VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2,
VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst,
VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters,
VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
VFP.Forms.Configuration.Pulsing.IPulseModulation,
VFP.Forms.Configuration.Pulsing.IPulseBoost,
VFP.Forms.Configuration.Pulsing.IDriveStateDetermination,
VFP.Forms.Configuration.Pulsing.ISplitCW,
VFP.Forms.Configuration.Pulsing.ISetpointStateSyncing,
VFP.Forms.Configuration.Pulsing.IAdjustedDriveStart,
VFP.Forms.Configuration.Pulsing.IHoldFrequencyState1,
VFP.Forms.Configuration.PIN.IPINReadOnly,
VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
VFP.Forms.Configuration.SerialPort.ISerialPort,
VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC,
VFP.Forms.Configuration.AutoStability.IAutoStability,
VFP.Forms.Configuration.Recipe.IRecipe,
VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
VFP.Forms.Configuration.IEditRecipeDualPulsing,
VFP.Forms.Configuration.IEditRecipe,
VFP.Forms.Configuration.IMD.IIMDControl,
VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
VFP.Forms.Configuration.ArcManagement.IArcStatus,
VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtendedBeforeFault,
VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeBeforeFault,
VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
VFP.Forms.Configuration.RTC.IRealTimeClock,
VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
VFP.Forms.Configuration.UserCard.IUserCardLowScale,
VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
VFP.Forms.Configuration.CEX.ICexControl,
VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl,
VFP.Forms.Configuration.General.IStateControlMethodOverride,
VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient,
VFP.Forms.Configuration.SyncTech.ISyncTech,
VFP.Forms.Logging.ILogging,
VFP.Forms.SmithChart.ISmithChart,
VFP.Forms.Monitor.IMonitor,
VFP.Forms.DataLogging.ICustomerInternalDataLogging,
VFP.Forms.Statistics.IStatisticsDisplay,
VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
VFP.Forms.Statistics.IStatisticsDisplayPulseSync,
VFP.Forms.Statistics.IStatisticsPulseSyncAveragingMaxTime,
VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
VFP.Forms.FastDAQ.IFastDAQ,
VFP.Forms.Technical.PIN.IPINEdit,
VFP.Forms.Technical.PIN.IExtendedPINEdit,
VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
VFP.Forms.Technical.ControlLoop.IDACSlider,
VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
VFP.Forms.Technical.Measurement.IMeasurementData,
VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
VFP.Forms.Technical.UserCard.IUserCardBase,
VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
VFP.Forms.Technical.UserCard.IForwardPowerDAC,
VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
VFP.Forms.Technical.UserCard.IOutputLatchData,
VFP.Forms.Technical.UserCard.IInputLatchData,
VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombinerDualInverter,
VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientCombiner,
VFP.Forms.Technical.Thermistor.IAirFlowCFM,
VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
VFP.Forms.Technical.Fan.IFanOperation4,
VFP.Forms.Technical.LEDPanel.ILEDPanel,
VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
VFP.Forms.EEPROM.IEEPROMDigitalSignature,
VFP.Forms.EEPROM.IEEPROM,
VFP.Forms.ConfigFileEditor.IConfigFile,
VFP.Forms.TuningLog.ITuningLogDualPulsing,
VFP.Forms.TuningLog.ITuningLog,
VFP.Forms.SweepLog.ISweepLog,
VFP.Forms.ResetStatistics.IResetStatistics,
VFP.Forms.DataLogging.IInternalLoggingWithStatus,
VFP.Forms.DataLogging.IInternalLogging,
VFP.Forms.DataLogging.ILoggingEvent,
VFP.Forms.DataLogging.ICommunicationLogging,
VFP.Forms.DataLogging.IDataLogging,
VFP.Forms.AutoRun.IAutoRunDualPulsing,
VFP.Forms.AutoRun.IAutoRun,
VFP.Forms.EasyButton.IEasyButtonConfigFile,
VFP.Forms.EasyButton.IEasyButton
    {
#region Fast DAQ
protected override void SetupFastDAQVariables()
        {
            // Clearing first lets this setup run again, for example after a limit change, without
            // leaving duplicate channels in the list.
            FastDAQVariables.Clear();

            // Finds the power axis scale: the first level index whose ScopeLevelToValue times 10
            // reaches 120% of MaxPower. With MaxPower 1000, the target is 1200. If no index from 0
            // to 19 reaches it, yP is left at 20.
            int yP = 0;
            for (yP = 0; yP < 20; yP++)
            {
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(yP) * 10 >= MaxPower * 1.2)
                    break;
            }

            int i;
            // Works in units one thousandth of the stored frequencies, which matches the "kHz"
            // label below. With MinFrequency 12,880,000 and MaxFrequency 14,240,000, bandwidth is
            // 1360 and minFreqHalf is 12880 − 680 = 12200. The axis then starts half a band below
            // the minimum.
            uint bandwidth = (MaxFrequency - MinFrequency) / 1000;
            uint minFreqHalf = (MinFrequency / 1000) - (bandwidth / 2);
            // Picks the first level index whose value times 10 covers twice the bandwidth (2720 in
            // the example above). Starting at minFreqHalf, that span leaves half a band of margin
            // on each side of the tuning range. As with yP, i ends at 20 if no level qualifies.
            for (i = 0; i < 20; i++)
            {
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(i) * 10 >= bandwidth * 2)
                    break;
            }

            // Under HALO, the power getters rewrite each sample as a float in tenths. The channels
            // are declared as float here so the plot reads the rewritten bytes correctly. Without
            // HALO, the samples stay raw unsigned integers.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, yP, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, yP, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, yP, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, yP, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, 0, 10000));
            }
            // Frequency uses minFreqHalf as its axis start and i as its scale index, both computed
            // above. That is why those values must be worked out before this entry is added.
            FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", minFreqHalf, i, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));

            // In AE mode, eight debug entries share only two getters. Entries with argument 1
            // after the flag read channel 4 through GetGammaRealFastDAQ, and entries with 2 read
            // channel 5 through GetGammaImaginaryFastDAQ. They are told apart by the boolean flag
            // and the next integer (0, 1 or 3). The two gamma entries are the only ones passed
            // false.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Current Meas.", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Setpoint Upper 16bits", "", true, 1, 1, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Control", "", true, 1, 3, -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("DC Voltage Meas.", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("Setpoint Lower 16bits", "", true, 2, 1, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQDebugVariable("RF Drive Control", "", true, 2, 3, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                // Outside ALTEVEL mode, gamma goes on the right axis with fixed limits; gamma is a
                // reflection coefficient and so lies in the range -2 to 2.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Reads capture channel 1. On success under HALO, it converts the buffer in place: each
        // 4-byte unsigned sample becomes a float of one tenth its value. For example, raw 12345
        // becomes 1234.5f. Both conversions use the machine's byte order. The buffer length must
        // be a multiple of 4, or BitConverter.ToUInt32 throws on the last partial sample. On any
        // nonzero return code, the data is left untouched.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);

            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Same as GetForwardPowerFastDAQ, including the HALO tenths-to-float conversion, but reads
        // capture channel 2.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(2, page, ref data, ref maxPage);

            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Returns channel 3 as raw unsigned samples. It is registered with typeof(uint) and a kHz
        // label, so no conversion is done here.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        // Channel 4, passed through unchanged. It is also the source for the AE-mode debug entries
        // listed with argument 1.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        // Channel 5, passed through unchanged. It is also the source for the AE-mode debug entries
        // listed with argument 2.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        #region IDeviceInterface
        // A fixed value that is not read from the device; derived classes can override it.
        public virtual int DDSClockFrequency { get { return 396000000; } }
        #endregion
        #region IPowerOnOff Members

        // Command 0x01 with an empty payload. The device's return code is passed straight back,
        // and no cached state changes here.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x01);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }
        // Command 0x02 with an empty payload; it otherwise follows the same pattern as Off.
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x02);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        #endregion

        #region IRegulationMode Members

        // Sends command 0x03 with just the mode byte. RegulationMode is cached only on a zero
        // return, so a rejected mode leaves the previous value in place.
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x03);

            p.WriteByte(mode);

            int retVal = Comm.Execute(p, true);

            if (retVal == 0)
                RegulationMode = mode;

            return retVal;
        }

        #endregion

        #region IRegulationModeMultiLevelPulsing Members

        // Shares command 0x03 but adds a leading selector: state 0 sends 2, state 1 sends 1, and
        // any other state sends 0. On success, state 0 updates State0RegulationMode. Every other
        // state, including the selector-0 case, updates RegulationMode.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x03);

            if (state == 0)
                p.WriteByte(0x02);
            else if (state == 1)
                p.WriteByte(0x01);
            else
                p.WriteByte(0x00);
            p.WriteByte(mode);

            int retVal = Comm.Execute(p, true);

            if (retVal == 0)
            {
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }

            return retVal;
        }

        #endregion

        #region IPowerLimits Members

        // On success, caches the limit in MaxPower. SetupFastDAQVariables reads MaxPower when it
        // runs, so the Fast DAQ power axis only follows a new limit once that setup is run again.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x04);

            p.WriteUShort(limit);

            int retVal = Comm.Execute(p, true);

            if (retVal == 0)
                MaxPower = limit;

            return retVal;
        }

        // Command 0x05 with a 16-bit limit. ReflectedPowerLimit is updated only when the device
        // accepts the value.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x05);

            p.WriteUShort(limit);

            int retVal = Comm.Execute(p, true);

            if (retVal == 0)
                ReflectedPowerLimit = limit;

            return retVal;
        }

        // Command 0x06. Unlike the other two limit setters, it keeps no cached copy, so the value
        // must be read back from the device if it is needed.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x06);

            p.WriteUShort(limit);

            int retVal = Comm.Execute(p, true);

            return retVal;
        }

        #endregion

        // Asks the user whether to include network settings before anything is sent. Yes sends 1
        // and No sends 0. Cancel, or any other dialog result, returns 0 without contacting the
        // device, so callers see a cancel the same way as a success.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x07);

            System.Windows.Forms.DialogResult ans = VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);

            if (ans == System.Windows.Forms.DialogResult.Yes)
                p.WriteShort(0x0001);
            else if (ans == System.Windows.Forms.DialogResult.No)
                p.WriteShort(0x0000);
            else
                return 0;

            int retVal = Comm.Execute(p, true);

            // OnResetting runs before the success dialog, so any reset handling is done while the
            // message is still shown.
            if (retVal == 0)
            {
                OnResetting();
                VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }

            return retVal;
        }

        // Command 0x08 with a 16-bit setpoint and no state selector. Nothing is cached on success.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x08);

            p.WriteUShort(setpoint);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Command 0x08 with a selector byte and a 32-bit setpoint. State 0 sends 3, state 1 sends
        // 2, and any other state sends 1. For example, SetSetpoint(0, 500) sends 03 followed by
        // 500 as a uint.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x08);

            if (state == 0)
                p.WriteByte(0x03);
            else if (state == 1)
                p.WriteByte(0x02);
            else
                p.WriteByte(0x01);
            p.WriteUInt(setpoint);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Appends a trailing zero byte after the 16-bit value as part of the fixed payload.
        // MaxExternalLimit is updated only on success.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x09);

            p.WriteUShort(value);

            p.WriteByte(0);

            int retVal = Comm.Execute(p, true);

            if (retVal == 0)
                MaxExternalLimit = value;

            return retVal;
        }

        // Command 0x0E with the mode byte. No cached field is kept, so the accepted mode is not
        // tracked here.
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x0E);

            p.WriteByte(mode);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // The recipe setters all use command 0x15 with a four-byte header: recipe, section, step
        // and field, then a 32-bit value. Section 0 holds recipe-wide fields with step 0. Here,
        // field 0 sets the number of steps.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x00);
            p.WriteByte(0x00);
            p.WriteByte(0x00);
            p.WriteInt(NumSteps);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Recipe-wide header (section 0, step 0) with field 1, which carries the iteration count.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x00);
            p.WriteByte(0x00);
            p.WriteByte(0x01);
            p.WriteInt(iterations);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Recipe-wide header with field 2, which carries the final output state.
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x00);
            p.WriteByte(0x00);
            p.WriteByte(0x02);
            p.WriteInt(outputState);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, addressing the given step. Field 0 carries the step type. The step
        // fields are 0 for type, 1 for duration, 2 for setpoint, 3 for ramp mode, 4 for ramp rate
        // and 5 for frequency mode.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x00);
            p.WriteInt(stepType);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, field 1, which carries the duration as a 32-bit int.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x01);
            p.WriteInt(duration);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, field 2. This sends the same bytes as the state overload below when
        // state is nonzero.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x02);
            p.WriteInt(setpoint);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // The state picks the section byte: state 0 sends 2, and any other state sends 1. For
        // example, SetRecipeStepSetpoint(3, 5, 0, 500) sends 03 02 05 02 followed by 500 as an
        // int.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            if (state == 0)
                p.WriteByte(0x02);
            else
                p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x02);
            p.WriteInt(setpoint);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, field 3, which carries the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x03);
            p.WriteInt(rampMode);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Uses the same state-to-section mapping as the setpoint overload (0 gives 2, otherwise
        // 1), with field 3.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            if (state == 0)
                p.WriteByte(0x02);
            else
                p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x03);
            p.WriteInt(rampMode);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, field 4, which carries the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x04);
            p.WriteInt(rampRate);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // The state picks section 2 for state 0, or 1 otherwise, then field 4 carries the ramp
        // rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            if (state == 0)
                p.WriteByte(0x02);
            else
                p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x04);
            p.WriteInt(rampRate);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // Step section 1, field 5, which carries the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x05);
            p.WriteInt(freqMode);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }

        // The state picks section 2 for state 0, or 1 otherwise, then field 5. None of the recipe
        // setters cache anything; each returns Comm.Execute's code directly.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AECommLibrary.AEBusCmdData p = new AECommLibrary.AEBusCmdData(0x15);

            p.WriteByte(recipe);
            if (state == 0)
                p.WriteByte(0x02);
            else
                p.WriteByte(0x01);
            p.WriteByte(step);
            p.WriteByte(0x05);
            p.WriteInt(freqMode);

            int retVal = Comm.Execute(p, true);
            return retVal;
        }
    }
}
