/*
 * Reads temperatures and tuning, pulsing, statistics and fast-acquisition settings from the
 * generator over the command bus. Each method builds one AEBusCmdData, either command 0xE4 with a
 * selector byte (thermistors) or command 0xF8 with a subcommand and sometimes a selector word. It
 * then runs the command once through Comm.Execute and, only when the status is zero, decodes
 * fields at fixed byte offsets of ReceivedData with BitConverter. The methods share no state apart
 * from Comm and PIN, need no particular call order, and hand back the Execute status so callers
 * can tell a bus failure from a good reading.
 */
using AECommLibrary;
using System;
using VFP.Forms.AutoRun;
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
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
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
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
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
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;

namespace VFP.Devices
{
    internal partial class Device_7434752_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsing,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent, IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters,
        ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities,
        IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition, IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE, IUserReadbackFilterConfig,
        IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IDeviceConfig, ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, ILoopOperation, IDACSlider, IMotherboardOnboardADC,
        IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData,
        IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor,
        IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent, IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing,
        ITuningLog, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        #region Thermistors
        // Maps the caller's thermistor index T to a selector byte, which depends on whether PIN
        // starts with 'B'. With 'B', T 1..6 becomes T+6, so T=4 sends 10. Otherwise only T=1 (7)
        // and T=2 (8) are accepted. For T=1 or T=2 both paths send the same byte, so the PIN test
        // only matters for T=3..6. Any other T returns -1 without touching the bus and leaves temp
        // unchanged.
        public virtual int GetBoostThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xE4);
            int status;

            if ((PIN[0] == 'B') && (T >= 1) && (T <= 6))
            {
                // The inner byte cast is redundant because T is already a byte. T+6 stays within
                // 7..12 because the guard limits T to 1..6, so the outer cast cannot wrap.
                byte S = (byte)((byte)T + 6);
                commandData.WriteByte(S);
            }
            else if (T == 1)
            {
                commandData.WriteByte(7);
            }
            else if (T == 2)
            {
                commandData.WriteByte(8);
            }
            else
            {
                return -1;
            }

            // On a nonzero status temp keeps whatever value the caller passed in, so callers must
            // check the return value before using it.
            status = Comm.Execute(commandData, true);

            // Command failed
            if (status != 0)
                return status;

            // The reading is the first two reply bytes taken as a signed 16-bit value, so negative
            // temperatures come through with their sign. The code applies no scaling.
            temp = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Uses the same 0xE4 command as the other thermistor reads, but with only three
        // half-bridge channels. With a 'B' PIN, T 1..3 maps to T+12 (13..15), so T=1 sends 13.
        // Otherwise only T=1 is accepted and sends 9. The two PIN variants therefore send
        // different bytes for the same T=1. Any other index returns -1 before any bus traffic.
        public virtual int GetBoostHalfBridgeThermistorTemperature(byte T, ref short temp)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xE4);
            int status;

            if ((PIN[0] == 'B') && (T >= 1) && (T <= 3))
            {
                byte S = (byte)((byte)T + 12);
                commandData.WriteByte(S);
            }
            else if (T == 1)
            {
                commandData.WriteByte(9);
            }
            else
            {
                return -1;
            }

            // A failed command returns its status directly, and temp is left as passed in.
            status = Comm.Execute(commandData, true);

            // Command failed
            if (status != 0)
                return status;

            // Decodes two bytes at offset 0 as a signed short, the same as the boost read.
            temp = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ------------------------------------------------------------------

        public virtual int GetBuckThermistorTemperature(byte T, ref short temp)
        {
            // Buck thermistor selector: with a 'B' PIN, T 1..6 becomes T+15 (16..21), so T=2 sends
            // 17. Otherwise T=1 sends 10 and T=2 sends 11. Unlike the boost read, the two PIN
            // paths send different bytes even for T=1 and T=2. Out-of-range indexes return -1
            // without executing.
            AEBusCmdData commandData = new AEBusCmdData(0xE4);
            int status;

            if ((PIN[0] == 'B') && (T >= 1) && (T <= 6))
            {
                byte S = (byte)((byte)T + 15);
                commandData.WriteByte(S);
            }
            else if (T == 1)
            {
                commandData.WriteByte(10);
            }
            else if (T == 2)
            {
                commandData.WriteByte(11);
            }
            else
            {
                return -1;
            }

            // The error status passes straight back to the caller, and the ref output is
            // untouched.
            status = Comm.Execute(commandData, true);

            // Command failed
            if (status != 0)
                return status;

            // A signed 16-bit reading from the first two reply bytes.
            temp = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ------------------------------------------------------------------

        public virtual int GetRFControlThermistorTemperature(byte T, ref short temp)
        {
            // RF control thermistor selector: with a 'B' PIN, T 1..6 becomes T+21 (22..27), so T=6
            // sends 27. Otherwise T=1 sends 12 and T=2 sends 13. Any other index returns -1 before
            // the command is sent.
            AEBusCmdData commandData = new AEBusCmdData(0xE4);
            int status;

            if ((PIN[0] == 'B') && (T >= 1) && (T <= 6))
            {
                byte S = (byte)((byte)T + 21);
                commandData.WriteByte(S);
            }
            else if (T == 1)
            {
                commandData.WriteByte(12);
            }
            else if (T == 2)
            {
                commandData.WriteByte(13);
            }
            else
            {
                return -1;
            }

            // A failed command returns its status directly, and temp is left as passed in.
            status = Comm.Execute(commandData, true);

            // Command failed
            if (status != 0)
                return status;

            // A signed 16-bit reading from the first two reply bytes.
            temp = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return status;
        }

        #endregion

        #region Configurable Frequency Tuning Parameters

        // [0xF8][SubCommand=0x01]
        // Read Fixed Frequency Step Minimum (Used to clamp freq step)
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            // Sends subcommand 0x01 with no selector data and expects a 32-bit unsigned reply.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x01;

            // The ref output is written only after a zero status, so on failure min holds whatever
            // the caller passed in.
            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            min = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x02]
        // Read Fixed Frequency Step Maximum (Used to clamp freq step)
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            // Same request shape as the minimum read but with subcommand 0x02. The result is also
            // 32-bit, so the two bounds can be compared directly.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x02;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            max = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x03]
        // Read Frequency Step Gain
        public virtual int GetStepUpGain(ref ushort gain)
        {
            // Subcommand 0x03 returns an unsigned 16-bit value. The matching step-down read
            // differs only in using subcommand 0x04.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x03;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            gain = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x04]
        // Read Frequency Step Gain
        public virtual int GetStepDownGain(ref ushort gain)
        {
            // Subcommand 0x04 with no selector data. On failure the previous gain value is kept.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x04;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            gain = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x06]
        // Read Frequency Step Gamma Threshold High
        public virtual int GetGammaThresholdHigh(ref ushort threshold)
        {
            // This overload sends no selector word, unlike the state-taking overload below.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x06;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x06][WriteData:State]
        // Read Frequency Step Gamma Threshold High
        public virtual int GetGammaThresholdHigh(int state, ref ushort threshold)
        {
            // Same subcommand 0x06 as the parameterless overload, but it appends a selector word
            // chosen from state.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x06;

            // State numbers do not map directly to the selector word: state 0 sends 2 and state 1
            // sends 1. Any other value, such as -1 or 5, falls through to 3, so an unexpected
            // state never fails locally.
            if (state == 0) // S0
                commandData.WriteUShort(0x0002);
            else if (state == 1)   // S1
                commandData.WriteUShort(0x0001);
            else
                commandData.WriteUShort(0x0003);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Reads subcommand 0x07 without a selector word and decodes an unsigned 16-bit threshold
        // from offset 0.
        public virtual int GetGammaThresholdLow(ref ushort threshold)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x07;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x07][WriteData:State]
        // Read Frequency Step Gamma Threshold Low
        public virtual int GetGammaThresholdLow(int state, ref ushort threshold)
        {
            // Mirrors the state-taking high-threshold read but uses subcommand 0x07.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x07;

            // Uses the same mapping as the other state overloads: state 0 sends 2, state 1 sends
            // 1, and anything else sends 3.
            if (state == 0) // S0
                commandData.WriteUShort(0x0002);
            else if (state == 1)   // S1
                commandData.WriteUShort(0x0001);
            else
                commandData.WriteUShort(0x0003);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            threshold = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x08]
        // Read Max Tuning Count
        public virtual int GetMaxTuningCount(ref ushort count)
        {
            // Subcommand 0x08 with no data returns an unsigned 16-bit count.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x08;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            count = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Uses the same subcommand 0x08 as GetMaxTuningCount, and the appended selector value 1 is
        // the only difference between the two requests.
        public virtual int GetMaxTuningCountPulsing(ref ushort count)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x08;
            // This is the one place in the subcommand 0x08 family that writes the selector through
            // WriteShort instead of WriteUShort.
            commandData.WriteShort(0x0001);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            count = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x0F]
        // Read ignition modes
        public virtual int GetIgnitionMode(ref ushort mode)
        {
            // Subcommand 0x0F returns the ignition mode as an unsigned 16-bit word at offset 0.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x0F;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ================================================================
        // CEX-specific Settings

        // [0xF8][SubCommand=0x10]
        // Read CEX Lock mode
        public virtual int GetCexLockMode(ref ushort LockMode)
        {
            // Subcommand 0x10 with no data. The lock mode is decoded as an unsigned 16-bit value.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x10;

            int status = Comm.Execute(commandData, true);

            if (status != 0)   // Command failed
                return status;

            LockMode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x11]
        // Read Fast IMD scan step size
        public virtual int GetScanStepSize(ref uint stepSize)
        {
            // Subcommand 0x11 with no data.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x11;

            int status = Comm.Execute(commandData, true);

            if (status != 0)   // Command failed
                return status;

            // Only two bytes are decoded, even though the output is a 32-bit uint, so the result
            // lies in 0..65535 and its upper half is zero.
            stepSize = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x14]
        // Read CEX Output mode
        public virtual int GetCexOutputMode(ref ushort OutputMode)
        {
            // Subcommand 0x14 returns the output mode as an unsigned 16-bit value at offset 0.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x14;

            int status = Comm.Execute(commandData, true);

            if (status != 0)   // Command failed
                return status;

            OutputMode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ================================================================
        // Auto Freq Tuning Settings

        // [0xF8][SubCommand=0x16]
        // Read Auto Freq Tuning step Time
        public virtual int GetTuningStepTime(ref ushort time)
        {
            // This overload sends no selector word, so the device answers subcommand 0x16 without
            // a state qualifier.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x16;

            int status = Comm.Execute(commandData, true);

            if (status != 0)   // Command failed
                return status;

            time = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Uses subcommand 0x16 plus a selector word derived from state.
        public virtual int GetTuningStepTime(int state, ref ushort time)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x16;

            // State 0 sends 2, state 1 sends 1, and any other value sends 3, matching the gamma
            // threshold overloads.
            if (state == 0) // S0
                commandData.WriteUShort(0x0002);
            else if (state == 1)   // S1
                commandData.WriteUShort(0x0001);
            else
                commandData.WriteUShort(0x0003);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            time = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x17]
        public virtual int GetTuningGainDelay(ref ushort delay)
        {
            // Subcommand 0x17 with no data returns an unsigned 16-bit delay.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x17;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            delay = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x2B]
        // Read IMD Filter Frequency
        public virtual int GetIMDFilterFrequency(ref ushort IMDFilterFrequency)
        {
            // Subcommand 0x2B returns the filter frequency as an unsigned 16-bit value.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x2B;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            IMDFilterFrequency = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x2C]
        // Read CEX Output Phase Offset
        public virtual int GetCEXOutputPhaseOffset(ref ushort OutputPhaseOffset)
        {
            // Subcommand 0x2C. The offset is decoded as unsigned 16-bit, so any sign
            // interpretation is left to the caller.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x2C;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            OutputPhaseOffset = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ================================================================
        // [0xF8] [SubCommand=0x2D]
        // Read Limit User Power Correction Coefficient
        public virtual int GetUserPowerCorrectionCoefficient(ref short coeff)
        {
            // Subcommand 0x2D is one of the few tuning reads decoded as a signed short, so a
            // negative coefficient keeps its sign.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x2D;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            coeff = BitConverter.ToInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ================================================================
        // [0xF8] [SubCommand=0x31]
        // Read Limit User Power Memory Mode
        public virtual int GetUserLimitMemoryMode(ref ushort mode)
        {
            // Subcommand 0x31 returns the mode as an unsigned 16-bit word.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x31;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8] [SubCommand=0x33]
        // Read Limit Fixed FrequencyMemory Mode
        public virtual int GetFixedFrequencyMemoryMode(ref ushort mode)
        {
            // Subcommand 0x33 returns the mode as an unsigned 16-bit word.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x33;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8] [SubCommand=0x34]
        // Read Variable To Fixed Tuning Mode
        public virtual int GetVariableToFixedTuningMode(ref ushort mode)
        {
            // Subcommand 0x34 with no selector word. The fixed-to-variable read below uses the
            // same subcommand and differs only by appending selector 1.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x34;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8] [SubCommand=0x34][WriteData=0x0001]
        // Read Fixed To Variable Tuning Mode
        public virtual int GetFixedToVariableTuningMode(ref ushort mode)
        {
            // The same request as GetVariableToFixedTuningMode plus the word 0x0001.
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x34;
            commandData.WriteUShort(0x0001);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x35]
        // Read User Readback Filter Config
        public virtual int GetUserReadbackFilterConfig(out byte UserReadbackDAC, out uint UserFilterTimeConstant)
        {
            // Both out parameters get defaults first because C# requires them to be assigned on
            // every return path, including the early failure return.
            UserReadbackDAC = 0;
            UserFilterTimeConstant = 0;

            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x35;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            // The reply packs a single byte at offset 0 followed directly by a 32-bit value
            // starting at offset 1. That value is therefore not on a 4-byte boundary, which
            // BitConverter accepts.
            UserReadbackDAC = commandData.ReceivedData[0];
            UserFilterTimeConstant = BitConverter.ToUInt32(commandData.ReceivedData, 1);

            return status;
        }

        public virtual int GetDualPulsingControls(ref ushort pulsingEnabled, ref ushort pulsingDutyCycle, ref uint pulsingFrequency,
            ref uint stateOneSyncDelay, ref uint stateOneSetpoint, ref ushort stateOneRegulationMode,
            ref ushort stateOneAutoFreqTuning, ref uint stateOneFixedFreq, ref uint stateOneTuningStartFreq,
            ref uint stateZeroSyncDelay, ref uint stateZeroSetpoint, ref ushort stateZeroRegulationMode,
            ref ushort stateZeroAutoFreqTuning, ref uint stateZeroFixedFreq, ref uint stateZeroTuningStartFreq)
        {
            // Subcommand 0x36 with selector word 1 returns all pulsing and per-state settings in a
            // single reply.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x36;
            commandData.WriteUShort(0x0001);

            int status = Comm.Execute(commandData, true);

            if (status != 0)   // Command failed
                return status;

            // The reply layout is a 2-byte enabled flag at 0, a 2-byte duty cycle at 2 and a
            // 4-byte frequency at 4. State one's fields follow from offset 8 and state zero's from
            // offset 32. Each state block is 24 bytes, so the state-zero offsets equal the
            // matching state-one offsets plus 24.
            pulsingEnabled = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            pulsingDutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            pulsingFrequency = BitConverter.ToUInt32(commandData.ReceivedData, 4);
            stateOneSyncDelay = BitConverter.ToUInt32(commandData.ReceivedData, 8);
            stateOneSetpoint = BitConverter.ToUInt32(commandData.ReceivedData, 12);
            // After the 2-byte regulation mode at offset 16, bytes 18..21 are skipped, and the
            // auto-tuning word is read from offset 22.
            stateOneRegulationMode = BitConverter.ToUInt16(commandData.ReceivedData, 16);
            stateOneAutoFreqTuning = BitConverter.ToUInt16(commandData.ReceivedData, 22);
            stateOneFixedFreq = BitConverter.ToUInt32(commandData.ReceivedData, 24);
            stateOneTuningStartFreq = BitConverter.ToUInt32(commandData.ReceivedData, 28);
            stateZeroSyncDelay = BitConverter.ToUInt32(commandData.ReceivedData, 32);
            stateZeroSetpoint = BitConverter.ToUInt32(commandData.ReceivedData, 36);
            // Bytes 42..45 are skipped in the same way as 18..21 in the state-one block. Decoding
            // reaches offset 55, so the reply must hold at least 56 bytes.
            stateZeroRegulationMode = BitConverter.ToUInt16(commandData.ReceivedData, 40);
            stateZeroAutoFreqTuning = BitConverter.ToUInt16(commandData.ReceivedData, 46);
            stateZeroFixedFreq = BitConverter.ToUInt32(commandData.ReceivedData, 48);
            stateZeroTuningStartFreq = BitConverter.ToUInt32(commandData.ReceivedData, 52);

            return status;
        }

        // ================================================================
        // Fast DAQ settings
        public virtual int GetFastDAQMemoryType(ref ushort type)
        {
            // Subcommand 0x37 carries a selector word that chooses which acquisition setting comes
            // back. 1 is used for memory type, 2 for trigger source, 3 for trigger position and 4
            // for sample rate.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x37;
            commandData.WriteUShort(0x0001);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            type = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        public virtual int GetFastDAQTriggerSource(ref ushort source)
        {
            // Selector 2 of subcommand 0x37. The reply is an unsigned 16-bit word.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x37;
            commandData.WriteUShort(0x0002);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            source = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        public virtual int GetFastDAQTriggerPosition(ref ushort position)
        {
            // Selector 3 of subcommand 0x37. The reply is an unsigned 16-bit word.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x37;
            commandData.WriteUShort(0x0003);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            position = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        public virtual int GetFastDAQSampleRate(ref uint rate)
        {
            // Selector 4 of subcommand 0x37 is the only selector here decoded as 32 bits.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x37;
            commandData.WriteUShort(0x0004);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            rate = BitConverter.ToUInt32(commandData.ReceivedData, 0);

            return status;
        }

        public virtual int GetFastDAQStatus(ref bool acquireData, ref bool armed, ref bool triggered, ref bool dataAvailable, ref bool dataOverflow)
        {
            // Subcommand 0x38 is executed with false as the second argument, as in GetFastDAQData,
            // where the other reads in this file pass true.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x38;

            int status = Comm.Execute(commandData, false);

            if (status != 0)
                return status;

            byte statusbits = commandData.ReceivedData[0];

            // Each flag is one bit of the first reply byte, from bit 0 to bit 4. For example, 0x0A
            // sets armed and dataAvailable and clears the rest. Bits 5..7 are ignored, and no flag
            // is written when the command fails.
            acquireData = ((statusbits & 0x1) == 0x1);
            armed = ((statusbits & 0x2) == 0x2);
            triggered = ((statusbits & 0x4) == 0x4);
            dataAvailable = ((statusbits & 0x8) == 0x8);
            dataOverflow = ((statusbits & 0x10) == 0x10);

            return status;
        }

        public virtual int GetFastDAQData(ushort channel, ushort pageNum, ref byte[] data, ref ushort lastPageNum)
        {
            // Requests one page of captured samples: the channel word goes first, then the page
            // number.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x39;
            commandData.WriteUShort(channel);
            commandData.WriteUShort(pageNum);

            int status = Comm.Execute(commandData, false);

            if (status != 0)
                return status;

            // Reply header: the last page number is at offset 2 and the payload length at offset
            // 4. Bytes 0..1 and 6..7 are not read, and the samples start at offset 8. The caller
            // can compare lastPageNum with pageNum to see whether more pages remain.
            lastPageNum = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            ushort payloadLength = BitConverter.ToUInt16(commandData.ReceivedData, 4);
            // The caller's array is always replaced with one of exactly payloadLength bytes. A
            // length of 0 yields an empty array, and a length of 100 copies reply bytes 8..107.
            data = new byte[payloadLength];
            Array.Copy(commandData.ReceivedData, 8, data, 0, payloadLength);

            return status;
        }

        // ================================================================
        // Power Ramping

        // [0xF8][SubCommand=0x3A]
        // Read Power Edge Ramp Time State 1 and State 0
        public virtual int GetPowerEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // Both outputs start at 0 so they are assigned even when the command fails.
            state1Time = 0;
            state0Time = 0;
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x3A;
            // Unlike most selectors in this file, this one is written as a single byte rather than
            // a 16-bit word.
            commandData.WriteByte(0x01);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            // State 1's time comes first at offset 0 and state 0's follows at offset 2, which is
            // the reverse of the usual state-zero-first thinking.
            state1Time = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            state0Time = BitConverter.ToUInt16(commandData.ReceivedData, 2);

            return status;
        }

        // ----------------------------------------------------------------

        // [0xF8][SubCommand=0x3C][Write=0x0002]
        // Read Statistics Data
        public virtual int GetStatisticsData(ref byte[] data)
        {
            AEBusCmdData commandData = new AEBusCmdData(0xF8);
            commandData.SubCommand = 0x3C;
            commandData.WriteUShort(0x0002);

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            // data.Length is read before anything else is done with the array, so the caller must
            // pass a non-null array. A buffer that is too short is replaced with one sized to the
            // reply, while a buffer of equal or greater length is reused.
            if (data.Length < commandData.ReceivedDataLength)
                data = new byte[commandData.ReceivedDataLength];
            // The copy length is the reply length, not data.Length, so a caller's buffer longer
            // than the reply gets only the received bytes.
            Array.Copy(commandData.ReceivedData, data, commandData.ReceivedDataLength);

            return status;
        }

        // [0xF8][SubCommand=0x3E]
        // Read Fast Ignition Sweep Time
        public virtual int GetFastIgnitionSweepTime(ref ushort CurrentSweepTime)
        {
            // Subcommand 0x3E returns the current sweep time as an unsigned 16-bit value at offset
            // 0.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x3E;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            CurrentSweepTime = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // [0xF8][SubCommand=0x3F]
        // Read Fast Ignition Ramp Time
        public virtual int GetFastIgnitionRampTime(ref ushort CurrentRampTime)
        {
            // Subcommand 0x3F follows the same shape as the sweep-time read. On failure the ref
            // output is left as passed in.
            AECommLibrary.AEBusCmdData commandData = new AECommLibrary.AEBusCmdData(0xF8);
            commandData.SubCommand = 0x3F;

            int status = Comm.Execute(commandData, true);

            if (status != 0)
                return status;

            CurrentRampTime = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        #endregion
    }
}
