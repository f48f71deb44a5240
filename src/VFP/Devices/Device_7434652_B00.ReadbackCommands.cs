/*
 * Reads settings and status values from the generator over the command bus. Each method builds its
 * own AEBusCmdData for one command number, may append selector bytes, and passes it to
 * Comm.Execute. When the return code is zero, it decodes ReceivedData at fixed offsets into the
 * caller's parameters; any other code is returned as is, with nothing decoded. A few getters also
 * copy the decoded value into class members (MaxPower, ReflectedPowerLimit, MaxExternalLimit,
 * PulseMasterSlaveMode, PulseArcMode), so calling them refreshes state used elsewhere in the
 * class. No method here depends on another having run first.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7434652_B00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings,
        IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep,
        IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits,
        ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe,
        IWatchdog, IPINReadOnly, ICexControl,
        IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl,
        IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand,
        IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock,
        IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        // Firmware and part number strings are decoded with the machine's ANSI code page
        // (Encoding.Default) over exactly ReceivedDataLength bytes, then trimmed of padding
        // whitespace. Selectors 6, 7 and 8 of command 130 pick the comm card FPGA, DC control main
        // FPGA and DC control boost FPGA.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Each call builds its own request object and decodes the reply only from that object.
            // The command byte picks the group of values and the selector written next picks the
            // item within it.
            AEBusCmdData OpData = new AEBusCmdData((byte)130);

            OpData.WriteByte(6);

            // A zero return code means success throughout this class. firmwareNum is a ref
            // parameter assigned only after success, so on any other code the caller's string is
            // left exactly as it was passed in.
            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Decoding stops at ReceivedDataLength, so unused buffer space past the reply is
            // ignored. An empty reply yields an empty string. Trim removes white space only, so
            // any NUL padding stays in the result.
            firmwareNum = Encoding.Default.GetString(OpData.ReceivedData, 0, OpData.ReceivedDataLength).Trim();

            return rc;
        }

        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Identical to the comm card read except for selector 7. The three FPGA readers differ
            // only in that byte and in the name of the ref parameter.
            AEBusCmdData OpData = new AEBusCmdData((byte)130);

            OpData.WriteByte(7);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            partNum = Encoding.Default.GetString(OpData.ReceivedData, 0, OpData.ReceivedDataLength).Trim();

            return rc;
        }

        // Selector 8 of command 130. As in the two readers above, partNum is left untouched when
        // Execute returns non-zero.
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)130);

            OpData.WriteByte(8);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            partNum = Encoding.Default.GetString(OpData.ReceivedData, 0, OpData.ReceivedDataLength).Trim();

            return rc;
        }

        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // Command 132 with selector 0. The reply is read as an unsigned 16-bit value, so it
            // ranges from 0 to 65535 and is never negative.
            AEBusCmdData OpData = new AEBusCmdData((byte)132);

            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // ReceivedDataLength is not checked before decoding; BitConverter only checks that the
            // buffer itself holds two bytes from offset 0. On a little-endian host, bytes 2C 01
            // give 0x012C = 300.
            PhaseOffset = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        // Commands without a selector byte return a single value at offset 0; the tuning and
        // frequency reads here return a four-byte unsigned value.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            // Command 138 is sent with no payload at all, so the request carries only the command
            // byte.
            AEBusCmdData OpData = new AEBusCmdData((byte)138);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // ToUInt32 builds the value from four bytes in host byte order. On a little-endian
            // host, bytes 10 27 00 00 give 0x00002710 = 10000. No scaling is applied.
            timeout = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        // Out parameters are set to zero before the call, so a failed read returns zero alongside
        // the non-zero error code; the ref-style getters leave the caller's value untouched
        // instead.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // C# requires out parameters to be assigned on every path, so assigning first also
            // lets the early return below compile.
            timer = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)139);

            // Selector 0 is written even though the reply carries only one value.
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            timer = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // Zeroed before the call for the same reason as in GetWatchdogTimer: a failed read
            // hands back 0 together with the error code.
            time = 0;

            // Command 140 takes no selector, unlike command 139 just above.
            AEBusCmdData OpData = new AEBusCmdData((byte)140);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            time = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Commands 144 and 145 return the lower and upper tuning bounds as 32-bit unsigned
            // values. Neither method checks that the minimum is at or below the maximum; any such
            // comparison is left to the caller.
            AEBusCmdData OpData = new AEBusCmdData((byte)144);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            frequency = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            // Upper bound via command 145. The decode and the failure behaviour match
            // GetMinimumTuningFrequency.
            AEBusCmdData OpData = new AEBusCmdData((byte)145);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            frequency = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // Command 146. The start frequency is returned raw and is not compared with the bounds
            // from commands 144 and 145.
            AEBusCmdData OpData = new AEBusCmdData((byte)146);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            frequency = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)148);

            // Selector 0 is sent before the command runs. The reply is read as a two-byte mode at
            // offset 0.
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, bytes 01 00 give mode 1. Only the first two reply bytes are
            // used.
            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        // Command 151 returns three consecutive ushorts: mode at 0, ramp-up at 2, ramp-down at 4.
        // The out values are zeroed first so a failed read never leaves them unassigned.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)151);

            // No selector is written. That is what separates this three-value read from the
            // selector-2 read of the same command in GetRampMemoryMode.
            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, reply bytes 01 00 64 00 C8 00 give mode 1, up 100 and down
            // 200.
            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            up = BitConverter.ToUInt16(OpData.ReceivedData, 2);
            down = BitConverter.ToUInt16(OpData.ReceivedData, 4);

            return rc;
        }

        // Uses the same command as GetRampParameters but sends a two-byte selector of 2 and reads
        // the memory mode at offset 2, not 0. Changing the selector or the offset alone would read
        // the wrong field.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)151);

            // The selector is written with WriteUShort, not the WriteByte used by most selectors
            // in this class. Switching to WriteByte would change the request the unit sees.
            OpData.WriteUShort(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Bytes 0 and 1 of the reply are skipped. On a little-endian host, a reply of 00 00 01
            // 00 yields mode 1.
            mode = BitConverter.ToUInt16(OpData.ReceivedData, 2);

            return rc;
        }

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // Command 158 with no payload. The threshold comes back as an unscaled four-byte
            // unsigned value.
            AEBusCmdData OpData = new AEBusCmdData((byte)158);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            threshold = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetTuneTime(ref uint time)
        {
            // Command 159 with no payload. The decode matches the other four-byte tuning reads,
            // and the ref value is kept on failure.
            AEBusCmdData OpData = new AEBusCmdData((byte)159);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            time = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetTuneDelay(ref uint delay)
        {
            // Command 160 with no payload. The delay is passed through as read, with no unit
            // conversion.
            AEBusCmdData OpData = new AEBusCmdData((byte)160);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            delay = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Command 161 with no payload. The frequency is unsigned 32-bit, so no negative value
            // can appear.
            AEBusCmdData OpData = new AEBusCmdData((byte)161);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            frequency = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        // Always hands back a four-byte array, zeroed when the command fails, so callers can index
        // 0 to 3 without a length check.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before Execute runs, so the caller never receives null, even
            // on the failure path.
            processStatus = new byte[4];

            AEBusCmdData OpData = new AEBusCmdData((byte)162);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Copies exactly four bytes starting at index 0. Array.Copy throws if ReceivedData has
            // fewer than four elements; ReceivedDataLength is not consulted.
            Array.Copy(OpData.ReceivedData, processStatus, 4);

            return rc;
        }

        // Returns four fan readings as consecutive ushorts at offsets 0, 2, 4 and 6. Selector 0
        // gives tach counts and selector 2 gives RPM; the reply layout is the same for both.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)163);

            // The four ref values are assigned only after success. On failure all four keep the
            // caller's values, unlike the out-based getters that zero theirs.
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, bytes E8 03 D0 07 B8 0B A0 0F give fan1 1000, fan2 2000,
            // fan3 3000 and fan4 4000.
            fan1 = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(OpData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(OpData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(OpData.ReceivedData, 6);

            return rc;
        }

        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)163);

            // Only this selector byte differs from GetFanSpeedsTachCounts. The decode of the four
            // values is identical.
            OpData.WriteByte(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            fan1 = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(OpData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(OpData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(OpData.ReceivedData, 6);

            return rc;
        }

        public virtual int GetExternalFeedback(ref ushort value)
        {
            // Command 168 with no payload, returning one unsigned 16-bit value at offset 0.
            AEBusCmdData OpData = new AEBusCmdData((byte)168);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            value = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            // Command 169 with no payload. The decoded limit is the same ushort later copied into
            // MaxPower.
            AEBusCmdData OpData = new AEBusCmdData((byte)169);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            limit = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            // Keeps MaxPower in step with the limit read back; on failure both the ref value and
            // MaxPower keep their previous contents.
            MaxPower = limit;

            return rc;
        }

        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            // Command 170 with no payload. Its two-byte reply feeds both the ref value and
            // ReflectedPowerLimit.
            AEBusCmdData OpData = new AEBusCmdData((byte)170);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            limit = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            // Same caching rule for ReflectedPowerLimit.
            ReflectedPowerLimit = limit;

            return rc;
        }

        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)171);

            // Selector 0 returns the user limit itself. This value is not cached in any member,
            // unlike the selector-1 ceiling read below.
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            limit = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        // Selector 1 of command 171 returns the ceiling for the external feedback limit, while
        // selector 0 returns the user limit itself; only the ceiling is cached, in
        // MaxExternalLimit.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)171);

            // Selector 1 of command 171. MaxExternalLimit is assigned only after a successful
            // decode.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            value = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            MaxExternalLimit = value;

            return rc;
        }

        // Pulse settings share command 172 and differ only by a two-byte selector (1 master/slave,
        // 2 sync output, 4 sync input delay, 5 memory mode, 6 explicit enable, 7 enabled, 8 arc
        // management, 9 slave max on-time). Reply widths differ per selector, so match the decoder
        // to the selector.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // The selector is written with WriteShort, a signed short, for every command 172 read.
            // The small positive selectors used here are the same whether written signed or
            // unsigned.
            OpData.WriteShort(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            // Caches the read mode in PulseMasterSlaveMode so other code sees the last value read
            // from the unit; the cache is only updated on success.
            PulseMasterSlaveMode = mode;

            // After a failure, mode has been zeroed while PulseMasterSlaveMode still holds the
            // previous value, so the two can differ until the next successful read.
            return rc;
        }

        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 2 of command 172. onOff is the raw 16-bit value, not mapped to a bool.
            OpData.WriteShort(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            onOff = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            // Selector 4 is one of the command 172 reads decoded as four bytes; selectors 1, 2, 5,
            // 6 and 8 are decoded as two bytes.
            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            OpData.WriteShort(4);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, bytes 40 42 0F 00 give delay 0x000F4240 = 1000000. On
            // failure the caller's delay is left as passed.
            delay = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 5. The result is only returned to the caller and not cached.
            OpData.WriteShort(5);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 6. It is decoded as two bytes like the master/slave mode but is not cached.
            OpData.WriteShort(6);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseEnabled(out bool enabled)
        {
            // Zeroing to false means a failed read reports pulsing as disabled alongside the
            // non-zero code.
            enabled = false;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 7 of command 172. This is the only read here that returns a bool.
            OpData.WriteShort(7);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // ToBoolean looks at byte 0 only: any non-zero value is true, so a two-byte reply of
            // 00 01 reads as false on a little-endian host.
            enabled = BitConverter.ToBoolean(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 8 of command 172. The mode is zeroed above, so on failure the caller sees 0
            // while PulseArcMode keeps its older value.
            OpData.WriteShort(8);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);
            // Caches the arc management mode in PulseArcMode on success only.
            PulseArcMode = mode;

            return rc;
        }

        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)172);

            // Selector 9, decoded as four bytes. This is a ref parameter, so a failed read leaves
            // the caller's time unchanged rather than zero.
            OpData.WriteShort(9);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            time = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // Command 173 with no payload, returning a two-byte unsigned dissipation value at
            // offset 0.
            AEBusCmdData OpData = new AEBusCmdData((byte)173);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            dissipation = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        // Request is the device byte followed by the channel byte; order matters because both are
        // plain bytes and swapping them selects a different DAC.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)174);

            OpData.WriteByte(device);
            OpData.WriteByte(channel);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // The DAC value is decoded as unsigned 16-bit. Nothing checks device or channel before
            // sending; the unit's reply code decides whether they were accepted.
            value = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            // Command 180 with selector 0. The reply is a single byte taken as is, with no
            // BitConverter decode.
            AEBusCmdData OpData = new AEBusCmdData((byte)180);

            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Only byte 0 of the reply is used. Any further bytes the unit sends are ignored.
            data = OpData.ReceivedData[0];

            return rc;
        }

        // SPI ADC reads of command 181 return a variable-length block, so the array is sized from
        // ReceivedDataLength and may be empty. Selectors are 0 motherboard, 2 user card, 3 DC
        // section 12-channel, 4 DC section ADC1, 5 measurement onboard.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)181);

            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // A new array is allocated on each successful call. A zero-length reply gives an empty
            // array, not null. On failure the caller's reference is left as passed, which may be
            // null.
            data = new byte[OpData.ReceivedDataLength];
            // Copies exactly the reported length, so the array never holds stale bytes from beyond
            // the reply.
            Array.Copy(OpData.ReceivedData, data, data.Length);

            return rc;
        }

        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            // Same block read as the motherboard variant, with selector 2.
            AEBusCmdData OpData = new AEBusCmdData((byte)181);

            OpData.WriteByte(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = new byte[OpData.ReceivedDataLength];
            Array.Copy(OpData.ReceivedData, data, data.Length);

            return rc;
        }

        public virtual int GetSPIDCSection12CHADCData(ref byte[] data)
        {
            // Selector 3. The length comes from the reply, so the number of channel bytes is not
            // assumed here.
            AEBusCmdData OpData = new AEBusCmdData((byte)181);

            OpData.WriteByte(3);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = new byte[OpData.ReceivedDataLength];
            Array.Copy(OpData.ReceivedData, data, data.Length);

            return rc;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            // Selector 4. The allocation and copy are identical to the other SPI ADC readers.
            AEBusCmdData OpData = new AEBusCmdData((byte)181);

            OpData.WriteByte(4);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = new byte[OpData.ReceivedDataLength];
            Array.Copy(OpData.ReceivedData, data, data.Length);

            return rc;
        }

        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            // Selector 5, the last of the command 181 readers. It follows the same variable-length
            // rule.
            AEBusCmdData OpData = new AEBusCmdData((byte)181);

            OpData.WriteByte(5);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = new byte[OpData.ReceivedDataLength];
            Array.Copy(OpData.ReceivedData, data, data.Length);

            return rc;
        }

        // Command 182 returns four signed 32-bit values in fixed order: reflected Q, reflected I,
        // forward Q, forward I, at offsets 0, 4, 8 and 12. Selectors are 0 uncorrected voltage, 1
        // corrected voltage and 2 corrected power; the parameter order differs from the usual
        // I-then-Q order, so keep it when mapping.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)182);

            // Selector 0. All four ref values are written only after success, in the fixed offset
            // order.
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Values are signed. On a little-endian host, bytes FF FF FF FF at offset 0 give
            // reflectedQ -1, and 10 00 00 00 at offset 4 give reflectedI 16.
            reflectedQ = BitConverter.ToInt32(OpData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(OpData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(OpData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(OpData.ReceivedData, 12);

            return rc;
        }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)182);

            // Selector 1. The offsets and signed decode match the uncorrected read exactly.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            reflectedQ = BitConverter.ToInt32(OpData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(OpData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(OpData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(OpData.ReceivedData, 12);

            return rc;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)182);

            OpData.WriteByte(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            reflectedQ = BitConverter.ToInt32(OpData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(OpData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(OpData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(OpData.ReceivedData, 12);

            return rc;
        }

        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // Command 183 selector 0. The user card output latch is returned as one raw byte.
            AEBusCmdData OpData = new AEBusCmdData((byte)183);

            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = OpData.ReceivedData[0];

            return rc;
        }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)183);

            // Selector 1 of the same command 183. The LED panel state is returned as one raw byte.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            data = OpData.ReceivedData[0];

            return rc;
        }

        #region Recipes

        // Recipe reads all use command 188 with a four-byte selector: recipe number, section (0 =
        // recipe-wide, 1 = per step), step index, field index. Recipe-wide fields pass step 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            // The recipe number goes first, then the section byte, then the step byte, then the
            // field index.
            OpData.WriteByte(recipe);
            OpData.WriteByte(0);
            OpData.WriteByte(0);
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Step count is signed 32-bit and is not range-checked, so a negative value would pass
            // straight to the caller.
            steps = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(0);
            OpData.WriteByte(0);
            // Field 1 of the recipe-wide section (section 0, step 0) gives the iteration count.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            iterations = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        // Per-step fields 0 to 6 are type, duration, setpoint, ramp mode, ramp rate, frequency
        // mode and frequency, matching the methods below; every field comes back as a four-byte
        // signed integer at offset 0.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            // Section byte 1 selects per-step data. The step byte that follows is sent exactly as
            // the caller passes it, with no check against the step count.
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            OpData.WriteByte(0);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, bytes 02 00 00 00 give step type 2.
            stepType = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 1 of a step is its duration. The decode and the failure behaviour are the same
            // as for every other per-step field.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            duration = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 2 is the setpoint, returned as a raw signed integer.
            OpData.WriteByte(2);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            setpoint = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 3 is the ramp mode.
            OpData.WriteByte(3);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            rampMode = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 4 is the ramp rate.
            OpData.WriteByte(4);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            rampRate = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 5 is the frequency mode, separate from the field 6 frequency value below.
            OpData.WriteByte(5);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            freqMode = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)188);

            OpData.WriteByte(recipe);
            OpData.WriteByte(1);
            OpData.WriteByte(step);
            // Field 6 is the step frequency. It is signed here, whereas the fixed and tuning
            // frequency reads earlier use unsigned values.
            OpData.WriteByte(6);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            frequency = BitConverter.ToInt32(OpData.ReceivedData, 0);

            return rc;
        }

        // Decodes a packed five-byte status reply: byte 0 active recipe, bytes 1-2 iteration
        // (little-endian on the usual x86 host, since BitConverter follows machine byte order),
        // byte 3 step, byte 4 status flags. The out values stay zero when the command fails.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)189);

            // Selector 1 of command 189. GetActiveRecipe sends this same byte.
            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            activeRecipe = OpData.ReceivedData[0];
            // Iteration starts at offset 1, not on an even boundary; bytes 01 2C 00 03 05 would
            // give recipe 1, iteration 0x002C = 44, step 3, flags 5.
            recipeIteration = BitConverter.ToUInt16(OpData.ReceivedData, 1);
            // Step and flags are single bytes at fixed indexes. Indexing throws if ReceivedData
            // holds fewer than five bytes.
            recipeStep = OpData.ReceivedData[3];
            statusFlags = OpData.ReceivedData[4];

            return rc;
        }

        // Sends the same command and selector as GetRecipeStatus and keeps only byte 0, so both
        // must change together if the reply layout changes.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)189);

            OpData.WriteByte(1);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Only the first reply byte is kept. On failure the caller's recipe value is unchanged
            // because it is a ref parameter.
            recipe = OpData.ReceivedData[0];

            return rc;
        }

        #endregion

        // Reads one EEPROM block of a module: request is module ID, block offset, then a fixed
        // third byte of 0x03. The reply is always copied into a new 248-byte array, so a reply
        // shorter than 248 bytes makes Array.Copy throw rather than return a short block.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)190);

            // The module ID comes first and the block offset second. Neither is checked before
            // sending.
            OpData.WriteByte(moduleID);
            OpData.WriteByte(blockOffset);
            // The third request byte is the constant 0x03 on every call, whatever module or block
            // is asked for.
            OpData.WriteByte(0x03);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // The 248-byte size is fixed here and does not follow ReceivedDataLength; any caller
            // that walks blocks relies on this length.
            data = new byte[248];

            // Copies 248 bytes from index 0 of ReceivedData, whatever length the reply reports.
            Array.Copy(OpData.ReceivedData, data, 248);

            return rc;
        }

        // Unlike the other reads, the selector byte sent here equals the command number itself,
        // 192.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData OpData = new AEBusCmdData((byte)192);

            OpData.WriteByte(192);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // On a little-endian host, bytes 03 00 give mode 3. On failure the caller's mode is
            // unchanged.
            mode = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseFrequency(out uint freq)
        {
            // Zeroed first, so a failed read returns frequency 0 together with the error code.
            freq = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)193);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Command 193 with no payload. On a little-endian host, bytes E8 03 00 00 give 1000.
            freq = BitConverter.ToUInt32(OpData.ReceivedData, 0);

            return rc;
        }

        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            // Zeroed first, like the other out-based getters.
            dutyCycle = 0;

            AEBusCmdData OpData = new AEBusCmdData((byte)196);

            int rc = Comm.Execute(OpData, true);
            if (rc != 0)
            {
                return rc;
            }

            // Command 196 with no payload, decoded as unsigned 16-bit. On a little-endian host,
            // bytes 32 00 give 50.
            dutyCycle = BitConverter.ToUInt16(OpData.ReceivedData, 0);

            return rc;
        }
    }
}
