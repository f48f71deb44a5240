using System;
using System.Windows.Forms;
using AECommLibrary;
using System.Drawing;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.SmithChart;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434730_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutDualPulsingDeliveredOnly, IOutputVoltageCurrentDualPulsingControl,
            IRegulationModeMultiLevelPulsing, IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias,
            IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort,
            INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
            IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IArcConfiguration, IArcStatus, ICexControl, IIMDControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
            IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
            IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
            IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
            IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing,
            IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
            IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState, IDeviceConfig,
            ISyncTech, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit,
            ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData,
            IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
            IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCVoltageCurrent,
            IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, IDCFaultLog, IEEPROMDigitalSignature, IEEPROM, ITuningLogDualPulsing, ITuningLog,
            ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        /// <summary>
        /// Retrieves the warning threshold for the frequency of the pulsing parameter
        /// </summary>
        /// <param name="threshold">Warning threshold for the pulse frequency parameter</param>
        /// <returns>Returns the warning threshold of the pulse frequency parameter</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            // Every out value starts at zero, so a caller that ignores the returned status reads
            // zero rather than stale data when the bus command fails.
            threshold = 0;
            // Each getter in this part follows the same pattern: a DC command with a sub-command,
            // an optional selector word, Execute, then little-endian decoding of ReceivedData only
            // when the status is AE_COMMAND_OK.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSE_FREQ_DUTY_WARN_ERR_THRESHOLD_GET;
            // Selector 1 asks the shared threshold sub-command for the frequency warning
            // threshold; the duty cycle getter sends 2 on the same sub-command, so the two
            // selectors must not be swapped.
            dataPacket.WriteUShort(1);

            // The status is returned unchanged to the caller, so any value other than
            // AE_COMMAND_OK leaves threshold at zero.
            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // Only the first two bytes of the reply are read; any further bytes are ignored.
            threshold = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the warning threshold for the duty cycle of the pulsing parameter
        /// </summary>
        /// <param name="threshold">Warning threshold for the pulse duty cycle parameter</param>
        /// <returns>Returns the warning threshold of the pulse duty cycle parameter</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSE_FREQ_DUTY_WARN_ERR_THRESHOLD_GET;
            // Selector 2 picks the duty cycle threshold from the sub-command that the frequency
            // getter reads with selector 1.
            dataPacket.WriteUShort(2);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            threshold = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the value of various pulsing measurement errors and warnings
        /// </summary>
        /// <param name="freqError">Value of the pulse frequency AC error</param>
        /// <param name="dutyError">Value of the pulse duty cycle AC error</param>
        /// <param name="freqWarning">Value of the pulse frequency warning threshold status</param>
        /// <param name="dutyWarning">Value of the pulse duty cycle warning threshold status</param>
        /// <param name="freqFault">Value of the pulse frequency fault threshold status</param>
        /// <param name="dutyFault">Value of the pulse duty cycle fault threshold status</param>
        /// <param name="hiPowerFault">Value of the high power trip status</param>
        /// <returns>Returns the above-mentioned parameters</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError,
            out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven outputs are cleared first so that a failed command yields zeros for every
            // field, not a partly filled set.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSING_MEASUREMENT_ERRORS_AND_WARNINGS;
            // The selector word 1 is sent even though this sub-command serves only this one getter
            // here.
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reply layout is fixed at nine bytes: two ushort errors at offsets 0 and 2, then
            // five one-byte status flags at offsets 4 to 8. A shorter reply would make these reads
            // throw rather than return a status.
            freqError = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(dataPacket.ReceivedData, 2);
            // Each status flag is a single byte, so it is copied as is without BitConverter.
            freqWarning = dataPacket.ReceivedData[4];
            dutyWarning = dataPacket.ReceivedData[5];
            freqFault = dataPacket.ReceivedData[6];
            dutyFault = dataPacket.ReceivedData[7];
            hiPowerFault = dataPacket.ReceivedData[8];
            return stat;
        }

        /// <summary>
        /// Retrieves the sample count of the pulsing measured parameters
        /// </summary>
        /// <param name="count">Sample count of the pulsing measured parameters</param>
        /// <returns>Returns the number of sample count of the pulsing measured parameters</returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            // This getter takes a ref argument and sends no selector, so on failure count keeps
            // whatever the caller passed in rather than being cleared.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_PULSE_FREQ_DUTY_SAMPLE_COUNT;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The sample count is the first ushort of the reply.
            count = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the low scale raw input voltage of the PC card
        /// </summary>
        /// <param name="lowScale">Low scale raw input voltage of the PC card</param>
        /// <returns>Returns the low scale raw input voltage of the PC card</returns>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            // This sub-command takes no selector word; the reply holds just the raw low scale
            // value.
            lowScale = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PC_CARD_RAW_INPUT_VOLTAGE_LOW_SCALE;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            lowScale = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the mode used when masking time is used to determine when a condition is entered or exited
        /// </summary>
        /// <param name="mode">Mode used when masking time is used to determine when a condition is entered or exited</param>
        /// <returns>Returns 0 if masking by time, 1 if masking by number of pulses</returns>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            // The mask sub-command is shared with the requested and actual mask time getters;
            // selector 0 asks it for the mask mode rather than for a time.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_PULSE_MASK_TIME;
            // Selector 0 is reserved for the mode. Selectors 1 to 8 return times or pulse counts,
            // as encoded in the two getters below.
            dataPacket.WriteUShort(0);                   

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // Per the summary, 0 means masking by time and 1 means masking by number of pulses.
            // The value is passed through unchecked.
            mode = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the requested pulse masking time for when a condition is entered or exited
        /// </summary>
        /// <param name="time">Requested pulse masking time for when a condition is entered or exited</param>
        /// <param name="state">Enter or Exit</param>
        /// <param name="mode">Time or Number of Pulses</param>
        /// <returns>Returns the requested pulse masking time in microseconds or number of pulses</returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            // The selector is built from state and mode: odd selectors 1, 3, 5 and 7 return
            // requested values, and the actual getter uses the next even ones. state 1 picks the
            // first pair in each block, and any other state falls into the exit branch.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_PULSE_MASK_TIME;
            // Only state 1 is treated as entry; every other value, including unexpected ones, is
            // sent as the exit selector.
            if (state == 1)
            {
                // Only mode 0 means time in microseconds; any nonzero mode asks for the pulse
                // count selector, which is 4 higher. For example, entry by time is 1, and entry by
                // pulses is 5.
                if (mode == 0)
                    dataPacket.WriteUShort(1);
                else
                    dataPacket.WriteUShort(5);
            }
            else
            {
                // Exit selectors are 3 for time and 7 for pulses.
                if (mode == 0)
                    dataPacket.WriteUShort(3);
                else
                    dataPacket.WriteUShort(7);
            }

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reply is a single ushort, so both microseconds and pulse counts are capped at
            // 65535.
            time = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the actual pulse masking time for when a condition is entered or exited
        /// </summary>
        /// <param name="time">Actual pulse masking time for when a condition is entered or exited</param>
        /// <param name="state">Enter or Exit</param>
        /// <param name="mode">Time or Number of Pulses</param>
        /// <returns>Returns the actual pulse masking time in microseconds or number of pulses</returns>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            // This mirrors the requested getter one selector higher: 2 and 6 for entry, 4 and 8
            // for exit. Each actual selector equals the matching requested one plus 1.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_PULSE_MASK_TIME;
            // As in the requested getter, any state other than 1 reads the exit value.
            if (state == 1)
            {
                if (mode == 0)
                    dataPacket.WriteUShort(2);
                else
                    dataPacket.WriteUShort(6);
            }
            else
            {
                if (mode == 0)
                    dataPacket.WriteUShort(4);
                else
                    dataPacket.WriteUShort(8);
            }

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            time = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the statistics sample rate used to detect a change in measurements
        /// </summary>
        /// <param name="rate">Statistics sample rate used to detect a change in measurements</param>
        /// <returns>Returns the statistics sample rate used to detect a change in measurements in milliseconds</returns>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            // Selector 1 on the sample rate sub-command returns the rate in milliseconds.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_SAMPLE_RATE_COUNT;
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            rate = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the statistics sample count used to detect a change in measurements
        /// </summary>
        /// <param name="count">Statistics sample count used to detect a change in measurements</param>
        /// <returns>Returns the statistics sample count used to detect a change in measurements</returns>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            // The measurement sample count sub-command is shared: selector 1 is the standard count
            // and selector 2, in the next getter, is the pulsing count.
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_MEASUREMENT_SAMPLE_COUNT;
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            count = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the pulsing statistics sample count used to detect a change in measurements
        /// </summary>
        /// <param name="count">Pulsing statistics sample count used to detect a change in measurements</param>
        /// <returns>Returns the pulsing statistics sample count used to detect a change in measurements</returns>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_MEASUREMENT_SAMPLE_COUNT;
            // Selector 2 reads the pulsing sample count from the sub-command that
            // GetStatisticsSampleCount reads with selector 1.
            dataPacket.WriteUShort(2);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            count = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the start delay for the fast ignition
        /// </summary>
        /// <param name="delay">Start delay for the fast ignition</param>
        /// <returns>Returns the start delay in microseconds</returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            // The fast ignition sub-command is indexed by selector: 1 start delay, 2 max tuning
            // count, 3 step time, 4 step minimum, 5 step maximum. Every reply is a 32-bit value.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FAST_IGNITION;
            dataPacket.WriteUShort(0x01);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The delay is a full uint at offset 0, unlike most getters here, which read a ushort.
            delay = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the maximum tuning count used to synchronize frequency tuning to the OPT pulse for the fast ignition
        /// </summary>
        /// <param name="count">Maximum tuning count used to synchronize frequency tuning to the OPT pulse for the fast ignition</param>
        /// <returns>Returns the maximum tuning count</returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FAST_IGNITION;
            // Selector 2 returns the maximum tuning count as a 32-bit value.
            dataPacket.WriteUShort(0x02);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            count = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the tuning hold step time for the fast ignition
        /// </summary>
        /// <param name="time">Tuning hold step time for the fast ignition</param>
        /// <returns>Returns the tuning hold step time in microseconds</returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FAST_IGNITION;
            // Selector 3 returns the hold step time in microseconds.
            dataPacket.WriteUShort(0x03);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            time = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the minimum step limit that can be used when stepping the frequency during fast ignition
        /// </summary>
        /// <param name="minimum">Minimum step limit that can be used when stepping the frequency during fast ignition</param>
        /// <returns>Returns the minimum step limit that can be used when stepping the frequency during fast ignition in Hertz</returns>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FAST_IGNITION;
            // Selectors 4 and 5 form the step bounds pair, with the minimum at 4 and the maximum
            // at 5, both in Hertz.
            dataPacket.WriteUShort(0x04);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            minimum = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the maximum step limit that can be used when stepping the frequency during fast ignition
        /// </summary>
        /// <param name="maximum">Maximum step limit that can be used when stepping the frequency during fast ignition</param>
        /// <returns>Returns the maximum step limit that can be used when stepping the frequency during fast ignition in Hertz</returns>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FAST_IGNITION;
            dataPacket.WriteUShort(0x05);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            maximum = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the minimum, maximum, and inflection delay in microseconds before a measurement is taken for the pulsing capability
        /// </summary>
        /// <param name="minimum">Minimum delay before a measurement is taken for the pulsing capability</param>
        /// <param name="maximum">Maximum delay before a measurement is taken for the pulsing capability</param>
        /// <param name="inflection">Inflection delay before a measurement is taken for the pulsing capability</param>
        /// <returns>Returns the minimum, maximum, and inflection delay in microseconds before a measurement is taken for the pulsing capability</returns>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // The three delays come back together in one reply, so all three are cleared first and
            // then filled together.
            minimum = 0;
            maximum = 0;
            inflection = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSE_MAINTAIN_ACQUISITION_READY;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reply holds three consecutive ushorts: minimum at offset 0, maximum at offset 2
            // and inflection at offset 4, all in microseconds.
            minimum = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(dataPacket.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(dataPacket.ReceivedData, 4);
            return stat;
        }

        /// <summary>
        /// Retrieves the polarity used for determining frequency direction, or not, when taking frequency steps
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="dir">Polarity used for determining frequency direction, or not, when taking frequency steps</param>
        /// <returns>Returns the polarity used for determining frequency direction, or not, when taking frequency steps</returns>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            // The selector order here is reversed from the state numbering: set point 1 sends 1,
            // set point 0 sends 2, and any other state, including 0xFF, sends 0.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FREQUENCY_TUNE_SET_STEP_DIRECTION;
            // Set point 1 maps to selector 1.
            if (state == 1)
                dataPacket.WriteUShort(1);
            else if (state == 0)
                dataPacket.WriteUShort(2);
            else
                dataPacket.WriteUShort(0);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            dir = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the range of frequencies to "skip over" during tuning in Hertz
        /// </summary>
        /// <param name="minimum">Minimum portion of the range of frequencies to "skip over" during tuning in Hertz</param>
        /// <param name="maximum">Maximum portion of the range of frequencies to "skip over" during tuning in Hertz</param>
        /// <returns>Returns the minimum and maximum portion of the range of frequencies to "skip over" during tuning</returns>
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.SWEEP_SET_SKIP_TUNE_TO_RANGE;
            // Selector 1 returns the skip range as two uints: the minimum at offset 0 and the
            // maximum at offset 4, both in Hertz.
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            minimum = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(dataPacket.ReceivedData, 4);
            return stat;
        }

        /// <summary>
        /// Retrieves the current statistics mode
        /// </summary>
        /// <param name="mode">Current statistics mode</param>
        /// <returns>Returns the current statistics mode. 0 AE_MODE, 1 DUAL_PULSING</returns>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            // No selector is sent. Per the summary, 0 means AE mode and 1 means dual pulsing, and
            // the value is not checked against these.
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.STATISTICS_ACQUISITION_MODE;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            mode = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the number of external readback and feedback input sources available on the PC
        /// </summary>
        /// <param name="externalReg">External readback and feedback state, 0 External Regulation, 1 External Readback</param>
        /// <param name="num">Number of external readback and feedback input sources available on the PC</param>
        /// <returns>Returns the number of external readback and feedback input sources available on the PC</returns>
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PC_CARD_NUM_EXTERNAL_FEEDBACK_INPUTS;
            // The caller's externalReg is sent as the selector without any check; per the doc, 0
            // means external regulation and 1 means external readback.
            dataPacket.WriteUShort(externalReg);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The count comes back as a 32-bit value even though it is a small number.
            num = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the mode of the real and imaginary portions of the gamma load tuning
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="mode">Current real and imaginary portions of the gamma load tuning</param>
        /// <returns>Returns the current gamma load matching mode</returns>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            // Model based tuning requests are two single bytes, a mode byte then a set point byte,
            // unlike the ushort selectors used elsewhere. Every getter below changes only the mode
            // byte.
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_MODE);
            // Only state 0 reads the immediate set point value; every other state, including 1 and
            // 0xFF, reads the default set point entry.
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The mode is decoded as a 32-bit value.
            mode = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the gamma reference angle of the real and imaginary portions of the gamma load tuning
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="angle">Current gamma reference angle of the real and imaginary portions of the gamma load tuning</param>
        /// <returns>Returns the current gamma reference angle of the real and imaginary portions of the gamma load tuning</returns>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_REFERENCE_ANGLE);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reference angle is read as an unsigned 32-bit value.
            angle = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the iteration value that the frequency adjustment is multiplied by when tuning the gamma load
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="coefficient">Current iteration value that the frequency adjustment is multiplied by when tuning the gamma load</param>
        /// <returns>Returns the current variable loop coefficient used in the model based tuning in the calculation of hertz per radian</returns>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_LOOP_COEFFICIENT);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The loop coefficient is read as an unsigned 32-bit value.
            coefficient = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the angle used in the calculation when only calculating reflected power matching
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="angle">Current angle used in the calculation of reflected power matching</param>
        /// <returns>Returns the current angle used in the calculation of reflected power matching</returns>
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_DETUNE_ANGLE);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The detune angle is decoded as a signed Int32, so negative angles are kept, unlike
            // the unsigned reference angle.
            angle = BitConverter.ToInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the initial gamma threshold used to stop tuning when running gamma based ignition
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="threshold">Current initial gamma threshold used to stop tuning when running gamma based ignition</param>
        /// <returns>Returns the current initial gamma threshold used to stop tuning when running gamma based ignition</returns>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_INITIAL_GAMMA_THRESHOLD);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The initial gamma threshold is read as an unsigned 32-bit value.
            threshold = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the angle used in the calculation when calculating real and imaginary portions of the gamma load matching
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="angle">Current angle used in the calculation of gamma load matching</param>
        /// <returns>Returns the current angle used in the calculation of gamma load matching</returns>
        public virtual int GetModelBasedDetuneAngleTenths(int state, ref int angle)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            // The tenths variant uses its own mode byte and is also decoded as signed.
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_DETUNE_ANGLE_TENTHS);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            angle = BitConverter.ToInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the gamma reference point to use when tuning the gamma load to the initial value
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="point">Current gamma reference point to use when tuning the gamma load to the initial value</param>
        /// <returns>Returns the current calibrated gamma reference point to use when tuning the gamma load to the initial value</returns>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_GAMMA_REF);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reference point is unsigned, while the real and imaginary parts below are
            // signed, because each can be negative.
            point = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the real portion of the gamma reference load matching
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="reference">real portion of the gamma reference load matching</param>
        /// <returns>Returns the real portion of the gamma reference load matching</returns>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_GAMMA_REF_REAL);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The real part is decoded as a signed Int32.
            reference = BitConverter.ToInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the imaginary portion of the gamma reference load matching
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="reference">imaginary portion of the gamma reference load matching</param>
        /// <returns>Returns the imaginary portion of the gamma reference load matching</returns>
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.MODEL_BASED_TUNING;
            dataPacket.WriteByte((int)ModelBasedModes.AE_MODEL_BASED_GAMMA_REF_IMAG);
            if (state == 0)
                dataPacket.WriteByte((int)ModelBasedSetPoints.AE_MODEL_BASED_SET_POINT_IMMEDIATE);
            else
                dataPacket.WriteByte((int)State.AE_SET_POINT_DEFAULT);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The imaginary part is decoded as a signed Int32.
            reference = BitConverter.ToInt32(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the fixed frequency ramp rate that is used when transitioning to another frequency during the ramp time
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="time">Fixed frequency ramp rate that is used when transitioning to another frequency during the ramp time</param>
        /// <returns>Returns the ramp frequency time in microseconds</returns>
        public virtual int GetFixedFrequencyRampTime(int state, ref ushort time)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.FIXED_FREQUENCY_RAMP_TIME;
            // These set point requests write a short holding the State enum value. Only state 0
            // selects set point 0; every other value, including 0xFF, selects set point 1.
            if (state == 0)
                dataPacket.WriteShort((int)State.AE_SET_POINT_0);
            else
                dataPacket.WriteShort((int)State.AE_SET_POINT_1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            time = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the "requested" frequency mask time, that is used when one of the gamma thresholds is reached
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="maskTime">"Requested" frequency mask time, that is used when one of the gamma thresholds is reached</param>
        /// <returns>Returns the "requested" frequency mask time in microseconds</returns>
        public virtual int GetRequestedTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.TUNING_MASK_TIME;
            // Requested and actual mask times use separate State enum selectors on the same
            // sub-command, one pair per set point; any state other than 0 reads set point 1.
            if (state == 0)
                dataPacket.WriteShort((int)State.AE_SET_POINT_0_MASK_REQUESTED);
            else
                dataPacket.WriteShort((int)State.AE_SET_POINT_1_MASK_REQUESTED);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            maskTime = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the "actual" frequency mask time, that is used when one of the gamma thresholds is reached
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="maskTime">"Actual" frequency mask time, that is used when one of the gamma thresholds is reached</param>
        /// <returns>Returns the "actual" frequency mask time in microseconds</returns>
        public virtual int GetActualTuningMaskTime(int state, ref ushort maskTime)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.TUNING_MASK_TIME;
            // The actual mask selectors mirror the requested ones; any nonzero state reads set
            // point 1.
            if (state == 0)
                dataPacket.WriteShort((int)State.AE_SET_POINT_0_MASK_ACTUAL);
            else
                dataPacket.WriteShort((int)State.AE_SET_POINT_1_MASK_ACTUAL);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            maskTime = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the current configurable ignition parameters
        /// </summary>
        /// <param name="state">Set Point State, 0x00 Set Point 0, 0x01 Set Point 1, 0xFF Not Known</param>
        /// <param name="stepDirection">Step Direction, Negative or Positive</param>
        /// <param name="detectionThreshold">Configurable Ignition Detect Threshold</param>
        /// <param name="stepSize">Configurable Ignition Step Size</param>
        /// <param name="startFrequency">Configurable Ignition Start Frequency</param>
        /// <returns>Returns the configurable ignition step direction, detection threshold percent, step size, and initial frequency for ignition tuning</returns>
        public virtual int GetConfigurableIgnitionParameters(int state, ref ushort stepDirection, ref ushort detectionThreshold, ref uint stepSize, ref uint startFrequency)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.CONFIGURABLE_IGNITION_PARAMS;
            // Any state other than 0 selects set point 1.
            if (state == 0)
                dataPacket.WriteShort((int)State.AE_SET_POINT_0);
            else
                dataPacket.WriteShort((int)State.AE_SET_POINT_1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reply layout is: direction as a ushort at 0, threshold as a ushort at 2, step
            // size as a uint at 4, and start frequency at 8.
            stepDirection = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            detectionThreshold = BitConverter.ToUInt16(dataPacket.ReceivedData, 2);
            stepSize = BitConverter.ToUInt32(dataPacket.ReceivedData, 4);
            // The start frequency is read as a 32-bit value from offset 8.
            startFrequency = BitConverter.ToUInt32(dataPacket.ReceivedData, 8);
            return stat;
        }

        /// <summary>
        /// Retrieves the tuning delay mode that is used when configurable ignition is enabled
        /// </summary>
        /// <param name="mode">Tuning delay mode that is used when configurable ignition is enabled</param>
        /// <returns>Returns the tuning delay mode</returns>
        public virtual int GetTuningDelayMode(ref ushort mode)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            // No selector is sent; the reply holds just the mode as its first ushort.
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.TUNING_DELAY_MODE;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            mode = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the setpoint change mask time used to "hold off" the detection of a setpoint change
        /// </summary>
        /// <param name="time">Setpoint change mask time used to "hold off" the detection of a setpoint change</param>
        /// <returns>Returns the setpoint change mask time in milliseconds</returns>
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.SETPOINT_CHANGE_MASK_TIME;
            // Selector 1 returns the setpoint change mask time in milliseconds.
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            time = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the pulsing ramp time in milliseconds
        /// </summary>
        /// <param name="time">Pulsing ramp time in milliseconds</param>
        /// <returns>Returns the pulsing ramp time in milliseconds</returns>
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            // No selector is sent; the reply holds just the ramp time in milliseconds.
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSING_RAMP;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            time = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }

        /// <summary>
        /// Retrieves the pulse frequency and pulse duty cycle combination
        /// </summary>
        /// <param name="frequency">Pulse frequency of the pulse configuration in Hertz</param>
        /// <param name="duty">Pulse duty cycle percent of the pulse configuration</param>
        /// <returns>Returns the pulse frequency and pulse duty cycle combination</returns>
        public virtual int GetPulseFrequencyDutyCycleCombo(ref uint frequency, ref ushort duty)
        {
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.PULSE_FREQUENCY_DUTY_COMBO;

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The reply holds the frequency as a uint at offset 0, followed by the duty cycle as a
            // ushort at offset 4.
            frequency = BitConverter.ToUInt32(dataPacket.ReceivedData, 0);
            duty = BitConverter.ToUInt16(dataPacket.ReceivedData, 4);
            return stat;
        }

        /// <summary>
        /// Requests the checksum of the configuration file on generator controller
        /// </summary>
        /// <param name="checkSum">Association of device name and check sum</param>
        /// <returns>Returns the checksum of the configuration file</returns>
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The buffer is reallocated when its length differs from the MD5 length. A null array
            // throws here before any command is sent, and a caller's array of the wrong size is
            // replaced, not filled.
            if (checkSum.Length != AEConstants.MD5_HASH_LENGTH)
                checkSum = new byte[AEConstants.MD5_HASH_LENGTH];

            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (byte)Device_7434730_A00_DC_COMMANDS.CONFIG_MD5_CHECKSUM;
            // Selector 0 asks for the configuration checksum.
            dataPacket.WriteUShort(0);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The copy length is the received length, not the buffer size. A reply longer than the
            // MD5 length throws, and a shorter one leaves the trailing bytes at their previous
            // values.
            Array.Copy(dataPacket.ReceivedData, checkSum, dataPacket.ReceivedDataLength);
            return stat;
        }

        /// <summary>
        /// Data message to enable auto dump of read data
        /// </summary>
        /// <param name="enabled">False disables Sync Tech this is the default. True enables SyncTech</param>
        /// <returns>Returns True if automatic data dump sending is enabled</returns>
        public virtual int GetSyncTechAutoDataEnabled(out bool enabled)
        {
            // The three SyncTech getters share one sub-command with selectors 1 enabled, 2 address
            // and 3 termination. SubCommand is cast to ushort here, unlike the byte casts
            // elsewhere.
            enabled = false;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (ushort)Device_7434730_A00_DC_COMMANDS.SYNCTECH;
            dataPacket.WriteUShort(1);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // Only the first reply byte is read; any nonzero value means enabled.
            enabled = Convert.ToBoolean(dataPacket.ReceivedData[0]);
            return stat;
        }
        /// <summary>
        /// Gets the SyncTech autodata memory address
        /// </summary>
        /// <param name="address">The auto data address where auto dump value</param>
        /// <returns>Returns the Sync Tech auto data address</returns>
        public virtual int GetSyncTechAutoDataAddress(out ushort address)
        {
            address = 0;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (ushort)Device_7434730_A00_DC_COMMANDS.SYNCTECH;
            dataPacket.WriteUShort(2);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // The address is the first ushort of the reply.
            address = BitConverter.ToUInt16(dataPacket.ReceivedData, 0);
            return stat;
        }
        /// <summary>
        /// Gets the status of the serial termination resistor
        /// </summary>
        /// <param name="on">True indicates the terminator is added. Default is False</param>
        /// <returns>Returns if its on or off</returns>
        public virtual int GetSyncTechCableTermination(out bool on)
        {
            on = false;
            AEBusCmdData dataPacket = new AEBusCmdData((byte)AE_COMMANDS.AE_COMMAND_DC);
            dataPacket.SubCommand = (ushort)Device_7434730_A00_DC_COMMANDS.SYNCTECH;
            dataPacket.WriteUShort(3);

            int stat = Comm.Execute(dataPacket, true);
            if (stat != (int)AE_COMMANDS_RESULTS.AE_COMMAND_OK) return stat;

            // Any nonzero first byte means the terminator is on, and zero means it is off.
            on = Convert.ToBoolean(dataPacket.ReceivedData[0]);
            return stat;
        }
    }
}
