/*
 * Reads calibration values, diagnostic readings, logs, the real-time clock, serial settings and
 * measurement snapshots from the generator. Each method builds one AEBusCmdData request, sends it
 * through Comm.Execute and decodes the reply bytes at fixed offsets with BitConverter, which uses
 * the host's byte order. Most methods use command 0xCF with a SubCommand that selects the value
 * and write 16-bit argument words before the call; the rest use their own command codes with byte
 * arguments or none. Every method returns a nonzero code from Comm.Execute unchanged and decodes
 * the reply only after a zero result. GetSnapshot also updates the RegulationMode and
 * State0RegulationMode members as a side effect.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using VFP;
using VFP.Forms;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Lib;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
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
using VFP.Forms.EEPROM;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Tools;

namespace VFP.Devices
{
    /// <summary>
    /// Representation of a RFG Device on which we can perform the desired tasks
    /// </summary>
    partial class Device_7434684_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdModeMultiLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        ISweepAutoFrequency,
        IFrequencySkip,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        ISweepParametersMultiLevelPulsing,
        IPulsingCapabilities,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ISerialPort,
        INetwork,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IUserCardConfiguration,
        ICexControl,
        IRealTimeClock,
        IReflectedPowerTimer,
        IAutoStabilityExtended,
        IAutoStability,
        IDualPulsingParamConsolidated,
        IWatchdog,
        IIMDControl,
        IPINReadOnly,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanSmokeDetector2,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IDCSectionFPGA,
        IControlLoopGain,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IEEPROMDigitalSignature,
        IEEPROM,
        ISmithChart,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        ILogging,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLogWithPSync,
        ISweepLog,
        ITuningLogDualPulsing,
        ITuningLog,
        IFastDAQ,
        IResetStatistics,
        IAutoRun,
        IEasyButton
    {
        /// <summary>
        /// Gets the sweep frequency log
        /// </summary>
        /// <param name="page">Page number to read</param>
        /// <param name="lastPage">Last page to read</param>
        /// <param name="entries">The list of entries</param>
        /// <returns>Error code</returns>
        public virtual int GetSweepLogContents(ushort page, ref ushort lastPage, ref List<SweepLogEntry> entries)
        {
            // Command 0xCF with subcommand 0x1B takes the requested page number as its only
            // argument word.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(page);
            int ret = Comm.Execute(cmd, true);

            // On a nonzero code both lastPage and entries are returned untouched, because the
            // decoding and the Clear below run only after a successful exchange.
            if (ret != 0) return ret;

            // Reply header layout: bytes 2-3 hold the last page number and bytes 4-5 the byte
            // count of the entry data that follows; bytes 0-1 are not read.
            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            ushort NoOfBytes = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            // Adding the 6 header bytes turns the count into an end offset within ReceivedData; a
            // count of 16 gives 22, so the loop reads entries at offsets 6 and 14 and stops when
            // cur reaches 22.
            NoOfBytes += 6;

            // The cursor starts just past the 6-byte header.
            int cur = 6;

            // The caller's list is emptied rather than replaced, so it must be non-null and
            // afterwards holds only this page's entries; a byte count of 0 leaves it empty.
            entries.Clear();

            // Each entry takes 8 bytes: a 32-bit raw frequency word, a signed 16-bit amplitude and
            // a 16-bit flag word.
            while (cur < NoOfBytes)
            {
                // Scales the raw word by DDSClockFrequency / 2^32, and adding 0x80000000 (half of
                // 2^32) before the integer division rounds to the nearest unit. With a clock of
                // 100,000,000 and a raw word of 2^30, the result is (2^30 * 100,000,000 + 2^31) /
                // 2^32 = 25,000,000. The cast to long keeps the product from overflowing 32 bits.
                long Frequency = (((long)BitConverter.ToUInt32(cmd.ReceivedData, cur)) * DDSClockFrequency + 0x80000000) / 0x100000000;
                // Treats the signed word as a fraction of 2^15, giving a range of -1.0 up to just
                // under 1.0; a raw 0x4000 (16384) becomes 0.5 and 0x8000 becomes -1.0.
                float Vpp = (float)(BitConverter.ToInt16(cmd.ReceivedData, cur + 4) / Math.Pow(2, 15));
                ushort Flags = BitConverter.ToUInt16(cmd.ReceivedData, cur + 6);

                entries.Add(new SweepLogEntry(Frequency, Vpp, Flags));

                // Advances by the fixed 8-byte entry size.
                cur = cur + 8;
            }

            return ret;
        }

        /// <summary>
        /// Gets the CEX phase offset calibration value
        /// </summary>
        /// <param name="source">Incident power source selection, 0 = DC, 1 = RF</param>
        /// <param name="offset">Offset value</param>
        /// <returns>Error code</returns>
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // Subcommand 0x1D takes the source word followed by two zero words; only the first
            // reply word is used.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The offset is read as an unsigned 16-bit value from the start of the reply.
            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the RF Bias DAC calibration values
        /// </summary>
        /// <param name="source">Frequency source (AE = 0)</param>
        /// <param name="MinFrequency">Minimum frequency based on calibration</param>
        /// <param name="MaxFrequency">Maximum frequency based on calibration</param>
        /// <returns>Error code</returns>
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            // Subcommand 0x1E takes a single source word and replies with two 16-bit limits.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1E;
            cmd.WriteUShort(source);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // Bytes 0-1 give the lower limit and bytes 2-3 the upper limit.
            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Gets the RF Bias DAC2 calibration values
        /// </summary>
        /// <param name="source">Frequency source (RF = 0)</param>
        /// <param name="MinFrequency">Minimum frequency based on calibration</param>
        /// <param name="MaxFrequency">Maximum frequency based on calibration</param>
        /// <returns>Error code</returns>
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            // Uses the same subcommand 0x1E as GetRFBiasDACCalValues; only the selector word sent
            // to the device differs.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1E;

            // A source of 0 is sent as selector 2, and every other value, not just 1, is sent as
            // selector 3.
            if (source == 0)
            {
                cmd.WriteUShort(0x0002);
            }
            else
            {
                cmd.WriteUShort(0x0003);
            }

            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The reply is decoded exactly as in GetRFBiasDACCalValues: lower limit at bytes 0-1,
            // upper limit at bytes 2-3.
            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return ret;
        }

        /// <summary>
        /// Gets the Resistance Correction for Thermistors
        /// </summary>
        /// <param name="Source">Source, 0 = DCRF, 1 = AMBIENT</param>
        /// <param name="Thermistor">Thermistor ID #</param>
        /// <param name="ResistanceCorrection">Resistance correction value</param>
        /// <returns>Error code</returns>
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor, ref short ResistanceCorrection)
        {
            // Subcommand 0x20 takes the section first and then the thermistor number as two
            // argument words.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort(Source);
            cmd.WriteUShort(Thermistor);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The correction is signed, so negative values are kept.
            ResistanceCorrection = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return ret;
        }

        /// <summary>
        /// Gets the Thermistor Delta temperature
        /// </summary>
        /// <param name="Source">Thermistor section (DCRF = 0, Ambient = 1</param>
        /// <param name="ThermistorDeltaTemperature">Delta temperature</param>
        /// <returns>Error code</returns>
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            // Subcommand 0x21 takes the section word as its only argument.
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x21;
            cmd.WriteUShort(Source);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The reply is read as a signed 32-bit integer and converted to float before it is
            // scaled.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Dividing by 65536 and then multiplying by 2^8 amounts to dividing the raw value by
            // 256; a raw 6400 (0x1900) becomes 25.0 and a raw -512 becomes -2.0.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)65536;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8); //No formula, but worked with the examples

            return ret;
        }

        // Reads the DC voltage offset for the given source with subcommand 0x22.
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x22;
            cmd.WriteUShort(Source);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The conversion is done by ByteTools.ByteArrayToFixedPoint over the whole reply
            // length, with the parameters 14 and 2, and the double result is narrowed to float.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2);
            return ret;
        }

        // Reads the DC current offset with subcommand 0x23; apart from the subcommand it matches
        // GetDCVoltageOffset, including the fixed-point conversion.
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x23;
            cmd.WriteUShort(Source);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2);
            return ret;
        }

        // Reads one 16-bit register with subcommand 0x27; the first argument word selects the FPGA
        // and the second the register offset.
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x27;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Reads a 16-bit status word with subcommand 0x30, which takes one zero argument word.
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x30;
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Reads two 16-bit detector values in one exchange with subcommand 0x31.
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The first reply word goes to detector1 and the second to detector2.
            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return ret;
        }

        // Reads the scale factor for the given source with subcommand 0x32.
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // Unlike the other methods, ret is declared before the command is built, but the flow
            // is the same.
            int	ret;		// error code

            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(source);
            ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return ret;
        }

        // Subcommand 0x33 follows the same request shape as GetCEXPhaseOffsetCalibration: the
        // source word followed by two zero words.
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x33;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Subcommand 0x34 returns the delay as a 32-bit unsigned value from the first four reply
        // bytes.
        public virtual int GetActualMeasurementDelayTime(ref uint delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x34;
            cmd.WriteUShort(0);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return ret;
        }

        // Subcommand 0x44 takes one zero word and returns power as a 16-bit unsigned value.
        public virtual int GetDCPower(ref ushort power)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0x44;
            cmd.WriteUShort(0x0000);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            power = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Subcommand 0xF9 takes one zero word and returns the mode as a 16-bit value.
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0x0000);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return ret;
        }

        // Uses command 0xD0 with no subcommand; the source and matrix selectors are sent as single
        // bytes rather than words.
        public virtual int GetMeasurementCorrectionFactors(Byte source, Byte matrix, ref short realK11, ref short realK12, ref short realK21, ref short realK22, ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xD0);
            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The reply holds sixteen bytes read as eight signed 16-bit values, the four real-part
            // coefficients in the order K11, K12, K21, K22, occupying bytes 0-7.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);

            // The four reactive-part coefficients follow in the same order, occupying bytes 8-15.
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return ret;
        }

        // Reads the settings of one serial port with command 0xD4.
        public virtual int GetSerialPortParameters(Byte serialPort, out Byte address, out Byte rate, out Byte serialInterface)
        {
            // The out parameters are zeroed first because C# requires them to be assigned on every
            // path, including the early error return.
            address = 0;
            rate = 0;
            serialInterface = 0;

            AEBusCmdData cmd = new AEBusCmdData(0xD4);
            cmd.WriteByte(serialPort);

            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // The reply is three single bytes: address, rate and interface, in that order.
            address = (Byte)cmd.ReceivedData[0];
            rate = (Byte)cmd.ReceivedData[1];
            serialInterface = (Byte)cmd.ReceivedData[2];

            return ret;
        }

        /// <summary>
        /// Gets the list of the current masked faults
        /// </summary>
        /// <param name="faultList">The fault list</param>
        /// <returns>Error code</returns>
        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so unlike GetSweepLogContents the caller
            // gets an empty list when the exchange fails.
            faultList.Clear();

            // Command 0xD6 takes one zero byte as its argument.
            AEBusCmdData cmd = new AEBusCmdData(0xD6);
            cmd.WriteByte(0);
            int ret = Comm.Execute(cmd, true);
            if (ret != 0) return ret;

            // Reads consecutive 16-bit codes, and the bound length - 1 drops a trailing odd byte;
            // a 5-byte reply yields two codes from offsets 0 and 2, and an empty reply yields
            // none.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));

            return ret;
        }

        public virtual int GetTime(out RTC Time)
        {
            // Time is created before the exchange so the out parameter is always assigned, even
            // when an error code is returned.
            Time = new RTC();

            // Command 0xD7 is sent with no argument bytes.
            AEBusCmdData cmd = new AEBusCmdData(0xD7);
            int ret = Comm.Execute(cmd, true);

            if (ret != 0) return ret;

            // Seven single-byte fields are read in a fixed order: seconds, minutes, hours, day of
            // week, day, month, year.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];

            return ret;
        }

        // Fills the dictionary with each snapshot field as a separate byte array keyed by
        // SnapshotVars, using one of two reply layouts picked by the application mode.
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            // In AE mode the reply from command 0xDE is decoded; otherwise command 0xDB with
            // argument 0x07 is used, and its fields sit at different offsets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                // Command 0xDE is sent with no argument bytes.
                AEBusCmdData cmd = new AEBusCmdData(0xDE);
                int ret = Comm.Execute(cmd, true);

                // On failure no entries are written and RegulationMode and State0RegulationMode
                // keep their previous values.
                if (ret != 0) return ret;

                // The indexer adds a key or replaces an existing one, so every field is stored as
                // a fresh array whether or not the caller's dictionary already held it.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // The impedance and frequency fields are 4 bytes wide, while the power and
                // setpoint fields are 2 bytes.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Regulation mode occupies bytes 20-21; bytes 22-23 are not copied into any field,
                // so the State0 block starts at 24.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Only the first byte of the regulation-mode field is kept in the RegulationMode
                // member, so the second byte never reaches it.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 block repeats the same eight fields in the same widths and order,
                // here at offsets 24 through 45.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // As with RegulationMode, only the first byte goes to State0RegulationMode.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status occupies bytes 46-49 in this layout.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 46, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is not read from the reply but derived from bit 5 of the first
                // process-status byte; 0x20 or 0x3F gives 1, while 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Control loop status comes from bytes 52-53, skipping bytes 50-51; only this
                // branch writes the ControlLoopStatus key.
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                Array.Copy(cmd.ReceivedData, 52, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];                                                         //<--  PID Demo Stuff
                // A single byte is copied from offset 55, skipping byte 54.
                Array.Copy(cmd.ReceivedData, 55, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                //Create a catch all byte array in order to fail back to using cached EEPROM HardwareValues in case a register isn't
                //implemented corrctly (return old cached results rather than create an error). ToSnapshot()
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // The entire reply is copied, including the bytes that no named field uses.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Returns 0 directly, which equals ret at this point.
                return 0;
            }
            else
            {
                // Command 0xDB is sent with the single argument byte 0x07.
                AEBusCmdData cmd = new AEBusCmdData(0xDB);
                cmd.WriteByte(0x07);
                int ret = Comm.Execute(cmd, true);

                if (ret != 0) return ret;

                // In this layout the fields begin at offset 2 instead of 0, so bytes 0-1 are not
                // copied into any named field.
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                // Real impedance starts at 12, so bytes 10-11 are skipped here, whereas the AE
                // layout skips two bytes after the regulation mode instead.
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Regulation mode occupies bytes 24-25 and is followed directly by the State0
                // block at 26, with no gap.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 2);
                // Keeps only the first byte, the same as in the AE branch.
                RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // The State0 fields occupy offsets 26 through 49 here.
                snapshotValues[SnapshotVars.State0ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.State0ForwardPower], 0, 2);

                snapshotValues[SnapshotVars.State0ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.State0ReflectedPower], 0, 2);

                snapshotValues[SnapshotVars.State0DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 30, snapshotValues[SnapshotVars.State0DeliveredPower], 0, 2);

                snapshotValues[SnapshotVars.State0Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 32, snapshotValues[SnapshotVars.State0Setpoint], 0, 2);

                snapshotValues[SnapshotVars.State0RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 36, snapshotValues[SnapshotVars.State0RealImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 40, snapshotValues[SnapshotVars.State0ReactiveImpedance], 0, 4);

                snapshotValues[SnapshotVars.State0Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 44, snapshotValues[SnapshotVars.State0Frequency], 0, 4);

                snapshotValues[SnapshotVars.State0RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 48, snapshotValues[SnapshotVars.State0RegulationMode], 0, 2);
                // Only the first byte goes to State0RegulationMode, as in the AE branch.
                State0RegulationMode = snapshotValues[SnapshotVars.State0RegulationMode][0];

                // Process status occupies bytes 50-53, directly after State0 regulation mode.
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 50, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);

                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // The same bit-5 rule as in the AE branch derives OutputOn from the first
                // process-status byte.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                snapshotValues[SnapshotVars.ControlMode] = new byte[1];                                                         //<--  PID Demo Stuff
                // Control mode is the single byte at offset 54; this branch sets no
                // ControlLoopStatus entry.
                Array.Copy(cmd.ReceivedData, 54, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                //Create a catch all byte array in order to fail back to using cached EEPROM HardwareValues in case a register isn't
                //implemented corrctly (return old cached results rather than create an error). ToSnapshot()
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                // The entire reply is stored under the Full key, as in the AE branch.
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);

                // Returns 0 directly, since every earlier failure has already returned.
                return 0;
            }
        }
    }
}
