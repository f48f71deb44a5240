/*
 * Sends generator commands and reads measurements for one device type over a command bus. Every
 * setter follows the same pattern: it builds an AEBusCmdData for one command id, writes the
 * payload fields in a fixed order, runs it through Comm.Execute and returns that result code
 * unchanged. Some setters also update a cached property, but only when the result is
 * AEProtocol.RET_SUCCESS. The monitor getters decode floats from the shared Snapshot dictionary.
 * SetupFastDAQVariables builds the recordable channel list, whose scale levels come from MaxPower
 * and the frequency limits, and binds each channel to a fetcher that pages raw data out of
 * GetFastDAQData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using VFP.Forms.ResetStatistics;
using VFP.Tools;
using VFP.Forms.Statistics;
using VFP.Forms;
using AECommLibrary;
using System.Windows.Forms;
using VFP.Forms.Main.Readout;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.ControlLoop;
using VFP.Lib;
using VFP.Forms.Main.Info;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.LEDPanel;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice,
        Forms.Main.Input.IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        Forms.Main.Readout.IOutputVoltageCurrentDualPulsingControl,
        Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        Forms.Main.Input.IRegulationMode,
        Forms.Main.Input.IControlMode,
        Forms.Main.Input.ISetpoint,
        Forms.Main.Input.ISetpointDualLevelPulsingCurrentRegulation,
        Forms.Main.Input.ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        Forms.Main.IBasicViewDualPulsing,
        Forms.Main.IBasicViewStandard,
        Forms.Configuration.SerialPort.ISerialPort,
        Forms.Configuration.Network.INetwork,
        Forms.Configuration.Watchdog.IWatchdog,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        Forms.Configuration.Limits.IPowerLimits,
        Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        Forms.Configuration.RTC.IRealTimeClock,
        Forms.Configuration.Recipe.IRecipe,
        Forms.Configuration.IEditRecipeDualPulsing,
        Forms.Configuration.IEditRecipe,
        Forms.Configuration.PIN.IPINReadOnly,
        Forms.Configuration.ArcManagement.IArcConfiguration,
        Forms.Configuration.ArcManagement.IArcStatus,
        Forms.Configuration.CEX.ICexControl,
        Forms.Configuration.IMD.IIMDControl,
        Forms.Configuration.Pulsing.IPulsingMode,
        Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend,
        Forms.Configuration.Pulsing.IPulsingParameters,
        Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        Forms.Configuration.Pulsing.ISlaveDualPulsing,
        Forms.Configuration.Pulsing.IPulsingOutput,
        Forms.Configuration.Pulsing.IPulsingRamp,
        Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        Forms.Configuration.Pulsing.IPulsingCapabilities,
        Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        Forms.Configuration.Pulsing.IPulseModulation,
        Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        Forms.Configuration.Frequency.IFastIgnitionTuning,
        Forms.Configuration.Frequency.IFastIgnition,
        Forms.Configuration.Frequency.IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyBasic,
        Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        Forms.Configuration.Frequency.IIgnitionMode,
        Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencyStep,
        Forms.Configuration.Frequency.IFrequencyStepGain,
        Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        Forms.Configuration.Frequency.IFrequencyTuningMode,
        Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        Forms.Configuration.Frequency.ISweepParametersFreqStepDirectionMultiLevelPulsing,
        Forms.Configuration.Frequency.IFrequencySkip,
        Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingDetuneTenths,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        Forms.Configuration.Frequency.IModelBasedPhaseAngleThreshold,
        Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        Forms.Configuration.UserCard.IUserCardLowScale,
        Forms.Configuration.UserCard.IUserCardConfiguration,
        Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        Forms.Configuration.General.ISetpointChangeMaskTime,
        Forms.Configuration.General.IUnlockedFaultLatchState,
        Forms.Configuration.ConfigFile.IDeviceConfig,
        Forms.Configuration.SyncTech.ISyncTech,
        ISmithChart,
        Forms.Logging.ILogging,
        Forms.Monitor.IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        Forms.Technical.PIN.IPINEdit,
        ILoopOperation,
        IDACSlider,
        Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        Forms.Technical.SPIBusADCData.IMainBoostADC,
        Forms.Technical.SPIBusADCData.IBuckADC,
        Forms.Technical.SPIBusADCData.IRFControlADC,
        Forms.Technical.Measurement.IMeasurementData,
        Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        Forms.Technical.UserCard.IUserCardBase,
        Forms.Technical.UserCard.IInputLatchData,
        Forms.Technical.UserCard.IOutputLatchData,
        Forms.Technical.UserCard.IUserCardSetpointInput,
        Forms.Technical.UserCard.IUserCardDCBiasInput,
        Forms.Technical.UserCard.IForwardPowerDAC,
        Forms.Technical.UserCard.IReflectedPowerDAC,
        Forms.Technical.UserCard.IDeliveredPowerDAC,
        Forms.Technical.Thermistor.IColdplateWaterThermistor,
        Forms.Technical.Thermistor.IBoostThermistor,
        Forms.Technical.Thermistor.IBuckThermistor,
        Forms.Technical.Thermistor.IRFControlThermistor,
        Forms.Technical.DMA.IRegisterEditorDualPulsing,
        Forms.Technical.DMA.IDCSectionFPGA,
        Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        Forms.Technical.Fan.IFanOperation4,
        Forms.Technical.Fan.IFanSpeed4SingleCommand,
        Forms.Technical.Fan.IFanAirFlow,
        ILEDPanel,
        Forms.Technical.DCSection.IACLine3Phase,
        Forms.Technical.DCSection.IDCVoltageCurrent,
        Forms.Technical.CEX.IPhaseOffsetCalibration,
        Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        IDCFaultLog,
        Forms.EEPROM.IEEPROMDigitalSignature,
        Forms.EEPROM.IEEPROM,
        ITuningLogDualPulsing,
        ITuningLog,
        Forms.SweepLog.ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IConfigFile,
        IEasyButtonConfigFile,
        IEasyButton,
        IAutoRunDualPulsing,
        IAutoRun
    {
        #region IMonitorGetOutputCurrent
        // Fills value from the first four bytes of the OutputCurrent snapshot entry and returns 0.
        // Returns -1 when the key is absent and leaves value as the caller passed it.
        public virtual int MonitorGetOutputCurrent(ref float value)
        {
            // The key check comes first so that an absent reading gives -1 instead of the
            // KeyNotFoundException the indexer would throw.
            if (Snapshot.ContainsKey(SnapshotVars.OutputCurrent))
            {
                // BitConverter reads bytes 0 to 3 in the machine's byte order and throws if the
                // stored array holds fewer than four bytes.
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.OutputCurrent], 0);

                return 0;
            }
            else
                return -1;
        }
        #endregion

        #region IMonitorGetOutputVoltageState0
        // Same lookup as MonitorGetOutputCurrent, but it reads the State0OutputVoltage entry. It
        // returns 0 with value set, or -1 with value untouched.
        public virtual int MonitorGetOutputVoltageState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputVoltage))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputVoltage], 0);

                return 0;
            }
            else
                return -1;
        }
        #endregion

        #region IMonitorGetOutputCurrentState0
        // Same lookup for the State0OutputCurrent entry. It returns 0 with value set, or -1 when
        // the snapshot lacks that key.
        public virtual int MonitorGetOutputCurrentState0(ref float value)
        {
            if (Snapshot.ContainsKey(SnapshotVars.State0OutputCurrent))
            {
                value = BitConverter.ToSingle(Snapshot[SnapshotVars.State0OutputCurrent], 0);
                return 0;
            }
            else
                return -1;
        }
        #endregion

        #region IFastDAQ
        /// <summary>
        /// Number of clock pulses per second for direct digital synthesiser(DDS)
        /// </summary>
        public virtual int DDSClockFrequency
        {
            // The rate is a fixed constant of 396,000,000 pulses per second, and nothing in this
            // getter reads it from the device.
            get
            {
                return 396000000;
            }
        }

        /// <summary>
        /// Populate the list of variables availible for FastDAQ recording for this device.
        /// </summary>
        protected override void SetupFastDAQVariables()
        {
            // The list is emptied first, so calling setup again after the limits change replaces
            // the channels instead of adding a duplicate set.
            FastDAQVariables.Clear();

            // The loop leaves the counter declared outside it so the chosen level can be used
            // after the loop ends.
            int deliveredPowerScopeLevel;
            // This picks the smallest level from 0 to 19 whose ScopeLevelToValue times 10 reaches
            // twice MaxPower. For example, with MaxPower 5000 the threshold is 10000, so the first
            // level whose value is at least 1000 wins. If no level qualifies, the counter ends at
            // 20. MaxPower is read when this runs, so a later SetUserPowerLimit changes the scale
            // only after setup runs again.
            for (deliveredPowerScopeLevel = 0; deliveredPowerScopeLevel < 20; deliveredPowerScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(deliveredPowerScopeLevel) * 10 >= (MaxPower * 2))
                    break;
            }

            int frequencyScopeLevel;
            // Both limits are divided by 1000 to match the "kHz" unit of the frequency channel.
            // For example, MaxFrequency 440000 and MinFrequency 360000 give a range of 80. The
            // unsigned arithmetic relies on MaxFrequency being at least MinFrequency, because
            // otherwise it wraps to a very large value.
            uint frequencyRange = (MaxFrequency - MinFrequency) / 1000;
            // Continuing the example, 360 - 80/2 = 320. The frequency channel passes this value in
            // the argument position where power and current pass 0. The subtraction is also
            // unsigned, so it wraps if half the range exceeds MinFrequency/1000.
            uint frequencySetpoint = (MinFrequency / 1000) - (frequencyRange / 2);
            // The level search works as for power, but its threshold is twice the kHz range. With
            // a range of 80, the threshold is 160.
            for (frequencyScopeLevel = 0; frequencyScopeLevel < 20; frequencyScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(frequencyScopeLevel) * 10 >= (frequencyRange) * 2)
                    break;
            }


            // The HALO branch declares power and current as float because the matching fetchers
            // rewrite their data as floats when HALO is set. Otherwise the raw uint type is kept.
            // The declared type has to agree with what the fetcher leaves in the buffer. The two
            // branches also differ in the trailing numeric arguments for power, current and the
            // gamma channels.
            if (Features.HALO)
            {
                // The order of these Add calls gives variables 0 to 4, which the fetcher summaries
                // below refer to: power, current, frequency, gamma real and gamma imaginary.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Delivered Power", "Watts", 0, deliveredPowerScopeLevel, GetDeliveredPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Current", "Amps", 0, deliveredPowerScopeLevel, GetCurrentFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", frequencySetpoint, frequencyScopeLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // In this branch power and current stay uint, matching the fetchers, which skip
                // the float conversion when HALO is off.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Delivered Power", "Watts", 0, deliveredPowerScopeLevel, GetDeliveredPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Current", "Amps", 0, deliveredPowerScopeLevel, GetCurrentFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", frequencySetpoint, frequencyScopeLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                // The gamma channels are declared float in both branches, and their fetchers pass
                // the bytes through unchanged. The channel data is therefore read as floats
                // exactly as the device returns it.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        /// <summary>
        /// Get variable 0 data which is delivered power.
        /// </summary>
        public virtual int GetDeliveredPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Reads one page of channel 1. GetFastDAQData also sets maxPage, which lets the caller
            // know how many pages there are to request.
            int result = GetFastDAQData(DATA_CHANNEL1, page, ref data, ref maxPage);

            // A failed read returns its code without touching the buffer contents, so the
            // conversion runs only on data that was actually read.
            if (result == AEProtocol.RET_SUCCESS)
            {
                // With HALO, each 4-byte group is read as a uint, divided by 10 and written back
                // in place as float bytes. For example, a raw 12345 becomes 1234.5f. The loop
                // assumes data.Length is a multiple of four, because BitConverter.ToUInt32 throws
                // when fewer than four bytes remain at the end.
                if(Features.HALO)
                    for(int i = 0; i < data.Length; i+=4)
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
            }

            return result;
        }

        /// <summary>
        /// Get variable 1 data which is current.
        /// </summary>
        public virtual int GetCurrentFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Reads channel 2 and applies the same HALO-only conversion as the power fetcher,
            // which keeps the current channel's declared float type correct.
            int result = GetFastDAQData(DATA_CHANNEL2, page, ref data, ref maxPage);

            if (result == AEProtocol.RET_SUCCESS)
            {
                // The conversion is the same: each raw uint is divided by 10 and written back as a
                // float, with the same need for a length that is a multiple of four.
                if (Features.HALO)
                    for (int i = 0; i < data.Length; i += 4)
                        Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10.0f), 0, data, i, 4);
            }

            return result;
        }

        /// <summary>
        /// Get variable 2 data which is frequency.
        /// </summary>
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Frequency data is returned raw with no conversion, which matches the uint type
            // declared for this channel in both setup branches.
            return GetFastDAQData(DATA_CHANNEL3, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Get variable 3 data which is Gamma real
        /// </summary>
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 4 is returned unchanged. Its bytes are interpreted as the float type
            // declared for this variable.
            return GetFastDAQData(DATA_CHANNEL4, page, ref data, ref maxPage);
        }

        /// <summary>
        /// Get variable 4 data which is Gamma Imaginary 
        /// </summary>
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            // Channel 5 is handled like gamma real, with no conversion applied.
            return GetFastDAQData(DATA_CHANNEL5, page, ref data, ref maxPage);
        }
        #endregion

        #region ILogging
        // Returns the backing list itself rather than a copy, so a caller that modifies it changes
        // the list every other reader sees.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get
            {
                return timeBases;
            }
        }

        // Like TimeBases, this hands out the shared backing list instance.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get
            {
                return loggingEvents;
            }
        }
        #endregion

        #region IPowerOnOff
        // Sends the off command with no payload. The caller receives the protocol result, and no
        // cached state changes here.
        public virtual int Off()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.GENERATOR_OFF_CMDID);

            return Comm.Execute(data, true);
        }

        // Sends the on command with no payload and returns the Comm.Execute result as is.
        public virtual int On()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.GENERATOR_ON_CMDID);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IRegulationMode
        // Sends a one-byte mode. RegulationMode is cached only after a successful execute, so a
        // failed send leaves the previous cached mode in place.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.REGULATION_MODE_CMDID);

            data.WriteByte(mode);

            int retVal = Comm.Execute(data, true);

            if (retVal == AEProtocol.RET_SUCCESS)
                RegulationMode = mode;

            return retVal;
        }

        // The state argument is turned into a selector byte: state 0 sends 2, state 1 sends 1, and
        // any other state sends 0. For example, state 5 sends 0. The mode byte follows the
        // selector.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.REGULATION_MODE_CMDID);

            if (state == 0)
                data.WriteByte(2);
            else if (state == 1)
                data.WriteByte(1);
            else
                data.WriteByte(0);

            data.WriteByte(mode);

            int retVal = Comm.Execute(data, true);

            // On success, state 0 updates State0RegulationMode. Every other state, including the
            // ones that sent selector 0, updates RegulationMode.
            if (retVal == AEProtocol.RET_SUCCESS)
            {
                if (state == 0)
                    State0RegulationMode = mode;
                else
                    RegulationMode = mode;
            }

            return retVal;
        }
        #endregion

        #region IPowerLimits
        // The limit is sent as a ushort and cached into MaxPower only on success. MaxPower also
        // sets the power scale level that SetupFastDAQVariables computes.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.POWER_LIMIT_CMDID);

            data.WriteUShort(limit);

            int ret = Comm.Execute(data, true);

            if (ret == AEProtocol.RET_SUCCESS)
                MaxPower = limit;

            return ret;
        }

        // Sends the reflected limit and caches ReflectedPowerLimit only when the device accepts
        // it.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.REFLECTED_POWER_LIMIT_CMDID);

            data.WriteUShort(limit);

            int ret = Comm.Execute(data, true);

            if (ret == AEProtocol.RET_SUCCESS)
                ReflectedPowerLimit = limit;

            return ret;
        }

        // Unlike the other two limit setters, this one caches nothing, so no local property
        // follows this limit.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.EXTERNAL_FEEDBACK_LIMIT_CMDID);

            data.WriteUShort(limit);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IEasyButton
        // Asks the user before sending. Yes and No both send the restore command, with 1 or 0 as a
        // short flag. Any other dialog result returns RET_SUCCESS without sending anything, so
        // callers cannot tell a cancel apart from a successful restore.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.RESTORE_FACTORY_NETWORK_SETTINGS_CMDID);

            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            if (result == DialogResult.Yes)
                data.WriteShort(1);
            else if (result == DialogResult.No)
                data.WriteShort(0);
            else
                return AEProtocol.RET_SUCCESS;

            int retVal = Comm.Execute(data, true);

            // OnResetting runs before the confirmation box is shown, and only after the device has
            // accepted the command.
            if (retVal == AEProtocol.RET_SUCCESS)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }

            return retVal;
        }
        #endregion

        #region ISetpoints
        // This single-level form sends a bare ushort setpoint with no state selector.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SETPOINT_CMDID);

            data.WriteUShort(setpoint);

            return Comm.Execute(data, true);
        }

        // Here the selector is 3 for state 0, 2 for state 1 and 1 for any other state. This
        // encoding is not the same as the one in SetRegulationMode. A 4-byte uint setpoint follows
        // the selector.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SETPOINT_CMDID);

            if (state == 0)
                data.WriteByte(3);
            else if (state == 1)
                data.WriteByte(2);
            else
                data.WriteByte(1);

            data.WriteUInt(setpoint);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IExternalReadbackBias
        // The ushort value is followed by a zero byte. MaxExternalLimit is updated only when the
        // device accepts the command.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.MAX_EXTERNAL_FEEDBACK_CMDID);

            data.WriteUShort(value);
            data.WriteByte(0);

            int ret = Comm.Execute(data, true);

            if (ret == AEProtocol.RET_SUCCESS)
                MaxExternalLimit = value;

            return ret;
        }
        #endregion

        #region IControlMode
        // Sends the one-byte mode and returns the result. No control-mode cache is kept here.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.CONTROL_MODE_CMDID);

            data.WriteByte(mode);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IEditRecipeSingleLevelPulsing
        // Every recipe write sends a 4-byte header of recipe, selector, step and field, then a
        // 4-byte int. The step count uses the RECIPE_NUMSTEPS selector with both step and field
        // set to 0.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_NUMSTEPS);
            data.WriteByte(0);
            data.WriteByte(0);

            data.WriteInt(NumSteps);

            return Comm.Execute(data, true);
        }

        // The iteration count uses the same RECIPE_NUMSTEPS selector as the step count. Only the
        // field byte, RECIPE_ITERATIONS, tells the two apart.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_NUMSTEPS);
            data.WriteByte(0);
            data.WriteByte(RECIPE_ITERATIONS);

            data.WriteInt(iterations);

            return Comm.Execute(data, true);
        }

        // Per-step fields use the RECIPE_SINGLESTEP selector, the step index and a field code.
        // Here the field is RECIPE_TYPE.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_TYPE);

            data.WriteInt(stepType);

            return Comm.Execute(data, true);
        }

        // Same single-step header, with field RECIPE_DURATION, followed by the int duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_DURATION);

            data.WriteInt(duration);

            return Comm.Execute(data, true);
        }

        // Same single-step header, with field RECIPE_SETPOINT, followed by the int setpoint.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_SETPOINT);

            data.WriteInt(setpoint);

            return Comm.Execute(data, true);
        }

        // This state-aware overload replaces the single-step selector. State 0 writes
        // RECIPE_MULTISTEP_STATE0 and any other state writes RECIPE_MULTISTEP_COMMON. The step,
        // field and value layout is unchanged.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);

            if (state == 0)
                data.WriteByte(RECIPE_MULTISTEP_STATE0);
            else
                data.WriteByte(RECIPE_MULTISTEP_COMMON);

            data.WriteByte(step);
            data.WriteByte(RECIPE_SETPOINT);

            data.WriteInt(setpoint);

            return Comm.Execute(data, true);
        }

        // Single-step header with field RECIPE_RAMP_MODE, followed by the int mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_RAMP_MODE);

            data.WriteInt(rampMode);

            return Comm.Execute(data, true);
        }

        // State 0 selects RECIPE_MULTISTEP_STATE0 and every other state selects
        // RECIPE_MULTISTEP_COMMON, as in the state-aware setpoint overload.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);

            if (state == 0)
                data.WriteByte(RECIPE_MULTISTEP_STATE0);
            else
                data.WriteByte(RECIPE_MULTISTEP_COMMON);

            data.WriteByte(step);
            data.WriteByte(RECIPE_RAMP_MODE);

            data.WriteInt(rampMode);

            return Comm.Execute(data, true);
        }

        // Single-step header with field RECIPE_RAMP_RATE, followed by the int rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_RAMP_RATE);

            data.WriteInt(rampRate);

            return Comm.Execute(data, true);
        }

        // The state-aware ramp rate uses the same two-way selector choice, so states 1, 2 and
        // above all write the common selector.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);

            if (state == 0)
                data.WriteByte(RECIPE_MULTISTEP_STATE0);
            else
                data.WriteByte(RECIPE_MULTISTEP_COMMON);

            data.WriteByte(step);
            data.WriteByte(RECIPE_RAMP_RATE);

            data.WriteInt(rampRate);

            return Comm.Execute(data, true);
        }

        // Single-step header with field RECIPE_FREQ_MODE, followed by the int mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_FREQ_MODE);

            data.WriteInt(freqMode);

            return Comm.Execute(data, true);
        }

        // State-aware form of the frequency mode write. State 0 gets its own selector and every
        // other state shares the common one.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);

            if (state == 0)
                data.WriteByte(RECIPE_MULTISTEP_STATE0);
            else
                data.WriteByte(RECIPE_MULTISTEP_COMMON);

            data.WriteByte(step);
            data.WriteByte(RECIPE_FREQ_MODE);

            data.WriteInt(freqMode);

            return Comm.Execute(data, true);
        }

        // Single-step header with field RECIPE_FREQUENCY. The frequency is sent as an int in
        // whatever units the caller supplies.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);
            data.WriteByte(RECIPE_SINGLESTEP);
            data.WriteByte(step);
            data.WriteByte(RECIPE_FREQUENCY);

            data.WriteInt(frequency);

            return Comm.Execute(data, true);
        }

        // State-aware frequency write. Only the selector byte differs from the single-step form.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.WRITE_RECIPE_CMDID);

            data.WriteByte(recipe);

            if (state == 0)
                data.WriteByte(RECIPE_MULTISTEP_STATE0);
            else
                data.WriteByte(RECIPE_MULTISTEP_COMMON);

            data.WriteByte(step);
            data.WriteByte(RECIPE_FREQUENCY);

            data.WriteInt(frequency);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IPulsingMode
        // Pulsing parameters share one command id. A short sub-command comes first, then the
        // ushort value, then a short zero. PulseMasterSlaveMode is cached only on success.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_SET_PARAMETER);
            data.WriteUShort(mode);
            data.WriteShort(0);

            int retVal = Comm.Execute(data, true);

            if (retVal == AEProtocol.RET_SUCCESS)
                PulseMasterSlaveMode = mode;

            return retVal;
        }
        #endregion

        #region IPulsingParameters
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_SYNCOUTPUTENABLED);
            data.WriteUShort(onOff);
            data.WriteShort(0);

            return Comm.Execute(data, true);
        }

        // Here the 4-byte uint delay takes the place of the 2-byte value plus the 2-byte zero used
        // elsewhere, so the payload after the sub-command stays four bytes long.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_SYNCINPUTDELAY);
            data.WriteUInt(delay);

            return Comm.Execute(data, true);
        }

        // Same sub-command, ushort and zero layout. The memory mode is not cached.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_MEMORY_MODE);
            data.WriteUShort(mode);
            data.WriteShort(0);

            return Comm.Execute(data, true);
        }

        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteUShort(PULSE_EXTENDED_COMMAND_EXPLICIT_ENABLE);
            data.WriteUShort(mode);
            data.WriteShort(0);

            return Comm.Execute(data, true);
        }

        // Convert.ToUInt16 turns true into 1 and false into 0, and that number is sent as the
        // enable value.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteUShort(PULSE_EXTENDED_COMMAND_PULSE_ENABLE);
            data.WriteUShort(Convert.ToUInt16(enabled));
            data.WriteShort(0);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IPulseArcManagement
        // Sends the arc management mode with the usual trailing zero. PulseArcMode is cached only
        // after a successful execute.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_ARC_MGMT_MODE);
            data.WriteUShort(mode);
            data.WriteShort(0);

            int retVal = Comm.Execute(data, true);

            if (retVal == AEProtocol.RET_SUCCESS)
                PulseArcMode = mode;

            return retVal;
        }
        #endregion

        #region IPulseArcManagement
        // The uint time fills the four payload bytes after the sub-command. It has no trailing
        // zero.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteShort(PULSE_EXTENDED_COMMAND_MAX_ON_TIME_SLAVE);
            data.WriteUInt(time);

            return Comm.Execute(data, true);
        }

        // State 0 uses the STATE0 max-on-time sub-command and any other state uses the plain one.
        // In both cases the uint time follows.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            if (state == 0)
                data.WriteShort(PULSE_EXTENDED_COMMAND_MAX_ON_TIME_SLAVE_STATE0);
            else
                data.WriteShort(PULSE_EXTENDED_COMMAND_MAX_ON_TIME_SLAVE);

            data.WriteUInt(time);

            return Comm.Execute(data, true);
        }
        #endregion

        #region IPulsingOutput
        // Sends the sync output mode with a trailing ushort zero. The result is returned without
        // updating any cache.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)AECmdIds.SET_PULSING_PARAMETER);

            data.WriteUShort(PULSE_EXTENDED_COMMAND_SYNC_OUTPUT_MODE);
            data.WriteUShort(mode);
            data.WriteUShort(0);

            return Comm.Execute(data, true);
        }
        #endregion
    }
}
