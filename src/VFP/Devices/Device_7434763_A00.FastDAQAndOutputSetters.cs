/*
 * Builds the fast data-acquisition channel list for this device and sends AE bus commands that
 * change its output, regulation, limits, setpoints, recipes and pulse behaviour. Each setter fills
 * an AEBusCmdData with a command number and payload, runs it through Comm.Execute, and returns
 * that result; several setters also copy the new value into a cached property, but only when the
 * result is 0. SetupFastDAQVariables sizes its power scale from MaxPower, which SetUserPowerLimit
 * updates, so the power scale reflects a new limit only when the channel list is built again. The
 * five fast-DAQ getters each read one numbered data channel, and the power getters rescale it in
 * place on HALO units.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.UserCard;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Devices
{
    internal partial class Device_7434763_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock,
        IRecipeOperation, IEditRecipeDualPulsingFinalOutputFreqDutyDefault, IEditRecipeDualPulsingFinalOutputFreqDuty,
        IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IPINReadOnly, IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom,
        IArcStatus, ICexControl, IPulsingMode, 
        IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing,
        ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParametersOutputDelaysFormat2,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, 
        ITuningParametersDualLevelDecoupledMinMaxPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IFrequencySkip, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, 
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IFrequencyTuningMaxTimeMLP, IModelBasedMultiLevelPulsingSecondState, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        ITuningDelayEvent,
        IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit, ITemporaryPINEdit, IExtendedTemporaryPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactors,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC,
        IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, 
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent, IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature, IEEPROM,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog,
        IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region IFastDAQ Members

        protected override void SetupFastDAQVariables()
        {
            // Clearing first means calling this again rebuilds the list instead of adding a second
            // copy of every channel.
            FastDAQVariables.Clear();
            int maxPowerScope;
            // Picks the smallest scope level whose value times 10 covers MaxPower with 20%
            // headroom; for MaxPower 3000 the target is 3600, so the first level whose value is at
            // least 360 is chosen. If no level below 20 qualifies, the loop ends with
            // maxPowerScope equal to 20.
            for (maxPowerScope = 0; maxPowerScope < 20; maxPowerScope++)
            {
                if (ScopeTools.ScopeLevelToValue(maxPowerScope) * 10 >= MaxPower * 1.2)
                    break;
            }

            // Frequency
            uint frequencySpan = (MaxFrequency - MinFrequency) / 1000;
            // The axis starts half a span below the minimum, in kHz. For example, with
            // MinFrequency 12,880,000 and MaxFrequency 14,240,000, the span is 1360 and
            // frequencyMin is 12880 - 680 = 12200.
            uint frequencyMin = MinFrequency / 1000 - frequencySpan / 2;
            int frequencyScope;
            for (frequencyScope = 0; frequencyScope < 20; frequencyScope++)
            {
                // The same level search as for power, but the target is twice the span, so for a
                // span of 1360 the chosen level's value times 10 must reach 2720.
                if (ScopeTools.ScopeLevelToValue(frequencyScope) * 10 >= frequencySpan * 2)
                    break;
            }

            // On HALO units the power getters hand back float watts instead of raw uint values, so
            // the declared sample type here must be float to match how those buffers are
            // rewritten.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerScope, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, AxisSelection.Left, 0,
                    9, 0, 20000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerScope, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0,
                    9, 0, 20000));
            }
            else
            {
                // Without HALO the power channels keep the device's raw uint samples untouched, so
                // the declared type is uint.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, maxPowerScope, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, AxisSelection.Left, -1,
                    9, 0, 20000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, maxPowerScope, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, AxisSelection.Left, -1,
                    9, 0, 20000));
            }
            // Frequency samples are read as uint from channel 3 and are offset by frequencyMin, so
            // the plotted window spans twice the tuning range, centred on it.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", frequencyMin, frequencyScope, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, AxisSelection.Left, 0,
                12, 0, 100000));
            // Debug-only channels are added only in ALTEVEL mode. The two extra entries reuse the
            // gamma getters (channels 4 and 5) as their data source.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // In this mode the gamma channels use the debug variable type, which takes extra
                // leading arguments beyond those of the plain FastDAQVariable.
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0,
                    -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4,
                    0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Power Control DAC", "DAC Counts", true, 1, 0, 0, 6, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4,
                    9, 0, 10000));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Power", "Watts", true, 2, 0, 0, 9, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, 0,
                    12, 0, 100000));
            }
            else
            {
                // Outside that mode only the two gamma channels are added, using the plain
                // variable type, so the list ends after five entries.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, AxisSelection.Right, -4, 0,
                    -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, AxisSelection.Right, -4,
                    0, -2, 2));
            }
        }

        // Reads channel 1 through GetFastDAQData; the page and maxPage arguments are passed
        // straight through for the caller's paging loop.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);
            // The conversion runs only after a successful read, so on a non-zero result the buffer
            // is returned exactly as GetFastDAQData left it.
            if (retVal == 0 && Features.HALO)
            {
                // Walks the buffer in 4-byte words and overwrites each uint with the float bytes
                // of the same value divided by 10, in place. A raw 12345 becomes 1234.5f, so the
                // buffer length stays the same but its meaning changes from uint to float.
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, i) / 10f), 0, data, i, 4);
                }
            }
            return retVal;
        }

        // Identical to the forward-power getter except that it reads channel 2; the same HALO
        // rescaling applies in place.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(2, page, ref data, ref maxPage);
            if (retVal == 0 && Features.HALO)
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes(BitConverter.ToUInt32(data, i) / 10f), 0, data, i, 4);
                }
            }
            return retVal;
        }

        // Channel 3 is passed through unchanged; its uint samples match the kHz axis set up for
        // it.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channel 4 is returned as-is. Besides the gamma real entry, the Power Control DAC debug
        // entry also reads through this getter.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Channel 5 is returned as-is. Besides the gamma imaginary entry, the DC Power debug entry
        // also reads through this getter.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        #region ILogging Members

        // Returns the backing list itself rather than a copy, so any change a caller makes to it
        // is seen by every later reader.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get { return timeBases; }
        }

        // Like TimeBases, this hands out the shared list instance held in the loggingEvents field.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get { return loggingEvents; }
        }
        #endregion

        #region IControlMode Members

        // Command 14 with a single mode byte; unlike SetRegulationMode, no cached property is
        // updated on success.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)14);
            cmd.WriteByte(mode);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region IPowerOnOff Members

        // Command 1 has no payload. On is the same shape with command 2.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)1);
            return Comm.Execute(cmd, true);
        }

        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)2);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region IRegulationModeMultiLevelPulsing Members

        // Command 3 with only the mode byte. On a 0 result the mode is cached in RegulationMode,
        // which the state-aware overload also writes for any state other than 0.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)3);
            cmd.WriteByte(mode);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                RegulationMode = mode;
            }
            return retVal;
        }

        // The device's state selector runs opposite to the caller's state: state 0 sends 2, state
        // 1 sends 1, and any other value sends 0. For example, SetRegulationMode(0, 5) sends the
        // bytes 2 and 5.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)3);
            if (state == 0)
                cmd.WriteByte(2);
            else if (state == 1)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);
            cmd.WriteByte(mode);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                // Only state 0 has its own cache. States 1, 2 and any other value all overwrite
                // RegulationMode, the same property the single-argument overload sets.
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode;
                }
            }
            return retVal;
        }
        #endregion

        #region PowerLimits
        // Command 4. On success, the limit becomes MaxPower, which SetupFastDAQVariables uses to
        // size the power scope the next time the channel list is built.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)4);
            cmd.WriteUShort(limit);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                MaxPower = limit;
            }
            return retVal;
        }

        // Command 5 with a 16-bit limit; ReflectedPowerLimit is changed only after the device
        // accepts it.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)5);
            cmd.WriteUShort(limit);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return retVal;
        }

        // Command 6. Nothing is cached here, unlike the forward and reflected limit setters.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)6);
            cmd.WriteUShort(limit);
            return Comm.Execute(cmd, true);
        }

        // The command is built before asking the user, but it is sent only after a Yes or No
        // answer. Yes writes 1 and No writes 0 as a 16-bit value.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)7);
            DialogResult response = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            // Cancel, or any other answer, returns 0 without sending anything, so callers get the
            // same code as a successful reset.
            if (response == DialogResult.Yes)
                cmd.WriteShort(1);
            else if (response == DialogResult.No)
                cmd.WriteShort(0);
            else
                return 0;

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                // OnResetting is raised, and the success message shown, only after the device
                // reports success.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return retVal;
        }
        #endregion

        #region ISetpoint Members

        // Command 8 with only a 16-bit setpoint and no state selector byte.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)8);
            cmd.WriteUShort(setpoint);
            return Comm.Execute(cmd, true);
        }

        // Same command 8, but a selector byte comes first: state 0 sends 3, state 1 sends 2, and
        // any other value sends 1. The setpoint follows as 32 bits, so SetSetpoint(1, 500) sends 2
        // followed by 500 as a uint.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)8);
            if (state == 0)
                cmd.WriteByte(3);
            else if (state == 1)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteUInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region IExternalReadbackBias Members

        // Command 9 carries the value followed by a zero byte. MaxExternalLimit is updated only
        // after a 0 result.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                MaxExternalLimit = value;
            }
            return retVal;
        }
        #endregion

        #region IRecipeOperation Members
        #region IEditRecipeDualPulsingFinalOutputFreqDutyDefault Members
        // Every recipe setter uses command 21 with a four-byte header: recipe, section, step and
        // parameter index, followed by a 32-bit value. Recipe-level settings use section 0 and
        // step 0, and parameter 0 is the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);
            return Comm.Execute(cmd, true);
        }

        // Recipe-level parameter 1 holds the number of iterations.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);
            return Comm.Execute(cmd, true);
        }

        // Recipe-level parameter 2 holds the final output state.
        public virtual int SetRecipeFinalOutputState(byte recipe, int outputState)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteInt(outputState);
            return Comm.Execute(cmd, true);
        }

        // Recipe-level parameter 3 with the fixed value 1 asks the device to reset this recipe's
        // parameters to their defaults; there is no caller-supplied value.
        public virtual int SetRecipeParamsToDefault(byte recipe)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteInt(1);
            return Comm.Execute(cmd, true);
        }

        // Step-level settings use section 1 with the step index in the third header byte.
        // Parameter 0 is the step type.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 1 is the duration, sent as a 32-bit int.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);
            cmd.WriteInt(duration);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 2 is the setpoint. Without a state argument, section 1 is always sent.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // In the state-aware overloads, state 0 selects section 2 and every other state selects
        // section 1. So state 1 produces the same bytes as the overload without a state argument.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 3 is the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        // Same ramp-mode parameter 3, with section 2 used for state 0 and section 1 for any other
        // state.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 4 is the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        // Ramp rate parameter 4, with section chosen by state as in the other state-aware
        // overloads.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 5 is the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        // Frequency mode parameter 5; state 0 goes to section 2 and any other state to section 1.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        // Step parameter 6 is the step frequency, sent as a 32-bit int.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Frequency parameter 6 with the state-selected section; state 1 produces the same bytes
        // as the single-state overload.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            if (state == 0)
                cmd.WriteByte(2);
            else
                cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Pulse frequency is parameter 9. There is no state-aware overload, so it always uses
        // section 1.
        public virtual int SetRecipeStepPulseFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(9);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Pulse duty cycle is parameter 10, also always in section 1.
        public virtual int SetRecipeStepPulseDutyCycle(byte recipe, byte step, int dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(10);
            cmd.WriteInt(dutyCycle);
            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion

        #region ISlaveDualPulsing Members

        // Command 26 carries a 16-bit subcommand, then a 16-bit value and a 16-bit zero.
        // Subcommand 1 sets the master/slave mode, and this is the only setter in the group that
        // caches its value, only after a 0 result.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return retVal;
        }

        // Subcommand 2 uses the same three-word layout, with the on/off value in the middle.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 4 sends the delay as one 32-bit value in place of the 16-bit value and zero,
        // so the payload is still six bytes.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 5 uses the standard layout of value plus zero word.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 6 is written as an unsigned short, which gives the same two bytes as a short
        // for this value.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 7. Convert.ToUInt16 turns true into 1 and false into 0 before the trailing
        // zero word.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)26);
            cmd.WriteUShort(7);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);
            return Comm.Execute(cmd, true);
        }
        #endregion
    }
}
