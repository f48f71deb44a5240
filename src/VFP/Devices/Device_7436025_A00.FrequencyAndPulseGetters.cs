/*
 * Sends single commands to the connected device and, for queries, turns the reply bytes into typed
 * values for the many interfaces this class lists. Every method follows one path: build an
 * AEBusCmdData for one CommandType, optionally set a SubCommand and append selector and value
 * fields, pass it to Comm.Execute with true, and return that status unchanged. Setters stop there.
 * Getters decode ReceivedData only when the status is zero, so a nonzero status leaves ref
 * arguments as the caller passed them and out arguments at the zero value or zeroed array assigned
 * first. A few getters also copy the decoded value into shared members such as MaxPower,
 * ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode and PulseArcMode, and do so only on
 * success.
 */
using System;
using AECommLibrary;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    partial class Device_7436025_A00 : AEDevice, 
                               // Reset statistics form
                               IResetStatistics,
                               // Power On/Off Switch
                               IPowerOnOff,
                               // Control Mode,
                               IControlMode,
                               // Regulation Mode,
                               IRegulationMode,
                               // Setpoint
                               ISetpoint,
                               // Power Readout Single/Dual Pulsing,
                               IPowerReadoutSingleDualPulsing,
                               // Frequency Readout Single/Dual Pulsing,
                               IFrequencyReadoutSingleDualPulsing,
                               // External Readback/Bias,
                               IExternalReadbackBias,
                               // Unit Info,
                               IUnitInfo,
                               // ALTEVEL Mode Statistics,
                               IFenneRo,
                               // Process Status,
                               IProcessStatus,
                               // Generator Readings
                               IGeneratorReadings,
                               // Faults/Warnings,
                               IFaultsWarnings,
                               // Basic View (Standard),
                               IBasicViewStandard,
                               // Frequency, Basic & Ramp Time,
                               IFrequencyBasicAndRampTime,
                               // Frequency, Basic,
                               IFrequencyBasic,
                               // Tuning Parameters,
                               ITuningParameters,
                               // Gamma Threshold,
                               IGammaThreshold,
                               // Ignition Mode,
                               IIgnitionMode,
                               // Frequency Step,
                               IFrequencyStep,
                               // Frequency Step Gain,
                               IFrequencyStepGain,
                               // Sweep Auto Frequency,
                               ISweepAutoFrequency,
                               // Sweep Parameters,
                               ISweepParameters,
                               // Frequency Skip,
                               IFrequencySkip,
                               // Frequency Tuning Mode,
                               IFrequencyTuningMode,
                               // Frequency Tuning Mask Time,
                               IFrequencyTuningMaskTime,
                               // Fast Ignition Tuning,
                               IFastIgnitionTuning,
                               // Fast Ignition,
                               IFastIgnition,
                               // Pulsing Mode,
                               IPulsingMode,
                               // Pulsing Parameters,
                               IPulsingParameters,
                               // Sync Delay,
                               ISyncDelaySinglePulsing,
                               // Slave,
                               ISlaveSinglePulsing,
                               // Pulsing Output,
                               IPulsingOutput,
                               // Pulse Warning/Error Threshold,
                               IPulseWarningErrorThreshold,
                               // Pulse Warning/Fault Status,
                               IPulseWarningFaultStatus,
                               // Measured Pulsing Parameters,
                               IMeasuredPulsingParameters,
                               // Pulsing Capabilities,
                               IPulsingCapabilities,
                               // Pulse Measurement Delays,
                               IPulseMeasurementDelays,
                               // Pulsing Ramp,
                               IPulsingRamp,
                               // Power Limits Correction Coeff,
                               IPowerLimitsCorrectionCoeff,
                               // Power Limits,
                               IPowerLimits,
                               // Set Point Ramping,
                               ISetPointRamping,
                               // Auto Stability (CDN),
                               IAutoStabilityExtended,
                               // Auto Stability,
                               IAutoStability,
                               // Reflected Power Timer,
                               IReflectedPowerTimer,
                               // Control Loop Gain,
                               IControlLoopGain,
                               // Setpoint Change Mask Time,
                               ISetpointChangeMaskTime,
                               // Arc Configuration Reflected Power Threshold w/ Multiple Windows,
                               IArcConfigurationReflectedPowerThreshold,
                               // Arc Configuration,
                               IArcConfiguration,
                               // Arc Status
                               IArcStatus,
                               // Network,
                               INetwork,
                               // Watchdog,
                               IWatchdog,
                               // PIN Read Only,
                               IPINReadOnly,
                               // Extended PIN Read Only,
                               IExtendedPINReadOnly,
                               // Automatic Run,
                               IAutoRun,
                               // PIN Edit,
                               IPINEdit,
                               // Extended PIN Edit,
                               IExtendedPINEdit,
                               // Performance Monitor (Statistics),
                               IPerformanceMonitorStatistics,
                               // Fan Operation4,
                               IFanOperation4,
                               // Fan Speed,
                               IFanSpeed,
                               // Fan Smoke Detector2,
                               IFanSmokeDetector2,
                               // LED Panel,
                               ILEDPanel,
                               // DC Voltage Offset Calibration,
                               IDCVoltageOffsetCalibration,
                               // DC Current Offset Calibration,
                               IDCCurrentOffsetCalibration,
                               // Phase Offset Calibration,
                               IPhaseOffsetCalibration,
                               // Output Amplitude Scale Factor,
                               IOutputAmplitudeScaleFactor,
                               // Output phase calibration value,
                               IOutputPhaseCalibrationValue,
                               // Loop Operation(RF Bias Secondary),
                               ILoopOperationRFBiasSecondary,
                               // Loop Operation(RF Bias Drive),
                               ILoopOperationRFBiasDrive,
                               // DAC Slider,
                               IDACSlider,
                               // Motherboard Onboard ADC,
                               IMotherboardOnboardADC,
                               // User Card ADC,
                               IUserCardADC,
                               // DC Section ADC2,
                               IDCSectionADC2,
                               // DC Section ADC1,
                               IDCSectionADC1,
                               // RFC Board ADC Control,
                               IRFCBoardADCControl,
                               // Measurement Data,
                               IMeasurementData,
                               // Correction Factors,
                               IMeasurementCorrectionFactors,
                               // Masked Faults Non-Volatile (Set State),
                               IMaskedFaultsNVSetState,
                               // Masked Faults (Non-Volatile),
                               IMaskedFaultsNV,
                               // Register Editor (32-bit),
                               IRegisterEditor32Bit,
                               // DCSectionFPGA,
                               IDCSectionFPGA,
                               // Zynq(7000) Register Section,
                               IZynqRegisterSection,
                               // Thermistor DC+RF, Cold Plate Data, & Heated Ambient (Dual Inverter),
                               IThermistorDCRFColdplateHeatedAmbientDualInverter,
                               // Thermistor DC+RF, Cold Plate Data, & Heated Ambient,
                               IThermistorDCRFColdplateHeatedAmbient,
                               // Airflow (CFM),
                               IAirFlowCFM,
                               // Thermistor Delta Temperature,
                               IThermistorDeltaTemperature,
                               // Thermistor Resistance, & Correction,
                               IThermistorResistanceCorrection,
                               // User Card,
                               IUserCardBase,
                               // Output Latch Data,
                               IOutputLatchData,
                               // Input Latch Data,
                               IInputLatchData,
                               // Setpoint Input,
                               IUserCardSetpointInput,
                               // DC Bias Input,
                               IUserCardDCBiasInput,
                               // Forward Power DAC,
                               IForwardPowerDAC,
                               // Reflected Power DAC,
                               IReflectedPowerDAC,
                               // Delivered Power DAC,
                               IDeliveredPowerDAC,
                               // IMD,
                               IIMDControl,
                               // Ramping Memory Mode,
                               IRampingMemoryMode,
                               // SerialPort,
                               ISerialPort,
                               // Recipe,
                               IRecipe,
                               // Edit Recipe (Final Output),
                               IEditRecipeFinalOutput,
                               // Edit Recipe,
                               IEditRecipe,
                               // CEX Control,
                               ICexControl,
                               // User Card Readback Filter Config,
                               IUserReadbackFilterConfig,
                               // User Card Low Scale,
                               IUserCardLowScale,
                               // Real Time Clock,
                               IRealTimeClock,
                               // EEPROM Digital Signature,
                               IEEPROMDigitalSignature,
                               // EEPROM,
                               IEEPROM,
                               // Config File Editor,
                               IConfigFile,
                               // Statistics Display,
                               IStatisticsDisplay,
                               // statistics Sample Pulse Mask Acquisition (Percent Mode),
                               IStatisticsSamplePulseMaskAcquisitionPercentMode,
                               // statistics Sample Pulse Mask Acquisition,
                               IStatisticsSamplePulseMaskAcquisition,
                               // statistics Sample Pulse Mask,
                               IStatisticsSamplePulseMask,
                               // statistics Sample Params,
                               IStatisticsSampleParams,
                               // Logging,
                               ILogging,
                               // Smith Chart,
                               ISmithChart,
                               // Monitor,
                               IMonitor,
                               // Data Logging,
                               IDataLogging,
                               // Internal Logging,
                               IInternalLogging,
                               // Logging Event,
                               ILoggingEvent,
                               // Communication Logging,
                               ICommunicationLogging,
                               // Sweep Log,
                               ISweepLog,
                               // Edit Easy Button Configuration File,
                               IEasyButtonConfigFile,
                               // Easy Button,
                               IEasyButton
    {
        #region Command Methods
        // Sends subcommand 0x0049 of the PowerAndFrequency command with two 16-bit fields, the
        // selector 0x0003 first and the percent second. Nothing here checks the range, so any
        // ushort from 0 to 65535 reaches the device unchanged, and keeping it to a meaningful
        // percent is left to the caller or to the device's own reply status.
        public virtual int SetStatisticsPulseMaskPercent(ushort percent)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x0049;
            commandData.WriteUShort(0x0003);            //Register to set
            commandData.WriteUShort(percent);

            return Comm.Execute(commandData, true);
        }

        // Uses subcommand 0x004A with selector 0x0001 followed by the rate, the same two-field
        // shape as the pulse mask setter above. The returned int is the raw status from
        // Comm.Execute, which callers compare against zero.
        public virtual int SetStatisticsSampleRate(ushort rate)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004A;
            commandData.WriteUShort(0x0001);            //Register to set
            commandData.WriteUShort(rate);

            return Comm.Execute(commandData, true);
        }

        // Shares subcommand 0x004B with SetStatisticsPulsingSampleCount below; only the leading
        // selector differs, 0x0001 here and 0x0002 there, so swapping the selector would overwrite
        // the other count instead of this one.
        public virtual int SetStatisticsSampleCount(ushort count)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004B;
            commandData.WriteUShort(0x0001);            //Register to set
            commandData.WriteUShort(count);

            return Comm.Execute(commandData, true);
        }

        // Same subcommand as SetStatisticsSampleCount but selector 0x0002. For example, a count of
        // 500 goes out as the fields 0x0002 and 0x01F4.
        public virtual int SetStatisticsPulsingSampleCount(ushort count)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004B;
            commandData.WriteUShort(0x0002);            //Register to set 
            commandData.WriteUShort(count);

            return Comm.Execute(commandData, true);
        }

        // The three fast ignition setters all use subcommand 0x004C and are told apart only by the
        // 16-bit selector, 1 for the start delay, 2 for the maximum tuning count and 3 for the
        // step time. Unlike the statistics setters, the value after the selector is written as a
        // 32-bit uint, so the field widths must stay paired this way.
        public virtual int SetFastIgnitionStartDelay(uint delay)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004C;
            commandData.WriteUShort(0x0001);            //Register to set
            commandData.WriteUInt(delay);

            return Comm.Execute(commandData, true);
        }

        // Selector 0x0002 of subcommand 0x004C, followed by the count as a 32-bit value; the count
        // is sent unchecked, so zero reaches the device as zero.
        public virtual int SetFastIgnitionMaxTuningCount(uint count)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004C;
            commandData.WriteUShort(0x0002);            //Register to set
            commandData.WriteUInt(count);

            return Comm.Execute(commandData, true);
        }

        // Selector 0x0003 of subcommand 0x004C, followed by the step time as a 32-bit value.
        public virtual int SetFastIgnitionTuningStepTime(uint time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004C;
            commandData.WriteUShort(0x0003);            //Register to set
            commandData.WriteUInt(time);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x004D carries no selector; the three 16-bit values go out in the fixed order
        // minimum, maximum, inflection, and the device reads them by position. Nothing checks that
        // minimum does not exceed maximum or that the inflection lies between them.
        public virtual int SetPulsingMeasurementDelays(ushort minimum, ushort maximum, ushort inflection)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004D;
            commandData.WriteUShort(minimum);           // Minimum off time
            commandData.WriteUShort(maximum);           // Maximum off time
            commandData.WriteUShort(inflection);        // Inflection Point

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x004E with the direction as its only field and no selector; the meaning of
        // each direction value is decided by the device.
        public virtual int SetFrequencyStepDirection(ushort dir)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004E;
            commandData.WriteUShort(dir);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x004F with the gain as its only 16-bit field; no selector and no range
        // check.
        public virtual int SetControlLoopGain(ushort gain)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x004F;
            commandData.WriteUShort(gain);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x0051 with the mode as its only field; any ushort is passed through
        // unchanged.
        public virtual int SetGammaAverageMaskMode(ushort mode)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x0051;
            commandData.WriteUShort(mode);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x0053 takes selector 0x0001 and then two 32-bit values, minimum first and
        // maximum second. For example, 1000 and 2000 go out as the fields 1, 1000, 2000; passing
        // them reversed is not caught here.
        public virtual int SetSweepSkipFrequencyRange(uint minimum, uint maximum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x0053;
            commandData.WriteUShort(0x0001);
            commandData.WriteUInt(minimum);
            commandData.WriteUInt(maximum);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x0056 with the acquisition mode as its only field.
        public virtual int SetStatisticsAcquisitionMode(ushort mode)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x0056;
            commandData.WriteUShort(mode);

            return Comm.Execute(commandData, true);
        }

        // The selector here goes through WriteShort, a signed 16-bit write, where most other
        // setters use WriteUShort; the value 1 lies within both types' ranges, so the selector
        // number is the same either way.
        public virtual int SetFixedFrequencyRampTime(ushort time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x005D;
            commandData.WriteShort(0x0001);            //Register to set
            commandData.WriteUShort(time);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x005E with selector 1, written through WriteShort as in
        // SetFixedFrequencyRampTime, followed by the mask time.
        public virtual int SetFrequencyTuningMaskTime(ushort maskTime)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x005E;
            commandData.WriteShort(0x0001);            //Register to set
            commandData.WriteUShort(maskTime);

            return Comm.Execute(commandData, true);
        }

        // Subcommand 0x0075 with selector 0x0001 and then the time, the same two-field shape as
        // the other selector-based setters.
        public virtual int SetSetpointChangeMaskTime(ushort time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x0075;
            commandData.WriteUShort(0x0001);
            commandData.WriteUShort(time);

            return Comm.Execute(commandData, true);
        }

        // The subcommand is given in decimal, 126, which is 0x7E; the payload is only the ramp
        // time, without a selector.
        public virtual int SetPulsingRampTime(ushort time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 126;       // Pulsing - Ramp Time
            commandData.WriteUShort(time);

            return Comm.Execute(commandData, true);
        }
        
        // Subcommand 0x012C is 300, above 255, so this assignment compiles only because
        // SubCommand's type can hold more than one byte. The mode is the only field.
        public virtual int SetRFBiasDACManualMode(ushort mode)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x012C;       // Control Loop Operation - RF Bias Secondary - DAC Manual Mode
            commandData.WriteUShort(mode);

            return Comm.Execute(commandData, true);
        }

        // Neighbouring subcommand 0x012D, one above the DAC manual mode setter, with the offset as
        // its only field.
        public virtual int SetRFBiasDACOffset(ushort offset)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerAndFrequency);
            commandData.SubCommand = 0x012D;       // Control Loop Operation - RF Bias Secondary - DAC Offset
            commandData.WriteUShort(offset);

            return Comm.Execute(commandData, true);
        }

        // Sends the Control command with no subcommand and no payload, so the command type alone
        // makes up the request; the status is returned as is.
        public virtual int ClearFaults()
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.Control);

            return Comm.Execute(commandData, true);
        }

        // The ResetStatistics command carries just the 16-bit index and no subcommand; the index
        // is not checked here against any number of statistics.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ResetStatistics); 
            commandData.WriteUShort(index);                              		

            return Comm.Execute(commandData, true);
        }

        // The single selector byte 0x03 picks which revision string the RevisionNumbers command
        // returns; the five getters below follow the same pattern with 0x04, 0x0F, 0x10, 0x11 and
        // 0x12. Because the result is a ref argument, a nonzero status leaves the caller's earlier
        // string in place.
        public virtual int GetBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x03);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            // Only the first ReceivedDataLength bytes are decoded, so any unused tail of the
            // buffer is ignored. Encoding.Default is the system ANSI code page on .NET Framework
            // and UTF-8 on .NET Core and later, and Trim strips only white space, so for example
            // the bytes of "AB12  " become "AB12" while NUL padding would remain.
            firmwareNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // Same request and decoding as GetBootloaderFirmwareNumber, with selector byte 0x04.
        public virtual int GetEtherCATFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x04);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            firmwareNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // RevisionNumbers request with selector 0x0F; the reply text is decoded and trimmed as in
        // the firmware getters.
        public virtual int GetConfigFile1PartNumber(ref string partNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x0F);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            partNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // RevisionNumbers request with selector 0x10, otherwise identical to
        // GetConfigFile1PartNumber.
        public virtual int GetConfigFile2PartNumber(ref string partNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x10);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            partNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // RevisionNumbers request with selector 0x11, decoded the same way.
        public virtual int GetEtherCATConfig1PartNum(ref string partNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x11);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            partNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // RevisionNumbers request with selector 0x12, the last of the revision-string selectors in
        // this file.
        public virtual int GetEtherCATConfig2PartNum(ref string partNum)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.RevisionNumbers);
            commandData.WriteByte(0x12);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            partNum = System.Text.Encoding.Default.GetString(commandData.ReceivedData, 0,
                commandData.ReceivedDataLength).Trim();

            return status;
        }

        // A zero byte is sent as the query marker and the first two reply bytes are read as a
        // ushort.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ControlLoopOperation);
            commandData.WriteByte(0); // Get Query
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            // BitConverter uses the machine's byte order, little-endian on common PCs, so the
            // reply bytes 0x10 0x27 give 10000; a reply shorter than two bytes makes ToUInt16
            // throw after a successful status.
            PhaseOffset = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // FrequencyTimeoutValue is sent with an empty payload, and the first four reply bytes
        // become the timeout.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyTimeoutValue);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            // On a little-endian machine the bytes 0xE8 0x03 0x00 0x00 decode to 1000; fewer than
            // four bytes makes ToUInt32 throw.
            timeout = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // The timer is set to zero before anything is sent, as an out argument must be, so callers
        // see 0 when the status is nonzero.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.Watchdog);
            commandData.WriteByte(0); // Get Query
			
			int status = Comm.Execute(commandData, true);
			
			if ( status != 0 )
				return status;

            timer = BitConverter.ToUInt16(commandData.ReceivedData, 0);
			return status;
		}

         // AeBusTimeout is queried with no payload at all, unlike the watchdog query which sends a
         // zero byte; the first two reply bytes become the time.
         public virtual int GetAEBusTimeOut(out ushort time)
         {
             time = 0;
             AEBusCmdData commandData = new AEBusCmdData(CommandType.AeBusTimeout);
             
            int status = Comm.Execute(commandData, true);
            if ( status != 0 )
                return status;

            time = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // FrequencyMinimum, FrequencyMaximum and FrequencyStart are separate command types, each
        // queried with an empty payload and answered with one 32-bit value. Nothing here checks
        // that the start frequency lies between the minimum and maximum.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyMinimum);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Same shape as GetMinimumTuningFrequency, using FrequencyMaximum; this is a different
        // command type from the FrequencyFixed query used by GetMaxFrequency.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyMaximum);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Same shape again, using FrequencyStart; the ref argument is left untouched on a nonzero
        // status.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyStart);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // A zero byte marks this as a query; the mode comes back as the first two reply bytes.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyModeQuery);
            commandData.WriteByte(0);  //Get Query
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // SetpointRamping is sent with no payload, and the reply holds three 16-bit values at
        // offsets 0, 2 and 4, so it must be at least six bytes long. For example, the bytes 01 00
        // 64 00 C8 00 give mode 1, up 100 and down 200 on a little-endian machine.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.SetpointRamping);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            up = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            down = BitConverter.ToUInt16(commandData.ReceivedData, 4);
            return status;
        }

        // Uses the same SetpointRamping command as GetRampParameters, and only the 0x0002 register
        // field distinguishes the two requests.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.SetpointRamping);
            commandData.WriteUShort(0x0002); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            // Reads bytes 2 and 3 and skips the first two reply bytes, so the reply must be at
            // least four bytes long or ToUInt16 throws.
            mode = BitConverter.ToUInt16(commandData.ReceivedData, 2);
            return status;
        }

        // FrequencyAutoRetuning, FrequencyAutoRetuningTime and FrequencyAutoRetuningDelay are each
        // queried with an empty payload and answered with one 32-bit value at offset 0.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyAutoRetuning);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            threshold = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Same shape as GetRetuningThreshold, using the FrequencyAutoRetuningTime command type.
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyAutoRetuningTime);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            time = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Same shape as the two retuning getters above, using FrequencyAutoRetuningDelay.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyAutoRetuningDelay);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            delay = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // FrequencyFixed with an empty payload returns the fixed frequency, while GetMaxFrequency
        // and GetMinFrequency reuse the same command type with a selector byte of 0x02 or 0x03.
        // The payload alone therefore decides which of the three values comes back.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyFixed);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector byte 0x02 on FrequencyFixed; the reply is decoded as a 32-bit value exactly as
        // in GetFixedFrequency.
        public virtual int GetMaxFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyFixed);
            commandData.WriteByte(0x02); /* maximum frequency */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector byte 0x03 on FrequencyFixed, the minimum counterpart of GetMaxFrequency.
        public virtual int GetMinFrequency(ref uint frequency)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.FrequencyFixed);
            commandData.WriteByte(0x03); /* Minimum frequency */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // The four-byte array is allocated before the command runs, so callers always receive a
        // non-null array of length four, all zeros when the status is nonzero.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ProcessStatus);
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            // Copies the first four reply bytes into the caller's own array, so later use of
            // ReceivedData does not affect it; extra reply bytes are ignored, and a reply shorter
            // than four bytes makes Array.Copy throw.
            Array.Copy(commandData.ReceivedData, processStatus, 4);

            return status;
        }

        // The NumberofFans command takes the fan number and then a unit byte, 0 here and 1 in
        // GetFanSpeedsRPM; both replies are read as one 16-bit value. The fan number is not
        // checked against any fan count.
        public virtual int GetFanSpeedsTachCounts(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.NumberofFans);
            commandData.WriteByte(FanNumber);
            commandData.WriteByte(0);  // In tach counts

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            FanData = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Identical to GetFanSpeedsTachCounts except that the unit byte is 1, so a reading above
        // 65535 cannot be represented in the result.
        public virtual int GetFanSpeedsRPM(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.NumberofFans);
            commandData.WriteByte(FanNumber);
            commandData.WriteByte(1); //In rpm
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            FanData = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // ExternalBias is queried with no payload, and the first two reply bytes become the value.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ExternalBias);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            value = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Besides returning the limit, a successful call stores it in MaxPower, so the two are
        // equal afterwards; on a nonzero status both keep their earlier values.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerReadoutLimit);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
                return status;

            limit = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            MaxPower = limit;

            return status;
        }

        // Same as GetUserPowerLimit but with PowerReadoutLimitReflected, and the result is cached
        // in ReflectedPowerLimit.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PowerReadoutLimitReflected);

            int status = Comm.Execute(commandData, true);
            if (status != 0)
                return status;

            limit = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            ReflectedPowerLimit = limit;

            return status;
        }

        // ExternalBiasLimit with byte 0 returns the user limit and does not cache it, unlike
        // GetMaxExternalFeedbackValue, which uses byte 1 and updates MaxExternalLimit.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ExternalBiasLimit);
            commandData.WriteByte(0); // Get query
            
            int status = Comm.Execute(commandData, true);
            if (status != 0)
                return status;
            
            limit = BitConverter.ToUInt16(commandData.ReceivedData, 0);

            return status;
        }

        // Selector byte 1 on ExternalBiasLimit; MaxExternalLimit is written only here and only
        // after a zero status.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.ExternalBiasLimit);
            commandData.WriteByte(1); // Max value

            int status = Comm.Execute(commandData, true);
            if (status != 0)
                return status;
            
            value = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            MaxExternalLimit = value;

            return status;
        }

        // The PulsingParameters getters each send one 16-bit selector through WriteShort. This
        // file uses selectors 1, 2 and 4 to 11, and 0x0E to 0x10, and each reply is read as 16
        // bits, 32 bits or a boolean depending on the method, so a new getter must match the width
        // the device returns.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0001); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            // The cache is updated only on success; on failure mode is 0 while
            // PulseMasterSlaveMode keeps its earlier value, so the two can differ.
            PulseMasterSlaveMode = mode;
            return status;
        }

        // Selector 2; the reply is returned as a raw ushort, so any nonzero value reaches the
        // caller as that number, not as a bool.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0002); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            onOff = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 4, decoded as a 32-bit value; being a ref argument, delay is unchanged on a
        // nonzero status.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0004); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }
            delay = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 5, decoded as a 16-bit mode and zeroed first as an out argument.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0005); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 6, same 16-bit shape as GetPulseMemoryMode.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0006); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 7 is the only pulsing query here decoded as a boolean.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0007); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            // ToBoolean reads only byte 0 and gives true for any nonzero byte, so a reply of 0x02
            // yields true.
            enabled = BitConverter.ToBoolean(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 8; a successful read is also stored in PulseArcMode, while a failure leaves
        // that member unchanged and mode at 0.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0008); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            PulseArcMode = mode;
            return status;
        }

        // Selector 9, decoded as a 32-bit value into a ref argument.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0009); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 0x0A, a 16-bit mode zeroed first as an out argument.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x000A); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 0x0B, decoded as 32 bits; the reply must hold at least four bytes.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x000B); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            cycle = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 0x0E, a 32-bit frequency; out, so callers see 0 when the status is nonzero.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x000E); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 0x0F, the maximum counterpart of GetMinimumPulsingFrequency with the same
        // 32-bit decode.
        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x000F); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(commandData.ReceivedData, 0);
            return status;
        }

        // Selector 0x10 returns a 16-bit value, narrower than the two pulsing frequency queries
        // just above.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AEBusCmdData commandData = new AEBusCmdData(CommandType.PulsingParameters);
            commandData.WriteShort(0x0010); /* register */
            int status = Comm.Execute(commandData, true);
            if (status != 0)
            {
                return status;
            }

            dutyCycle = BitConverter.ToUInt16(commandData.ReceivedData, 0);
            return status;
        }
        #endregion
    }
}
