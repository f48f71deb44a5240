/*
 * Builds the list of channels that the fast data-acquisition plot shows, and supplies one reader
 * per channel that pulls paged sample data from the device. It also holds a long run of setters
 * that send commands to the device. Each setter creates an AEBusCmdData with a command number,
 * writes its payload fields in a fixed order and runs it through Comm.Execute. A zero return is
 * treated as success, and only then do some setters copy the sent value into a cached property
 * such as MaxPower or RegulationMode. Recipe setters all share command 21, and pulsing setters all
 * share command 26, with the leading payload fields selecting which item is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Statistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Configuration.SyncTech;

namespace VFP.Devices
{
    partial class Device_7434743_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo,
        IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, 
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, 
        IExtendedPINReadOnly, IArcConfiguration, IArcConfigurationCustom, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1,
        IPulseMeasurementDelaysFreqMode, IPulsingCapabilities, IMeasuredPulsingParametersPsyncBurstOutputDelays, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime, IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep, IModelBasedMultiLevelPulsingSteadyStateThreshold, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, ITuningDelayEvent, IPSyncInMultiplier,
        IUserReadbackFilterConfig, IUserCardLowScale, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IIMDControl, IDeviceConfig, ISyncTech,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQDebug, IFastDAQ, IPINEdit, IExtendedPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData,
        IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
        IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState,
        IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
        IBuckLEM, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing,
        ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {

        // Rebuilds FastDAQVariables from scratch on each call, so the axis scaling reflects
        // MaxPower, MinFrequency and MaxFrequency as they are at that moment. A later change to
        // those properties reaches the plot only after this runs again.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first keeps repeated calls from adding duplicate channels.
            FastDAQVariables.Clear();
            // Picks the first scope level from 0 to 19 whose value times ten reaches 120% of
            // MaxPower. For example, with MaxPower 1000 the loop stops at the first index where
            // ScopeLevelToValue(index) * 10 >= 1200. If no level qualifies, the index ends at 20.
            int powerScalingIndex = 0;
            for (; powerScalingIndex < 20; ++powerScalingIndex)
                if (ScopeTools.ScopeLevelToValue(powerScalingIndex) * 10 >= MaxPower * 1.2)
                    break;
            // Span of the frequency band, divided by 1000 to match the kHz unit of the Frequency
            // channel. This uses unsigned integer division, so any remainder below 1000 is
            // dropped.
            uint range = (MaxFrequency - MinFrequency) / 1000;
            // Axis offset set half a span below the band minimum, so the band sits near the middle
            // of a window twice its width. For example, MinFrequency 12,880,000 and MaxFrequency
            // 14,240,000 give range 1360 and minTemp 12880 - 680 = 12200.
            uint minTemp = MinFrequency / 1000 - range / 2;
            // Same search as the power scale, but the target is twice the band span. With range
            // 1360, it stops at the first level whose value times ten is at least 2720.
            int freqScaleIndex = 0;
            for (; freqScaleIndex < 20; ++freqScaleIndex)
                if (ScopeTools.ScopeLevelToValue(freqScaleIndex) * 10 >= range * 2)
                    break;

            // On HALO units the power channels are declared as float, because
            // GetForwardPowerFastDAQ and GetReflectedPowerFastDAQ rewrite the raw words into
            // floats there. Elsewhere the raw values are plotted as uint.
            if (Features.HALO)
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScalingIndex, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue,
                    AxisSelection.Left, 0, 9, 0, 20000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScalingIndex, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod,
                    AxisSelection.Left, 0, 9, 0, 20000));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", 0, powerScalingIndex, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue,
                    AxisSelection.Left, -1, 9, 0, 20000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", 0, powerScalingIndex, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod,
                    AxisSelection.Left, -1, 9, 0, 20000));
            }
            // The frequency channel uses the offset and scale index computed above, not fixed
            // values like the power channels.
            FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", minTemp, freqScaleIndex, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen,
                AxisSelection.Left, 0, 12, 0, 100000));
            // AE mode gets four debug channels on the right axis, with the gamma pair placed
            // before the two additional entries. Every other mode gets just the two gamma channels
            // as plain variables.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Real", "", false, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet,
                    AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Gamma Imaginary", "", false, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed,
                    AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("Power Control DAC", "", true, 1, 0, -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet,
                    AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQDebugVariable("DC Power", "", true, 2, 0, -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed,
                    AxisSelection.Right, -4, 0, -2, 2));
            }
            else
            {
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet,
                    AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed,
                    AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Reads channel 1 through GetFastDAQData. The page and maxPage arguments are passed
        // straight through, so paging is handled entirely by that call. The HALO conversion runs
        // only when the read returned 0; on failure the buffer is handed back untouched.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref Byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);
            // Rewrites the buffer in place, one 4-byte word at a time. Each unsigned value is
            // divided by 10 and stored back as a float, so raw 12345 becomes 1234.5f. The buffer
            // length must be a multiple of 4, because a trailing partial word would make
            // BitConverter.ToUInt32 throw.
            if (retVal == 0 && Features.HALO)
                for (int n = 0; n < data.Length; n += 4)
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, n) / 10), 0, data, n, 4);
            return retVal;
        }

        // Same as GetForwardPowerFastDAQ but for channel 2. It applies the same divide-by-ten
        // float conversion on HALO units, which matches the float type given to this channel in
        // SetupFastDAQVariables.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref Byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(2, page, ref data, ref maxPage);
            if (retVal == 0 && Features.HALO)
                for (int n = 0; n < data.Length; n += 4)
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, n) / 10), 0, data, n, 4);
            return retVal;
        }

        // Channel 3 is returned raw, which matches the uint type declared for the Frequency
        // variable.
        public virtual int GetFrequencyFastDAQ(ushort page, ref Byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channel 4, returned with no conversion. The caller receives the device bytes exactly as
        // GetFastDAQData filled them.
        public virtual int GetGammaRealFastDAQ(ushort page, ref Byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Channel 5, returned with no conversion, like channel 4.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref Byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        // Returns the list field itself rather than a copy, so a caller that changes the list
        // changes what this device reports.
        public virtual List<Tuple<byte, String>> TimeBases { get { return timeBases; } }
        // Like TimeBases, this hands out the underlying list, so any change a caller makes is
        // visible to every other reader.
        public virtual List<Tuple<string, byte>> LoggingEvents { get { return loggingEvents; } }

        // Command 1 carries no payload. The result of Comm.Execute is passed back unchanged.
        public virtual int Off()
        {
            AEBusCmdData cmd = new AEBusCmdData(1);
            return Comm.Execute(cmd, true);
        }

        // Command 2 carries no payload, mirroring Off.
        public virtual int On()
        {
            AEBusCmdData cmd = new AEBusCmdData(2);
            return Comm.Execute(cmd, true);
        }

        // The cached RegulationMode is updated only after the device accepts the command, so the
        // cache never holds a value that failed to send.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);
            cmd.WriteByte(mode);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.RegulationMode = mode;
            return retVal;
        }

        // Sends command 3 with a state selector byte in front of the mode. State 0 sends 2, state
        // 1 sends 1 and any other state sends 0, so state 1 with mode 5 sends bytes 1, 5. On
        // success, state 0 updates State0RegulationMode and every other state, including 2 and
        // above, updates RegulationMode.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(3);
            if (state == 0) cmd.WriteByte(2);
            else if (state == 1) cmd.WriteByte(1);
            else cmd.WriteByte(0);
            cmd.WriteByte(mode);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                if (state == 0) this.State0RegulationMode = mode;
                else this.RegulationMode = mode;
            return retVal;
        }

        // On success the limit is stored in MaxPower, which SetupFastDAQVariables also uses to
        // scale the power axis.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(4);
            cmd.WriteUShort(limit);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.MaxPower = limit;
            return retVal;
        }

        // Sends command 5 with the limit as a ushort. On success the limit is cached in
        // ReflectedPowerLimit.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(5);
            cmd.WriteUShort(limit);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.ReflectedPowerLimit = limit;
            return retVal;
        }

        // Sends command 6 with the limit as a ushort. Unlike the other limit setters, nothing is
        // cached on success.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(6);
            cmd.WriteUShort(limit);

            return Comm.Execute(cmd, true);
        }

        // Asks whether network settings should be restored as well. Yes sends 1 and No sends 0.
        // Cancel, or any other dialog result, returns 0 without sending anything, so callers
        // cannot tell a cancel from a success by the return value. After a successful send,
        // OnResetting runs before the confirmation box is shown.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(7);
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);
            if (result == DialogResult.Yes)
                cmd.WriteShort(1);
            else if (result == DialogResult.No)
                cmd.WriteShort(0);
            else return 0;

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
            {
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return retVal;
        }

        // Sends command 8 with a 16-bit setpoint and no state selector.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            cmd.WriteUShort(setpoint);

            return Comm.Execute(cmd, true);
        }

        // Shares command 8 with the single-value form, but adds a selector byte first and widens
        // the setpoint to 32 bits. State 0 sends 3, state 1 sends 2 and any other state sends 1.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(8);
            if (state == 0) cmd.WriteByte(3);
            else if (state == 1) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteUInt(setpoint);

            return Comm.Execute(cmd, true);
        }

        // Sends command 9 with the value followed by a trailing zero byte. On success the value is
        // cached in MaxExternalLimit.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(9);
            cmd.WriteUShort(value);
            cmd.WriteByte(0);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.MaxExternalLimit = value;
            return retVal;
        }

        // Sends command 14 with a single mode byte, and nothing is cached.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(14);
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        // Every recipe setter sends command 21 with four header bytes and then a 32-bit value. The
        // bytes are the recipe number, a level byte, a step index and a parameter index. A level
        // byte of 0 addresses the whole recipe, with step 0, and parameter 0 sets the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteInt(NumSteps);
            return Comm.Execute(cmd, true);
        }

        // Recipe-level header as in SetRecipeNumSteps, but parameter index 1 selects the iteration
        // count.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteInt(iterations);
            return Comm.Execute(cmd, true);
        }

        // Step-level writes use 1 as the level byte, followed by the step number. Parameter index
        // 0 here is the step type.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(0);
            cmd.WriteInt(stepType);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 1 at step level is the duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(1);
            cmd.WriteInt(duration);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 2 at step level is the setpoint. This form always writes level byte 1.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // State overloads swap the level byte: state 0 sends 2 and any other state sends 1, which
        // is the byte the single-state form always uses. For example, recipe 3, step 5, state 0
        // and setpoint 100 send bytes 3, 2, 5, 2 and then 100.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(2);
            cmd.WriteInt(setpoint);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 3 at step level is the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        // Same level-byte selection as the state form of SetRecipeStepSetpoint, here with
        // parameter index 3.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(3);
            cmd.WriteInt(rampMode);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 4 at step level is the ramp rate. For example, recipe 3, step 5 and rate
        // 100 send bytes 3, 1, 5, 4 and then 100.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        // State 0 sends level byte 2 and any other state sends 1, followed by parameter index 4.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(4);
            cmd.WriteInt(rampRate);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 5 at step level is the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        // Same level-byte rule as the other state overloads, here with parameter index 5.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(5);
            cmd.WriteInt(freqMode);
            return Comm.Execute(cmd, true);
        }

        // Parameter index 6 at step level is the frequency, the highest step-level index used
        // here.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // State 0 sends level byte 2 and any other state sends 1, followed by parameter index 6.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(21);
            cmd.WriteByte(recipe);
            if (state == 0) cmd.WriteByte(2);
            else cmd.WriteByte(1);
            cmd.WriteByte(step);
            cmd.WriteByte(6);
            cmd.WriteInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // Pulsing setters send command 26 with a 16-bit subcommand first. Subcommand 1 is
        // master/slave mode. Setters with a ushort value follow it with a zero short, while the
        // uint setters (subcommands 4, 9 and 19) write no trailing zero. On success the mode is
        // cached in PulseMasterSlaveMode.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.PulseMasterSlaveMode = mode;
            return retVal;
        }

        // Subcommand 2 with the on/off value and a zero short, and nothing is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(2);
            cmd.WriteUShort(onOff);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 4 carries a 32-bit delay and no trailing zero short.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(4);
            cmd.WriteUInt(delay);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 5, laid out like the other 16-bit pulsing values.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(5);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 6. It writes the subcommand as a ushort rather than a short, with the same
        // small value.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(6);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 7. Convert.ToUInt16 maps true to 1 and false to 0.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(7);
            cmd.WriteUShort(Convert.ToUInt16(enabled));
            cmd.WriteShort(0);

            return Comm.Execute(cmd, true);
        }

        // Subcommand 8. On success the mode is cached in PulseArcMode.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(8);
            cmd.WriteUShort(mode);
            cmd.WriteShort(0);

            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0)
                this.PulseArcMode = mode;
            return retVal;
        }

        // Subcommand 9 with a 32-bit time and no trailing zero short.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        // State 0 selects subcommand 19 and any other state selects 9, the one the single-argument
        // form always sends.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            if (state == 0) cmd.WriteShort(19);
            else cmd.WriteShort(9);
            cmd.WriteUInt(time);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 10, with the mode followed by a zero written as a ushort.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(26);
            cmd.WriteUShort(10);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }
    }
}
