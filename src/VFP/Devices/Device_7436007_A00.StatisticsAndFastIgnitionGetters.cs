/*
 * Reads configuration, statistics, pulsing and fast-ignition values from the device, with one bus
 * query per getter. Every method builds an AEBusCmdData for command 0xF8 and sets a SubCommand.
 * Many also write a ushort selector that picks one value within that sub-command, then send the
 * request through Comm.Execute with true. A nonzero result is returned at once and the reply is
 * not read; on zero, the bytes in ReceivedData are decoded with BitConverter at fixed offsets.
 * Getters with out parameters zero them first, while getters with ref parameters leave the
 * caller's value untouched when the query fails.
 */
using System;

using VFP.Forms.Main;
using AECommLibrary;
using VFP.Forms;
using System.Windows.Forms;

namespace VFP.Devices
{
    partial class Device_7436007_A00 : AEDevice,
        VFP.Forms.ResetStatistics.IResetStatistics,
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
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended,
        VFP.Forms.Configuration.AutoStability.IAutoStability,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32Bit,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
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
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisitionPercentMode,
        VFP.Forms.Statistics.IStatisticsSamplePulseMaskAcquisition,
        VFP.Forms.Statistics.IStatisticsSamplePulseMask,
        VFP.Forms.Statistics.IStatisticsSampleParams,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton
    {
        // Sub-command 0x42 is shared by five getters here that differ only in the selector written
        // into the request: 3 for this fault timeout, then 4, 5, 6 and 7 for the warning timeout,
        // warning threshold, warning count and fault count. The first four reply bytes are read as
        // a uint.
        public virtual int GetReflectedFaultTimeout(out uint FaultTimeout)
        {
            // Zeroed before the bus call because an out parameter must be assigned on every path,
            // including the early return on a nonzero result.
            FaultTimeout = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            // The selector goes into the request payload, and each value under 0x42 reads a
            // different field. This number and the decode width at the end must therefore change
            // together.
            command.WriteUShort(3);

            // Zero means success. Any other value is an error code passed straight back to the
            // caller, and ReceivedData is not examined in that case.
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            // Decodes bytes 0-3 in the machine's byte order; on a little-endian host a reply of
            // 0xE8 0x03 0x00 0x00 gives 1000. A reply shorter than four bytes makes BitConverter
            // throw.
            FaultTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Same request as GetReflectedFaultTimeout but with selector 4; only the selector changes,
        // and the reply is again decoded as four bytes.
        public virtual int GetReflectedWarningTimeout(out uint WarningTimeout)
        {
            WarningTimeout = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(4);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            WarningTimeout = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Selector 5 of sub-command 0x42. Unlike its neighbours this field is decoded as two
        // bytes, so only ReceivedData[0] and [1] are used.
        public virtual int GetReflectedWarningThreshold(out ushort WarningThreshold)
        {
            WarningThreshold = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(5);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            // Reads a ushort, not a uint: reply bytes 0x2C 0x01 give 300 on a little-endian host,
            // and any bytes past offset 1 are ignored.
            WarningThreshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Selector 6 of sub-command 0x42, returned as a four-byte unsigned count.
        public virtual int GetReflectedWarningCount(out uint WarningCount)
        {
            WarningCount = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(6);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            WarningCount = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Selector 7 of sub-command 0x42, the last of the five reads that share this sub-command.
        public virtual int GetReflectedFaultCount(out uint FaultCount)
        {
            FaultCount = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x42;
            command.WriteUShort(7);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            FaultCount = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Sub-command 0x43 is sent with no selector written, so the request carries only the
        // command and sub-command.
        public virtual int GetSweepAutoFrequencyMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x43;
            int Result = Comm.Execute(command, true);

            // A ref parameter is not zeroed, so on failure mode keeps whatever value the caller
            // passed in; the result must be checked before the value is used.
            if (Result != 0)
                return Result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x45 with selector 1 reads this frequency threshold. Selector 2, used in
        // GetPulseDutyCycleWarningThreshold, reads the duty-cycle threshold from the same
        // sub-command.
        public virtual int GetPulseFrequencyWarningThreshold(out ushort threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            // Assigned after the command object is built but before Execute, so the out parameter
            // is set on the failure path too.
            threshold = 0;
            command.SubCommand = 0x45;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Selector 2 of sub-command 0x45. The reply is decoded the same way as the frequency
        // threshold, from the first two bytes.
        public virtual int GetPulseDutyCycleWarningThreshold(out ushort threshold)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            threshold = 0;
            command.SubCommand = 0x45;
            command.WriteUShort(2);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            threshold = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Reads seven values packed into a single reply from sub-command 0x46 with selector 1, so
        // the caller gets them from one round trip rather than seven.
        public virtual int GetPulsingMeasurementErrorsAndWarnings(out ushort freqError, out ushort dutyError, out byte freqWarning, out byte dutyWarning, out byte freqFault, out byte dutyFault, out byte hiPowerFault)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            // All seven outputs are cleared first so none is left unassigned when Execute fails.
            freqError = 0;
            dutyError = 0;
            freqWarning = 0;
            dutyWarning = 0;
            freqFault = 0;
            dutyFault = 0;
            hiPowerFault = 0;
            command.SubCommand = 0x46;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            // Reply layout is two ushorts at offsets 0 and 2, then five single bytes at offsets 4
            // through 8. The reply therefore needs at least nine bytes; a shorter one throws from
            // BitConverter or the array index.
            freqError = BitConverter.ToUInt16(command.ReceivedData, 0);
            dutyError = BitConverter.ToUInt16(command.ReceivedData,2);
            // Single-byte fields are taken directly from the buffer with no conversion, so each
            // ranges 0-255.
            freqWarning = command.ReceivedData[4];
            dutyWarning = command.ReceivedData[5];
            freqFault = command.ReceivedData[6];
            dutyFault = command.ReceivedData[7];
            hiPowerFault = command.ReceivedData[8];

            return Result;
        }

        // Sub-command 0x48 with no selector; lowScale is zeroed first so it reads 0 if the call
        // fails.
        public virtual int GetUserCardLowScale(out ushort lowScale)
        {
            lowScale = 0;

            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x48;

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            lowScale = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x49 is shared by five getters with different selectors: 0 for this mode, 1
        // and 2 for requested and actual time, and 5 and 6 for requested and actual percent.
        public virtual int GetStatisticsPulseMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(0);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Selector 1 of sub-command 0x49. The requested and actual values use separate selectors,
        // so reading both takes two round trips.
        public virtual int GetRequestedStatisticsPulseMaskTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Selector 2 of sub-command 0x49, the counterpart of the requested time read with selector
        // 1.
        public virtual int GetActualStatisticsPulseMaskTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(2);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Selector 5 of sub-command 0x49; percent is left unchanged if Execute returns nonzero.
        public virtual int GetRequestedStatisticsPulseMaskPercent(ref ushort percent)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(5);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            percent = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Selector 6 of sub-command 0x49, paired with selector 5 in
        // GetRequestedStatisticsPulseMaskPercent.
        public virtual int GetActualStatisticsPulseMaskPercent(ref ushort percent)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x49;
            command.WriteUShort(6);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            percent = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x4A with selector 1. The two-byte reply is decoded as unsigned, so rate
        // ranges 0 to 65535.
        public virtual int GetStatisticsSampleRate(ref ushort rate)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4A;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            rate = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        // Sub-command 0x4B is shared with GetStatisticsPulsingSampleCount: selector 1 here,
        // selector 2 there, both decoded as a ushort.
        public virtual int GetStatisticsSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4B;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            count = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
        public virtual int GetStatisticsPulsingSampleCount(ref ushort count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4B;
            command.WriteUShort(2);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            count = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x4C covers three fast-ignition values read by selector: 1 for this start
        // delay, 2 for the maximum tuning count and 3 for the tuning step time. Each is four bytes
        // wide.
        public virtual int GetFastIgnitionStartDelay(ref uint delay)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(1);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            // Four-byte decode: a reply of 0x10 0x27 0x00 0x00 gives 10000 on a little-endian
            // host. delay is written only when Result is zero.
            delay = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Selector 2 of sub-command 0x4C, decoded as a uint like the start delay.
        public virtual int GetFastIgnitionMaxTuningCount(ref uint count)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(2);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            count = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }
        // Selector 3 of sub-command 0x4C, the last of the three fast-ignition reads.
        public virtual int GetFastIgnitionTuningStepTime(ref uint time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4C;
            command.WriteUShort(3);

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            time = BitConverter.ToUInt32(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x4D returns three ushorts in one reply with no selector written; all three
        // outputs are zeroed first for the failure path.
        public virtual int GetPulsingMeasurementDelays(out ushort minimum, out ushort maximum, out ushort inflection)
        {
            minimum = 0;
            maximum = 0;
            inflection = 0;
            
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4D;

            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }

            // Offsets 0, 2 and 4 give minimum, maximum and inflection, so the reply must hold at
            // least six bytes.
            minimum = BitConverter.ToUInt16(command.ReceivedData, 0);
            maximum = BitConverter.ToUInt16(command.ReceivedData, 2);
            inflection = BitConverter.ToUInt16(command.ReceivedData, 4);

            return Result;
        }

        // Sub-command 0x4E with no selector; dir is written only on success.
        public virtual int GetFrequencyStepDirection(ref ushort dir)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4E;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            dir = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x4F with no selector, decoding a two-byte gain from the start of the reply.
        public virtual int GetControlLoopGain(ref ushort gain)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x4F;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            gain = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x51 with no selector. The mode is returned as the raw ushort, with no
        // mapping to named values.
        public virtual int GetGammaAverageMaskMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x51;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x53 with selector 1 returns both bounds in one eight-byte reply: minimum at
        // offset 0 and maximum at offset 4.
        public virtual int GetSweepSkipFrequencyRange(ref uint minimum, ref uint maximum)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x53;
            command.WriteUShort(1);
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            // Both refs stay unchanged on failure, and on success both are overwritten together
            // from the same reply.
            minimum = BitConverter.ToUInt32(command.ReceivedData, 0);
            maximum = BitConverter.ToUInt32(command.ReceivedData, 4);

            return Result;
        }

        // Sub-command 0x56 with no selector; the ref value is replaced only when Execute returns
        // zero.
        public virtual int GetStatisticsAcquisitionMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x56;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x5D with selector 1, written through WriteShort rather than WriteUShort as
        // most getters here do.
        public virtual int GetFixedFrequencyRampTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x5D;
            command.WriteShort(1);
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x5E with selector 2 reads the requested mask time; GetActualTuningMaskTime
        // uses selector 3 of the same sub-command.
        public virtual int GetRequestedTuningMaskTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x5E;
            command.WriteUShort(2);
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Selector 3 of sub-command 0x5E, decoded from the first two reply bytes.
        public virtual int GetActualTuningMaskTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x5E;
            command.WriteUShort(3);
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x75 with selector 1; time is left unchanged on a nonzero result.
        public virtual int GetSetpointChangeMaskTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x75;
            command.WriteUShort(1);
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x7E with no selector, decoding a ushort from offset 0.
        public virtual int GetPulsingRampTime(ref ushort time)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x7E;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            time = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Fills a 16-byte buffer with the reply to sub-command 0xE3 and selector 0, copying raw
        // bytes rather than decoding a number.
        public virtual int GetConfigCheckSum(ref byte[] checkSum)
        {
            // Any array whose length is not 16 is replaced with a fresh zeroed 16-byte array,
            // which the caller receives through ref. An array of exactly 16 bytes is reused and
            // filled in place. A null argument throws here, before any bus traffic.
            if (checkSum.Length != 16)
            {
                checkSum = new byte[16];
            }
            
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0xE3;
            command.WriteUShort(0);

            // On failure the buffer is returned as prepared above, not filled from the device.
            int Result = Comm.Execute(command, true);

            if (Result != 0)
            {
                return Result;
            }
            // Copies ReceivedDataLength bytes from the start of the reply. If the reply is shorter
            // than 16 bytes, the rest keep their previous contents: 10 bytes leave indices 10-15
            // untouched. A length above 16 makes Array.Copy throw.
            Array.Copy(command.ReceivedData, checkSum, command.ReceivedDataLength);

            return Result;
        }

        // Sub-command 0x012C with no selector; the two-byte reply is returned as mode only when
        // Execute succeeds.
        public virtual int GetRFBiasDACManualMode(ref ushort mode)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x012C;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            mode = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }

        // Sub-command 0x012D with no selector, read the same way as GetRFBiasDACManualMode.
        public virtual int GetRFBiasDACOffset(ref ushort offset)
        {
            AEBusCmdData command = new AEBusCmdData(0xF8);
            command.SubCommand = 0x012D;
            int Result = Comm.Execute(command, true);

            if (Result != 0)
                return Result;

            offset = BitConverter.ToUInt16(command.ReceivedData, 0);

            return Result;
        }
    }
}
