/*
 * Reads statistics, temperatures, calibration values, sweep-log pages, fault and warning lists,
 * the clock and a snapshot from the device. Nearly every method builds one AEBusCmdData request
 * from a command byte, sometimes a subcommand, and parameter words or bytes. It passes that
 * request to Comm.Execute and decodes Request.ReceivedData at fixed byte offsets into its ref or
 * out arguments. A nonzero result from Comm.Execute is returned unchanged and decoding is skipped,
 * so outputs keep their earlier values unless the method cleared or reassigned them first. The
 * sweep log and the fault and warning statistics are read in pages or chunks. GetSnapshot is the
 * only method that writes instance state (RegulationMode), and GetSystemStatisticsDefinition makes
 * no device call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

using AECommLibrary;

using VFP.Lib;

using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;

using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7432038_A00 : AEDevice,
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
                       IFaultsWarningsNoClear,
                       IBasicViewStandard,
                       IFrequencyBasic,
                       ITuningParameters,
                       IGammaThreshold,
                       IFrequencyStep,
                       IFrequencyStepGain,
                       ITuningStep,
                       IPulsingModeMinimal,
                       IPulsingParametersMinimal,
                       IPulsingOutputMinimal,
                       IPowerLimits,
                       ISetPointRamping,
                       IWatchdog,
                       INetworkBasic,
                       IPINReadOnly,
                       IAutoRun,
                       IPINEdit,
                       IPerformanceMonitorStatistics,
                       ILEDPanelMinusCalibration,
                       IDCVoltageOffsetCalibration,
                       IDCCurrentOffsetCalibration,
                       ILoopOperationSendOnlyRFBiasDrive,
                       IDACSlider,
                       IMotherboardOnboardADC,
                       IUserCardADC,
                       IDCSectionADC2,
                       IDCSectionADC1,
                       IMeasurementOnboardADC,
                       IMeasurementData,
                       IMeasurementCorrectionFactors,
                       IRegisterEditor,
                       IThermistorDCRFColdplateHeatedAmbient,
                       IThermistorDeltaTemperature,
                       IThermistorResistanceCorrection,
                       IOutputLatchData,
                       IInputLatchData,
                       IUserCardSetpointInput,
                       IUserCardDCBiasInput,
                       IForwardPowerDAC,
                       IReflectedPowerDAC,
                       IDeliveredPowerDAC,
                       ISerialPort,
                       IRealTimeClock,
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
        // Added in version 7432038 EA 04
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
           // Latest PL client only.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            // The drive-status query goes through the generic ExecuteFirmware command: the
            // subcommand byte picks the query, and a zero word follows as its only parameter.
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_RFBIAS_DRIVE_STATUS);
            Request.WriteUShort((UInt16)0x00);

            // Comm.Execute sends the request and fills the reply into the same Request object,
            // which is why every method reads Request.ReceivedData afterwards rather than a return
            // value.
            int Result = Comm.Execute(Request, true);

            // On any nonzero code RfDriveStatus is left as the caller passed it; only the first
            // two reply bytes are decoded on success.
            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            RfDriveStatus = BitConverter.ToUInt16(Request.ReceivedData, 0);
            return Result;
        }

        // Fetches one sweep-log page and replaces the contents of entries with it, while lastPage
        // is filled from the reply so callers know the highest page they can request.
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage, ref List<Forms.SweepLog.SweepLogEntry> entries)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_SWEEP_LOG_CONTENTS);
            // The requested page number is sent as the only parameter word after the subcommand.
            Request.WriteUShort(page);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // Reply bytes 0..1 are not read, bytes 2..3 hold the last page number, and bytes 4..5
            // hold the size of the entry area.
            lastPage = BitConverter.ToUInt16(Request.ReceivedData, 2);

            UInt16 instanceCount = BitConverter.ToUInt16(Request.ReceivedData, 4);
            // The size is treated as a byte count: adding the 6-byte header turns it into the end
            // offset of the entry area. A size of 16 gives an end of 22, with entries at offsets 6
            // and 14. The sum is kept in a UInt16, so it wraps for sizes above 65529.
            instanceCount += 6;

            Int32 receiveDataPointer = 6;
            // entries is cleared only after a successful reply, so a failed request leaves the
            // previously shown page in the caller's list.
            entries.Clear();

            // Each entry is 8 bytes: a 4-byte raw timestamp, a 2-byte signed ratio and a 2-byte
            // unsigned frequency. The loop stops once the pointer reaches the end offset.
            while (receiveDataPointer < instanceCount)
            {
                // The long cast makes the product 64-bit. The raw count is scaled by
                // DDSClockFrequency and divided by 2^32, with 2^31 added first so the quotient
                // rounds to nearest instead of truncating. With raw 0xC0000000 and a frequency of
                // 2, the exact value is 1.5, and (3*2^31 + 2^31) / 2^32 gives 2.
                Int64 timestamp = ((long)BitConverter.ToUInt32(Request.ReceivedData, receiveDataPointer) * DDSClockFrequency + 0x80000000) / 0x100000000;
                // The signed 16-bit value is a fraction with 15 fractional bits, so the ratio lies
                // in [-1, 1): 16384 becomes 0.5 and -32768 becomes -1.0.
                float forwardReflectedRatio = (float)(BitConverter.ToInt16(Request.ReceivedData, receiveDataPointer + 4) / Math.Pow(2, 15));

                UInt16 frequency = BitConverter.ToUInt16(Request.ReceivedData, receiveDataPointer + 6);
                entries.Add(new Forms.SweepLog.SweepLogEntry(timestamp, forwardReflectedRatio, frequency));

                receiveDataPointer += 8;
            }

            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetCEXPhaseOffsetCalibration(UInt16 source, ref UInt16 offset)
        {
            // Reads one stored phase offset for the given source. Only the first two reply bytes
            // are decoded, as an unsigned value, and any further bytes are ignored.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_GET_CEX_PHASE_OFFSET_NV);
            Request.WriteUShort(source);
            // Not used - for zero padding
            Request.WriteUShort(0);
            Request.WriteUShort(0);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            offset = BitConverter.ToUInt16(Request.ReceivedData, 0);
            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetRFBiasDACCalValues(UInt16 source, ref UInt16 MinFrequency, ref UInt16 MaxFrequency)
        {
            // Returns two unsigned 16-bit values for the given source, taken from reply bytes 0..1
            // and 2..3. If the request fails, both ref arguments keep their earlier values.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_GET_REFBIAS_CAL_VALUES);
            Request.WriteUShort(source);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            MinFrequency = BitConverter.ToUInt16(Request.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(Request.ReceivedData, 2);

            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetThermistorResistanceCorrection(UInt16 Source, UInt16 Thermistor, ref Int16 ResistanceCorrection)
        {
            // Source and Thermistor go out as two consecutive words. The first two reply bytes are
            // read as a signed value, so a correction can come back negative.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_GET_THERM_RESISTANCE);
            Request.WriteUShort(Source);
            Request.WriteUShort(Thermistor);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            ResistanceCorrection = BitConverter.ToInt16(Request.ReceivedData, 0);
            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetThermistorDeltaTemperature(UInt16 Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.SUBCMD_GET_THERM_DELTA_TEMP);
            Request.WriteUShort(Source);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            ThermistorDeltaTemperature = BitConverter.ToInt32(Request.ReceivedData, 0);

            // The raw signed 32-bit reading has already been turned into a float, and these two
            // steps divide by 65536 then multiply by 256, which nets out to dividing by 256. A raw
            // 6656 gives 26.0 and a raw -512 gives -2.0. Raw magnitudes above 2^24 lose low bits
            // in the float conversion.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);

            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetDCVoltageOffset(UInt16 Source, ref float OffsetValue)
        {
            // Reads a DC voltage offset for the given source. The whole reply, up to
            // ReceivedDataLength, is handed to ByteTools.ByteArrayToFixedPoint with the arguments
            // 14 and 2, and the result is narrowed to float.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.NV_DC_VOLT_OFFSET);
            Request.WriteUShort(Source);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Extract the response
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(Request.ReceivedData, 0, Request.ReceivedDataLength, 14, 2);
            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetDCCurrentOffset(UInt16 Source, ref float OffsetValue)
        {
            // Same request shape and decoding as GetDCVoltageOffset, differing only in the
            // subcommand, so a change to the fixed-point arguments has to be made in both methods.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ExecuteFirmware);
            Request.SubCommand = ((byte)Subcommand_ADMIN_205.NV_DC_CURR_OFFSET);
            Request.WriteUShort(Source);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // Extract the response
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(Request.ReceivedData, 0, Request.ReceivedDataLength, 14, 2);
            return Result;
        }

        // Added in version 7432038 EA 08
        public virtual int GetMeasurementCorrectionFactors(byte source, byte matrix, ref Int16 realK11, ref Int16 realK12, ref Int16 realK21, ref Int16 realK22, ref Int16 reacK11, ref Int16 reacK12, ref Int16 reacK21, ref Int16 reacK22)
        {
            // Unlike the ExecuteFirmware reads above, this uses its own command: there is no
            // subcommand, and source and matrix are sent as single bytes.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.Return_MatchNetData);

            Request.WriteByte(source);
            Request.WriteByte(matrix);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // Extract the response
            realK11 = BitConverter.ToInt16(Request.ReceivedData, 0);
            realK12 = BitConverter.ToInt16(Request.ReceivedData, 2);
            realK21 = BitConverter.ToInt16(Request.ReceivedData, 4);
            realK22 = BitConverter.ToInt16(Request.ReceivedData, 6);
            reacK11 = BitConverter.ToInt16(Request.ReceivedData, 8);
            reacK12 = BitConverter.ToInt16(Request.ReceivedData, 10);
            reacK21 = BitConverter.ToInt16(Request.ReceivedData, 12);
            reacK22 = BitConverter.ToInt16(Request.ReceivedData, 14);

            return Result;
        }

        // Added in version 7432038 EA 09
        public virtual int GetSerialPortParameters(byte serialPort, out byte address, out byte rate, out byte serialInterface)
        {
            // The out parameters must be set on every return path, so they are zeroed up front,
            // and a failed call reports address, rate and interface as 0.
            address = 0;
            rate = 0;
            serialInterface = 0;
            AEBusCmdData Request = new AEBusCmdData((byte)Command.Return_SerialPortData);

            Request.WriteByte(serialPort);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // Extract the response
            address = Request.ReceivedData[0];
            rate = Request.ReceivedData[1];
            serialInterface = Request.ReceivedData[2];

            return Result;
        }

        // faultList is cleared before the request, so it comes back empty when the request fails
        // rather than holding stale codes.
        public virtual int GetMaskedFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadMaskedFaultByte);

            // A single zero byte is the only request parameter for the masked fault read.
            Request.WriteByte(0x00);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // Reads consecutive 2-byte codes. The bound ReceivedDataLength - 1 stops before an
            // unpaired final byte, so a 5-byte reply yields two codes and an empty reply yields
            // none.
            for (int i = 0; i < Request.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(Request.ReceivedData, i));

            return Result;
        }

        public virtual int GetTime(out RTC Time)
        {
            // Time is created before the request so the out parameter is assigned even on failure,
            // in which case its fields keep the RTC defaults.
            Time = new RTC();

            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadRTC);
            int Result = Comm.Execute(Request, true);
            if (Result != 0)
                return Result;

            // The reply carries the clock fields one byte each, from seconds at offset 0 up to a
            // single-byte year at offset 6, copied without any conversion.
            Time.Seconds = Request.ReceivedData[0];
            Time.Minutes = Request.ReceivedData[1];
            Time.Hours = Request.ReceivedData[2];
            Time.DayOfWeek = Request.ReceivedData[3];
            Time.Day = Request.ReceivedData[4];
            Time.Month = Request.ReceivedData[5];
            Time.Year = Request.ReceivedData[6];

            return Result;
        }

        // Changed command in version 7432038 EA 10
        public override int GetSnapshot(ref Dictionary<SnapshotVars, byte[]> snapshotValues)
        {
            AEBusCmdData Request;
            // The ALTEVEL-mode and non-ALTEVEL-mode snapshot commands use different layouts past
            // offset 24, so each branch keeps its own offsets.
            if (AppStatus.VFP_MODE == VFPMode.AE)
            {
                Request = new AEBusCmdData((byte)(Command.ReadSnapshotDataMacroPulse));
                // A failed read returns before any key is written, so the dictionary keeps
                // whatever entries it held from earlier calls.
                int Result = Comm.Execute(Request, true);
                if (Result != 0)
                    return Result;

                // Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                // Each field is copied into a fresh array assigned through the indexer, which adds
                // the key or replaces the earlier array. Arrays a caller took from a previous
                // snapshot therefore keep their old contents.
                Array.Copy(Request.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                //Reflected Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(Request.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);
// Start Phase 9 Changes
                // Delivered Power (I and V after micro cal)
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(Request.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);
// End Phase 9 Changes
                //Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(Request.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                //Measured Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(Request.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // Measured Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(Request.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(Request.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(Request.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                // OutputOn is derived rather than copied: it is bit 5 of the first process-status
                // byte. A first byte of 0x20 or 0x3F gives 1, and 0x1F gives 0.
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Control Loop Status
                snapshotValues[SnapshotVars.ControlLoopStatus] = new byte[2];
                // In this layout offsets 24 and 25 are skipped, and control-loop status is read
                // from 26..27, a key the other branch never writes.
                Array.Copy(Request.ReceivedData, 26, snapshotValues[SnapshotVars.ControlLoopStatus], 0, 2);

                // Regulation
                snapshotValues[SnapshotVars.RegulationMode] = new byte[2];
                // The RegulationMode array is two bytes long but only one byte is copied, so its
                // second byte is always 0.
                Array.Copy(Request.ReceivedData, 28, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // The regulation byte is also stored on the device object, so each AE-mode
                // snapshot refreshes RegulationMode as a side effect.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Control
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(Request.ReceivedData, 29, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                //Snapshot
                snapshotValues[SnapshotVars.Full] = new byte[Request.ReceivedDataLength];
                // Full keeps a copy of the entire reply, sized by ReceivedDataLength, including
                // bytes no named key covers, such as 24..25 here.
                Array.Copy(Request.ReceivedData, snapshotValues[SnapshotVars.Full], Request.ReceivedDataLength);

                // Returning the literal 0 matches Result, since every nonzero result has already
                // returned above.
                return 0; // all done
            }
            else
            {
                // Outside VFPMode.AE the dual snapshot command is used, and offsets 0 through 23
                // decode exactly as in the AE branch.
                Request = new AEBusCmdData((byte)(Command.ReadSnapshotDataMacroDual));
                int Result = Comm.Execute(Request, true);
                if (Result != 0)
                    return Result;
                
                // Forward Power
                snapshotValues[SnapshotVars.ForwardPower] = new byte[2];
                Array.Copy(Request.ReceivedData, 0, snapshotValues[SnapshotVars.ForwardPower], 0, 2);

                //Reflected Power
                snapshotValues[SnapshotVars.ReflectedPower] = new byte[2];
                Array.Copy(Request.ReceivedData, 2, snapshotValues[SnapshotVars.ReflectedPower], 0, 2);

                // Delivered Power (I and V after micro cal)
                snapshotValues[SnapshotVars.DeliveredPower] = new byte[2];
                Array.Copy(Request.ReceivedData, 4, snapshotValues[SnapshotVars.DeliveredPower], 0, 2);

                //Setpoint
                snapshotValues[SnapshotVars.Setpoint] = new byte[2];
                Array.Copy(Request.ReceivedData, 6, snapshotValues[SnapshotVars.Setpoint], 0, 2);

                //Measured Real Impedance
                snapshotValues[SnapshotVars.RealImpedance] = new byte[4];
                Array.Copy(Request.ReceivedData, 8, snapshotValues[SnapshotVars.RealImpedance], 0, 4);

                // Measured Reactive Impedance
                snapshotValues[SnapshotVars.ReactiveImpedance] = new byte[4];
                Array.Copy(Request.ReceivedData, 12, snapshotValues[SnapshotVars.ReactiveImpedance], 0, 4);

                // Frequency
                snapshotValues[SnapshotVars.Frequency] = new byte[4];
                Array.Copy(Request.ReceivedData, 16, snapshotValues[SnapshotVars.Frequency], 0, 4);

                // Process Status
                snapshotValues[SnapshotVars.ProcessStatus] = new byte[4];
                Array.Copy(Request.ReceivedData, 20, snapshotValues[SnapshotVars.ProcessStatus], 0, 4);
                snapshotValues[SnapshotVars.OutputOn] = new byte[1];
                snapshotValues[SnapshotVars.OutputOn][0] = (byte)((snapshotValues[SnapshotVars.ProcessStatus][0] >> 5) & 0x01);

                // Regulation
                snapshotValues[SnapshotVars.RegulationMode] = new byte[1];
                // Here regulation and control mode sit directly after process status at offsets 24
                // and 25, and the RegulationMode array is one byte. No ControlLoopStatus key is
                // written, so a value left by an earlier AE-mode snapshot stays in the dictionary.
                Array.Copy(Request.ReceivedData, 24, snapshotValues[SnapshotVars.RegulationMode], 0, 1);
                // As in the AE branch, the regulation byte is mirrored into RegulationMode on the
                // device object.
                this.RegulationMode = snapshotValues[SnapshotVars.RegulationMode][0];

                // Control
                snapshotValues[SnapshotVars.ControlMode] = new byte[1];
                Array.Copy(Request.ReceivedData, 25, snapshotValues[SnapshotVars.ControlMode], 0, 1);

                //Snapshot
                snapshotValues[SnapshotVars.Full] = new byte[Request.ReceivedDataLength];
                Array.Copy(Request.ReceivedData, snapshotValues[SnapshotVars.Full], Request.ReceivedDataLength);

                return 0; // all done
            }
        }

        // Requests selector word 0 with chunk word 0 and returns the reply as unsigned 32-bit
        // counters.
        public virtual int GetSystemStats(ref uint[] stats)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadStats);

            Request.WriteUShort((UInt16)0);
            Request.WriteUShort((UInt16)0);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // stats is replaced only after success. The count is truncated to whole 4-byte words,
            // so a 10-byte reply gives two counters and drops its last two bytes.
            stats = new uint[Request.ReceivedDataLength / 4];

            for (int i = 0; i < stats.Length; i++)
            {
                stats[i] = BitConverter.ToUInt32(Request.ReceivedData, i * 4);
            }

            return Result;
        }

        // Collects fault statistics as (code, count) pairs by requesting selector 1 chunk by
        // chunk. faultStats is replaced with a new list on entry, so the caller's old list is
        // never modified. A failure partway leaves the caller holding only the pairs gathered
        // before it.
        public virtual int GetFaultStats(ref List<Tuple<UInt16,UInt32>> faultStats)
        {
            faultStats = new List<Tuple<UInt16, UInt32>>();
            UInt16 chunk = 0;
            UInt16 chunkCount = 0;
            UInt16 itemCount = 0;
            int dataPointer = 0;
            int Result = 0;

            do
            {
                AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadStats);

                Request.WriteUShort((UInt16)1);
                Request.WriteUShort((UInt16)chunk);

                Result = Comm.Execute(Request, true);

                if (Result != 0)
                {
                    return Result;
                }

                // Each reply starts with a 6-byte header whose bytes 0..1 are not read. Bytes 2..3
                // are used as the highest chunk index, and bytes 4..5 give how many items this
                // chunk carries.
                chunkCount = BitConverter.ToUInt16(Request.ReceivedData, 2);
                itemCount = BitConverter.ToUInt16(Request.ReceivedData, 4);

                for (int j = 0; j < itemCount; j++)
                {
                    // Items are 6 bytes each, so item j starts at 6*(j+1), that is at 6, 12, 18
                    // and so on. Each item holds the code in its first two bytes and the 32-bit
                    // count in the next four.
                    dataPointer = (j + 1) * (2 + 4); //Skip the chunk and item count that are currently in the start of the received data.
                    faultStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(Request.ReceivedData, dataPointer), BitConverter.ToUInt32(Request.ReceivedData, dataPointer + 2)));
                }

                // The do-while sends chunk 0 before chunkCount is known. The <= test then means a
                // reported value of 2 leads to requests for chunks 0, 1 and 2, three in all.
                chunk++;

            } while (chunk <= chunkCount);

            return Result;
        }

        // Same chunked read as GetFaultStats but with selector 2, decoding the same 6-byte header
        // and 6-byte items into a freshly created warningStats list.
        public virtual int GetWarningStats(ref List<Tuple<UInt16, UInt32>> warningStats)
        {
            warningStats = new List<Tuple<UInt16, UInt32>>();
            UInt16 chunk = 0;
            UInt16 chunkCount = 0;
            UInt16 itemCount = 0;
            int dataPointer = 0;
            int Result = 0;

            do
            {
                AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadStats);

                Request.WriteUShort((UInt16)2);
                Request.WriteUShort((UInt16)chunk);

                Result = Comm.Execute(Request, true);

                if (Result != 0)
                {
                    return Result;
                }

                chunkCount = BitConverter.ToUInt16(Request.ReceivedData, 2);
                itemCount = BitConverter.ToUInt16(Request.ReceivedData, 4);

                for (int j = 0; j < itemCount; j++)
                {
                    dataPointer = (j + 1) * (2 + 4); //Skip the chunk and item count that are currently in the start of the received data.
                    warningStats.Add(new Tuple<UInt16, UInt32>(BitConverter.ToUInt16(Request.ReceivedData, dataPointer), BitConverter.ToUInt32(Request.ReceivedData, dataPointer + 2)));
                }

                // Chunks are fetched in order and their items appended, so the list keeps the
                // device's chunk and item order.
                chunk++;

            } while (chunk <= chunkCount);

            return Result;
        }

        // Reads selector 3 and splits the reply into two 12-byte records, RF at offsets 0..11 and
        // DC at 12..23. Each record is a signed 32-bit maximum temperature followed by time-stamp
        // bytes.
        public virtual int GetMaximumColdplateTemperatureStats(ref int rfMaxTemp, ref int rfYear, ref int rfMonth, ref int rfDay, ref int rfHour, ref int rfMinute, ref int rfSecond, ref int rfMilli, ref int dcMaxTemp, ref int dcYear, ref int dcMonth, ref int dcDay, ref int dcHour, ref int dcMinute, ref int dcSecond, ref int dcMilli)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadStats);

            Request.WriteUShort((UInt16)3);
            Request.WriteUShort((UInt16)0);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            rfMaxTemp = BitConverter.ToInt32(Request.ReceivedData, 0);
            // Within a record the time-stamp bytes run backwards, from year at offset 11 down to
            // the sub-second byte at offset 4, each passed through ByteTools.BCDByteToInt. Offset
            // 8 is never read.
            rfYear = ByteTools.BCDByteToInt(Request.ReceivedData[11]);
            rfMonth = ByteTools.BCDByteToInt(Request.ReceivedData[10]);
            rfDay = ByteTools.BCDByteToInt(Request.ReceivedData[9]);
            rfHour = ByteTools.BCDByteToInt(Request.ReceivedData[7]);
            rfMinute = ByteTools.BCDByteToInt(Request.ReceivedData[6]);
            rfSecond = ByteTools.BCDByteToInt(Request.ReceivedData[5]);
            // The sub-second value is multiplied by 10 after conversion, so a converted 25 is
            // reported as 250.
            rfMilli = ByteTools.BCDByteToInt(Request.ReceivedData[4]) * 10;
            // The DC record repeats the RF layout shifted by 12 bytes: temperature at 12,
            // sub-second at 16, seconds 17, minutes 18, hours 19, day 21, month 22 and year 23,
            // with byte 20 unused.
            dcMaxTemp = BitConverter.ToInt32(Request.ReceivedData, 12);
            dcYear = ByteTools.BCDByteToInt(Request.ReceivedData[23]);
            dcMonth = ByteTools.BCDByteToInt(Request.ReceivedData[22]);
            dcDay = ByteTools.BCDByteToInt(Request.ReceivedData[21]);
            dcHour = ByteTools.BCDByteToInt(Request.ReceivedData[19]);
            dcMinute = ByteTools.BCDByteToInt(Request.ReceivedData[18]);
            dcSecond = ByteTools.BCDByteToInt(Request.ReceivedData[17]);
            dcMilli = ByteTools.BCDByteToInt(Request.ReceivedData[16]) * 10;

            return Result;
        }

        // Maps a statistics index to display text from a table held in this method, with no device
        // call. description is written only for indices that have a case.
        public virtual int GetSystemStatisticsDefinition(byte index, ref string description)
        {
            // Several indices map to identical reserved texts, so a description does not identify
            // a single index.
            switch (index)
            {
                case 1:
                    description = "Unexpected Interrupt"; break;
                case 2:
                    description = "Access Error"; break;
                case 3:
                    description = "Address Error"; break;
                case 4:
                    description = "Illegal Instruction"; break;
                case 5:
                    description = "Divide By Zero"; break;
                case 6:
                    description = "Privilege Violation"; break;
                case 7:
                    description = "Trace"; break;
                case 8:
                    description = "Unimplemented Line - a Opcode"; break;
                case 9:
                    description = "Unimplemented Line - f Opcode"; break;
                case 10:
                    description = "Debug Interrupt"; break;
                case 11:
                    description = "Format Error"; break;
                case 12:
                    description = "Uninitialized Interrupt"; break;
                case 13:
                    description = "Spurious Interrupt"; break;
                case 14:
                    description = "Unsupported Instruction"; break;
                case 15:
                    description = "User Spurious Interrupt"; break;
                case 16:
                    description = "Unexpected Birq Interrupt 0"; break;
                case 17:
                    description = "Unexpected Birq Interrupt 1"; break;
                case 18:
                    description = "Unexpected Birq Interrupt 2"; break;
                case 19:
                    description = "Unexpected Birq Interrupt 3"; break;
                case 20:
                    description = "Unexpected Birq Interrupt 4"; break;
                case 21:
                    description = "Unexpected Birq Interrupt 5"; break;
                case 22:
                    description = "Unexpected Birq Interrupt 6"; break;
                case 23:
                    description = "Unexpected Birq Interrupt 7"; break;
                case 24:
                    description = "Unexpected Birq Interrupt 8"; break;
                case 25:
                    description = "Unexpected Birq Interrupt 9"; break;
                case 26:
                    description = "Unexpected Birq Interrupt A"; break;
                case 27:
                    description = "Unexpected Birq Interrupt B"; break;
                case 28:
                    description = "Unexpected Birq Interrupt C"; break;
                case 29:
                    description = "Unexpected Birq Interrupt D"; break;
                case 30:
                    description = "Unexpected Birq Interrupt E"; break;
                case 31:
                    description = "Unexpected Birq Interrupt F"; break;
                case 32:
                    description = "PC Breakpoint Debug Interrupt"; break;
                case 33:
                    description = "FPU Branch Unordered"; break;
                case 34:
                    description = "FPU Inexact Result"; break;
                case 35:
                    description = "FPU Divide By Zero"; break;
                case 36:
                    description = "FPU Underflow"; break;
                case 37:
                    description = "FPU Operand Error"; break;
                case 38:
                    description = "FPU Overflow"; break;
                case 39:
                    description = "FPU Input NAN"; break;
                case 40:
                    description = "FPU Input Denormalized"; break;
                case 41:
                    description = "Comm Slot CPU EEPROM Access Events"; break;
                case 42:
                    description = "Motherboard EEPROM Access Events"; break;
                case 43:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 44:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 45:
                    description = "Com Slot EEPROM Access Events"; break;
                case 46:
                    description = "User Card EEPROM Access Events"; break;
                case 47:
                    description = "Measurement Card EEPROM Access Events"; break;
                case 48:
                    description = "ColdFire CPU Module EEPROM Access Events"; break;
                case 49:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 50:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 51:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 52:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 53:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 54:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 55:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 56:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 57:
                    description = "Diagnostic EEPROM Access Events"; break;
                case 58:
                    description = "DC Control EEPROM Access Events"; break;
                case 59:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 60:
                    description = "Reserved for future EEPROM Access Events"; break;
                case 61:
                    description = "Data Log EEPROM Access Events"; break;
                case 62:
                    description = "Unit On Events and Output On Events"; break;
                case 63:
                    description = "Reserved for future use"; break;
                case 64:
                    // Index 64 covers three quantities under one description.
                    description = "Unit On Time(Seconds), Output On Time(Seconds), Unit Idle Time, (Seconds)"; break;
                case 65:
                    description = "Reserved for future use"; break;
                case 67:
                    description = "Total Delivered Energy Output(kW hours)"; break;
                case 68:
                    description = "Reserved for future use"; break;
                case 69:
                    description = "Unit Unlock Command Events"; break;
                case 70: // Added in 7432038_EA05
                    description = "Max Coldplate Temperature(degrees C)"; break;
                case 71: // Added in 7432038_EA05
                    description = "Overtemp Warning Time(Seconds)"; break;
                case 72: // Added in 7432038_EA06
                    description = "Total Dissipated Energy(kW hours)"; break;
                case 73: // Added in 7432038_EA06
                    description = "Low Line Warning Time(Seconds)"; break;
                case 74: // Added in 7432038_EA06
                    description = "High Line Warning Time(Seconds)"; break;
                case 75: // Added in 7432038_EA06
                    description = "High DC Bus Fault Time(Seconds)"; break;
                case 76: // Added in 7432038_EA07
                    description = "Output On By Setpoint Events"; break;
                default:
                    // Indices with no case, such as 0, 66 and anything above 76, return -1 and
                    // leave description as passed in.
                    return -1;
            }

            return 0;
        }

        // Fault codes come from ReadFaultWarningData with selector byte 1 and are decoded in the
        // same 2-byte steps as the masked list. Clearing first means a failure returns the list
        // empty.
        public virtual int GetFaultCodeList(ref List<UInt16> faultList)
        {
            faultList.Clear();
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadFaultWarningData);

            Request.WriteByte(0x01);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            // An odd trailing byte is skipped, and an empty reply leaves the list empty.
            for (int i = 0; i < Request.ReceivedDataLength - 1; i += 2)
                faultList.Add(BitConverter.ToUInt16(Request.ReceivedData, i));

            return Result;
        }
        // Matches GetFaultCodeList except for selector byte 2, with the reply decoded the same way
        // into warningList.
        public virtual int GetWarningCodeList(ref List<UInt16> warningList)
        {
            warningList.Clear();
            AEBusCmdData Request = new AEBusCmdData((byte)Command.ReadFaultWarningData);

            Request.WriteByte(0x02);

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }
            for (int i = 0; i < Request.ReceivedDataLength - 1; i += 2)
                warningList.Add(BitConverter.ToUInt16(Request.ReceivedData, i));

            return Result;
        }

        // Reads hardware thermal item 0, the same request GetItemTemperature builds for itemNum 0.
        public virtual int GetColdplateTemperature(ref short coldplateTemp)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.GetHardwareThermInfo);

            Request.WriteByte(0x00); //Coldplate

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // The first two reply bytes are read as a signed 16-bit value and passed on unscaled,
            // leaving any unit conversion to the caller.
            coldplateTemp = BitConverter.ToInt16((Request.ReceivedData), 0);

            return Result;
        }

        /// <summary>
        /// Reads the temperature of one of the thermistors.
        /// </summary>
        public virtual int GetItemTemperature(byte itemNum, ref short temp)
        {
            // itemNum is sent unchecked as the only parameter byte. The coldplate and the two
            // thermistor readers in this class are this same call with the fixed item numbers 0, 2
            // and 3.
            AEBusCmdData Request = new AEBusCmdData((byte)Command.GetHardwareThermInfo);
            Request.WriteByte(itemNum); 

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            // temp is written only on success; on failure the caller's value remains.
            temp = BitConverter.ToInt16((Request.ReceivedData), 0);

            return Result;
        }

        // Same request and decoding as GetItemTemperature with item 2.
        public virtual int GetDCColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.GetHardwareThermInfo);

            Request.WriteByte(0x02); // CCTC

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            temp = BitConverter.ToInt16((Request.ReceivedData), 0);

            return Result;
        }

        // Same request and decoding as GetItemTemperature with item 3.
        public virtual int GetRFColdplateThermistorTemperature(ref short temp)
        {
            AEBusCmdData Request = new AEBusCmdData((byte)Command.GetHardwareThermInfo);

            Request.WriteByte(0x03); // CCTH2

            int Result = Comm.Execute(Request, true);

            if (Result != 0)
            {
                return Result;
            }

            temp = BitConverter.ToInt16((Request.ReceivedData), 0);

            return Result;
        }
    }
}
