/*
 * Reads monitor values from the device, sets up the fast data acquisition (FastDAQ) channels, and
 * sends setter commands for one device class. Monitor getters take raw fixed-point integers,
 * either from the Snapshot dictionary or from thermistor reads, and scale them to floats.
 * SetupFastDAQVariables builds the list of plotted variables, and each one holds a reader delegate
 * that calls GetFastDAQData with a fixed channel from 1 to 5. Every setter builds an AEBusCmdData
 * from a command byte and payload and passes it to Comm.Execute. On a zero result, several setters
 * also update cached properties such as MaxPower, which the FastDAQ scaling reads.
 */
namespace VFP.Devices
{
    using System;
    using System.Windows.Forms;
    using VFP.Forms;
    using VFP.Forms.AutoRun;
    using VFP.Forms.ConfigFileEditor;
    using VFP.Forms.Configuration;
    using VFP.Forms.Configuration.ArcManagement;
    using VFP.Forms.Configuration.AutoStability;
    using VFP.Forms.Configuration.CEX;
    using VFP.Forms.Configuration.ConfigFile;
    using VFP.Forms.Configuration.DualPulsing;
    using VFP.Forms.Configuration.Frequency;
    using VFP.Forms.Configuration.General;
    using VFP.Forms.Configuration.IMD;
    using VFP.Forms.Configuration.Limits;
    using VFP.Forms.Configuration.Network;
    using VFP.Forms.Configuration.PIN;
    using VFP.Forms.Configuration.Pulsing;
    using VFP.Forms.Configuration.Recipe;
    using VFP.Forms.Configuration.ReflectedPower;
    using VFP.Forms.Configuration.ReflectionCoefficient;
    using VFP.Forms.Configuration.RTC;
    using VFP.Forms.Configuration.SerialPort;
    using VFP.Forms.Configuration.SetpointRamping;
    using VFP.Forms.Configuration.SyncTech;
    using VFP.Forms.Configuration.UserCard;
    using VFP.Forms.Configuration.Watchdog;
    using VFP.Forms.DataLogging;
    using VFP.Forms.EasyButton;
    using VFP.Forms.EEPROM;
    using VFP.Forms.FastDAQ;
    using VFP.Forms.Logging;
    using VFP.Forms.Main;
    using VFP.Forms.Main.Info;
    using VFP.Forms.Main.Input;
    using VFP.Forms.Main.Readout;
    using VFP.Forms.Monitor;
    using VFP.Forms.ResetStatistics;
    using VFP.Forms.SmithChart;
    using VFP.Forms.Statistics;
    using VFP.Forms.SweepLog;
    using VFP.Forms.Technical;
    using VFP.Forms.Technical.CEX;
    using VFP.Forms.Technical.ControlLoop;
    using VFP.Forms.Technical.DCSection;
    using VFP.Forms.Technical.DMA;
    using VFP.Forms.Technical.Fan;
    using VFP.Forms.Technical.LEDPanel;
    using VFP.Forms.Technical.Measurement;
    using VFP.Forms.Technical.MaskedFaults;
    using VFP.Forms.Technical.PerformanceMonitor;
    using VFP.Forms.Technical.PIN;
    using VFP.Forms.Technical.Pulsing;
    using VFP.Forms.Technical.SPIBusADCData;
    using VFP.Forms.Technical.Thermistor;
    using VFP.Forms.Technical.UserCard;
    using VFP.Forms.TuningLog;
    using VFP.Lib;
    using VFP.Tools;

    internal partial class Device_7434766_A00 : AEDevice, 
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
        IColdplateWaterThermistor, 
        IRFControlThermistor, 
        IAmbientControlThermistor, 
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

        #region Monitor

        // Gets the state-0 real impedance from the latest snapshot. It does not talk to the
        // device, so the value is only as fresh as the last snapshot refresh.
        public virtual int MonitorGetRealImpedanceState0(ref float value)
        {
            // When the key is absent, the method returns -1 and leaves value untouched, so a
            // caller that ignores the return code sees its old value.
            if (Snapshot.ContainsKey(SnapshotVars.State0RealImpedance))
            {
                // The first four bytes of the entry are read as a signed 32-bit integer in
                // hundredths. For example, a raw 5025 gives 50.25 and a raw -130 gives -1.3.
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0RealImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Same snapshot lookup and hundredths scaling as the real part, but for the state-0
        // reactive impedance. It returns -1 without touching value when the entry is missing.
        public virtual int MonitorGetReactiveImpedanceState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0ReactiveImpedance))
            {
                value = BitConverter.ToInt32(Snapshot[SnapshotVars.State0ReactiveImpedance], 0) / 100.0f;
                return 0;
            }
            else
            {
                return -1;
            }
        }

        // Wraps the coldplate temperature read, which reports tenths of a degree in a short. Any
        // nonzero code from the read is passed through, and value is left unchanged.
        public virtual int MonitorGetColdplateTemp(ref float value)
        {
            short temp = 0;
            int retVal = this.GetColdplateTemperature(ref temp);
            if (0 == retVal)
            {
                // Converts tenths to a float. For example, a raw 253 becomes 25.3 and a raw -45
                // becomes -4.5.
                value = temp / 10.0f;
            }

            return retVal;
        }

        // Water-inlet thermistor read, with the same tenths scaling and error passthrough as the
        // coldplate getter.
        public virtual int MonitorGetWaterInThermistorTemp(ref float value)
        {
            short temp = 0;
            int retVal = this.GetWaterInThermistorTemperature(ref temp);
            if (0 == retVal)
            {
                value = temp / 10.0f;
            }

            return retVal;
        }

        // Water-outlet thermistor read, with the same tenths scaling and error passthrough as the
        // other temperature getters.
        public virtual int MonitorGetWaterOutThermistorTemp(ref float value)
        {
            short temp = 0;
            int retVal = this.GetWaterOutThermistorTemperature(ref temp);
            if (0 == retVal)
            {
                value = temp / 10.0f;
            }

            return retVal;
        }

        // Reads RF control thermistor index 1 and scales it from tenths. MonitorGetRFControlTemp2
        // differs only in the index it passes.
        public virtual int MonitorGetRFControlTemp1(ref float value)
        {
            short temp = 0;
            // The index argument selects which RF control thermistor is read. This method passes
            // 1, so a raw 412 gives 41.2.
            int retVal = this.GetRFControlThermistorTemperature(1, ref temp);
            if (0 == retVal)
            {
                value = temp / 10.0f;
            }

            return retVal;
        }

        // Reads RF control thermistor index 2 and scales it from tenths, with the same error
        // passthrough as index 1.
        public virtual int MonitorGetRFControlTemp2(ref float value)
        {
            short temp = 0;
            int retVal = this.GetRFControlThermistorTemperature(2, ref temp);
            if (0 == retVal)
            {
                value = temp / 10.0f;
            }

            return retVal;
        }

        // Ambient thermistor read, with the same tenths scaling and error passthrough as the other
        // temperature getters.
        public virtual int MonitorGetAmbientThermistorTemp(ref float value)
        {
            short temp = 0;
            int retVal = this.GetAmbientThermistorTemperature(ref temp);
            if (0 == retVal)
            {
                value = temp / 10.0f;
            }

            return retVal;
        }

        #endregion

        #region FastDAQ

        // Rebuilds the FastDAQ variable list from the current MaxPower, MinFrequency,
        // MaxFrequency, the HALO feature flag and the application mode. Values cached later, such
        // as a MaxPower changed through SetUserPowerLimit, only reach the scale when this method
        // runs again.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first keeps repeated calls from adding duplicate channels to the list.
            this.FastDAQVariables.Clear();

            // Scope values
            int scopeMaxForwardPower = 0;
            // Searches scope levels 0 to 19 for the first one whose value times 10 reaches 1.2
            // times MaxPower, which leaves 20% headroom. If no level qualifies, the loop ends with
            // the index at 20, and that index is still passed to the power variables.
            for (; scopeMaxForwardPower < 20; scopeMaxForwardPower++)
            {
                // For example, with MaxPower at 1000 the threshold is 1200, so the loop stops at
                // the first level where ScopeLevelToValue(level) * 10 is at least 1200.
                if (ScopeTools.ScopeLevelToValue(scopeMaxForwardPower) * 10 >= (this.MaxPower * 1.2))
                {
                    break;
                }
            }

            // Both values are unsigned, and integer division drops any remainder. For example,
            // MinFrequency 1,800,000 and MaxFrequency 2,200,000 give a range of 400.
            uint frequencyRange = (this.MaxFrequency - this.MinFrequency) / 1000;
            // With the same example numbers, this gives 1800 - 200 = 1600, half a range below the
            // minimum.
            uint frequencyCenter = (this.MinFrequency / 1000) - (frequencyRange / 2);
            int scopeFrequencyRange = 0;
            // Picks the first scope level whose value times 10 covers twice the frequency range.
            // In the example that means at least 800. As with power, the index ends at 20 if no
            // level fits.
            for (; scopeFrequencyRange < 20; scopeFrequencyRange++)
            {
                if (ScopeTools.ScopeLevelToValue(scopeFrequencyRange) * 10 >= frequencyRange * 2)
                {
                    break;
                }
            }

            // Left Axis (Forward power and Reflected power)
            if (this.Features.HALO)
            {
                // When HALO is set, the power channels are registered as float.
                // GetForwardPowerFastDAQ and GetReflectedPowerFastDAQ rewrite the raw words as
                // floats under the same flag, so the registered type and the data layout stay
                // matched.
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Forward Power",
                        "Watts",
                        0,
                        scopeMaxForwardPower,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetForwardPowerFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkBlue,
                        AxisSelection.Left,
                        0,
                        9,
                        0,
                        10000));
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Reflected Power",
                        "Watts",
                        0,
                        scopeMaxForwardPower,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetReflectedPowerFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkGoldenrod,
                        AxisSelection.Left,
                        0,
                        9,
                        0,
                        10000));
            }
            else
            {
                // Without HALO, the power samples are left as raw unsigned integers, so the
                // registered type here is uint. The argument that is 0 in the HALO branch is -1
                // here.
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Forward Power",
                        "Watts",
                        0,
                        scopeMaxForwardPower,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetForwardPowerFastDAQ),
                        typeof(uint),
                        System.Drawing.Color.DarkBlue,
                        AxisSelection.Left,
                        -1,
                        9,
                        0,
                        10000));
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Reflected Power",
                        "Watts",
                        0,
                        scopeMaxForwardPower,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetReflectedPowerFastDAQ),
                        typeof(uint),
                        System.Drawing.Color.DarkGoldenrod,
                        AxisSelection.Left,
                        -1,
                        9,
                        0,
                        10000));
            }

            // Frequency is always registered as uint, centred on the value computed above and
            // scaled by the frequency level. Its samples come straight from channel 3 with no
            // conversion.
            this.FastDAQVariables.Add(
                new FastDAQVariable(
                    "Frequency",
                    "kHz",
                    frequencyCenter,
                    scopeFrequencyRange,
                    new FastDAQVariable.FastDAQGetDataFunction(this.GetFrequencyFastDAQ),
                    typeof(uint),
                    System.Drawing.Color.DarkGreen,
                    AxisSelection.Left,
                    0,
                    12,
                    0,
                    100000));

            // Right Axis
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In AE mode, the gamma channels are registered as FastDAQDebugVariable. They are
                // followed by six more debug entries that reuse the two gamma readers and differ
                // by a debug variable index.
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "Gamma Real",
                        string.Empty,
                        false,
                        1,
                        0,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkViolet,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "Gamma Imaginary",
                        string.Empty,
                        false,
                        2,
                        0,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkRed,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));

                // Debug Variables
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "DC Current Meas.",
                        string.Empty,
                        true,
                        1,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_0,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkRed,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));

                // Like the other entries whose fourth argument is 1, this one uses
                // GetGammaRealFastDAQ as its reader. The entries with 2 use
                // GetGammaImaginaryFastDAQ.
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "Setpoint Upper 16bits",
                        string.Empty,
                        true,
                        1,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_1,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkRed,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));

                // Uses debug index AE_DEBUG_VAR_3 on the reader group with 1, next to
                // AE_DEBUG_VAR_0 and AE_DEBUG_VAR_1.
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "DC Voltage Control",
                        string.Empty,
                        true,
                        1,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_3,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkRed,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));

                // Debug Variables
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "DC Voltage Meas.",
                        string.Empty,
                        true,
                        2,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_0,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkViolet,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
                // Uses AE_DEBUG_VAR_1 on the imaginary reader group with 2, pairing with "Setpoint
                // Upper 16bits" on group 1.
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "Setpoint Lower 16bits",
                        string.Empty,
                        true,
                        2,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_1,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkViolet,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
                // The last debug entry, which pairs AE_DEBUG_VAR_3 on group 2 with "DC Voltage
                // Control" on group 1.
                this.FastDAQVariables.Add(
                    new FastDAQDebugVariable(
                        "RF Drive Control",
                        string.Empty,
                        true,
                        2,
                        (int)FastDAQDebugVariableNames.AE_DEBUG_VAR_3,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkViolet,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
            }
            else
            {
                // Outside AE mode, the two gamma channels use the plain FastDAQVariable
                // constructor, and no debug entries are added.
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Gamma Real",
                        string.Empty,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaRealFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkViolet,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
                this.FastDAQVariables.Add(
                    new FastDAQVariable(
                        "Gamma Imaginary",
                        string.Empty,
                        -1,
                        -2,
                        new FastDAQVariable.FastDAQGetDataFunction(this.GetGammaImaginaryFastDAQ),
                        typeof(float),
                        System.Drawing.Color.DarkRed,
                        AxisSelection.Right,
                        -4,
                        0,
                        -2,
                        2));
            }
        }

        // Fetches one page of channel 1 samples. On success with HALO set, it converts each 4-byte
        // word in place, so callers get float bits instead of raw integers.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // On return, maxPage holds the value filled in by GetFastDAQData, which callers can
            // use to step through the pages.
            int retVal = this.GetFastDAQData(1, page, ref data, ref maxPage);
            // The data is only rewritten when the read succeeded, so a failed read hands back the
            // buffer untouched along with the error code.
            if (0 == retVal && this.Features.HALO)
            {
                // Steps through the buffer in 4-byte words, so it expects the buffer length to be
                // a multiple of four.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each word is read as an unsigned integer in tenths, divided by 10, and
                    // written back as a float over the same four bytes. For example, a raw 12345
                    // becomes 1234.5f.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Same as the forward power reader, but for channel 2. With HALO set, it converts each
        // sample from tenths into float bits in place.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = this.GetFastDAQData(2, page, ref data, ref maxPage);
            if (0 == retVal && this.Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Returns channel 3 samples unchanged, which matches the uint type registered for
        // frequency.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return this.GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Returns channel 4 samples unchanged. In AE mode, this reader also serves every debug
        // entry in group 1.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return this.GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Returns channel 5 samples unchanged. In AE mode, this reader also serves every debug
        // entry in group 2.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return this.GetFastDAQData(5, page, ref data, ref maxPage);
        }

        #endregion

        // Returns a constant, 396,000,000, whatever the device state.
        public virtual int DDSClockFrequency
        {
            get { return 396000000; }
        }

        #region Power on/off
        // Sends command 1 with no payload and returns the Execute result as it is. Nothing cached
        // is changed.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)1);
            return this.Comm.Execute(cmd, true);
        }

        // Sends command 2 with no payload. Like Off, it returns the Execute result and keeps no
        // state.
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)2);
            return this.Comm.Execute(cmd, true);
        }
        #endregion

        #region Regulation Mode
        // Sends command 3 with the mode byte. RegulationMode is only cached after a zero result,
        // so it never shows a mode the device refused.
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)3);
            cmd.WriteByte(mode);
            int retVal = this.Comm.Execute(cmd, true);
            if (0 == retVal)
            {
                this.RegulationMode = mode;
            }

            return retVal;
        }

        // Multi-level overload of command 3, which sends a state selector byte followed by the
        // mode.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)3);
            // Maps the state to a selector byte: state 0 sends 2, state 1 sends 1, and any other
            // state sends 0.
            if (0 == state)
            {
                cmd.WriteByte(2);
            }
            else if (1 == state)
            {
                cmd.WriteByte(1);
            }
            else
            {
                cmd.WriteByte(0);
            }

            cmd.WriteByte(mode);

            int retVal = this.Comm.Execute(cmd, true);
            if (0 == retVal)
            {
                // State 0 updates State0RegulationMode. Every other state, including those sent as
                // selector 0, updates RegulationMode.
                if (0 == state)
                {
                    this.State0RegulationMode = mode;
                }
                else
                {
                    this.RegulationMode = mode;
                }
            }

            return retVal;
        }
        #endregion

        // Sends command 4 with a ushort limit. On success it caches the limit in MaxPower, which
        // SetupFastDAQVariables reads for the power axis scale.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)4);
            cmd.WriteUShort(limit);
            int retVal = this.Comm.Execute(cmd, true);
            if (0 == retVal)
            {
                // This cached value only changes the FastDAQ scale once SetupFastDAQVariables runs
                // again.
                this.MaxPower = limit;
            }

            return retVal;
        }

        // Sends command 5 with a ushort limit and caches it in ReflectedPowerLimit only on
        // success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)5);
            cmd.WriteUShort(limit);
            int retVal = this.Comm.Execute(cmd, true);
            if (0 == retVal)
            {
                this.ReflectedPowerLimit = limit;
            }

            return retVal;
        }

        // Sends command 6 with a ushort limit. Unlike the other limit setters, it caches nothing,
        // even on success.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)6);
            cmd.WriteUShort(limit);

            return this.Comm.Execute(cmd, true);
        }

        #region Restore Factory Defaults
        // Asks the user a Yes/No/Cancel question first, and only then sends command 7 with a short
        // flag taken from the answer.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)7);

            // Yes sends 1, No sends 0, and any other result sends nothing.
            System.Windows.Forms.DialogResult yesNoCancel = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (yesNoCancel == DialogResult.Yes)
            {
                cmd.WriteShort(1);
            }
            else if (yesNoCancel == DialogResult.No)
            {
                cmd.WriteShort(0);
            }
            else
            {
                // Cancel returns 0, the same code as success, so callers cannot tell a cancelled
                // restore from a completed one by the return value.
                return 0;
            }

            int retVal = this.Comm.Execute(cmd, true);

            if (retVal == 0)
            {
                // OnResetting runs before the success message, and only after the device accepted
                // the command.
                this.OnResetting();

                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return retVal;
        }
        #endregion

        #region Setpoint
        // Sends command 8 with a bare ushort setpoint. Nothing is cached.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)8);
            cmd.WriteUShort(setpoint);

            return this.Comm.Execute(cmd, true);
        }

        // State-aware overload of command 8, which sends a selector byte and then a 32-bit
        // setpoint instead of the 16-bit one.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)8);
            // State 0 sends selector 3, state 1 sends 2, and any other state sends 1. This table
            // differs from the one in SetRegulationMode, so the two must not be swapped.
            if (0 == state)
            {
                cmd.WriteByte(3);
            }
            else if (1 == state)
            {
                cmd.WriteByte(2);
            }
            else
            {
                cmd.WriteByte(1);
            }

            // The setpoint goes out as a full uint after the selector. For example, state 1 with
            // setpoint 500 sends byte 2 followed by the four bytes of 500.
            cmd.WriteUInt(setpoint);

            return this.Comm.Execute(cmd, true);
        }

        #endregion

        // Sends command 9 with the value and a trailing zero byte. MaxExternalLimit is updated
        // only after a zero result.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);
            int retVal = this.Comm.Execute(cmd, true);
            if (0 == retVal)
            {
                this.MaxExternalLimit = value;
            }

            return retVal;
        }

        // Sends command 14 with the mode byte and caches nothing. The result comes straight from
        // Execute.
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)14);
            cmd.WriteByte(mode);
            return this.Comm.Execute(cmd, true);
        }

        #region Recipe Commands
        // Every recipe setter sends command 21 with four bytes (recipe, group, step, field) and
        // then a 32-bit value. Recipe-wide fields use group 0 and step 0, and this one writes
        // field 0, the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            // For recipe-wide fields the second and third bytes stay 0. Only the fourth byte picks
            // between steps (0), iterations (1) and final output state (2).
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);
            return this.Comm.Execute(cmd, true);
        }

        // Same recipe-wide layout as the step count, with field 1 carrying the iteration count.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);
            return this.Comm.Execute(cmd, true);
        }

        // Same recipe-wide layout, with field 2 carrying the final output state.
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteInt(outputState);
            return this.Comm.Execute(cmd, true);
        }

        // Per-step fields use 1 as the second byte and put the step index in the third. Field 0 is
        // the step type, so recipe 2, step 5 sends 2, 1, 5, 0 and then the value.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);
            return this.Comm.Execute(cmd, true);
        }

        // Per-step field 1 carries the step duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);
            cmd.WriteInt(duration);
            return this.Comm.Execute(cmd, true);
        }

        // Per-step field 2 carries the setpoint. This overload always uses group byte 1.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return this.Comm.Execute(cmd, true);
        }

        // State-aware setpoint overload. State 0 sends group byte 2 and every other state sends 1,
        // so any nonzero state produces the same bytes as the plain overload.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            // Only state 0 is told apart. The value 1 is shared with the plain per-step commands.
            if (0 == state)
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
            return this.Comm.Execute(cmd, true);
        }

        // Per-step field 3 carries the ramp mode, using group byte 1.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return this.Comm.Execute(cmd, true);
        }

        // State-aware ramp mode overload, with the same state-0-gives-2, others-give-1 mapping as
        // the state-aware setpoint setter.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (0 == state)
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
            return this.Comm.Execute(cmd, true);
        }

        // Per-step field 4 carries the ramp rate. It has no state overload, so it always goes out
        // with group byte 1.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return this.Comm.Execute(cmd, true);
        }
        #endregion
    }
}
