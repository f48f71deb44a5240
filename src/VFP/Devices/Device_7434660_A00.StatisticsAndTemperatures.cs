using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using AECommLibrary;
using VFP.Lib;
using VFP.Tools;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.SmithChart;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Monitor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Logging;
using VFP.Forms.Main;

namespace VFP.Devices
{
    /// <summary>
    /// First implemented device. Designed for VFP200. May be reusable for some VFP500 devices. Uses features that VFP50 does not (i.e. RF Bias), do not use this class for VFP50s.
    /// </summary>
    public partial class Device_7434660_A00 : AEDevice,
        IResetStatistics,
        IPowerOnOff,
        IControlMode,
        IRegulationMode,
        ISetpoint,
        IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IFenneRo,
        IProcessStatus,
        IGeneratorReadings,
        IFaultsWarnings,
        IBasicViewStandard,
        IFrequencyBasic,
        ITuningParameters,
        IGammaThreshold,
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulsingCapabilities,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRamping,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        IIMDControl,
        IPINEdit,
        IPerformanceMonitorStatistics,
        IRampingMemoryMode,
        IRegisterEditor,
        IDCSectionFPGA,
        IFanOperation4,
        IFanSpeed,
        IFanSmokeDetector2,
        ILEDPanel,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        ISerialPort,
        IRecipe,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IDCSectionADC2,
        IDCSectionADC1,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IRFCBoardADCControl,
        IMeasurementData,
        IMaskedFaultsNV,
        IEditRecipeFinalOutput,
        IEditRecipe,
        ICexControl,
        IUserCardBase,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInputUnsignedGain,
        IUserCardDCBiasInputUnsignedGain,
        IUserReadbackFilterConfig,
        IMeasurementCorrectionFactors,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IThermistorDCRFColdplateHeatedAmbientDualInverter,
        IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM,
        IThermistorDeltaTemperature,
        IThermistorResistanceCorrection,
        IRealTimeClock,
        IAutoStability,
        IEEPROMDigitalSignature,
        IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IEasyButton
	{

		#region "7434660_A00 only"


        /// <summary>
        /// Register Editor: Get DC Current Offset ADC Count. Subcommand: 35 (0x23).
        /// Offset Source. (0: I Offset 1 (U8), 1: I Offset 2 (U8))
        /// Retrieves the latest IOffset1 or IOffset2 reading
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="OffsetValue"></param>
        /// <returns></returns>
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 35;
            cmd.WriteUShort(Source);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            // The reply is converted as fixed point with 14 and 2 as the format arguments to
            // ByteArrayToFixedPoint. The full received length is passed to the converter.
            OffsetValue = (float)(ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0, cmd.ReceivedDataLength, 14, 2));
            return err;
        }

        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 39;

            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            // Only the first two bytes are read as a little-endian UINT16. The reply must hold at
            // least 2 bytes, or BitConverter throws.
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        /// <summary>
        /// Diagnostic command - requests FaultListNV from AELibrary
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 48;
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 49;
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The two detector readings are consecutive UINT16s, so the reply must be at least 4
            // bytes long.
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return err;
        }

        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 50;
            cmd.WriteUShort(source);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 51;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);
            // Two zero words follow the source word, as the existing note says. The request must
            // keep the read form here; nothing else in this method chooses between read and write.
            cmd.WriteUShort(0); //Writes data value zero so the most significant bit is not set for the source, which would designate a write.

            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return err;
        }

        public virtual int GetCalibrationMode(ref ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)207);
            cmd.SubCommand = 249;
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return err;
        }

        public virtual int GetMeasurementCorrectionFactors(
            byte source, byte matrix,
            ref short realK11, ref short realK12, ref short realK21, ref short realK22,
            ref short reacK11, ref short reacK12, ref short reacK21, ref short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)208);

            cmd.WriteByte(source);
            cmd.WriteByte(matrix);

            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;

            // The eight coefficients are signed 16-bit values at consecutive 2-byte offsets: the
            // four real coefficients at 0-6, then the four reactive ones at 8-14. The reply must
            // therefore be at least 16 bytes.
            realK11 = BitConverter.ToInt16(cmd.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(cmd.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(cmd.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(cmd.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(cmd.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(cmd.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(cmd.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(cmd.ReceivedData, 14);

            return err;
        }

        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters are zeroed first so that they hold 0 if the request fails.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData cmd = new AEBusCmdData((byte)212);

            cmd.WriteByte(serialPort);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            address = cmd.ReceivedData[0];
            rate = cmd.ReceivedData[1];
            serialInterface = cmd.ReceivedData[2];
            return err;
        }

        public virtual int GetMaskedFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request is sent, so a failed request leaves it empty
            // rather than holding stale codes.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)214);
            cmd.WriteByte(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            // The list is built from pairs of UINT16 codes. The "- 1" bound stops a trailing odd
            // byte from being read, so 7 bytes give 3 codes. An empty reply leaves the list empty,
            // because it was cleared first.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return err;
        }

        public virtual int GetTime(out RTC Time)
        {
            // A fresh RTC is assigned before the request, so on failure the caller gets an RTC
            // with default field values.
            Time = new RTC();
            AEBusCmdData cmd = new AEBusCmdData((byte)215);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            // The bytes are copied into the RTC fields unchanged, in seconds-to-year order. No BCD
            // decoding is done here, unlike the coldplate timestamps.
            Time.Seconds = cmd.ReceivedData[0];
            Time.Minutes = cmd.ReceivedData[1];
            Time.Hours = cmd.ReceivedData[2];
            Time.DayOfWeek = cmd.ReceivedData[3];
            Time.Day = cmd.ReceivedData[4];
            Time.Month = cmd.ReceivedData[5];
            Time.Year = cmd.ReceivedData[6];
            return err;
        }
        #endregion
        #region "Up to 7434660_A00"
        #region "IBasicViewStandard Members, Snapshot"


        /// <summary>
        /// Gets system snapshot for Broadcast and is Broadcastable, the 3x4 basic view items, and other bulk values
        /// [38 (Pre VFP50) or 30 (VFP50+)-bytes]
        /// UINT16: Forward power in Watts
        /// UINT16: Reflected power in Watts
        /// UINT16: Delivered power in Watts
        /// UINT16: Regulation set-point value in Watts or Volts
        /// UINT32: Real frequency in Hz or Impedance or RDS0Ohm*65536
        /// UINT32: Reactive Impedance in Ohm*64 or RDS0Ohm*65536
        /// UINT32: Frequency in Hz
        /// UINT32: Process status (See Master Process Status Bit Definitions) or Channel/Combined status**
        /// UINT16: Control loop status: For VFP50 (Pre Dual Control Loop): (See Control Loop Status Bit Definitions for Pre Dual Control Loop)
        ///         For VFP200/VFP500 (Dual Control Loop): (See Control Loop Status Bit Definitions* for Dual Control Loop)
        /// UINT16: Regulation Mode: For VFP50 (Pre Dual Control Loop): (Forward=0, Reflected=1)
        ///         For VFP200/VFP500 (Dual Control Loop): (See Regulation Mode Definitions* for Dual Control Loop)
        /// UINT16: Control mode:    For VFP50 (Pre Dual Control Loop): (Internal=0, External=1)
        ///         For VFP200/VFP500 (Dual Control Loop): (See Control Mode Definitions* for Dual Control Loop)
        /// UINT16: Low Pass Filtered Forward (VFP200+ Only)
        /// </summary>
        /// <param name="snapshotValues">Dictionary containing byte arrays as values, the following are the keys and value definitions:
        /// 
        /// 
        /// {"Forward", bytes[2]}:              Forward Power.
        /// {"Reflected", bytes[2]}:            Reflected Power.
        /// {"Delivered", bytes[2]}:            Delivered Power.
        /// {"Setpoint", bytes[2]}:             Currently selected setpoint.
        /// {"RealImpedance", bytes[4]}:        Real impedancs in Ohm * 64
        /// {"ReactiveImpedance", bytes[4]}:    Reactive impedance in Ohm * 64
        /// {"Frequency", bytes[4]}:            Generator output frequency.
        /// {"ProcessStatus", bytes[4]}:        Master Process Status Bit Definition
        /// {"OutputOn", bytes[1]}:             {1: RF is currently on. 0: RF is off.}
        /// {"ControlLoopStatus", bytes[2]}:    Control loop status.
        /// {"RegulationMode", bytes[1]}:       Regulation mode.
        /// {"ControlMode", bytes[1]}:          Control mode.
        /// {"Full", bytes[X]}:                 Array of all values in order returned. Byte[] is variable length for the end of the array.
        /// </param>
        /// <returns></returns>
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)222);
                int err = Comm.Execute(cmd, true);
                if (err != 0)
                    return err;

                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // Bit 5 of the first process-status byte is taken as the RF output flag. For
                // example, a status byte of 0x20 gives OutputOn = 1, and 0x1F gives 0. If the
                // status layout changes, this shift must change with it.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // In ALTEVEL mode the control loop status starts at offset 26. That leaves bytes
                // 24-25 between the process status and this field, and nothing in this method
                // reads them.
                Array.Copy(cmd.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);
                // The array is two bytes long but only one byte is copied into it, so index 1
                // always stays zero. Readers of this key must use only index 0.
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // This caches the regulation mode on the device instance as a side effect of
                // taking a snapshot. Any code that relies on RegulationMode only sees a fresh
                // value after a snapshot has been read.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                // Full holds every byte that was received, including any trailing bytes beyond the
                // named fields. Its length follows ReceivedDataLength rather than a fixed size.
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                return err;
            }
            else
            {
                // 0xDB is 219, a different command from the ALTEVEL-mode 222. Its reply has no
                // control loop status, so the regulation and control mode bytes sit four bytes
                // earlier, at 24 and 25. In this branch the ControlLoopStatus key is never
                // written, so it keeps whatever value it had before.
                AEBusCmdData cmd = new AEBusCmdData((byte)0xDB);
                int err = Comm.Execute(cmd, true);
                if (err != 0)
                    return err;
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(cmd.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(cmd.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(cmd.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(cmd.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(cmd.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                Array.Copy(cmd.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(cmd.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);
                snapshotValues[SnapshotVars.Full] = new byte[cmd.ReceivedDataLength];
                Array.Copy(cmd.ReceivedData, snapshotValues[SnapshotVars.Full], cmd.ReceivedDataLength);
                return err;
            }
        }

        #endregion
        #region " IFenneRo Members "

        /// <summary>
        /// Retrieve time, cycle counts, and process hours statistics storage.
        /// AE Generator Statistic Definitions:
        /// Index Name Size (Bytes)
        /// 9:
        /// Positive RF Cycle Count: For future PE based generators: Count of positive RF cycles completed since last reset. (Used when counting in positive RF cycles) 4
        /// 11:
        /// Total Run-time Minutes: Total time (in minutes) the generator has been on since last reset. 4
        /// 12:
        /// Negative RF Cycle Count: For future PE based generators: Count of negative RF cycles completed since last reset. (Used when counting in negative RF cycles) 4
        /// 13:
        /// Total Process-time Minutes: Total process time (in minutes) generator has been on since last reset. 4
        /// 14:
        /// Total Full RF Cycles: For AE as Total RF Cycle Count. Full RF cycle count since last reset. 4
        /// 15:
        /// Cycles of MD: For AE not used. For PE: Count of the number of cycles in MD mode since last reset 4
        /// 16:
        /// Elapsed Minutes for RF: For AE as total time RF is on. 4
        /// 17:
        /// Elapsed Minutes of MD: For AE not used. For PE: Count of the number of minutes in MD mode since last reset. 4
        /// 18:
        /// Short + ANSI Count: Count of how many overload events of short duration (less than 250 microseconds) 4
        /// 19:
        /// Overload Trips: Count of how many positive reflected power events since last reset. 4
        /// 20:
        /// Arcs: Count of how many accumulated ANSI Arcs since last reset. 4
        /// 21:
        /// Elapsed Minutes of Process: For AE its total number of minutes of process time (Same as "Total Process-time Minutes", for historical purposes) 4
        /// 22:
        /// Reset Statistics: Amount of times statistics have been reset. 4
        /// 23:
        /// MD Cycles: Total count of MD cycles since last reset. 4
        /// 24:
        /// Total Idle-time Minutes: Total idle time (in minutes) generator has been on since last reset. 4
        /// 25:
        /// Elapsed Minutes of Idle: For AE its total number of minutes of idle time. 4
        /// 26:
        /// Overheat Warning Count: For PE: Count of the number of overheat faults since last reset. 4
        /// 
        /// </summary>
        /// <param name="stats">Uint 32 array of all the AE mode statistics</param>
        /// <returns></returns>
        public virtual int GetSystemStatistics(ref uint[] stats)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            // The second zero word is sent as the index field that the other command-220 selectors
            // also carry.
            cmd.WriteUShort(0);// 0 = AE Certain Statistics
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            // The array length comes from the reply size divided by 4 bytes per UINT32. Trailing
            // bytes that do not fill a whole value are dropped; for example, 70 bytes give 17
            // values. An empty reply gives an empty array.
            stats = new uint[cmd.ReceivedDataLength / 4];
            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(cmd.ReceivedData, i * 4);
            }
            return err;
        }

        /// <summary>
        /// Retrieve number of faults and their stats from generator
        /// </summary>
        /// <param name="faultStats">List of tuples containing the code and count of each fault. Tuple<code,count></param>
        /// <returns>status</returns>
        public virtual int GetFaultStats(ref List<Tuple<ushort, uint>> faultStats)
        {
            // A new list replaces whatever the caller passed in. If a page request fails partway,
            // the records from earlier pages are already in this list when the error code is
            // returned.
            faultStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort count = 0;
            int dataIndex = 0;
            int err = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                cmd.WriteUShort(1);
                cmd.WriteUShort(index);
                err = Comm.Execute(cmd, true);
                if (err != 0)
                    return err;
                // Each reply reports the index of the last page, and the loop keeps asking until
                // every page from 0 up to that index has been fetched. A reply whose lastIndex is
                // 0 ends the loop after a single request.
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < count; i++)
                {
                    // Each fault record is 6 bytes (a UINT16 code followed by a UINT32 count), and
                    // records start at offset 6. The first 6 bytes of each page are header:
                    // lastIndex at offset 2 and the page count at offset 4. For example, record
                    // i=0 is read from bytes 6-11 and i=1 from bytes 12-17.
                    dataIndex = (i + 1) * 6;
                    faultStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, dataIndex), BitConverter.ToUInt32(cmd.ReceivedData, dataIndex + 2)));
                }
                index++;
            } while (index <= lastIndex);
            return err;
        }

        /// <summary>
        /// Retrieve number of warnings and their stats from generator
        /// </summary>
        /// <param name="warningStats">List of tuples containing the code and count of each warning. Tuple<code,count></param>
        /// <returns>status</returns>
        public virtual int GetWarningStats(ref List<Tuple<ushort, uint>> warningStats)
        {
            // The caller's list is replaced. If a later page fails, the warnings gathered so far
            // stay in the list when the error is returned.
            warningStats = new List<Tuple<ushort, uint>>();
            ushort index = 0;
            ushort lastIndex = 0;
            ushort count = 0;
            int dataIndex = 0;
            int err = 0;
            do
            {
                AEBusCmdData cmd = new AEBusCmdData((byte)220);
                // Selector 2 chooses warning statistics on command 220, where 1 is faults, 3 is
                // coldplate maxima and 4 is individual statistics.
                cmd.WriteUShort(2);
                cmd.WriteUShort(index);
                err = Comm.Execute(cmd, true);
                if (err != 0)
                    return err;
                lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
                count = BitConverter.ToUInt16(cmd.ReceivedData, 4);
                for (int i = 0; i < count; i++)
                {
                    // This uses the same 6-byte record layout as the fault statistics: a 6-byte
                    // header, then code/count pairs. For example, the third record (i=2) is read
                    // from bytes 18-23.
                    dataIndex = (i + 1) * 6;
                    warningStats.Add(new Tuple<ushort, uint>(BitConverter.ToUInt16(cmd.ReceivedData, dataIndex), BitConverter.ToUInt32(cmd.ReceivedData, dataIndex + 2)));
                }
                index++;
            } while (index <= lastIndex);
            return err;
        }

        /// <summary>
        /// Retrieve the maximum temperature and its time stamp of the RF/DC section coldplates from generator
        /// </summary>
        /// <param name="rfMaxTemp"></param>
        /// <param name="rfYear"></param>
        /// <param name="rfMonth"></param>
        /// <param name="rfDay"></param>
        /// <param name="rfHour"></param>
        /// <param name="rfMinute"></param>
        /// <param name="rfSecond"></param>
        /// <param name="rfMilli"></param>
        /// <param name="dcMaxTemp"></param>
        /// <param name="dcYear"></param>
        /// <param name="dcMonth"></param>
        /// <param name="dcDay"></param>
        /// <param name="dcHour"></param>
        /// <param name="dcMinute"></param>
        /// <param name="dcSecond"></param>
        /// <param name="dcMilli"></param>
        /// <returns></returns>
        public virtual int GetMaximumColdplateTemperatureStats(
            ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli,
            ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(3);
            cmd.WriteUShort(0);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            rfMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 0);
            // Each 12-byte coldplate record is laid out as a 4-byte signed temperature, then BCD
            // time bytes in reverse order: hundredths at +4, second +5, minute +6, hour +7, day
            // +9, month +10, year +11. Byte +8 is skipped. The DC record repeats this layout
            // starting at offset 12.
            rfYear = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[5]);
            // The BCD value counts hundredths of a second, so it is multiplied by 10 to get
            // milliseconds. For example, BCD 0x45 decodes to 45, which becomes 450 ms.
            rfMilli = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[4]) * 10;

            dcMaxTemp = BitConverter.ToInt32(cmd.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt((byte)cmd.ReceivedData[16]) * 10;
            return err;
        }

        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Descriptions are cached by index, so each one is fetched from the device only once.
            // After that, a cache hit returns 0 without any bus traffic.
            if (systemStatisticsDescriptions.ContainsKey(index) == true)
            {
                description = systemStatisticsDescriptions[index];
                return 0;
            }
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            cmd.WriteUShort((ushort)index);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            description = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength);
            // The first 8 bytes are the header: lastIndex at offset 2 and the value at offset 4,
            // as parsed in GetIndividualSystemStatistic. Only the text after them is kept. A reply
            // shorter than 8 bytes makes Substring throw instead of returning an error code.
            description = description.Substring(8);
            systemStatisticsDescriptions[index] = description;
            return err;
        }

        public virtual int GetIndividualSystemStatistic(ushort index, ref ushort lastIndex, ref uint value, ref string description)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            cmd.WriteUShort(index);
            int err = Comm.Execute(cmd, true);

            if (err != 0)
            {
                return err;
            }

            // The reply must be at least 8 bytes long to hold the header, lastIndex and value.
            // Anything shorter returns -1, which is distinct from communication error codes.
            if (cmd.ReceivedDataLength < 8)
            {
                return -1;
            }

            lastIndex = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            value = BitConverter.ToUInt32(cmd.ReceivedData, 4);
            // The description text uses the system's default ANSI code page, so non-ASCII
            // characters depend on the host's locale settings.
            description = Encoding.Default.GetString(cmd.ReceivedData, 8, cmd.ReceivedDataLength - 8);

            return err;
        }

        public virtual int GetSystemStatisticsCount(ref ushort StatisticsCount)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)220);
            cmd.WriteUShort(4);
            // This requests statistic index 1 only to read the lastIndex field at offset 2. That
            // field is returned as the statistics count.
            cmd.WriteUShort(1);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            StatisticsCount = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            return err;
        }
        #endregion
        #region "IGeneratorReadings Members, Include"
        /// <summary>
        /// Gets current list of faults that have occured.
        /// This is retrieved as a packed uint16 array in AEBus.
        /// </summary>
        /// <returns>comm error code (0 = success), List of faults that have occured.</returns>
        public virtual int GetFaultCodeList(ref List<ushort> faultList)
        {
            // The list is cleared before the request, so a failed request leaves it empty.
            faultList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)223);
            cmd.WriteByte(1);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            // The same packed UINT16 parsing is used here: an odd trailing byte is ignored and an
            // empty reply gives an empty list. The byte 1 written above selects the fault list on
            // command 223, where 2 selects warnings.
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                faultList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return err;
        }
        #endregion
        #region "IFaultsWarnings Members"

        public virtual int GetWarningCodeList(ref List<ushort> warningList)
        {
            // The list is cleared first, so a failed request leaves it empty. An odd final byte in
            // the reply is ignored by the loop below.
            warningList.Clear();
            AEBusCmdData cmd = new AEBusCmdData((byte)223);
            cmd.WriteByte(2);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
                return err;
            for (int i = 0; i < cmd.ReceivedDataLength - 1; i += 2)
            {
                warningList.Add(BitConverter.ToUInt16(cmd.ReceivedData, i));
            }
            return err;
        }
        #endregion
        #region "Temperature Readings"

        /// <summary>
        /// Gets the temperature in degrees Celcius for RF and DC Coldplate and IGBT plates for their respective inverter thermistors.
        /// Returns 255 for Dual-Inverter Thermistors that are not installed.
        /// The cpIndex is provided as a key to the Thermistors that will be read.
        /// 
        /// They are;      cpIndex
        /// ----                  -----------
        /// RFC                   0
        /// DC                    1
        /// RFC IGBT             2
        /// Ambient              3
        /// 
        /// Heated               4
        /// 
        /// DC IGBT 2           17
        /// RFC IGBT 2         18
        /// Ambient 2          19
        /// Heated 2            20
        /// </summary>
        public virtual int GetColdplateTemperature(ref Int16 coldplateTemp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Item 0 reads the RF coldplate, matching the cpIndex table above. The other
            // thermistor getters differ only in the item byte they send.
            cmd.WriteByte(0x00);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            coldplateTemp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the given item number
        /// </summary>
        public virtual int GetItemTemperature(Byte itemNum, ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(itemNum);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            // Temperatures are signed 16-bit values, so readings below zero decode correctly. The
            // summary notes that dual-inverter items that are not installed read 255.
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the DC coldplate thermistor.
        /// </summary>
        public virtual int GetDCColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(1);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the RF coldplate thermistor.
        /// </summary>
        public virtual int GetRFColdplateThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(2);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the environment thermistor.
        /// </summary>
        public virtual int GetAmbientThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(3);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the heat sink thermistor.
        /// </summary>
        public virtual int GetHeatedThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(4);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the DC Inv 2 coldplate thermistor.
        /// </summary>
        public virtual int GetDCColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            // Items 17 to 20 address the second-inverter thermistors.
            cmd.WriteByte(17);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the RF Inv 2 coldplate thermistor.
        /// </summary>
        public virtual int GetRFColdplateInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(18);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the RF Inv 2 environment thermistor.
        /// </summary>
        public virtual int GetAmbientInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(19);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets the temperature in degrees Celcius for the RF Inv 2 heat sink thermistor.
        /// </summary>
        public virtual int GetHeatedInv2ThermistorTemperature(ref Int16 temp)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)228);
            cmd.WriteByte(20);
            int err = Comm.Execute(cmd, true);
            if (err != 0)
            {
                return err;
            }
            temp = BitConverter.ToInt16(cmd.ReceivedData, 0);
            return err;
        }
        #endregion

        /// <summary>
        /// Gets Frequency Step Minimum Limit in Hz, Resolution 1 Hz.
        /// </summary>
        /// <param name="min">Frequency Step Minimum Limit</param>
        public virtual int GetFrequencyStepMinimum(ref uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            // Subcommand 1 reads the minimum limit and subcommand 2 the maximum. Both are returned
            // as a UINT32 in Hz at offset 0.
            cmd.SubCommand = 0x01; // Get MIN
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            min = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }

        /// <summary>
        /// Gets Frequency Step Maximum Limit in Hz, Resolution 1 Hz.
        /// </summary>
        /// <param name="max">Frequency Step Maximum Limit</param>
        public virtual int GetFrequencyStepMaximum(ref uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData((byte)248);
            cmd.SubCommand = 0x02; // Get MAX
            int err = Comm.Execute(cmd, true);

            if (err != 0)
                return err;

            max = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return err;
        }
		#endregion
	}
}
