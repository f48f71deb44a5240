using System;
using System.Drawing;
using System.Windows.Forms;
using VFP.Forms.FastDAQ;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// Device implementation for the 7434693 A00 generator
    /// </summary>
    internal partial class Device_7434693_A00 : AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampTime, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryMode, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IContinuousSweep, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3, VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThresholdPSyncBurst, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatusPsyncBurst, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPSyncExpectedParameters, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IPulseModulation, VFP.Forms.Configuration.Pulsing.IPulseBoost, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Configuration.PIN.IExtendedPINReadOnly, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtendedMinusDAC, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.ConfigFile.IDeviceConfig, VFP.Forms.Configuration.General.IUnlockedFaultLatchState, VFP.Forms.Configuration.General.ISetpointConfigDualPulsingControl, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime, VFP.Forms.Configuration.ReflectionCoefficient.IReflectionCoefficient, VFP.Forms.Configuration.SyncTech.ISyncTech, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug, VFP.Forms.FastDAQ.IFastDAQThresholdTriggers, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PIN.IExtendedPINEdit, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor, VFP.Forms.Technical.Thermistor.IRFControlThermistor, VFP.Forms.Technical.Thermistor.IAmbientControlThermistor, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.ConfigFileEditor.IConfigFile, VFP.Forms.TuningLog.ITuningLogDualPulsing, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.AutoRun.IAutoRunDualPulsing, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButtonConfigFile, VFP.Forms.EasyButton.IEasyButton
    {
        /// <summary>
        /// Gets the State0 frequency from the snapshot for the monitor
        /// </summary>
        /// <param name="value">State0 frequency</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetFrequencyState0(ref float value)
        {
            // If the key is missing, value is left untouched and -1 is returned.
            if (Snapshot.ContainsKey(SnapshotVars.State0Frequency))
            {
                // The 4 snapshot bytes are read as an unsigned integer with no scaling, then
                // widened to float.
                value = BitConverter.ToUInt32(Snapshot[SnapshotVars.State0Frequency], 0);
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Gets the State0 real impedance from the snapshot for the monitor
        /// </summary>
        /// <param name="value">State0 real impedance</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // The snapshot holds a signed integer in hundredths, so a raw 5012 gives 50.12 and
                // a raw -250 gives -2.5.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Gets the State0 reactive impedance from the snapshot for the monitor
        /// </summary>
        /// <param name="value">State0 reactive impedance</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                // Signed hundredths as for real impedance; a raw -1234 gives -12.34.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100f;
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Gets the coldplate temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetColdplateTemp(ref float value)
        {
            short temperature = 0;
            int result = GetColdplateTemperature(ref temperature);
            // Value is written only on success. On failure, the caller's value is kept and the
            // failing result is passed through.
            if (result == 0)
            {
                // The reading is in tenths of a degree: 253 gives 25.3 and -15 gives -1.5.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Gets the water in thermistor temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetWaterInThermistorTemp(ref float value)
        {
            short temperature = 0;
            int result = GetWaterInThermistorTemperature(ref temperature);
            if (result == 0)
            {
                // Tenths of a degree, as with the coldplate reading.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Gets the water out thermistor temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetWaterOutThermistorTemp(ref float value)
        {
            short temperature = 0;
            int result = GetWaterOutThermistorTemperature(ref temperature);
            if (result == 0)
            {
                // Tenths of a degree, as with the coldplate reading.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Gets the RF control thermistor 1 temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetRFControlTemp1(ref float value)
        {
            short temperature = 0;
            // The argument 1 selects the first RF control thermistor; 2 is used for the second.
            int result = GetRFControlThermistorTemperature(1, ref temperature);
            if (result == 0)
            {
                // Tenths of a degree; value is left unchanged if the read fails.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Gets the RF control thermistor 2 temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetRFControlTemp2(ref float value)
        {
            short temperature = 0;
            int result = GetRFControlThermistorTemperature(2, ref temperature);
            if (result == 0)
            {
                // Tenths of a degree; value is left unchanged if the read fails.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Gets the ambient thermistor temperature in degrees for the monitor
        /// </summary>
        /// <param name="value">temperature</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int MonitorGetAmbientThermistorTemp(ref float value)
        {
            short temperature = 0;
            int result = GetAmbientThermistorTemperature(ref temperature);
            if (result == 0)
            {
                // Tenths of a degree; value is left unchanged if the read fails.
                value = temperature / 10f;
            }
            return result;
        }

        /// <summary>
        /// Builds the list of variables available in the FastDAQ window
        /// </summary>
        protected virtual void SetupFastDAQVariables()
        {
            // The list is rebuilt from scratch each call, so repeated setup never leaves duplicate
            // entries.
            FastDAQVariables.Clear();

            int powerLevel;
            for (powerLevel = 0; powerLevel < 20; powerLevel++)
            {
                // Picks the first scope level whose scaled value times 10 reaches 120% of
                // MaxPower, so the power axis has 20% headroom above the limit. If no level below
                // 20 is large enough, the loop ends with powerLevel at 20.
                if (ScopeTools.ScopeLevelToValue(powerLevel) * 10d >= MaxPower * 1.2)
                {
                    break;
                }
            }

            // The span and offset are in kHz because MaxFrequency and MinFrequency are divided by
            // 1000. For example, with Min 12,000,000 and Max 14,000,000, the span is 2000 and the
            // offset is 12000 - 1000 = 11000.
            uint frequencySpan = (MaxFrequency - MinFrequency) / 1000u;
            uint frequencyOffset = MinFrequency / 1000u - frequencySpan / 2u;
            int frequencyLevel;
            for (frequencyLevel = 0; frequencyLevel < 20; frequencyLevel++)
            {
                // Picks the first level whose scaled value times 10 covers twice the frequency
                // span. With a 2000 kHz span, the level must reach at least 4000. If none does,
                // the loop ends at 20.
                if (ScopeTools.ScopeLevelToValue(frequencyLevel) * 10d >= frequencySpan * 2u)
                {
                    break;
                }
            }

            // HALO units plot power as float with a first axis argument of 0. Other units plot raw
            // uint with -1. The type must match what GetForwardPowerFastDAQ and
            // GetReflectedPowerFastDAQ leave in the page.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0d, powerLevel, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0d, powerLevel, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0d, powerLevel, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0d, powerLevel, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, 0, 10000));
            }
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyOffset, frequencyLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));

            // In ALTEVEL mode, the debug variables are added and the method returns early, so the
            // plain gamma variables below are added only outside ALTEVEL mode.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Meas.", "", true, 1, 0, -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Voltage Control", "", true, 1, 1, -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Current", "", true, 2, 0, -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("RF Drive Control", "", true, 2, 1, -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
                return;
            }

            FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1d, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
            FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1d, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
        }

        /// <summary>
        /// Gets a page of forward power FastDAQ data
        /// </summary>
        /// <param name="page">page to get</param>
        /// <param name="data">page data</param>
        /// <param name="maxPage">last available page</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 1 is forward power, 2 is reflected, 3 is frequency, 4 is gamma real and 5 is
            // gamma imaginary. The FastDAQ variable list depends on this mapping.
            int result = GetFastDAQData(1, page, ref data, ref maxPage);
            // The conversion runs only when the read succeeded and HALO is set. Without HALO, the
            // raw uint words pass through unchanged, matching the typeof(uint) variables.
            if (result == 0 && Features.HALO)
            {
                for (int offset = 0; offset < data.Length; offset += 4)
                {
                    // This rewrites each 4-byte word in place. The device value is read as a uint
                    // and divided by 10, then the float bits are stored back in the same slot. For
                    // example, a raw 12345 becomes 1234.5f. The page length must be a multiple of
                    // 4, or ToUInt32 throws on the last partial word. The plotted variable is
                    // declared typeof(float) only in the HALO branch, which matches this rewrite.
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, offset) / 10f), 0, data, offset, 4);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a page of reflected power FastDAQ data
        /// </summary>
        /// <param name="page">page to get</param>
        /// <param name="data">page data</param>
        /// <param name="maxPage">last available page</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int result = GetFastDAQData(2, page, ref data, ref maxPage);
            if (result == 0 && Features.HALO)
            {
                for (int offset = 0; offset < data.Length; offset += 4)
                {
                    // Same in-place conversion as forward power: a uint in tenths is turned into
                    // float bits in each 4-byte slot, so 987 becomes 98.7f. It relies on the page
                    // length being a multiple of 4.
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, offset) / 10f), 0, data, offset, 4);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a page of frequency FastDAQ data
        /// </summary>
        /// <param name="page">page to get</param>
        /// <param name="data">page data</param>
        /// <param name="maxPage">last available page</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Frequency pages are returned as raw uint words, with no HALO conversion.
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Gets a page of gamma real FastDAQ data
        /// </summary>
        /// <param name="page">page to get</param>
        /// <param name="data">page data</param>
        /// <param name="maxPage">last available page</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Gets a page of gamma imaginary FastDAQ data
        /// </summary>
        /// <param name="page">page to get</param>
        /// <param name="data">page data</param>
        /// <param name="maxPage">last available page</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        /// <summary>
        /// The DDS clock frequency in Hz
        /// </summary>
        public virtual int DDSClockFrequency
        {
            get
            {
                // The value is fixed at 396,000,000 Hz and does not depend on anything read from
                // the unit.
                return 396000000;
            }
        }

        /// <summary>
        /// Turns the RF output off
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int Off()
        {
            // Command 1 carries no payload. The true argument is passed to Execute for every
            // command in this class.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)1);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Turns the RF output on
        /// </summary>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)2);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the regulation mode
        /// </summary>
        /// <param name="mode">regulation mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)3);
            cmd.WriteByte(mode);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                // The cached RegulationMode changes only after the unit accepts the command, so a
                // failed send leaves the cache as it was.
                RegulationMode = mode;
            }
            return result;
        }

        /// <summary>
        /// Sets the regulation mode of the given pulsing state
        /// </summary>
        /// <param name="state">pulsing state</param>
        /// <param name="mode">regulation mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)3);
            // The selector byte is the reverse of the state number: state 0 sends 2, state 1 sends
            // 1, and any other state sends 0. It is written before the mode byte.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else if (state == 1)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }
            cmd.WriteByte(mode);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                // On success, state 0 updates only State0RegulationMode and returns. Every other
                // state, including the selector-0 case, updates RegulationMode.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                    return result;
                }
                RegulationMode = mode;
            }
            return result;
        }

        /// <summary>
        /// Sets the user forward power limit
        /// </summary>
        /// <param name="limit">power limit</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)4);
            cmd.WriteUShort(limit);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                // MaxPower is updated only on success. SetupFastDAQVariables derives the power
                // axis level from it, so the axis follows the last accepted limit.
                MaxPower = limit;
            }
            return result;
        }

        /// <summary>
        /// Sets the user reflected power limit
        /// </summary>
        /// <param name="limit">reflected power limit</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)5);
            cmd.WriteUShort(limit);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                // The cached limit changes only after the unit accepts it.
                ReflectedPowerLimit = limit;
            }
            return result;
        }

        /// <summary>
        /// Sets the user external feedback limit
        /// </summary>
        /// <param name="limit">external feedback limit</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)6);
            cmd.WriteUShort(limit);
            // Unlike the other limit setters, no cached value is updated here.
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Restores the factory defaults, asking whether the network settings are restored too
        /// </summary>
        /// <returns>0 if successful or cancelled; -1 otherwise</returns>
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)7);
            // The dialog is shown before anything is sent. Yes sends 1 so network settings are
            // restored too, and No sends 0.
            DialogResult answer = VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (answer == DialogResult.Yes)
            {
                cmd.WriteShort(1);
            }
            else if (answer == DialogResult.No)
            {
                cmd.WriteShort(0);
            }
            else
            {
                // Cancel returns 0 without sending the command, so callers treat it as success.
                return 0;
            }
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                // OnResetting runs, and the success box is shown, only after the unit accepts the
                // restore.
                OnResetting();
                VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, MessageBoxIcon.None);
            }
            return result;
        }

        /// <summary>
        /// Sets the setpoint
        /// </summary>
        /// <param name="setpoint">setpoint</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)8);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the setpoint of the given pulsing state
        /// </summary>
        /// <param name="state">pulsing state</param>
        /// <param name="setpoint">setpoint</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)8);
            // The selector mapping is 0 to 3, 1 to 2, and any other state to 1. It is followed by
            // a 4-byte uint, whereas the single-argument overload sends only a ushort.
            if (state == 0)
            {
                cmd.WriteByte(3);
            }
            else if (state == 1)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteUInt(setpoint);
            // Unlike the regulation mode setter, no cached value is updated for the setpoint.
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the maximum external feedback value
        /// </summary>
        /// <param name="value">maximum external feedback value</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)9);
            cmd.WriteUShort(value);
            // A trailing 0 byte follows the value. The cached MaxExternalLimit changes only on
            // success.
            cmd.WriteByte(0);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                MaxExternalLimit = value;
            }
            return result;
        }

        /// <summary>
        /// Sets the control mode
        /// </summary>
        /// <param name="mode">control mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)14);
            cmd.WriteByte(mode);
            // The control mode is sent as a single byte and is not cached here.
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the number of steps of a recipe
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="NumSteps">number of steps</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            // All recipe commands use command 21 with four bytes: recipe, section, step, field,
            // followed by a 4-byte int. Section 0 is recipe-wide with step 0; field 0 is the step
            // count.
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the number of iterations of a recipe
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="iterations">number of iterations</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            // Recipe-wide section, field 1: iteration count.
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the final output state of a recipe
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="outputState">final output state</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            // Recipe-wide section, field 2: final output state.
            cmd.WriteByte(2);
            cmd.WriteInt(outputState);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the type of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="stepType">step type</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // Section 1 addresses a single step. Field 0 of a step is its type.
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the duration of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="duration">step duration</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Step field 1: duration.
            cmd.WriteByte(1);
            cmd.WriteInt(duration);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the setpoint of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="setpoint">step setpoint</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Step field 2: setpoint.
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the setpoint of a recipe step for the given pulsing state
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="state">pulsing state</param>
        /// <param name="setpoint">step setpoint</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // State 0 uses section 2. Every other state uses section 1, the same section the
            // overload without a state writes.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ramp mode of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="rampMode">ramp mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Step field 3: ramp mode.
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ramp mode of a recipe step for the given pulsing state
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="state">pulsing state</param>
        /// <param name="rampMode">ramp mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // State 0 uses section 2, and any other state uses section 1, as for the per-state
            // setpoint.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ramp rate of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="rampRate">ramp rate</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Step field 4: ramp rate.
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the ramp rate of a recipe step for the given pulsing state
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="state">pulsing state</param>
        /// <param name="rampRate">ramp rate</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // State 0 uses section 2 and any other state uses section 1.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the frequency mode of a recipe step
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="freqMode">frequency mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            // Step field 5: frequency mode.
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the frequency mode of a recipe step for the given pulsing state
        /// </summary>
        /// <param name="recipe">recipe number</param>
        /// <param name="step">step number</param>
        /// <param name="state">pulsing state</param>
        /// <param name="freqMode">frequency mode</param>
        /// <returns>0 if successful; -1 otherwise</returns>
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // State 0 uses section 2 and any other state uses section 1.
            if (state == 0)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }
    }
}
