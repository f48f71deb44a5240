/*
 * Builds the list of Fast DAQ channels for this generator and sends single AE Bus set commands to
 * it. Each setter creates an AEBusCmdData with a command number, writes its arguments in wire
 * order, runs it through Comm.Execute and returns that status. Some setters also update a cached
 * property, and only when the status is 0. Recipe and pulsing settings each share one command
 * number and pick the parameter with leading selector fields. The Fast DAQ readers pass a channel
 * number to GetFastDAQData, and on HALO units the two power channels are rewritten in place from
 * tenth-unit integers to floats.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.SmithChart;
using VFP.Forms.FastDAQ;
using VFP.Forms.DataLogging;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.Fan;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7434726_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IExtendedPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParametersSimultaneousSend,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPSyncInMultiplier,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsingOffState,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersGammaAvgMask,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IConfigurableIgnitionMultiLevelPulsing,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostIPEMThermistor,
        IHalfBridgeMasterSlave,
        IAuxControlThermistor,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton,
        IConfigFile
    {
        // Rebuilds FastDAQVariables from the current MaxPower, MinFrequency and MaxFrequency, so
        // it must run again after those change. For example, SetUserPowerLimit updates MaxPower
        // but does not call this method.
        protected override void SetupFastDAQVariables()
        {
            // Clearing first lets repeated setup replace the channel list instead of adding the
            // five channels again.
            FastDAQVariables.Clear();

            // Searches scope levels 0 to 19 for the first one whose value times 10 reaches 120% of
            // MaxPower. If no level qualifies, the loop runs out and leaves the index at 20.
            int powerGraphLowerLimit = 0;
            for (; powerGraphLowerLimit < 20; powerGraphLowerLimit++)
            {
                // Worked example: with MaxPower 1000 the target is 1200, so the loop stops at the
                // first level where ScopeLevelToValue returns at least 120.
                if (ScopeTools.ScopeLevelToValue(powerGraphLowerLimit) * 10.0 >= MaxPower * 1.2)
                {
                    break;
                }
            }

            // The band and the lower graph limit use integer division by 1000, so any remainder
            // below 1000 is dropped before halving.
            int freqGraphUpperLimit = 0;
            uint freqBand = MaxFrequency - MinFrequency;
            // The lower frequency limit sits half a band below the minimum. Example: MinFrequency
            // 400000 and MaxFrequency 440000 give a band of 40000, and 40000 / 1000 = 40. Then 400
            // - 20 gives a limit of 380.
            uint freqGraphLimit = MinFrequency / 1000 - (freqBand / 1000) / 2;
            for (; freqGraphUpperLimit < 20; freqGraphUpperLimit++)
            {
                // Stops at the first scope level whose value times 10 covers twice the band. In
                // the example above that is 2 * 40 = 80, so the loop needs a level value of at
                // least 8. If none qualifies, the index ends at 20.
                if (ScopeTools.ScopeLevelToValue(freqGraphUpperLimit) * 10.0 >= (freqBand / 1000) * 2)
                {
                    break;
                }
            }

            // Only HALO units declare the power channels as float, because GetForwardPowerFastDAQ
            // and GetReflectedPowerFastDAQ convert those samples to floats on HALO. Elsewhere the
            // raw words stay uint, and the trailing numeric arguments differ between the two
            // branches.
            if (Features.HALO)
            {
                // Both power channels share the lower limit and the level found by the power
                // search, so they plot on the same left-axis scale.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", (double)0, powerGraphLowerLimit, GetForwardPowerFastDAQ, typeof(float),
                                                 Color.DarkBlue, AxisSelection.Left, 0, 9, 0, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", (double)0, powerGraphLowerLimit, GetReflectedPowerFastDAQ,
                                                 typeof(float), Color.DarkGoldenrod, AxisSelection.Left, 0, 9, 0, 10000));
                // Frequency is declared uint in both branches because GetFrequencyFastDAQ passes
                // channel 3 through without conversion.
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqGraphLimit, freqGraphUpperLimit, GetFrequencyFastDAQ, typeof(uint),
                                                 Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                // Both gamma channels use the right axis with the same fixed arguments,
                // independent of MaxPower or the frequency band.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", (double)-1, -2, GetGammaRealFastDAQ, typeof(float),
                                                 Color.DarkViolet, AxisSelection.Right, -6, -1, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", (double)-1, -2, GetGammaImaginaryFastDAQ, typeof(float),
                                                 Color.DarkRed, AxisSelection.Right, -6, -1, -2, 2));
            }
            else
            {
                // On units without HALO the power samples keep the device's uint words untouched,
                // so the declared type must stay uint.
                FastDAQVariables.Add(new FastDAQVariable("Forward Power", "Watts", (double)0, powerGraphLowerLimit, GetForwardPowerFastDAQ, typeof(uint),
                                                 Color.DarkBlue, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Reflected Power", "Watts", (double)0, powerGraphLowerLimit, GetReflectedPowerFastDAQ, typeof(uint),
                                                 Color.DarkGoldenrod, AxisSelection.Left, -1, 9, -5000, 10000));
                FastDAQVariables.Add(new FastDAQVariable("Frequency", "kHz", freqGraphLimit, freqGraphUpperLimit, GetFrequencyFastDAQ, typeof(uint),
                                                 Color.DarkGreen, AxisSelection.Left, 0, 12, 0, 100000));
                // The gamma settings here differ from the HALO branch only in the two trailing
                // axis pairs passed to FastDAQVariable.
                FastDAQVariables.Add(new FastDAQVariable("Gamma Real", "", (double)-1, -2, GetGammaRealFastDAQ, typeof(float),
                                                 Color.DarkViolet, AxisSelection.Right, -4, 0, -2, 2));
                FastDAQVariables.Add(new FastDAQVariable("Gamma Imaginary", "", (double)-1, -2, GetGammaImaginaryFastDAQ, typeof(float),
                                                 Color.DarkRed, AxisSelection.Right, -4, 0, -2, 2));
            }
        }

        // Reads one page of Fast DAQ channel 1 into data and updates maxPage through the ref
        // parameters. The status from GetFastDAQData is returned as is.
        public virtual int GetForwardPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int status = GetFastDAQData(1, page, ref data, ref maxPage);

            // The data is converted only after a successful read (status 0). On failure the buffer
            // goes back to the caller unchanged.
            if (status == 0)
            {
                // On HALO each 4-byte word holds power in tenths as an unsigned integer. It is
                // replaced in place by the float value. Example: raw 12345 becomes 1234.5f in the
                // same four bytes.
                if (Features.HALO)
                {
                    // The stride is sizeof(int), which is 4 and equals sizeof(float), so each
                    // float lands exactly over the word it came from. The buffer length must be a
                    // multiple of four, or BitConverter.ToUInt32 throws on the last partial word.
                    for (int i=0;i<data.Length;i+=sizeof(int))
                    {
                        // BitConverter reads and writes in the machine's byte order, so the float
                        // bytes use the same order as the integer they replace.
                        Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10.0f), 0, data, i, sizeof(float));
                    }
                }
            }

            return status;
        }

        // Same as the forward power reader but for channel 2. The HALO tenth-unit conversion must
        // stay in step with the float type declared for Reflected Power in SetupFastDAQVariables.
        public virtual int GetReflectedPowerFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            int status = GetFastDAQData(2, page, ref data, ref maxPage);

            if (status == 0)
            {
                if (Features.HALO)
                {
                    // Each 4-byte unsigned word in tenths is overwritten by its float equivalent.
                    // For example, 250 becomes 25.0f.
                    for (int i=0;i<data.Length;i+=sizeof(int))
                    {
                        Array.Copy(BitConverter.GetBytes(((float)BitConverter.ToUInt32(data, i)) / 10.0f), 0, data, i, sizeof(float));
                    }
                }
            }

            return status;
        }

        // Channel 3 is returned exactly as read, matching the uint type given to the Frequency
        // channel.
        public virtual int GetFrequencyFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(3, page, ref data, ref maxPage);
        }

        // Channel 4 bytes are passed through with no conversion. The Gamma Real channel is
        // declared float, so the device words are read as floats directly.
        public virtual int GetGammaRealFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(4, page, ref data, ref maxPage);
        }

        // Channel 5 bytes are also passed through unchanged and read as floats for Gamma
        // Imaginary.
        public virtual int GetGammaImaginaryFastDAQ(ushort page, ref byte[] data, ref ushort maxPage)
        {
            return GetFastDAQData(5, page, ref data, ref maxPage);
        }

        // Returns the backing list itself, so changes a caller makes to it are seen by every other
        // user of this property.
        public virtual List<Tuple<byte, string>> TimeBases
        {
            get { return timeBases; }
        }

        // Like TimeBases, this hands out the shared timeBases-style backing list rather than a
        // copy.
        public virtual List<Tuple<string, byte>> LoggingEvents
        {
            get { return loggingEvents; }
        }

        // Command 1 has no payload, and no cached state changes whatever the status.
        public virtual int Off()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x01);
            return Comm.Execute(cmdData);
        }

        // Command 2 has no payload. As with Off, only the status tells the caller whether it took
        // effect.
        public virtual int On()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x02);
            return Comm.Execute(cmdData);
        }

        // Command 3 with a single mode byte. RegulationMode is cached only on status 0, so the
        // cache never holds a value the unit rejected.
        public virtual int SetRegulationMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x03);
            cmdData.WriteByte(mode);
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                RegulationMode = mode;
            }
            return status;
        }

        // The state selector byte comes before the mode: state 0 sends 2, state 1 sends 1, and any
        // other state sends 0. Example: state 1 with mode 6 sends bytes 1 and 6.
        public virtual int SetRegulationMode(int state, byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x03);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(1);
            }
            else // Basic (ignore state)
            {
                cmdData.WriteByte(0);
            }
            cmdData.WriteByte(mode);
            int status = Comm.Execute(cmdData);
            // On success state 0 updates State0RegulationMode. Every other state, including the
            // basic case, updates RegulationMode.
            if (status == 0)
            {
                if (state == 0)
                {
                    State0RegulationMode = mode;
                }
                else
                {
                    RegulationMode = mode;
                }
            }
            return status;
        }

        // Command 4 with a ushort limit. On success MaxPower takes the new limit, which also
        // changes the power axis the next time SetupFastDAQVariables runs.
        public virtual int SetUserPowerLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x04);
            cmdData.WriteUShort(limit);
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                MaxPower = limit;
            }
            return status;
        }

        // Command 5 with a ushort limit. ReflectedPowerLimit is cached only when the unit accepts
        // it.
        public virtual int SetUserReflectedLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x05);
            cmdData.WriteUShort(limit);
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                ReflectedPowerLimit = limit;
            }
            return status;
        }

        // Command 6 with a ushort limit. Unlike the other limit setters, nothing is cached here.
        public virtual int SetUserExternalFeedbackLimit(ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x06);
            cmdData.WriteUShort(limit);
            return Comm.Execute(cmdData);
        }

        // Command 7 carries a short chosen from the user's answer to the network-settings prompt:
        // Yes sends 1 and No sends 0.
        public virtual int RestoreFactoryDefaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x07);
            DialogResult result = AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_NETWORK_SETTINGS, MessageButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                cmdData.WriteShort(1);
            }
            else if (result == DialogResult.No)
            {
                cmdData.WriteShort(0);
            }
            else
            {
                return 0;
            }
            // OnResetting runs only after the unit reports success, and the success message is
            // shown after it returns.
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                // Since it is just a reset command, we need to do everything ourself and not use base class
                OnResetting();
                AEMessageBox.Show(MessageStrings.RESTORE_FACTORY_SUCCESS, MessageButtons.OK);
            }
            return status;
        }

        // Command 8 with only a ushort setpoint and no state byte. The overload below sends a
        // different, wider payload.
        public virtual int SetSetpoint(ushort setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x08);
            cmdData.WriteUShort(setpoint);
            return Comm.Execute(cmdData);
        }

        // The state selector byte comes before a uint setpoint: state 0 sends 3, state 1 sends 2,
        // and any other state sends 1. Example: state 0 with setpoint 500 sends byte 3, then uint
        // 500.
        public virtual int SetSetpoint(int state, uint setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x08);
            if (state == 0)
            {
                cmdData.WriteByte(3);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(2);
            }
            else // Basic (ignore state)
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteUInt(setpoint);
            return Comm.Execute(cmdData);
        }

        // Command 9 writes the ushort value followed by a zero byte. MaxExternalLimit is cached
        // only on status 0.
        public virtual int SetMaxExternalFeedbackValue(ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x09);
            cmdData.WriteUShort(value);
            cmdData.WriteByte(0x00); //External Readback Bias for Max External functionality
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                MaxExternalLimit = value;
            }
            return status;
        }

        // Command 0x0E with one mode byte. No cached mode is updated.
        public virtual int SetControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x0E);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData);
        }

        // Recipe command 0x15 payload: recipe byte, level byte, step byte, parameter byte, then an
        // int value. Level 0 is recipe-wide with step 0, and parameter 0 sets the step count.
        public virtual int SetRecipeNumSteps(byte recipe, int NumSteps)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0); //step number (0 - N/A)
            cmdData.WriteByte(0);
            cmdData.WriteInt(NumSteps);
            return Comm.Execute(cmdData);
        }

        // Recipe-wide parameter 1 sets the iteration count, with the same zero level and zero step
        // bytes as SetRecipeNumSteps.
        public virtual int SetRecipeNumIterations(byte recipe, int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0); //step number (0 - N/A)
            cmdData.WriteByte(1);
            cmdData.WriteInt(iterations);
            return Comm.Execute(cmdData);
        }

        // Level byte 1 addresses one step. Parameter 0 is the step type, and the step parameters
        // run 0 to 6 in the following setters.
        public virtual int SetRecipeStepType(byte recipe, byte step, int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(0);
            cmdData.WriteInt(stepType);
            return Comm.Execute(cmdData);
        }

        // Step parameter 1 carries the step duration as an int.
        public virtual int SetRecipeStepDuration(byte recipe, byte step, int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(1);
            cmdData.WriteInt(duration);
            return Comm.Execute(cmdData);
        }

        // Step parameter 2 carries the setpoint, always with level byte 1.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData);
        }

        // The state overloads replace the level byte: state 0 sends 2 and any other state sends 1.
        // There is no separate basic case. Example: recipe 3, step 2, state 0, setpoint 100 sends
        // bytes 3, 2, 2, 2 and then int 100.
        public virtual int SetRecipeStepSetpoint(byte recipe, byte step, int state, int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(2);
            cmdData.WriteInt(setpoint);
            return Comm.Execute(cmdData);
        }

        // Step parameter 3 carries the ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData);
        }

        // Same level-byte mapping as the state setpoint overload, with parameter 3 for ramp mode.
        public virtual int SetRecipeStepRampMode(byte recipe, byte step, int state, int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(3);
            cmdData.WriteInt(rampMode);
            return Comm.Execute(cmdData);
        }

        // Step parameter 4 carries the ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData);
        }

        // State 0 sends level byte 2 and any other state sends 1, with parameter 4 for ramp rate.
        public virtual int SetRecipeStepRampRate(byte recipe, byte step, int state, int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(4);
            cmdData.WriteInt(rampRate);
            return Comm.Execute(cmdData);
        }

        // Step parameter 5 carries the frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData);
        }

        // Same state-to-level mapping, with parameter 5 for frequency mode.
        public virtual int SetRecipeStepFreqMode(byte recipe, byte step, int state, int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(5);
            cmdData.WriteInt(freqMode);
            return Comm.Execute(cmdData);
        }

        // Step parameter 6 carries the step frequency as an int.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            cmdData.WriteByte(1);
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData);
        }

        // State 0 sends level byte 2 and any other state sends 1, followed by step, parameter 6
        // and the frequency.
        public virtual int SetRecipeStepFrequency(byte recipe, byte step, int state, int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x15);
            cmdData.WriteByte(recipe);
            if (state == 0)
            {
                cmdData.WriteByte(2);
            }
            else
            {
                cmdData.WriteByte(1);
            }
            cmdData.WriteByte(step);
            cmdData.WriteByte(6);
            cmdData.WriteInt(frequency);
            return Comm.Execute(cmdData);
        }

        // Pulsing command 0x1A starts with a sub-command number, here 1. A ushort value plus a
        // zero ushort fills the same four bytes that uint-valued sub-commands use.
        // PulseMasterSlaveMode is cached only on success.
        public virtual int SetPulseMasterSlaveMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(1);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0x00);//Not used
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                PulseMasterSlaveMode = mode;
            }
            return status;
        }

        // Sub-command 2 takes the on/off value, padded like the other ushort sub-commands. Nothing
        // is cached.
        public virtual int SetPulseSyncOutput(ushort onOff)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(2);
            cmdData.WriteUShort(onOff);
            cmdData.WriteShort(0x00);//Not used
            int status = Comm.Execute(cmdData);
            return status;
        }

        // Sub-command 4 carries a uint delay, so no padding word follows.
        public virtual int SetPulseSyncInputDelay(uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(4);
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData);
        }

        public virtual int SetPulseMemoryMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(5);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Sub-command 6. Some setters write the sub-command with WriteUShort and others with
        // WriteShort. For these small positive numbers both carry the same value.
        public virtual int SetPulseExplicitEnableMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(6);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Sub-command 7. Convert.ToUInt16 turns true into 1 and false into 0.
        public virtual int SetPulseEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(7);
            cmdData.WriteUShort(Convert.ToUInt16(enabled));
            cmdData.WriteShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Sub-command 8. PulseArcMode is cached only when the unit accepts the mode.
        public virtual int SetPulseArcManagementMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(8);
            cmdData.WriteUShort(mode);
            cmdData.WriteShort(0x00);//Not used
            int status = Comm.Execute(cmdData);
            if (status == 0)
            {
                PulseArcMode = mode;
            }
            return status;
        }

        // Sub-command 9 with a uint time. The state overload below sends 19 for state 0 instead.
        public virtual int SetSlaveMaxOnTime(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteShort(9);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData);
        }

        // State 0 selects sub-command 19 and any other state selects 9, followed by the uint time.
        public virtual int SetSlaveMaxOnTime(int state, uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            if (state == 0)
            {
                cmdData.WriteShort(19);
            }
            else
            {
                cmdData.WriteShort(9);
            }
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData);
        }

        // Sub-command 10 takes a padded ushort mode.
        public virtual int SetPulseSyncOutputMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(10);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Sub-command 11 carries a uint duty cycle with no padding.
        public virtual int SetPulseSlaveDutyCycle(uint cycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(11);
            cmdData.WriteUInt(cycle);
            return Comm.Execute(cmdData);
        }

        // State 0 selects sub-command 13 and any other state selects 12, each followed by a uint
        // delay.
        public virtual int SetPulseSyncDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            if (state == 0)
            {
                cmdData.WriteUShort(13);
            }
            else
            {
                cmdData.WriteUShort(12);
            }
            cmdData.WriteUInt(delay);
            return Comm.Execute(cmdData);
        }

        // Sub-command 18 takes a ushort timeout padded with a zero ushort.
        public virtual int SetPulseSyncInputFaultTimeout(ushort timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(18);
            cmdData.WriteUShort(timeout);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Sub-commands 23 to 26 cover the PSync input settings, each with a ushort value and a
        // zero pad.
        public virtual int SetPSyncInFrequencyMultiplier(ushort multiplier)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(23);
            cmdData.WriteUShort(multiplier);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        public virtual int SetPSyncInGlobalOnTime(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(24);
            cmdData.WriteUShort(dutyCycle);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        public virtual int SetPSyncInGlobalOnTimeMultiplier(ushort multiplier)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(25);
            cmdData.WriteUShort(multiplier);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        public virtual int SetPSyncInOffStateDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1A);
            cmdData.WriteUShort(26);
            cmdData.WriteUShort(dutyCycle);
            cmdData.WriteUShort(0x00);//Not used
            return Comm.Execute(cmdData);
        }

        // Command 0x1C with the recipe number as a ushort. No active recipe is cached locally.
        public virtual int SetActiveRecipe(ushort ActiveRecipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)0x1C);
            cmdData.WriteUShort(ActiveRecipe);
            return Comm.Execute(cmdData);
        }
    }
}
