/*
 * Translates user-interface requests for this generator model into bus commands and turns device
 * replies into display units. The Monitor getters read per-state power and setpoint values through
 * shared state-query helpers and, when Features.HALO is set, divide the raw integer by ten.
 * SetupFastDAQVariables builds the Fast DAQ variable list once, and each variable's getter later
 * pulls pages from a numbered data channel, rewriting power bytes to floats under the same flag.
 * Setting commands build an AEBusCmdData, append fields in the order the device expects, and run
 * it through Comm.Execute. Several setters copy the sent value into a cached property only after a
 * successful reply, and MaxPower, one of those properties, also sizes the Fast DAQ power scale.
 */
using System;
using System.Text;

namespace VFP.Devices
{
    internal partial class Device_7434721_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDurationTableMultiLevelPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutMultiLevelPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutQuadPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ITuningDelayEvent,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMultiLevelConsolidated,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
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
        VFP.Forms.Technical.DMA.IRegisterEditorMultiLevelPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region Monitor

        // Reads the delivered power of state 1 through GetStateDeliveredPower. On any result other
        // than ComLib.OK the code is returned at once and value keeps whatever the caller passed
        // in. Otherwise the unsigned reading becomes a float and, with Features.HALO set, is
        // divided by ten, so a raw 4375 is reported as 437.5; without the flag it stays 4375.0.
        public virtual int MonitorGetDeliveredPowerState1(ref float value)
        {
            uint deliveredPower = 0;
            int ret = GetStateDeliveredPower(1, ref deliveredPower);
            // Returning early here means the caller must check the result before using value,
            // because value is not reset on failure.
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            // The uint-to-float cast keeps every integer up to 16,777,216 exactly; larger raw
            // readings are rounded to the nearest representable float.
            value = (float)deliveredPower;

            // The same HALO division appears in every Monitor getter, so all states and quantities
            // are shown in one unit; changing it in one getter alone would make the states
            // disagree.
            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Reads the setpoint of state 1 through GetStateSetpointDuration. The duration that call
        // also fills is kept in a local and discarded, so only the setpoint reaches the caller,
        // scaled by ten under HALO exactly like the power readings.
        public virtual int MonitorGetSetpointState1(ref float value)
        {
            uint Setpoint = 0;
            uint Duration = 0;
            int ret = GetStateSetpointDuration(1, ref Setpoint, ref Duration);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)Setpoint;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Forward power for state 2; within this region the getters differ only in the state index
        // passed to the query helper and in which helper is called.
        public virtual int MonitorGetForwardPowerState2(ref float value)
        {
            uint forwardPower = 0;
            int ret = GetStateForwardPower(2, ref forwardPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)forwardPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Reflected power for state 2, read through GetStateReflectedPower with the same error
        // pass-through and HALO division.
        public virtual int MonitorGetReflectedPowerState2(ref float value)
        {
            uint reflectedPower = 0;
            int ret = GetStateReflectedPower(2, ref reflectedPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)reflectedPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Delivered power for state 2; identical to the state 1 version apart from the index.
        public virtual int MonitorGetDeliveredPowerState2(ref float value)
        {
            uint deliveredPower = 0;
            int ret = GetStateDeliveredPower(2, ref deliveredPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)deliveredPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Setpoint for state 2; the duration value is again read and thrown away.
        public virtual int MonitorGetSetpointState2(ref float value)
        {
            uint Setpoint = 0;
            uint Duration = 0;
            int ret = GetStateSetpointDuration(2, ref Setpoint, ref Duration);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)Setpoint;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Forward power for state 3, with the same error pass-through and HALO scaling.
        public virtual int MonitorGetForwardPowerState3(ref float value)
        {
            uint forwardPower = 0;
            int ret = GetStateForwardPower(3, ref forwardPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)forwardPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Reflected power for state 3.
        public virtual int MonitorGetReflectedPowerState3(ref float value)
        {
            uint reflectedPower = 0;
            int ret = GetStateReflectedPower(3, ref reflectedPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)reflectedPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Delivered power for state 3.
        public virtual int MonitorGetDeliveredPowerState3(ref float value)
        {
            uint deliveredPower = 0;
            int ret = GetStateDeliveredPower(3, ref deliveredPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)deliveredPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Setpoint for state 3, ignoring the duration the helper returns.
        public virtual int MonitorGetSetpointState3(ref float value)
        {
            uint Setpoint = 0;
            uint Duration = 0;
            int ret = GetStateSetpointDuration(3, ref Setpoint, ref Duration);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)Setpoint;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Forward power for state 4, the highest state index these getters query.
        public virtual int MonitorGetForwardPowerState4(ref float value)
        {
            uint forwardPower = 0;
            int ret = GetStateForwardPower(4, ref forwardPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)forwardPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Reflected power for state 4.
        public virtual int MonitorGetReflectedPowerState4(ref float value)
        {
            uint reflectedPower = 0;
            int ret = GetStateReflectedPower(4, ref reflectedPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)reflectedPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Delivered power for state 4.
        public virtual int MonitorGetDeliveredPowerState4(ref float value)
        {
            uint deliveredPower = 0;
            int ret = GetStateDeliveredPower(4, ref deliveredPower);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)deliveredPower;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }

        // Setpoint for state 4; as in the other setpoint getters, a raw 1200 under HALO is
        // reported as 120.0.
        public virtual int MonitorGetSetpointState4(ref float value)
        {
            uint Setpoint = 0;
            uint Duration = 0;
            int ret = GetStateSetpointDuration(4, ref Setpoint, ref Duration);
            if (ret != VFP.Lib.ComLib.OK)
                return ret;

            value = (float)Setpoint;

            if (Features.HALO)
                value /= 10;

            return VFP.Lib.ComLib.OK;
        }
        #endregion

        #region Fast DAQ

        // Rebuilds the list of five Fast DAQ variables: forward power, reflected power, frequency,
        // gamma real and gamma imaginary. Two scale levels are computed first from MaxPower and
        // from the MinFrequency to MaxFrequency span, and then the HALO flag picks one of two sets
        // of constructor arguments. Each variable carries a getter delegate that maps to a fixed
        // GetFastDAQData channel, and its declared value type must match the bytes that getter
        // returns.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first means a second call replaces the five entries instead of appending
            // another five.
            FastDAQVariables.Clear();
            int dPowerScale = 0;
            // Determine value of powerscale max level > power * 2
            for (dPowerScale = 0; dPowerScale < 20; dPowerScale++)
            {
                // Picks the smallest scope level whose value times ten reaches twice MaxPower;
                // with MaxPower 5000 the loop stops at the first level whose scaled value is at
                // least 10000. If no level below 20 qualifies, the loop runs out and dPowerScale
                // is left at 20.
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(dPowerScale) * 10 >= MaxPower * 2)
                    break;
            }

            int dFrequencyScale = 0;
            // Dividing by 1000 expresses the span in the thousands unit that matches the kHz label
            // on the frequency variable; with MinFrequency 1,800,000 and MaxFrequency 2,200,000
            // the range is 400. Integer division drops any remainder below 1000.
            uint frequencyRange = (MaxFrequency - MinFrequency) / 1000;
            // Sets the axis origin half a range below the minimum: with the numbers above, 1800 -
            // 200 gives 1600, so the trace starts 200 below the lowest frequency.
            uint minFrequencyRange = (MinFrequency / 1000) - (frequencyRange / 2);

            // Determine value of frequencyscale max level > range * 2
            for (dFrequencyScale = 0; dFrequencyScale < 20; dFrequencyScale++)
            {
                // Same search as for power but against twice the frequency span; with a range of
                // 400 it stops at the first level whose value times ten reaches 800, or leaves the
                // level at 20.
                if (VFP.Tools.ScopeTools.ScopeLevelToValue(dFrequencyScale) * 10 >= frequencyRange * 2)
                    break;
            }


            // The two branches differ in the declared type of both power variables and in their
            // trailing arguments, plus one trailing argument of each gamma variable; the frequency
            // entry is the same in both.
            if (Features.HALO)
            {
                // Declared as float because under HALO GetForwardPowerFastDAQ rewrites each 4-byte
                // sample as a float before returning it.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Forward Power", "Watts",
                    0, dPowerScale,
                    GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue,
                    VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));

                // Reflected power also becomes float under HALO, matching the conversion in
                // GetReflectedPowerFastDAQ.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Reflected Power", "Watts",
                    0, dPowerScale,
                    GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod,
                    VFP.Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));

                // Frequency uses the computed origin and scale and stays uint in both branches,
                // since its getter never converts the bytes.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Frequency", "kHz",
                    minFrequencyRange, dFrequencyScale,
                    GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen,
                    VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));

                // The gamma entries use fixed -1 and -2 for origin and scale instead of computed
                // values, and they sit on the right axis, apart from the power and frequency
                // traces.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Gamma Real", "",
                    -1, -2,
                    GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));

                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Gamma Imaginary", "",
                    -1, -2,
                    GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // Without HALO the power getters return the device bytes unchanged, so the samples
                // are declared uint.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Forward Power", "Watts",
                    0, dPowerScale,
                    GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue,
                    VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));

                // Reflected power without HALO, also kept as raw uint samples.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Reflected Power", "Watts",
                    0, dPowerScale,
                    GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod,
                    VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));

                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Frequency", "kHz",
                    minFrequencyRange, dFrequencyScale,
                    GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen,
                    VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));

                // Apart from one trailing argument, the gamma entries here match the HALO branch,
                // and in both branches the samples are floats read straight from the device.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Gamma Real", "",
                    -1, -2,
                    GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -6, 0, -2, 2));

                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable(
                    "Gamma Imaginary", "",
                    -1, -2,
                    GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed,
                    VFP.Forms.FastDAQ.AxisSelection.Right, -6, 0, -2, 2));
            }
        }


        // Fetches a page of channel 1 data through GetFastDAQData and, with HALO set, converts it
        // in place to floats divided by ten. maxPage is filled by the shared helper, so paging
        // behaviour is the same for every variable.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(1, page, ref data, ref maxPage);

            // The conversion only runs when the fetch returned 0; a failed fetch leaves data as
            // the helper left it.
            if ((ret == 0) && Features.HALO)
            {
                // need to modify data for 10s resolution
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Each 4-byte group is read as a uint, divided by ten as a float and written
                    // back over the same four bytes; a raw 2500 becomes 250.0f. The loop steps by
                    // four, so it relies on data.Length being a multiple of four, and BitConverter
                    // uses the machine's byte order for both the read and the write.
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10), 0, data, i, 4);
                }
            }

            return ret;
        }


        // Channel 2 version of the forward-power getter, with the same HALO rewrite so its samples
        // match the float type declared in SetupFastDAQVariables.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(2, page, ref data, ref maxPage);

            if ((ret == 0) && Features.HALO)
            {
                // need to modify data for 10s resolution
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10), 0, data, i, 4);
                }
            }

            return ret;
        }


        // Channel 3 is returned unchanged; its samples are declared uint in both branches.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }


        // Channel 4 is passed straight through, and its bytes are declared float in the variable
        // list.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }


        // Channel 5 is passed straight through like channel 4.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        /// <summary>
        /// DDS Clock Frequency is constant
        /// </summary>
        public virtual int DDSClockFrequency { get { return 396000000; } }

        #region Settings
        // Sends a command with no data fields and returns the Comm.Execute result unchanged; no
        // cached state is touched.
        public virtual int Off()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x01);
            return Comm.Execute(cmdData, true);
        }

        // Counterpart of Off with its own command code and no data.
        public virtual int On()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x02);
            return Comm.Execute(cmdData, true);
        }

        // Sends the mode as a single byte, and updates the RegulationMode cache only after the
        // device accepts it, so a rejected mode never reaches the cache.
        public virtual int SetRegulationMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x03);
            cmdData.WriteByte(mode);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
                RegulationMode = mode;

            return ret;
        }

        // State-aware variant of the same command: a selector byte comes before the mode. State 0
        // sends 0x02, state 1 sends 0x01 and any other value sends 0x00, so SetRegulationMode(1,
        // 4) writes 0x01 then 0x04.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x03);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else if (state == 1)
                cmdData.WriteByte(0x01);
            else
                cmdData.WriteByte(0x00);

            cmdData.WriteByte(mode);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
            {
                // Only state 0 has its own cache; a successful call for state 1 or any other state
                // overwrites RegulationMode, the same field the single-argument overload sets.
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }

            return ret;
        }


        // Sends the limit as an unsigned 16-bit field and, on success, stores it in MaxPower. A
        // later SetupFastDAQVariables call sizes its power scale from this stored value.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x04);
            cmdData.WriteUShort(limit);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
                MaxPower = limit;

            return ret;
        }

        // Sends the reflected limit as an unsigned 16-bit field and caches it in
        // ReflectedPowerLimit only on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x05);
            cmdData.WriteUShort(limit);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
                ReflectedPowerLimit = limit;

            return ret;
        }

        // Unlike the other limit setters, this one updates no cached property, whatever the
        // result.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x06);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData, true);
        }

        // Asks whether network settings should also be restored before anything is sent. Yes adds
        // a 16-bit 1 and No a 16-bit 0; Cancel, or any other dialog result, returns ComLib.OK with
        // no command sent, so the caller sees the same code as for a successful restore.
        public virtual int RestoreFactoryDefaults()
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x07);

            System.Windows.Forms.DialogResult networkConfiguration = VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None);
            if (networkConfiguration == System.Windows.Forms.DialogResult.Yes)
                cmdData.WriteShort(0x0001);
            else if (networkConfiguration == System.Windows.Forms.DialogResult.No)
                cmdData.WriteShort(0x0000);
            else
                return VFP.Lib.ComLib.OK;

            // The command is built before the dialog but only executed once a Yes or No answer has
            // added the flag.
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
            {
                // OnResetting runs before the success box is shown, and only when the device
                // accepted the command; a failure skips both and returns the error code.
                this.OnResetting();
                VFP.Forms.AEMessageBox.Show(VFP.Lib.MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }

            return ret;
        }

        // Sends a single unsigned 16-bit setpoint with no state selector.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x08);
            cmdData.WriteUShort(setpoint);

            return Comm.Execute(cmdData, true);
        }

        // State-aware setpoint: a selector byte, then the setpoint as an unsigned 32-bit field.
        // The mapping differs from SetRegulationMode: state 0 sends 0x03, state 1 sends 0x02 and
        // any other state sends 0x01, so SetSetpoint(2, 500) writes 0x01 and then 500.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x08);

            if (state == 0)
                cmdData.WriteByte(0x03);
            else if (state == 1)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteUInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Writes the value followed by a zero byte, and caches it in MaxExternalLimit only when
        // the device replies OK.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x09);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0x00);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
                MaxExternalLimit = value;

            return ret;
        }


        // Sends the control mode as one byte and caches nothing.
        public virtual int SetControlMode(byte mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x0E);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        // Every recipe command shares one code and a four-byte header: recipe number, group byte,
        // step number and parameter index, followed by a 32-bit value. Recipe-level settings use
        // group 0 and step 0; here parameter 0 carries the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            cmdData.WriteInt(NumSteps);
            return Comm.Execute(cmdData, true);
        }

        // Recipe-level parameter 1 carries the iteration count.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteInt(iterations);
            return Comm.Execute(cmdData, true);
        }

        // Recipe-level parameter 2 carries the final output state.
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x02);
            cmdData.WriteInt(outputState);
            return Comm.Execute(cmdData, true);
        }

        // Step-level settings use group byte 0x01 and the real step number; parameter 0 is the
        // step type.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x00);
            cmdData.WriteInt(stepType);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 1 carries the step duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x01);
            cmdData.WriteInt(duration);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 2 carries the setpoint, using group byte 0x01 exactly as the state
        // overload does for any nonzero state.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x02);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // In the state overloads the group byte doubles as a state selector: state 0 sends 0x02
        // and every other state sends 0x01. SetRecipeStepSetpoint(3, 5, 0, 1000) therefore writes
        // 3, 2, 5, 2 and then 1000.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteByte(step);
            cmdData.WriteByte(0x02);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 3 is the ramp mode; the value is sent as a full 32-bit int.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x03);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        // State version of the ramp-mode setter, with the same 0x02/0x01 selector rule as the
        // other state overloads.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteByte(step);
            cmdData.WriteByte(0x03);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 4 carries the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x04);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        // State version of the ramp-rate setter; any nonzero state produces the same bytes as the
        // stateless overload.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteByte(step);
            cmdData.WriteByte(0x04);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 5 carries the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x05);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        // State version of the frequency-mode setter.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteByte(step);
            cmdData.WriteByte(0x05);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData, true);
        }

        // Step-level parameter 6 carries the step frequency, the highest parameter index used
        // here.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0x06);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // State version of the step-frequency setter, built the same way as the other state
        // overloads.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
                cmdData.WriteByte(0x02);
            else
                cmdData.WriteByte(0x01);

            cmdData.WriteByte(step);
            cmdData.WriteByte(0x06);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData, true);
        }

        // Sends a 16-bit 1, the mode, and a 16-bit 0, six bytes in all, and caches the mode in
        // PulseMasterSlaveMode only when the device accepts it.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x1A);
            cmdData.WriteShort(0x0001);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0x0000);
            int ret = Comm.Execute(cmdData, true);
            if (ret == VFP.Lib.ComLib.OK)
                PulseMasterSlaveMode = mode;
            return ret;
        }
        #endregion 
    }
}
