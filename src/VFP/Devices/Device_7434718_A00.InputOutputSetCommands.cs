/*
 * Translates generator operations into bus commands and sets up the fast-capture channels. Each
 * setter builds an AEBusCmdData around a command byte, appends its payload fields in a fixed order
 * and sends it through Comm.Execute(busCmd, true). Several setters store the sent value in a
 * property, but only when Execute returns 0, so those properties track values the device accepted.
 * Recipe writes share command 0x15 and pulsing writes share 0x1A, each with a small header that
 * selects the field. Overloads that take a state turn it into a selector value placed ahead of the
 * data. The FastDAQ part registers five capture channels. Their getters pull pages by channel
 * index, and on HALO units the two power channels are rescaled to float.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using System.Windows.Forms.DataVisualization.Charting;
using VFP.Forms.FastDAQ;
using VFP.Forms.AutoRun;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.TuningLog;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Configuration.SyncTech;
using System.Xml.Serialization;
using System.Drawing;

namespace VFP.Devices
{
    partial class Device_7434718_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, 
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing,
        IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode,
        IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
        IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime,
        IUnlockedFaultLatchState, IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData,
        IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor,
        IRFControlThermistor, IRegisterEditor, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
        ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile,
        IEasyButton, IAutoRunDualPulsing, IAutoRun
    {

        #region FastDAQ
        // Rebuilds the capture channel list. Axis levels are derived from the current MaxPower and
        // frequency limits, so a later limit change only shows up after this runs again.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first keeps repeated setups from adding the five channels twice.
            FastDAQVariables.Clear();


            // powerLevel is declared outside the loop so the level found by the break outlives it.
            // If no level from 0 to 19 reaches twice MaxPower once multiplied by 10, the loop
            // exits with powerLevel at 20.
            int powerLevel = 0;
            for (; powerLevel < 20; powerLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(powerLevel) * 10 >= (MaxPower * 2))
                    break;
            }

            int freqLevel;
            // Limits are divided by 1000 to match the channel's "kHz" unit. For example,
            // MinFrequency 1800000 and MaxFrequency 2200000 give freqRange 400.
            uint freqRange = (MaxFrequency - MinFrequency) / 1000;
            // Puts the axis offset half a range below the minimum. With the numbers above that is
            // 1800 - 400 / 2 = 1600. This is unsigned arithmetic throughout.
            uint MinOffsetFrequency = (MinFrequency / 1000) - (freqRange) / 2;
            // Picks the first level from 0 to 19 whose value times 10 covers twice freqRange, the
            // same rule as for power. It ends at 20 if none does.
            for (freqLevel = 0; freqLevel < 20; freqLevel++)
            {
                if (ScopeTools.ScopeLevelToValue(freqLevel) * 10 >= (freqRange * 2))
                    break;
            }

            // The branches differ only in the power channels' data type and in the trailing
            // numeric arguments of the power and gamma entries. The frequency entry is identical
            // in both.
            if (Features.HALO)
            {
                // Declared as float because on HALO units GetForwardPowerFastDAQ rewrites the raw
                // words as floats before the chart reads them.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerLevel, GetForwardPowerFastDAQ, typeof(float), Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerLevel, GetReflectedPowerFastDAQ, typeof(float), Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", MinOffsetFrequency, freqLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // Declared as uint because without HALO the power getters hand the raw words
                // through unchanged.
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Forward Power", "Watts", 0, powerLevel, GetForwardPowerFastDAQ, typeof(uint), Color.DarkBlue, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Reflected Power", "Watts", 0, powerLevel, GetReflectedPowerFastDAQ, typeof(uint), Color.DarkGoldenrod, Forms.FastDAQ.AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Frequency", "kHz", MinOffsetFrequency, freqLevel, GetFrequencyFastDAQ, typeof(uint), Color.DarkGreen, Forms.FastDAQ.AxisSelection.Left, 0, 12, 0, 100000));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Real", "", -1, -2, GetGammaRealFastDAQ, typeof(float), Color.DarkViolet, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new Forms.FastDAQ.FastDAQVariable("Gamma Imaginary", "", -1, -2, GetGammaImaginaryFastDAQ, typeof(float), Color.DarkRed, Forms.FastDAQ.AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Fetches one page of capture channel 1. The return value and maxPage come straight from
        // GetFastDAQData, and any conversion happens only after a zero (success) result.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(1, page, ref data, ref maxPage);


            if ((retVal == 0) && (Features.HALO))
            {
                // Walks the buffer in 4-byte words and rewrites each one in place. A buffer whose
                // length is not a multiple of four makes BitConverter.ToUInt32 throw on the last
                // partial word.
                for (int i = 0; i < data.Length; i += 4)
                {
                    // Reads the word as an unsigned count, divides by 10 and writes the float's
                    // bytes back over it. For example, a raw 12345 becomes 1234.5F, which matches
                    // the float type registered for HALO.
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10F), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Same as the forward power getter but for capture channel 2. On HALO units success
        // triggers the identical in-place divide-by-10 float conversion.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int retVal = GetFastDAQData(2, page, ref data, ref maxPage);

            // The conversion is skipped on failure, so a failed read leaves the buffer exactly as
            // GetFastDAQData left it.
            if ((retVal == 0) && (Features.HALO))
            {
                for (int i = 0; i < data.Length; i += 4)
                {
                    Array.Copy(BitConverter.GetBytes((float)BitConverter.ToUInt32(data, i) / 10F), 0, data, i, 4);
                }
            }

            return retVal;
        }

        // Channel 3 is returned without conversion, which matches the uint type registered for
        // frequency in both branches.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channel 4 bytes are passed through untouched to the float-typed Gamma Real entry.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Channel 5 bytes are passed through untouched to the float-typed Gamma Imaginary entry.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }
        #endregion

        #region Device_7434718_A00 Specific Private Fields 
        // Returns the timeBases list itself rather than a copy, so a caller that edits the list
        // changes what every later reader sees.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get
            {
                return timeBases;
            }
        }


        // Like TimeBases, this hands out the shared loggingEvents list by reference.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get
            {
                return loggingEvents;
            }
        }

        #endregion


        // Command 0x01 with no payload. The Execute result is returned as is and no cached state
        // changes.
        public virtual int Off()
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x01);
            return Comm.Execute(busCmd, true);
        }

        // Command 0x02 with no payload. As with Off, nothing local is updated on success.
        public virtual int On()
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x02);
            return Comm.Execute(busCmd, true);
        }

        // Sends the mode as one byte. RegulationMode is written only on a zero result, so a
        // rejected mode leaves the cached value untouched.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x03);
            busCmd.WriteByte(mode);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                RegulationMode = mode;
            }
            return retVal;
        }

        // Puts a selector byte ahead of the mode: state 0 sends 0x02, state 1 sends 0x01, and any
        // other state sends 0x00.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x03);

            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else if (state == 1)
            {
                busCmd.WriteByte(0x01);
            }
            else
            {
                busCmd.WriteByte(0x00);
            }
            busCmd.WriteByte(mode);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                // On success, state 0 updates State0RegulationMode and every other state updates
                // RegulationMode. That includes unrecognised states that sent selector 0x00.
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

        // Sends the limit as a 16-bit value. On success it becomes MaxPower, which also sets the
        // power axis level the next time SetupFastDAQVariables runs.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x04);
            busCmd.WriteUShort(limit);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                MaxPower = limit;
            }
            return retVal;
        }

        // Command 0x05 with a 16-bit limit. ReflectedPowerLimit is updated only when the device
        // accepts it.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x05);
            busCmd.WriteUShort(limit);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return retVal;
        }

        // Command 0x06 with a 16-bit limit. Nothing is cached, so a local property does not
        // reflect this limit after the call.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x06);
            busCmd.WriteUShort(limit);
            return Comm.Execute(busCmd, true);
        }

        // Asks the user before sending command 0x07. The Yes/No answer to the network-settings
        // prompt becomes a 16-bit flag in the payload.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x07);
            DialogResult res = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel, MessageBoxIcon.None);

            if (res == DialogResult.Yes)
            {
                busCmd.WriteShort(0x0001);
            }
            else if (res == DialogResult.No)
            {
                busCmd.WriteShort(0x0000);
            }
            else
            {
                // Cancel or closing the dialog returns 0 without sending anything, so callers see
                // the same value as a successful restore.
                return 0;
            }

            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                // OnResetting runs before the success message box, so its handlers run before the
                // user is shown the confirmation.
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK, MessageBoxIcon.None);
            }
            return retVal;
        }

        // Command 0x08 with a 16-bit setpoint. The state overload below uses the same command with
        // a selector and a 32-bit value.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x08);
            busCmd.WriteUShort(setpoint);
            return Comm.Execute(busCmd, true);
        }

        // Selector mapping: state 0 sends 0x03, state 1 sends 0x02, and any other state sends
        // 0x01. The setpoint then follows as 32 bits rather than the 16 bits of the
        // single-argument overload.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x08);

            if (state == 0)
            {
                busCmd.WriteByte(0x03);
            }
            else if (state == 1)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }

            busCmd.WriteUInt(setpoint);
            return Comm.Execute(busCmd, true);
        }

        // Sends the 16-bit value followed by a zero byte. MaxExternalLimit is cached only after a
        // zero result.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x09);
            busCmd.WriteUShort(value);
            busCmd.WriteByte(0x00);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                MaxExternalLimit = value;
            }

            return retVal;
        }

        // Command 0x0E with the mode as a single byte. No local mode property is updated here.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x0E);
            busCmd.WriteByte(mode);
            return Comm.Execute(busCmd, true);
        }
        
        // Recipe frames for command 0x15 are: recipe number, data type, step or index byte, field
        // byte, then a 32-bit value. For the step count the index and field bytes are both 0.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.NumSteps);
            busCmd.WriteByte(0x00);
            busCmd.WriteByte(0x00);
            busCmd.WriteInt(NumSteps);
            
            return Comm.Execute(busCmd, true);
        }

        // Uses the same NumSteps data type as SetRecipeNumSteps. Only the fourth byte differs,
        // 0x01 here instead of 0x00.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.NumSteps);
            busCmd.WriteByte(0x00);
            busCmd.WriteByte(0x01);
            busCmd.WriteInt(iterations);

            return Comm.Execute(busCmd, true);
        }
        // The step variant puts RecipeDataType.Step in the second slot, the step number in the
        // third and the field selector in the fourth.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.StepType);
            busCmd.WriteInt(stepType);

            return Comm.Execute(busCmd, true);
        }
        // Same step frame as SetRecipeStepType, with the field byte selecting Duration.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.Duration);
            busCmd.WriteInt(duration);

            return Comm.Execute(busCmd, true);
        }
        // Same step frame, with the field byte selecting Setpoint.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.Setpoint);
            busCmd.WriteInt(setpoint);

            return Comm.Execute(busCmd, true);
        }

        // The state overloads put a state selector where RecipeDataType normally goes: state 0
        // sends 0x02 and any other state sends 0x01. The remaining bytes match the plain overload.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.Setpoint);
            busCmd.WriteInt(setpoint);

            return Comm.Execute(busCmd, true);
        }

        // Step frame with the field byte selecting RampMode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.RampMode);
            busCmd.WriteInt(rampMode);

            return Comm.Execute(busCmd, true);
        }

        // The state selector replaces the data-type byte as in the setpoint overload: 0x02 for
        // state 0, otherwise 0x01.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.RampMode);
            busCmd.WriteInt(rampMode);

            return Comm.Execute(busCmd, true);
        }

        // Step frame with the field byte selecting RampRate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.RampRate);
            busCmd.WriteInt(rampRate);

            return Comm.Execute(busCmd, true);
        }

        // Same state-to-selector mapping as the other recipe state overloads, applied to the ramp
        // rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.RampRate);
            busCmd.WriteInt(rampRate);

            return Comm.Execute(busCmd, true);
        }

        // Step frame with the field byte selecting FreqMode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.FreqMode);
            busCmd.WriteInt(freqMode);

            return Comm.Execute(busCmd, true);
        }

        // The state selector takes the data-type slot: 0x02 for state 0, 0x01 for any other state.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.FreqMode);
            busCmd.WriteInt(freqMode);

            return Comm.Execute(busCmd, true);
        }

        // Step frame with the field byte selecting Frequency.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            busCmd.WriteByte((byte)RecipeDataType.Step);
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.Frequency);
            busCmd.WriteInt(frequency);

            return Comm.Execute(busCmd, true);
        }
        // Same state mapping as the other recipe overloads. The frequency goes out as a signed
        // 32-bit value.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x15);
            busCmd.WriteByte(recipe);
            if (state == 0)
            {
                busCmd.WriteByte(0x02);
            }
            else
            {
                busCmd.WriteByte(0x01);
            }
            busCmd.WriteByte(step);
            busCmd.WriteByte((byte)RecipeStepData.Frequency);
            busCmd.WriteInt(frequency);

            return Comm.Execute(busCmd, true);
        }

        #region Pulsing

        // Pulsing frames for command 0x1A start with a 16-bit sub-command. It is followed either
        // by a 16-bit value plus a 16-bit zero, or by one 32-bit value, so both layouts are the
        // same width. Here sub-command 0x0001 caches PulseMasterSlaveMode on success.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0001);
            busCmd.WriteUShort(mode);
            busCmd.WriteShort(0x0000);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return retVal;
        }

        // Sub-command 0x0002 with the flag padded by a 16-bit zero. Nothing is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0002);
            busCmd.WriteUShort(onOff);
            busCmd.WriteShort(0x0000);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x0004 carries the delay as a full 32-bit value, so no padding follows.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0004);
            busCmd.WriteUInt(delay);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x0005 with the mode and a zero pad.
        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0005);
            busCmd.WriteUShort(mode);
            busCmd.WriteShort(0x0000);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x0006. It is written with WriteUShort here but fills the same slot as the
        // WriteShort sub-commands.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteUShort(0x6);
            busCmd.WriteUShort(mode);
            busCmd.WriteShort(0x0000);
            return Comm.Execute(busCmd, true);
        }

        // Convert.ToUInt16 maps true to 1 and false to 0 for sub-command 0x0007.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteUShort(0x7);
            busCmd.WriteUShort(Convert.ToUInt16(enabled));
            busCmd.WriteShort(0x0000);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x0008. PulseArcMode is updated only after the device accepts the mode.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0008);
            busCmd.WriteUShort(mode);
            busCmd.WriteShort(0x0000);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == 0)
            {
                PulseArcMode = mode;
            }
            return retVal;
        }

        // Sub-command 0x0009 with a 32-bit time.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteShort(0x0009);
            busCmd.WriteUInt(time);

            return Comm.Execute(busCmd, true);
        }

        // State 0 selects sub-command 0x0013, and every other state selects 0x0009. That makes
        // non-zero states behave exactly like the single-argument overload.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);

            if (state == 0)
            {
                busCmd.WriteShort(0x0013);
            }
            else
            {
                busCmd.WriteShort(0x0009);
            }

            busCmd.WriteUInt(time);

            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x000A with the mode and a zero pad.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteUShort(0x000A);
            busCmd.WriteUShort(mode);
            busCmd.WriteUShort(0x0000);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x000B with the duty cycle as a 32-bit value.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteUShort(0x000B);
            busCmd.WriteUInt(cycle);
            return Comm.Execute(busCmd, true);
        }

        // State 0 selects sub-command 0x000D and any other state selects 0x000C. Both are followed
        // by the 32-bit delay.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            if (state == 0)
            {
                busCmd.WriteUShort(0x000D);
            }
            else
            {
                busCmd.WriteUShort(0x000C);
            }
            busCmd.WriteUInt(delay);
            return Comm.Execute(busCmd, true);
        }

        // Sub-command 0x0012 with the timeout and a zero pad.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1A);
            busCmd.WriteUShort(0x0012);
            busCmd.WriteUShort(timeout);
            busCmd.WriteUShort(0x0000);
            return Comm.Execute(busCmd, true);
        }
        #endregion

        // Command 0x1C with the recipe index as a 16-bit value.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1C);
            busCmd.WriteUShort(ActiveRecipe);
            return Comm.Execute(busCmd, true);
        }

        // Command 0x1F sends mode, up and down as three 16-bit values in that order.
        public virtual int SetRampParameters(ushort mode, ushort up, ushort down)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1F);
            busCmd.WriteUShort(mode);
            busCmd.WriteUShort(up);
            busCmd.WriteUShort(down);
            return Comm.Execute(busCmd, true);
        }

        // State 1 prefixes selector 0x01 and state 0 prefixes 0x04. Any other state writes no
        // selector, so the frame holds just mode, up and down, the same as the three-argument
        // overload.
        public virtual int SetRampParameters(int state, ushort mode, ushort up, ushort down)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1F);
            if (state == 1)
            {
                busCmd.WriteUShort(0x01);
            }
            else if (state == 0)
            {
                busCmd.WriteUShort(0x04);
            }
            busCmd.WriteUShort(mode);
            busCmd.WriteUShort(up);
            busCmd.WriteUShort(down);
            return Comm.Execute(busCmd, true);
        }

        // Uses selector 0x02 in the first slot of command 0x1F, followed by the mode. The two
        // trailing zeros fill the places where the ramp overloads put up and down.
        public virtual int SetRampMemoryMode(ushort mode)
        {
            AEBusCmdData busCmd = new AEBusCmdData(0x1F);
            busCmd.WriteUShort(0x02);
            busCmd.WriteUShort(mode);
            busCmd.WriteUShort(0x00);
            busCmd.WriteUShort(0x00);
            return Comm.Execute(busCmd, true);
        }
    }
}
