using System;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.DMA;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    partial class Device_7434752_A00 : AEDevice,
        IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsing,
        IOutputVoltageCurrentDualPulsingControl,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
        IPowerReadoutDualPulsingDeliveredOnly,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpointDualLevelPulsingCurrentRegulation,
        IRegulationModeMultiLevelPulsing,
        IControlMode,
        ISetpoint,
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
        IPowerLimits,
        IPowerLimitsCorrectionCoeff,
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRampingMemoryConfigurationMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipe,
        IEditRecipeDualPulsing,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IIMDControl,
        IPulsingMode,
        IPulsingParameters,
        IPulsingParametersSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulsingRamp,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
		IMeasuredPulsingParameters,
		IPulseWarningErrorThreshold,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
		IPulseWarningFaultStatus,
		IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
		IFrequencyBasic,
		IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningModeVarToFixedSolo,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths,
        IModelBasedMultiLevelPulsing,
        IModelBasedPhaseAngleThreshold,
        IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        IDualPulsingParamConsolidated,
        ISetpointChangeMaskTime,
        IUnlockedFaultLatchState,
		IDeviceConfig,
        ISyncTech,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IFastDAQ,
		IPINEdit,
        ILoopOperation,
		IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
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
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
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
        IDCVoltageCurrent,
        IPhaseOffsetCalibration,
		IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
		IEEPROMDigitalSignature,
        IEEPROM,
		ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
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
        /// <summary>
        /// Gets the frequency edge ramp times.
        /// </summary>
        /// <param name="state1Time">The state1Time.</param>
        /// <param name="state0Time">The state0Time.</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFrequencyEdgeRampTime(out ushort state1Time, out ushort state0Time)
        {
            // The out values are cleared first so that the caller sees 0 whenever the bus call
            // fails and the method returns early.
            state1Time = 0;
            state0Time = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FREQ_EDGE_RAMP_TIME;

            // The request argument here is a single byte (0x01), while most sibling requests write
            // a ushort. The device expects this exact width for this subcommand, so the two widths
            // must not be mixed up.
            aeCommand.WriteByte(0x01);

            // A non-zero status is returned as is, before ReceivedData is read, so the reply
            // buffer is only decoded after a successful exchange.
            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The reply holds the state 1 time in bytes 0-1 and the state 0 time in bytes 2-3.
            // BitConverter uses host byte order, which is little-endian on the Windows desktop
            // this targets.
            state1Time = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);
            state0Time = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 2);

            return (ret);
        }
        /// <summary>
        /// Gets the measured sync frequency and duty cycle values.
        /// </summary>
        /// <param name="frequency">out frequency Hz.</param>
        /// <param name="dutyCycle">out duty cycle 0.1 %.</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetMeasuredPulsingParametersPSyncIn(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MEASURED_PULSING_PARAM;

            // Selector 0x00 on the measured-pulsing subcommand returns the sync-in signal.
            // Selectors 0x01, 0x02 and 0x03 return RF output, burst-delay input and state delays.
            aeCommand.WriteUShort(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The reply is 6 bytes: the frequency in Hz as a UInt32 at offset 0, then the duty
            // cycle as a UInt16 at offset 4 in 0.1 % units. For example, raw 505 means 50.5 %.
            frequency = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

            return (ret);
        }
        /// <summary>
        /// Gets the measured rf output frequency and duty cycle values.
        /// </summary>
        /// <param name="frequency">out frequency Hz.</param>
        /// <param name="dutyCycle">out duty cycle 0.1 %.</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetMeasuredPulsingParametersRFOutput(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MEASURED_PULSING_PARAM;

            // Selector 0x01 returns the same 6-byte layout as the sync-in reading, but measured at
            // the RF output.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            frequency = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

            return (ret);
        }
        /// <summary>
        /// Gets the measured frequency and duty cycle values input to the burst delay blocks.
        /// </summary>
        /// <param name="frequency">out frequency Hz.</param>
        /// <param name="dutyCycle">out duty cycle 0.1 %.</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetMeasuredPulsingParametersPSyncInBurst(out uint frequency, out ushort dutyCycle)
        {
            frequency = 0;
            dutyCycle = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MEASURED_PULSING_PARAM;

            // Selector 0x02 measures the signal going into the burst delay blocks, using the same
            // 6-byte layout.
            aeCommand.WriteUShort(0x02);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            frequency = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);
            dutyCycle = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

            return (ret);
        }
        /// <summary>
        /// Gets the measured state 1 and state 0 power off delays.
        /// </summary>
        /// <param name="state1Delay">The state1Delay.</param>
        /// <param name="state0Delay">The state0Delay.</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetMeasuredPulsingParametersStateRFOutputDelays(out ushort state1Delay, out ushort state0Delay)
        {
            state1Delay = 0;
            state0Delay = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MEASURED_PULSING_PARAM;

            // Selector 0x03 reuses the measured-pulsing subcommand but returns two UInt16 delays
            // at offsets 0 and 2 instead of the frequency and duty layout.
            aeCommand.WriteUShort(0x03);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            state1Delay = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);
            state0Delay = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 2);

            return (ret);
        }
        /// <summary>
        /// Gets the current statistics time window in milliseconds.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsTimeWindow(ref ushort window)
        {
            // No request argument is written, and the ref parameter is left unchanged when the
            // call fails, unlike the out-style getters that clear their values first.
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STAT_TIME_WINDOW;

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            window = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the pulse frequency warning threshold in Hz.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_WARNING_ERROR_THRESHOLD;

            // Selector 0x01 on the threshold subcommand returns the frequency threshold in Hz, and
            // 0x02 returns the duty-cycle threshold.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            threshold = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the pulse duty cycle warning threshold in 0.1% units.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_WARNING_ERROR_THRESHOLD;

            // The duty threshold is in 0.1 % units. For example, raw 20 means 2.0 %.
            aeCommand.WriteUShort(0x02);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            threshold = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the pulsing error and warning status.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError,
            out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSING_MEASURED_ERRORS_WARNINGS;

            // The reply is 9 bytes. Bytes 0-3 hold two UInt16 errors (frequency, then duty). Bytes
            // 4-8 hold single-byte flags: frequency warning, duty warning, frequency fault, duty
            // fault and high-power fault.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            freqError = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);
            dutyError = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 2);
            // From this offset on, each flag is a raw byte and is not converted to a bool, so the
            // caller decides how to interpret non-zero values.
            freqWarning = aeCommand.ReceivedData[4];
            dutyWarning = aeCommand.ReceivedData[5];
            freqFault = aeCommand.ReceivedData[6];
            dutyFault = aeCommand.ReceivedData[7];
            hiPowerFault = aeCommand.ReceivedData[8];

            return (ret);
        }
        /// <summary>
        /// Gets the pulse frequency/duty cycle sample count
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsPulseFreqDutySampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STATISTICS_PULSE_FREQ_DUTY_SAMPLECT;

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            count = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the user card low scale.
        /// </summary>
        /// <param name="lowScale">out low scale 0.01 units</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_USER_CARD_LOW_SCALE;

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The low scale is in 0.01 units. For example, raw 150 means 1.50.
            lowScale = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the pulse statistic masking mode.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_STAT_MASK_TIMES;

            // Selector 0x00 on the shared mask-times subcommand returns the masking mode.
            // Selectors 0x01 to 0x08 on the same subcommand return mask times, so this value must
            // not be reused for a time request.
            aeCommand.WriteUShort(0x0);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            mode = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the requested time in milliseconds during which the generator will ignore stastistics data
        /// </summary>
        /// <param name="time">out time ms</param>
        /// <param name="state"> 0=state0,1=state1</param>
        /// <param name="mode">0=computation mask time, 1=display (plot) mask time</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);
            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_STAT_MASK_TIMES;

            // Each mask time has its own selector: state 1 uses 0x01 for computation and 0x05 for
            // display, and state 0 uses 0x03 and 0x07. The actual-time getter uses the next
            // odd/even code (0x02, 0x06, 0x04, 0x08). Any state other than 1 is treated as state
            // 0, and any mode other than 0 is treated as display.
            if (state == 1) //state 1
            {
                if (mode == 0) //computation mask time
                    aeCommand.WriteUShort(0x01);
                else //display (plot) mask time
                    aeCommand.WriteUShort(0x05);
            }
            else //state 0
            {
                if (mode == 0) //computation mask time
                    aeCommand.WriteUShort(0x03);
                else //display (plot) mask time
                    aeCommand.WriteUShort(0x07);
            }

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            time = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the actual time in milliseconds during which the generator will ignore stastistics data.
        /// </summary>
        /// <param name="time">out time ms</param>
        /// <param name="state">0=state0,1=state1</param>
        /// <param name="mode">0=computation mask time, 1=display (plot) mask time</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time, int state, int mode)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);
            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_STAT_MASK_TIMES;

            // Actual-time selectors are one higher than the matching requested-time selectors
            // (0x02/0x06 for state 1, 0x04/0x08 for state 0). Swapping the two sets would return
            // the requested value where the actual value is expected.
            if (state == 1) //state 1
            {
                if (mode == 0) //computation mask time
                    aeCommand.WriteUShort(0x02);
                else //display (plot) mask time
                    aeCommand.WriteUShort(0x06);
            }
            else //state 0
            {
                if (mode == 0) //computation mask time
                    aeCommand.WriteUShort(0x04);
                else //display (plot) mask time
                    aeCommand.WriteUShort(0x08);
            }

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            time = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the rate at which generator generates captured power metrology data in ms/sample.
        /// </summary>
        /// <param name="rate">out data rate ms/sample</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STAT_SAMPLE_RATE;

            // Selector 0x01 returns the power metrology rate in ms per sample.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            rate = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the statistics power sample Count
        /// </summary>
        /// <param name="count">out count</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STAT_SAMPLE_COUNT;

            // Selector 0x01 returns the power sample count, and 0x02 returns the pulsing sample
            // count on the same subcommand.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            count = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the pulsing statistics sample Count
        /// </summary>
        /// <param name="count">out count</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STAT_SAMPLE_COUNT;

            aeCommand.WriteUShort(0x02);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            count = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the time delay between the rising edge of SyncIn and the start of the fast ignition algorithm (ms)
        /// </summary>
        /// <param name="delay">fast ignition start delay</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FAST_IGNITION_PARAM;

            // The fast-ignition selectors are 0x01 start delay, 0x02 max tuning count, 0x03 step
            // time, 0x04 step minimum and 0x05 step maximum. Each reply is one UInt32 at offset 0.
            aeCommand.WriteUShort(0x01);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The start delay is in ms, measured from the rising edge of SyncIn.
            delay = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the gain stage MAXIMUM TUNING COUNT parameter during fast ignition.
        /// </summary>
        /// <param name="count">maximum tuning count</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FAST_IGNITION_PARAM;

            aeCommand.WriteUShort(0x02);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            count = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the time between each frequency step increment in the gain stage during fast ignition.
        /// </summary>
        /// <param name="time">tuning step time</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FAST_IGNITION_PARAM;

            aeCommand.WriteUShort(0x03);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            time = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the gain stage MINIMUM TUNING STEP parameter during fast ignition.
        /// </summary>
        /// <param name="minimum">minimum tuning step</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFastIgnitionStepMinimum(ref uint minimum)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FAST_IGNITION_PARAM;

            aeCommand.WriteUShort(0x04);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            minimum = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the gain stage MAXIMUM TUNING STEP parameter during fast ignition.
        /// </summary>
        /// <param name="maximum">maximum tuning step</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFastIgnitionStepMaximum(ref uint maximum)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_FAST_IGNITION_PARAM;

            aeCommand.WriteUShort(0x05);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            maximum = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the measurement delays.
        /// </summary>
        /// <param name="minimum">minimum delay</param>
        /// <param name="maximum">maximum delay</param>
        /// <param name="inflection">inflection delay</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_PULSE_MEASUREMENT_DELAY;

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The reply holds three UInt16 delays in this order: minimum, maximum, inflection. No
            // request argument is sent.
            minimum = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 2);
            inflection = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 4);

            return (ret);
        }
        /// <summary>
        /// Gets the frequency sweep step direction.
        /// </summary>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetFrequencyStepDirection(int state, ref ushort dir)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_SWEEP_PARAMETERS;

            // State 1 maps to 0x01 and state 0 to 0x02. Every other value falls through to 0x00
            // (basic), so an out-of-range state silently reads the basic direction and does not
            // fail.
            if (state == 1) //state 1
                aeCommand.WriteUShort(0x01);
            else if (state == 0) //state 0
                aeCommand.WriteUShort(0x02);
            else //basic
                aeCommand.WriteUShort(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            dir = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the frequency sweep skip minimum and maximum range values in Hz
        /// </summary>
        /// <param name="minimum">out minimum</param>
        /// <param name="maximum">out maximum</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                        (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_SWEEP_SKIP_PARAMETERS;

            // Selector 0x0001 returns the skip range as two UInt32 values in Hz, minimum at offset
            // 0 and maximum at offset 4.
            aeCommand.WriteUShort(0x0001);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            minimum = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 4);

            return (ret);
        }
        /// <summary>
        /// Gets the Statistics Acquisition Mode.
        /// </summary>
        /// <param name="mode">the acquisition mode 0=continuous mode or 1=window mode</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_STATISTICS_ACQUISITION_MODE;

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The acquisition mode is 0 for continuous and 1 for window, per the contract above.
            mode = System.BitConverter.ToUInt16(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the Number of external feedback inputs.
        /// </summary>
        /// <param name="externalReg">ext0 or ext1 input</param>
        /// <param name="num">Number of external feedback inputs</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetUserCardNumberExternalFeedbackInputs(ushort externalReg, out uint num)
        {
            num = 0;

            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_USER_CARD_NUM_EXT_FEEDBACK;

            // The externalReg argument goes straight to the device as a ushort, with no range
            // check, and selects the ext0 or ext1 input.
            aeCommand.WriteUShort(externalReg);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            num = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based tuning mode.
        /// </summary>
        /// <param name="mode">the model-based tuning mode 0=DISABLE or 1=MODEL_BASED or 2=CANCEL</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedTuningMode(int state, ref uint mode)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            // The first byte is the model-based parameter selector and the second byte is the
            // state, so the request is always two single bytes and never a ushort. Sibling methods
            // use 0x00 through 0x10, with gaps, and 0x0F and 0x10 are read here in reverse method
            // order.
            aeCommand.WriteByte(0x00);

            // The second byte selects the pulse state. Only state 0 sends 0x02; any other value,
            // including 1 and the basic selector, sends 0x00. So state 1 and basic read the same
            // stored value, and a new state that needs its own value must add a branch here.
            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The tuning mode is 0 for disable, 1 for model-based and 2 for cancel, returned as a
            // UInt32.
            mode = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based reference angle in degrees
        /// </summary>
        /// <param name="angle">reference angle in degrees</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedReferenceAngle(int state, ref uint angle)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x01);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            angle = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based loop coefficent.
        /// </summary>
        /// <param name="coefficient">the model-based tuning loop coefficent</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedLoopCoefficient(int state, ref uint coefficient)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x02);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            coefficient = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based detune angle in degrees
        /// </summary>
        /// <param name="angle">detune angle in degrees</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedDetuneAngle(int state, ref int angle)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x03);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The detune angle is decoded as a signed Int32, so negative angles come through.
            // Decoding it as UInt32 like the neighbouring parameters would turn a negative detune
            // into a very large positive number.
            angle = System.BitConverter.ToInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the initial gamma threshold in %
        /// </summary>
        /// <param name="threshold">gamma threshold in %</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedInitialGammaThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x04);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            threshold = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based detune angle in tenths of a degree
        /// </summary>
        /// <param name="angle">detune angle in tenths of a degree</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedDetuneAngleTenths(int state, ref int angle)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x07);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The value is signed and in tenths of a degree. For example, raw -25 means -2.5
            // degrees, and the caller must divide by 10.
            angle = System.BitConverter.ToInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based ignition detune angle in tenths of a degree
        /// </summary>
        /// <param name="angle">detune angle in tenths of a degree</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedIgnitionDetuneAngle(int state, ref int angle)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x09);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The value is signed, in tenths of a degree, and read through its own selector
            // (0x09). It is separate from the running detune angle (0x07).
            angle = System.BitConverter.ToInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-base gamma reference point as a percent of the fixed frequency or current
        /// </summary>
        /// <param name="point">gamma reference point in %</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetGammaReferencePoint(int state, ref uint point)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x0A);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The reference point is a percentage of the fixed frequency or current, returned
            // unsigned.
            point = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based real part of the gamma reference
        /// </summary>
        /// <param name="reference">gamma reference</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetGammaReferenceReal(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            // The real part (sub-parameter 0x0B) and the imaginary part (0x0C) of the gamma
            // reference are read as signed 32-bit values. The caller gets a complete reference
            // only when both calls succeed for the same state selector.
            aeCommand.WriteByte(0x0B);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            reference = System.BitConverter.ToInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based imaginary part of the gamma reference
        /// </summary>
        /// <param name="reference">gamma reference</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetGammaReferenceImaginary(int state, ref int reference)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x0C);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            reference = System.BitConverter.ToInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the model-based ignition duration in ms
        /// </summary>
        /// <param name="duration">ignition duration in ms</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedIgnitionDuration(int state, ref uint duration)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x0D);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            // The ignition duration is in ms.
            duration = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the phase angle fault tolerance in degrees
        /// </summary>
        /// <param name="tolerance">the phase angle fault tolerance in degrees</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedPhaseAngleTolerance(int state, ref uint tolerance)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            // Selector 0x10 returns the phase angle tolerance in degrees, and 0x0F below returns
            // the fault threshold in %.
            aeCommand.WriteByte(0x10);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            tolerance = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
        /// <summary>
        /// Gets the phase angle fault threshold in %
        /// </summary>
        /// <param name="threshold">the phase angle fault threshold in %</param>
        /// <returns>int. zero if OK else non-zero</returns>
        public virtual int GetModelBasedPhaseAngleFaultThreshold(int state, ref uint threshold)
        {
            AECommLibrary.AEBusCmdData aeCommand = new AECommLibrary.AEBusCmdData(
                                                    (byte)AECommLibrary.AEBusCommand.EXPANDED_COMMANDS);

            aeCommand.SubCommand = (byte)AECommLibrary.AEBusCommand.ER_MODEL_BASED_TUNING_PARAM;

            aeCommand.WriteByte(0x0F);

            if (state == 0) //state 0
                aeCommand.WriteByte(0x02);
            else //state 1 or basic
                aeCommand.WriteByte(0x00);

            int ret = Comm.Execute(aeCommand, true);
            if (ret != 0) return (ret);

            threshold = System.BitConverter.ToUInt32(aeCommand.ReceivedData, 0);

            return (ret);
        }
    }
}
