/*
 * Sends the device's input, recipe and pulsing set commands and defines its FastDAQ plot channels.
 * Each set method builds an AEBusCmdData packet from a byte command number plus a payload, passes
 * it to Comm.Execute and returns that integer result, with 0 read as success. Some setters then
 * copy the sent value into a local property, so those properties track the device only after a
 * successful send. SetupFastDAQVariables sizes its plot scales from MaxPower and the frequency
 * bounds, and SetUserPowerLimit changes MaxPower, so the power scale follows a new limit only when
 * the setup runs again. Overloads taking a state turn it into a selector value placed ahead of the
 * payload.
 */
using System;
using System.IO.Ports;
using AECommLibrary;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Devices;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434715_A00 : AEDevice,
#pragma warning disable 0618
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
#pragma warning restore 0618
    {
        #region FastDAQ
        // Rebuilds the FastDAQ channel list; clearing first means a repeated call replaces the
        // five channels instead of appending duplicates.
        protected override void SetupFastDAQVariables()
        {
            FastDAQVariables.Clear();
            // Searches levels 0 to 19 for the first whose ScopeLevelToValue result, times ten,
            // reaches 120% of MaxPower, leaving headroom above full power; if no level qualifies,
            // the loop exits with 20 and that value is passed on unchanged.
            int powerScopeLevel = 0;
            for (; powerScopeLevel < 20; powerScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(powerScopeLevel) * 10 >= MaxPower * 1.2)
                {
                    break;
                }
            }
            // Range and offset are unsigned, so this assumes MaxFrequency is not below
            // MinFrequency; otherwise the subtraction wraps to a very large value.
            uint frequencyRange = MaxFrequency - MinFrequency;
            // Starts the axis half a range below the minimum, in thousands of the stored unit (the
            // channel is labelled kHz). Example: MinFrequency 12000000 and MaxFrequency 14000000
            // give a range of 2000000, so the offset is 12000 - 2000 / 2 = 11000. Integer division
            // drops remainders below 1000, and if half the range exceeds MinFrequency / 1000 the
            // unsigned result wraps.
            uint frequencyOffset = (MinFrequency / 1000) - (frequencyRange / 1000) / 2;
            int frequencyScopeLevel = 0;
            // Picks the first level whose value times ten covers twice the range in thousands, so
            // the plot spans half a range below and half a range above the band; with the example
            // above the target is 2000 * 2 = 4000. As with power, no match leaves the level at 20.
            for (; frequencyScopeLevel < 20; frequencyScopeLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(frequencyScopeLevel) * 10 >= (frequencyRange / 1000) * 2)
                {
                    break;
                }
            }
            // The two branches differ in the sample type of the power channels and in the trailing
            // numeric arguments. Under HALO the power channels must stay declared as float,
            // because the matching getters overwrite their buffers with float bytes only in that
            // case; changing one side without the other would make the plot misread the samples.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ, typeof(float), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, default(sbyte), 9, default(sbyte), 20000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ, typeof(float), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, default(sbyte), 9, default(sbyte), 20000));
                // Frequency samples stay raw unsigned integers in both branches, because
                // GetFrequencyFastDAQ does no conversion.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", frequencyOffset, frequencyScopeLevel, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                // Both gamma channels use offset -1 and scope level -2 on the right axis. They are
                // declared float while their getters pass the buffer through untouched, so the
                // device bytes are read directly as floats.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // Without HALO the power getters leave the buffer as fetched, so these channels
                // are declared uint to match the raw samples.
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerScopeLevel, GetForwardPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkBlue, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, default(sbyte), 20000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerScopeLevel, GetReflectedPowerFastDAQ, typeof(uint), System.Drawing.Color.DarkGoldenrod, VFP.Forms.FastDAQ.AxisSelection.Left, -1, 9, default(sbyte), 20000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", frequencyOffset, frequencyScopeLevel, GetFrequencyFastDAQ, typeof(uint), System.Drawing.Color.DarkGreen, VFP.Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), System.Drawing.Color.DarkViolet, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new VFP.Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), System.Drawing.Color.DarkRed, VFP.Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }
        // Fetches FastDAQ channel 1 one page at a time through GetFastDAQData, which fills data
        // and maxPage. When the fetch succeeds and HALO is set, each 4-byte unsigned sample is
        // divided by ten and written back in place as a float, so raw 12345 becomes 1234.5f.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(1, page, ref data, ref maxPage);
            // Conversion runs only on success, so a failed fetch returns its code with the buffer
            // exactly as GetFastDAQData left it.
            if (ret == 0 && Features.HALO)
            {
                // Steps four bytes at a time and expects the buffer length to be a multiple of
                // four; a shorter tail makes BitConverter.ToUInt32 throw ArgumentException.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // BitConverter uses the machine's byte order for both the read and the write,
                    // so each float overwrites exactly the four bytes it came from and the buffer
                    // length does not change.
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10f), 0, data, i, 4);
                }
            }
            return ret;
        }
        // Same as the forward reader but for channel 2; its HALO conversion must stay identical so
        // it keeps matching the float declaration for Reflected Power in the setup.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int ret = GetFastDAQData(2, page, ref data, ref maxPage);
            if (ret == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10f), 0, data, i, 4);
                }
            }
            return ret;
        }
        // Channel 3, returned unconverted as unsigned integers to match the uint declaration in
        // both setup branches.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }
        // Channel 4, passed through without conversion.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }
        // Channel 5, passed through without conversion.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion
        #region Logging
        // Both properties return the backing lists themselves, so callers share the same instances
        // and can modify them.
        public virtual List<Tuple<byte, string>> TimeBases { get { return timeBases; } }
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }
        #endregion

        #region Input
        #region IPowerOnOff
        // Command 1 with an empty payload; no local state changes.
        public virtual int Off()
        {
            AEBusCmdData data = new AEBusCmdData((byte)1);
            return Comm.Execute(data, true);
        }

        // Command 2 with an empty payload; no local state changes.
        public virtual int On()
        {
            AEBusCmdData data = new AEBusCmdData((byte)2);
            return Comm.Execute(data, true);
        }
        #endregion
        #region IRegulationModeMultiLevelPulsing
        // Command 3 with the mode as a single byte; RegulationMode is updated only when the send
        // returns 0.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)3);
            data.WriteByte(mode);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                RegulationMode = mode;
            }
            return ret;
        }

        // Same command 3, but a selector byte comes before the mode: state 0 sends 2, state 1
        // sends 1, and any other state sends 0. On success, state 0 updates only
        // State0RegulationMode and returns early, while every other state, including values above
        // 1, updates RegulationMode; for example, state 5 sends selector 0 and sets
        // RegulationMode.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)3);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else if (state == 1)
            {
                data.WriteByte(1);
            }
            else
            {
                data.WriteByte(0);
            }
            data.WriteByte(mode);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                if (state == 0)
                {
                    State0RegulationMode = mode;
                    return ret;
                }
                RegulationMode = mode;
            }
            return ret;
        }
        #endregion
        #region IRegulationMode
        // Command 4 with a 16-bit limit; MaxPower is replaced only on success.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)4);
            data.WriteUShort(limit);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                MaxPower = limit;
            }
            return ret;
        }

        // Command 5 with a 16-bit limit; ReflectedPowerLimit is cached only on success.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)5);
            data.WriteUShort(limit);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return ret;
        }

        // Command 6; unlike the power and reflected limits, nothing is cached locally.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData((byte)6);
            data.WriteUShort(limit);
            return Comm.Execute(data, true);
        }
        #endregion
        #region IControlMode
        // Asks a Yes/No/Cancel question before sending command 7: Yes sends 1 and No sends 0 as a
        // 16-bit payload. Cancel, or any other dialog result, returns 0 without sending anything,
        // so callers cannot tell a cancelled call from a successful reset by the return value.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData data = new AEBusCmdData((byte)7);
            DialogResult res = VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, VFP.Forms.MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (res == DialogResult.Yes)
            {
                data.WriteShort(1);
            }
            else if (res == DialogResult.No)
            {
                data.WriteShort(0);
            }
            else
            { //Cancel Case
                return 0;
            }
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                // OnResetting runs only after the device accepts the command, and before the
                // blocking success message is shown.
                OnResetting();
                VFP.Forms.AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, VFP.Forms.MessageButtons.OK, MessageBoxIcon.None);
            }
            return ret;
        }
        #endregion
        #region ISetpoint
        // Command 8 with a 16-bit setpoint and no selector; the state overload below uses the same
        // command with a selector byte and a 32-bit value.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)8);
            data.WriteUShort(setpoint);
            return Comm.Execute(data, true);
        }
        #endregion
        #region ExternalReadbackBias
        // Command 9 with the value followed by a zero byte; MaxExternalLimit is cached only on
        // success.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData data = new AEBusCmdData((byte)9);
            data.WriteUShort(value);
            data.WriteByte((byte)0);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                MaxExternalLimit = value;
            }
            return ret;
        }
        #endregion
        #region ISetpointDualLevelPulsing
        #region IControlMode
        // Command 14 with a one-byte mode, which is not cached.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)14);
            data.WriteByte(mode);
            return Comm.Execute(data, true);
        }
        #endregion
        // Command 8 again, with a selector before a 32-bit setpoint: state 0 sends 3, state 1
        // sends 2, and any other state sends 1. The two SetSetpoint overloads therefore send
        // differently shaped payloads under the same command number.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)8);
            if (state == 0)
            {
                data.WriteByte(3);
            }
            else if (state == 1)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteUInt(setpoint);
            return Comm.Execute(data, true);
        }
        #endregion
        #endregion
        #region Output
        #region IRecipe
        // Every recipe setter sends command 21 with four address bytes (recipe, group, step,
        // field) followed by a 32-bit value. Recipe-wide settings use group 0 and step 0, and the
        // step count goes in field 0.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(0);
            data.WriteByte(0);
            data.WriteByte(0); // byte 0 is the number of steps
            data.WriteInt(NumSteps);
            return Comm.Execute(data, true);
        }
        // The iteration count is field 1 of group 0, with step 0.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(0);
            data.WriteByte(0);
            data.WriteByte(1);
            data.WriteInt(iterations);
            return Comm.Execute(data, true);
        }
        // Per-step settings use group 1 and the step index. Fields run 0 type, 1 duration, 2
        // setpoint, 3 ramp mode, 4 ramp rate, 5 frequency mode and 6 frequency, as the setters
        // below show.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(0);
            data.WriteInt(stepType);
            return Comm.Execute(data, true);
        }
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(1);
            data.WriteInt(duration);
            return Comm.Execute(data, true);
        }
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(2);
            data.WriteInt(setpoint);
            return Comm.Execute(data, true);
        }
        // The state overloads replace the group byte: state 0 sends 2 and any other state sends 1,
        // so state 1 produces exactly the same bytes as the three-argument SetRecipeStepSetpoint.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteByte(step);
            data.WriteByte(2);
            data.WriteInt(setpoint);
            return Comm.Execute(data, true);
        }
        // Field 3 of the step group carries the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(3);
            data.WriteInt(rampMode);
            return Comm.Execute(data, true);
        }
        // Group selection follows the same rule as the setpoint overload: 2 for state 0, otherwise
        // 1.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteByte(step);
            data.WriteByte(3);
            data.WriteInt(rampMode);
            return Comm.Execute(data, true);
        }
        // Field 4 of the step group carries the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(4);
            data.WriteInt(rampRate);
            return Comm.Execute(data, true);
        }
        // State 0 writes group 2; any other state writes group 1, matching the three-argument
        // overload.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteByte(step);
            data.WriteByte(4);
            data.WriteInt(rampRate);
            return Comm.Execute(data, true);
        }
        // Field 5 of the step group carries the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(5);
            data.WriteInt(freqMode);
            return Comm.Execute(data, true);
        }
        // Same state-to-group rule as the other recipe overloads.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteByte(step);
            data.WriteByte(5);
            data.WriteInt(freqMode);
            return Comm.Execute(data, true);
        }
        // Field 6 of the step group carries the frequency.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            data.WriteByte(1);
            data.WriteByte(step);
            data.WriteByte(6);
            data.WriteInt(frequency);
            return Comm.Execute(data, true);
        }
        // Same state-to-group rule; a nonzero state sends the same bytes as the three-argument
        // overload.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData data = new AEBusCmdData((byte)21);
            data.WriteByte(recipe);
            if (state == 0)
            {
                data.WriteByte(2);
            }
            else
            {
                data.WriteByte(1);
            }
            data.WriteByte(step);
            data.WriteByte(6);
            data.WriteInt(frequency);
            return Comm.Execute(data, true);
        }
        #endregion
        #region IPulsingMode
        // Pulsing setters share command 26: a 16-bit sub-command number, then the value.
        // Sub-commands that carry a 16-bit value add a zero 16-bit pad, so their payload is as
        // long as those that carry a 32-bit value. This one is sub-command 1 and caches
        // PulseMasterSlaveMode on success.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(1);
            data.WriteUShort(mode);
            data.WriteShort(0);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return ret;
        }

        // Sub-command 2 with a padded 16-bit value; nothing is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(2);
            data.WriteUShort(onOff);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        // Sub-command 4 takes a 32-bit delay, so no pad follows.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(4);
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        // Sub-command 5 with a padded 16-bit mode; nothing is cached.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(5);
            data.WriteUShort(mode);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        // Sub-command 6 is written as an unsigned short where some setters use a signed short; for
        // these small numbers the bits sent are the same.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(6);
            data.WriteUShort(mode);
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        // Convert.ToUInt16 turns true into 1 and false into 0, which is sent as sub-command 7 with
        // the usual zero pad.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(7);
            data.WriteUShort(Convert.ToUInt16(enabled));
            data.WriteShort(0);
            return Comm.Execute(data, true);
        }

        // Sub-command 8; PulseArcMode is updated only when the send returns 0.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(8);
            data.WriteUShort(mode);
            data.WriteShort(0);
            int ret = Comm.Execute(data, true);
            if (ret == 0)
            {
                PulseArcMode = mode;
            }
            return ret;
        }
        // Sub-command 9 with a 32-bit time and no pad.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteShort(9);
            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }
        // State 0 selects sub-command 19 and any other state selects 9, so a nonzero state sends
        // the same bytes as the single-argument overload.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            if (state == 0)
            {
                data.WriteShort(19);
            }
            else
            {
                data.WriteShort(9);
            }

            data.WriteUInt(time);
            return Comm.Execute(data, true);
        }
        #endregion
        #region IPulsingOutput
        // Sub-command 10 with a padded 16-bit mode.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(10);   //  SetPulseSyncOutputMode;
            data.WriteUShort(mode);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        // Sub-command 11 with a 32-bit value and no pad.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(11);   //  SetPulseSlaveDutyCycle
            data.WriteUInt(cycle);
            return Comm.Execute(data, true);
        }
        // State 0 selects sub-command 13 and every other state selects 12, followed by the 32-bit
        // delay.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            if (state == 0)
            {
                data.WriteUShort(13); //  SetPulseSyncDelayOff
            }
            else
            {
                data.WriteUShort(12); //  SetPulseSyncDelayOn
            }
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }

        // Sub-command 18 with a padded 16-bit timeout.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(18);   // SetPulseSyncInputFaultTimeout
            data.WriteUShort(timeout);
            data.WriteUShort(0);
            return Comm.Execute(data, true);
        }

        #endregion
        #region IPulseSyncOutputDelay3
        // Sub-command 20 with a 32-bit delay and no pad.
        public virtual int SetPulseSyncOutput0Delay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(20);   // SetPulseSyncOutput0Delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }
        #endregion
        #region IPulseSyncOutputDelay1
        // Sub-command 21 with a 32-bit delay; like most pulsing setters, it returns the
        // Comm.Execute result without caching anything.
        public virtual int SetPulseSyncOutput1Delay(uint delay)
        {
            AEBusCmdData data = new AEBusCmdData((byte)26);
            data.WriteUShort(21);   // SetPulseSyncOutput1Delay
            data.WriteUInt(delay);
            return Comm.Execute(data, true);
        }
        #endregion
        #endregion
    }
}
