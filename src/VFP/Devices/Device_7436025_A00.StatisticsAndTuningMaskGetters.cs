/*
 * Reads configuration values, counters and status flags from the generator over the AE bus. Each
 * public method builds a command with code 248 and sets a subcommand; many also append a 16-bit
 * selector that picks one value within that subcommand. The method then runs the request through
 * the shared Comm channel and decodes the reply bytes into its parameters. Comm is the only state
 * the methods share, and each call is a single request and reply, so no call order is needed.
 * Every method returns the code from Comm.Execute and decodes the reply only when that code is 0.
 */
using AECommLibrary;
using System;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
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




namespace VFP.Devices
{
    internal partial class Device_7436025_A00 : AEDevice,
        // ResetStatistics
        VFP.Forms.ResetStatistics.IResetStatistics,

        // Main
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.ISetpoint,

        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,

        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,

        VFP.Forms.Main.IBasicViewStandard,

        // Configuration-Frequency
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndRampTime,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,

        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.ISweepAutoFrequency,
        VFP.Forms.Configuration.Frequency.ISweepParameters,
        VFP.Forms.Configuration.Frequency.IFrequencySkip,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,


        // Configuration-Pulsing
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveSinglePulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,

        // Configuration-Limits
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,

        // Configuration-Setpoint Ramping
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,

        // Configuration-Auto Stability
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,

        // Configuration-Reflected Power
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,

        // Configuration-Control Loop Gain
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,

        // Configuration-General
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,

        // Configuration-Arc Management
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,

        // Configuration-Network
        VFP.Forms.Configuration.Network.INetwork,

        // Configuration-Watchdog
        VFP.Forms.Configuration.Watchdog.IWatchdog,

        // Configuration-PIN
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,

        // AutoRun
        VFP.Forms.AutoRun.IAutoRun,

        // Technical-PIN
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,

        // Technical-Performance Monitor
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,

        // Technical-Fan
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,

        // Technical-Led Panel
        VFP.Forms.Technical.LEDPanel.ILEDPanel,

        // Technical-DC SECTION
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,

        // Technical-CEX Board
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,

        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,

        // Technical-Control Loop
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,

        // Technical-SPI Bus ADC Data
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,

        // Technical-Measurement
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,

        // Technical-Masked Faults
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,

        // Technical-DMA
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,

        // Technical-Thermistor
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,

        // Technical-User Card
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,



        // Configuration
        VFP.Forms.Configuration.IMD.IIMDControl,

        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,

        VFP.Forms.Configuration.SerialPort.ISerialPort,

        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeFinalOutput,
        VFP.Forms.Configuration.IEditRecipe,


        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.RTC.IRealTimeClock,


        // EEPROM
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,


        // Configuration File Editor
        VFP.Forms.ConfigFileEditor.IConfigFile,


        // Statistics
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,


        // Logging
        VFP.Forms.Logging.ILogging,

        // Smith Chart
        VFP.Forms.SmithChart.ISmithChart,

        // Monitor
        VFP.Forms.Monitor.IMonitor,

        // Data Logging
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,

        VFP.Forms.SweepLog.ISweepLog,

        // Easy Button
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {

        //---------------------------------------------------------------------------------
        //
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            // Cleared before the request so that a caller ignoring a nonzero return still reads 0.
            // C# also requires every out parameter to be assigned before returning, and the early
            // return on failure depends on this line.
            FaultTimeout = 0;

            // Subcommand 66 serves five getters here. The 16-bit selector written after it decides
            // which value the device sends back: 3 here, then 4 through 7 in the methods that
            // follow.
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //0xF8
            cmd.SubCommand = 66; //0x42
            cmd.WriteUShort(3);
            // Sends the request and waits for the reply. A nonzero code goes back to the caller
            // unchanged, and ReceivedData is not read in that case.
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The first four reply bytes form the timeout, read in the host's byte order by
            // BitConverter. For example, the bytes 10 27 00 00 (hex) give 10000 on a little-endian
            // host. A reply shorter than four bytes makes BitConverter throw instead of producing
            // a return code.
            FaultTimeout = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            // Zeroed up front, as in the fault-timeout getter, so the early return on a failed
            // exchange still leaves a defined value.
            WarningTimeout = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //0xF8
            cmd.SubCommand = 66; //0x42
            // Selector 4 on subcommand 66 is the only difference between this request and the
            // fault-timeout request above.
            cmd.WriteUShort(4);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Decoded as an unsigned 32-bit value from reply offset 0, so the reply must carry at
            // least four bytes.
            WarningTimeout = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //0xF8
            cmd.SubCommand = 66; //0x42
            // Selector 5 yields a 16-bit value, while selectors 3, 4, 6 and 7 of the same
            // subcommand are decoded as 32 bits.
            cmd.WriteUShort(5);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Only the first two reply bytes are used, and any further bytes are ignored. For
            // example, the bytes 2C 01 give 300 on a little-endian host.
            WarningThreshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            // Reset first so a failed exchange reports a count of 0 rather than an unassigned
            // value.
            WarningCount = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //0xF8
            cmd.SubCommand = 66; //0x42
            // Selector 6 of subcommand 66 returns the warning counter.
            cmd.WriteUShort(6);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Read as a full unsigned 32-bit number, so it ranges from 0 to 4294967295 and is
            // never negative.
            WarningCount = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            // Same reset-before-request pattern as the other out-parameter getters, so the early
            // return leaves 0.
            FaultCount = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //0xF8
            cmd.SubCommand = 66; //0x42
            // Selector 7 is the last of the subcommand 66 selectors read by these getters, which
            // run from 3 through 7.
            cmd.WriteUShort(7);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Four bytes from offset 0. For example, the bytes 05 00 00 00 decode to a count of 5
            // on a little-endian host.
            FaultCount = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            // Here mode is a ref parameter and is never reset, unlike the out-parameter getters
            // above. On a nonzero return the caller's own value stays in place, so a caller can
            // preload a default that survives a failed read.
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248 0xF8
            // Subcommand 67 is sent with no selector, so the request carries only the command code
            // and subcommand.
            cmd.SubCommand = 67; //67
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Only the first two reply bytes are decoded, giving a mode from 0 to 65535.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            // Zeroed because threshold is an out parameter and must be assigned on the failure
            // path as well.
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 69; //69
            // Subcommand 69 with selector 1 returns the frequency warning threshold. Selector 2 in
            // the next method returns the duty-cycle threshold, and both are 16 bits.
            cmd.WriteUShort(1); //1
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Two bytes from offset 0, unsigned. For example, the bytes E8 03 give 1000 on a
            // little-endian host.
            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            threshold = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 69; //69
            // Selector 2 is the only difference from the frequency-threshold request above.
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            threshold = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            // All seven outputs are cleared first, so a failed exchange reports no errors,
            // warnings or faults rather than leaving any of them unassigned.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 70; //70
            // Selector 1 of subcommand 70 returns one packed record holding all seven values, so a
            // single exchange fills every output.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The reply starts with two 16-bit error values at offsets 0–1 and 2–3, followed by
            // five flag bytes at offsets 4 through 8, so the reply must be at least nine bytes
            // long.
            freqError = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            dutyError = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            // Single-byte fields are copied straight from the array, so unlike the two 16-bit
            // fields above they do not depend on byte order.
            freqWarning = cmd.ReceivedData[4];
            dutyWarning = cmd.ReceivedData[5];
            freqFault = cmd.ReceivedData[6];
            dutyFault = cmd.ReceivedData[7];
            // Offset 8 is the last byte this method reads, and any bytes beyond it are ignored.
            hiPowerFault = cmd.ReceivedData[8];
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            // Set to 0 because lowScale is an out parameter that must be assigned even when the
            // early return is taken.
            lowScale = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            // Subcommand 72 is sent without a selector and replies with a single 16-bit value.
            cmd.SubCommand = 72; //72
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            lowScale = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            // Like the other subcommand 73 getters that follow, mode is passed by ref and keeps
            // the caller's value if the exchange fails.
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 73; //73
            // Selector 0 is written explicitly. Within subcommand 73, selector 0 gives the mode,
            // selectors 1 and 2 give the requested and actual mask times, and selectors 5 and 6
            // give the requested and actual percents.
            cmd.WriteUShort(0);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 73; //73
            // Selector 1 reads the requested mask time, which the device reports separately from
            // the actual time at selector 2.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Two bytes from offset 0, unsigned, so the time ranges from 0 to 65535.
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 73; //73
            // Selector 2 gives the actual time. Comparing it with the requested time takes two
            // separate exchanges, and either one can fail on its own.
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetRequestedStatisticsPulseMaskPercent(ref ushort percent)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248 0xF8
            cmd.SubCommand = 73; //73
            // The percent values sit at selectors 5 and 6, not next to the time selectors 1 and 2.
            cmd.WriteUShort(5);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Decoded as an unsigned 16-bit number, so the code itself puts no upper limit of 100
            // on it.
            percent = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetActualStatisticsPulseMaskPercent(ref ushort percent)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 73; //73
            // Selector 6 reads the actual percent, pairing with the requested percent at selector
            // 5.
            cmd.WriteUShort(6);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            percent = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 74; //74
            // Subcommand 74 with selector 1 returns the sample rate as an unsigned 16-bit value.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            rate = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 75; //75
            // Subcommand 75 holds two counts: selector 1 here and selector 2 for the pulsing count
            // in the next method.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Two reply bytes, unsigned. If Execute fails, count keeps whatever the caller passed
            // in.
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 75; //75
            // Selector 2 of subcommand 75 returns the pulsing sample count.
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            count = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 76; //76
            // Subcommand 76 groups three 32-bit values: selector 1 is the start delay, selector 2
            // the maximum tuning count and selector 3 the tuning step time.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Read as 32 bits, so the reply must supply four bytes. Because delay is ref, it keeps
            // the caller's value if Execute fails.
            delay = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 76; //76
            // Selector 2 of subcommand 76 returns the maximum tuning count.
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The count is a full unsigned 32-bit value. For example, the bytes 00 01 00 00 give
            // 256 on a little-endian host.
            count = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 76; //76
            // Selector 3 of subcommand 76 returns the tuning step time.
            cmd.WriteUShort(3);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            // All three delays are out parameters and are cleared first, so on failure each reads
            // 0.
            minimum = 0;
            maximum = 0;
            inflection = 0;

            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Subcommand 77 needs no selector and returns all three delays in one reply.
            cmd.SubCommand = 77;
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Three consecutive 16-bit fields sit at offsets 0, 2 and 4, so the reply needs at
            // least six bytes. For example, the bytes 64 00 C8 00 96 00 give a minimum of 100, a
            // maximum of 200 and an inflection of 150 on a little-endian host.
            minimum = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt16(cmd.ReceivedData, 2);
            inflection = System.BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetFrequencyStepDirection(ref ushort dir)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            // Subcommands 78, 79 and 81 in this and the next two methods are each sent without a
            // selector, and each returns one 16-bit value.
            cmd.SubCommand = 78; //78
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The direction is returned as the raw 16-bit number from the device, with no mapping
            // applied here.
            dir = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetControlLoopGain(ref ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 79; //79
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The gain is decoded from the first two bytes. On a failed exchange the caller's gain
            // is left unchanged because it is passed by ref.
            gain = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 81; //81
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The mode comes back as the raw unsigned value from offset 0.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 83; //83
            // Selector 1 of subcommand 83 returns both bounds of the skip range in one reply.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The minimum comes from offsets 0–3 and the maximum from offsets 4–7, so an
            // eight-byte reply is needed. Both are ref parameters: on failure neither changes, and
            // on success both are set from the same reply.
            minimum = System.BitConverter.ToUInt32(cmd.ReceivedData, 0);
            maximum = System.BitConverter.ToUInt32(cmd.ReceivedData, 4);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            // Subcommand 86 is sent without a selector.
            cmd.SubCommand = 86; //86
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 93; //93
            // Selector 1 of subcommand 93 returns the ramp time.
            cmd.WriteShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Two bytes from offset 0, unsigned. On failure the caller's time is kept.
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetRequestedTuningMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 94; //94
            // The requested tuning mask time comes from selector 2 of subcommand 94, and the
            // actual time from selector 3 in the next method.
            cmd.WriteUShort(2);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetActualTuningMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 94; //94
            // Selector 3 gives the actual tuning mask time, read in a separate exchange from the
            // requested value.
            cmd.WriteUShort(3);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 117; //117
            // Selector 1 of subcommand 117 returns the setpoint change mask time.
            cmd.WriteUShort(1);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            // Subcommand 126 is sent without a selector.
            cmd.SubCommand = 126; //126
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            time = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // The buffer is passed by ref so it can be replaced. Any array that is not exactly 16
            // bytes long is swapped for a new zeroed 16-byte array before the request. This means
            // the caller's reference already points to the new array even if the exchange then
            // fails, and the original array is left untouched.
            if (checkSum.Length != 16)
                checkSum = new byte[16];
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 227; //227
            // Selector 0 of subcommand 227 requests the checksum bytes.
            cmd.WriteUShort(0);
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // Copies exactly the number of bytes the device reported rather than a fixed 16. A
            // 16-byte reply fills the buffer, while a shorter reply leaves the remaining bytes as
            // they were, which is zero for a freshly made array but the old contents for a reused
            // 16-byte array.
            Array.Copy(cmd.ReceivedData, checkSum, cmd.ReceivedDataLength);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            // SubCommand is given 300 and 301 here, values beyond a byte's range. SubCommand
            // therefore holds more than eight bits, unlike the 248 command code, which is cast to
            // byte.
            cmd.SubCommand = 300; //300
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The mode is the unsigned 16-bit value at offset 0. If the call fails, the caller's
            // mode is not changed.
            mode = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }

        //
        //---------------------------------------------------------------------------------
        //
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248); //248
            cmd.SubCommand = 301; //301
            int rtn = Comm.Execute(cmd, true);
            if (rtn != 0)
                return rtn;
            // The offset is decoded as unsigned, so a reply of FF FF gives 65535 rather than -1.
            offset = System.BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtn;
        }
    }
}
