/*
 * Reads settings and readings back from the generator, one query per method. Every method builds
 * an AEBusCmdData request from a command number, sometimes followed by selector or argument bytes.
 * It sends the request with Comm.Execute(cmdData, true) and returns that call's status unchanged.
 * Only when the status is 0 does it parse the reply: it reads fixed byte offsets of ReceivedData
 * with BitConverter, copies bytes out, or decodes text. A few getters also store the value they
 * read in a device property (MaxPower, ReflectedPowerLimit, MaxExternalLimit,
 * PulseMasterSlaveMode, PulseArcMode). No method depends on another having been called first.
 */
using AECommLibrary;
using System;

namespace VFP.Devices
{
    internal partial class Device_7434648_A00 : AEDevice,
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
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParameters,
        VFP.Forms.Configuration.Frequency.IGammaThreshold,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelaySinglePulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveMaxOnTime,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRamping,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSection12CHADCControl,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IMeasurementOnboardADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.EasyButton.IEasyButton
    {
        // The three text readers below use command 130 and differ only in the selector byte: 6, 7
        // or 8. The ref string is written only after a zero status, so a failed read leaves the
        // caller's previous text in place instead of clearing it.
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);
            cmdData.WriteByte(6);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Only ReceivedDataLength bytes are decoded, so buffer bytes past the reply never
            // become characters. Encoding.Default is the system code page on .NET Framework and
            // UTF-8 on .NET Core and later. Trim removes leading and trailing whitespace only; NUL
            // characters are not whitespace and are kept.
            firmwareNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }

        // Same exchange as the firmware reader with selector byte 7. The reply is decoded and
        // trimmed in the same way.
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);
            cmdData.WriteByte(7);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }

        // Same exchange with selector byte 8. As in the other two readers, a nonzero status
        // returns before partNum is touched.
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)130);
            cmdData.WriteByte(8);     // tell the generator we want to read the DC Boost FPGA part number

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            partNum = System.Text.Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();

            return result;
        }

        // Command 132 with selector byte 0. The first two bytes of the reply become the offset,
        // and any further bytes are ignored.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)132);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // BitConverter reads in the host's byte order, which on a usual little-endian PC is
            // low byte first: reply bytes 0x2C 0x01 give 300.
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 138 sends no bytes after the command number. The first four reply bytes are read
        // as an unsigned 32-bit value; for example 0x10 0x27 0x00 0x00 gives 10000 on a
        // little-endian host.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)138);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            timeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // C# requires an out parameter to be assigned on every path, so timer is set to 0 before
        // the early return. Unlike the ref getters, a failed read therefore hands the caller 0
        // rather than its previous value.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)139);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Same shape as GetWatchdogTimer, but command 140 carries no selector byte. The result is
        // a two-byte value, or 0 when the exchange fails.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)140);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Commands 144, 145 and 146 each send an empty request and return a four-byte unsigned
        // frequency. The ref value is overwritten only on a zero status.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)144);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 145, with the same empty request and four-byte reply as the minimum reader.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)145);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 146, with the same empty request and four-byte reply as the two tuning-limit
        // readers.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)146);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 148 with selector byte 0. The reply's first two bytes become the mode.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)148);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // One reply carries three consecutive ushorts: mode in bytes 0–1, up in 2–3 and down in
        // 4–5, so it must hold at least six bytes. On a little-endian host, reply 01 00 64 00 C8
        // 00 gives mode 1, up 100 and down 200.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)151);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);

            return result;
        }

        // Sends the same command 151 but appends a two-byte selector of 2 with WriteUShort. The
        // mode is then taken from reply bytes 2–3, not from byte 0.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)151);
            cmdData.WriteUShort(2);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 2);

            return result;
        }

        // Commands 158 to 161 (threshold, tune time, tune delay, fixed frequency) all use an empty
        // request and a four-byte unsigned reply read from offset 0.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)158);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 159; the ref value is left untouched unless the status is 0.
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)159);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 160, with the same empty request and four-byte reply.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)160);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 161, with the same empty request and four-byte reply.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)161);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // The four-byte array is allocated before the exchange. The caller therefore always gets a
        // non-null array, holding zeros when the read fails.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];

            AEBusCmdData cmdData = new AEBusCmdData((byte)162);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Exactly four bytes are copied from the start of the reply; any further bytes are
            // dropped.
            Array.Copy(cmdData.ReceivedData, processStatus, 4);

            return result;
        }

        // Command 163 with selector byte 0 returns four tachometer counts. GetFanSpeedsRPM sends
        // selector 2 and parses the reply the same way.
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)163);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Each fan takes two bytes in the order fan1 to fan4, at offsets 0, 2, 4 and 6, so the
            // reply needs at least eight bytes. All four ref values are written together after a
            // zero status.
            fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

            return result;
        }

        // Same command and layout as the tach-count reader, with selector byte 2 instead of 0.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)163);
            cmdData.WriteByte(2);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            fan1 = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(cmdData.ReceivedData, 6);

            return result;
        }

        // Command 168 with an empty request. The reply's first two bytes become the value.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)168);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 169 with an empty request. After a zero status the limit is also stored in
        // MaxPower, so the object keeps the last value read; a failed read changes neither
        // MaxPower nor the ref argument.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)169);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxPower = limit;

            return result;
        }

        // Command 170, following the same pattern as GetUserPowerLimit. It caches the value in
        // ReflectedPowerLimit only on success.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)170);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            ReflectedPowerLimit = limit;

            return result;
        }

        // Command 171 with selector byte 0. Unlike selector 1 below, this value is returned but
        // not cached in any property.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)171);

            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            limit = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 171 with selector byte 1. On success the value is also kept in MaxExternalLimit.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)171);

            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            MaxExternalLimit = value;

            return result;
        }

        // Command 172 serves every pulsing getter here, each sending a two-byte selector: 1
        // master/slave mode, 2 sync output, 4 input delay, 5 memory mode, 6 explicit enable, 7
        // enabled, 8 arc management and 9 slave maximum on time. This one also caches the mode in
        // PulseMasterSlaveMode.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            PulseMasterSlaveMode = mode;
            return result;
        }

        // Selector 2. The two-byte reply is returned as a number, not converted to a bool, and
        // onOff is 0 on failure.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(2);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            onOff = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 4 is read as a four-byte unsigned value, unlike the two-byte replies of
        // selectors 1, 2, 5, 6 and 8. Because delay is ref, it keeps its old value when the
        // exchange fails.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(4);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 5; the two-byte mode is zeroed first so that failure yields 0.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(5);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 6, parsed the same way as the memory mode.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(6);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // BitConverter.ToBoolean looks only at reply byte 0 and treats any nonzero byte as true,
        // so 0x01 and 0xFF both give true.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(7);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            enabled = BitConverter.ToBoolean(cmdData.ReceivedData, 0);

            return result;
        }

        // Selector 8. On success the mode is also cached in PulseArcMode; on failure the out value
        // is 0 and PulseArcMode is not changed.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(8);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            PulseArcMode = mode;
            return result;
        }

        // Selector 9 returns a four-byte unsigned time, read from offset 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)172);
            cmdData.WriteShort(9);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 173 with an empty request and a two-byte reply.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)173);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            dissipation = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // The device and channel bytes are sent as given, with no range check in this method.
        // Whatever nonzero status Comm.Execute reports for a pair is returned unchanged and leaves
        // value untouched.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)174);
            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            value = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 180 with selector byte 0. Only reply byte 0 is kept.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)180);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = cmdData.ReceivedData[0];

            return result;
        }

        // The five SPI ADC readers share command 181 with selector bytes 0, 2, 3, 4 and 5. Each
        // replaces the ref array with a new one sized to ReceivedDataLength, so replies of any
        // length pass through. A zero-length reply gives an empty array, and a failed read leaves
        // the caller's array reference untouched.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = new byte[cmdData.ReceivedDataLength];

            // Copies exactly the reported length, so the new array and the copy always agree in
            // size.
            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return result;
        }

        // Selector 2, copied out in the same way as the motherboard reader.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(2);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return result;
        }

        // Selector 3, copied out in the same way as the motherboard reader.
        public virtual int GetSPIDCSection12CHADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return result;
        }

        // Selector 4, copied out in the same way as the motherboard reader.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(4);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return result;
        }

        // Selector 5, copied out in the same way as the motherboard reader.
        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)181);
            cmdData.WriteByte(5);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = new byte[cmdData.ReceivedDataLength];

            Array.Copy(cmdData.ReceivedData, data, data.Length);

            return result;
        }

        // Command 182 with selector byte 0. The reply holds four signed 32-bit values at offsets
        // 0, 4, 8 and 12, in the order reflected Q, reflected I, forward Q, forward I, so at least
        // 16 bytes are needed.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // The values are signed, so negative components keep their sign: bytes FF FF FF FF
            // give -1 rather than 4294967295.
            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return result;
        }

        // Selector 1, with the same 16-byte layout and field order as selector 0.
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return result;
        }

        // Selector 2, using the same four parameter names and the same 16-byte layout as the two
        // voltage readers.
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)182);
            cmdData.WriteByte(2);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            reflectedQ = BitConverter.ToInt32(cmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(cmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(cmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(cmdData.ReceivedData, 12);

            return result;
        }

        // Command 183 with selector byte 0 returns one byte from reply byte 0.
        // GetLEDPanelOutputLatchState sends selector 1 in the same way.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(0);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = cmdData.ReceivedData[0];

            return result;
        }

        // Selector 1 of command 183; a single byte is read.
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)183);
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            data = cmdData.ReceivedData[0];

            return result;
        }

        // Every recipe getter sends command 188 with a four-byte request. Sub-command 0 addresses
        // recipe-level items (0 step count, 1 iteration count) and sends 0 as the step byte. Each
        // reply is read as a signed 32-bit value from offset 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                               // the recipe number
            cmdData.WriteByte(0);                                                                    // the recipe sub-command
            cmdData.WriteByte(0);                                                                    // this command doesn't use the step number
            cmdData.WriteByte(0);                                                                    // the recipe item to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            steps = BitConverter.ToInt32(cmdData.ReceivedData, 0); // extract step details from the ReceivedData array

            return result;
        }

        // Same frame as GetRecipeNumSteps except that item byte 1 is sent instead of 0.
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                      // the recipe number
            cmdData.WriteByte(0);                                                           // the recipe sub-command
            cmdData.WriteByte(0);                                                           // this command doesn't use the step number
            cmdData.WriteByte(1);                                                           // the recipe item to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            iterations = BitConverter.ToInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Sub-command 1 addresses step properties 0 to 6 (type, duration, setpoint, ramp mode,
        // ramp rate, frequency mode, frequency). The step byte is passed through without a check
        // here.
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                  // the recipe number
            cmdData.WriteByte(1);                                                       // the recipe sub-command
            cmdData.WriteByte(step);                                                          // the step number of the recipe we're interested in
            cmdData.WriteByte(0);                                                       // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            stepType = BitConverter.ToInt32(cmdData.ReceivedData, 0); // extract step details from the ReceivedData array

            return result;
        }

        // Step property 1, parsed like every other step property.
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                 // the recipe number
            cmdData.WriteByte(1);                                                      // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(1);                                                      // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            duration = BitConverter.ToInt32(cmdData.ReceivedData, 0); // extract step details from the ReceivedData array

            return result;
        }

        // Step property 2, read as a signed 32-bit value.
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                 // the recipe number
            cmdData.WriteByte(1);                                                      // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(2);                                                      // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            setpoint = BitConverter.ToInt32(cmdData.ReceivedData, 0); // extract step details from the ReceivedData array

            return result;
        }

        // Step property 3, read as a signed 32-bit value.
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                 // the recipe number
            cmdData.WriteByte(1);                                                      // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(3);                                                      // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            rampMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);   // extract step details from the ReceivedData array

            return result;
        }

        // Step property 4, read as a signed 32-bit value.
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                // the recipe number
            cmdData.WriteByte(1);                                                     // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(4);                                                     // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            rampRate = BitConverter.ToInt32(cmdData.ReceivedData, 0);     // extract step details from the ReceivedData array

            return result;
        }

        // Step property 5, read as a signed 32-bit value.
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                 // the recipe number
            cmdData.WriteByte(1);                                                      // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(5);                                                      // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            freqMode = BitConverter.ToInt32(cmdData.ReceivedData, 0);     // extract step details from the ReceivedData array

            return result;
        }

        // Step property 6. It comes back as a signed int, unlike the unsigned frequency getters
        // above.
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)188);
            cmdData.WriteByte(recipe);                                                 // the recipe number
            cmdData.WriteByte(1);                                                      // the recipe sub-command
            cmdData.WriteByte(step);                                                         // the step number of the recipe we're interested in
            cmdData.WriteByte(6);                                                      // the step property to read/write from/to

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            frequency = BitConverter.ToInt32(cmdData.ReceivedData, 0);    // extract step details from the ReceivedData array

            return result;
        }

        // Command 189 with selector byte 1. The reply packs five bytes: byte 0 active recipe,
        // bytes 1–2 iteration, byte 3 step, byte 4 status flags. For example, 02 0A 00 03 81 gives
        // recipe 2, iteration 10, step 3 and flags 0x81 on a little-endian host.
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            activeRecipe = cmdData.ReceivedData[0];
            // The iteration starts at odd offset 1. BitConverter accepts an unaligned start index,
            // so the two-byte field is read directly between the single-byte fields.
            recipeIteration = BitConverter.ToUInt16(cmdData.ReceivedData, 1);
            recipeStep = cmdData.ReceivedData[3];
            statusFlags = cmdData.ReceivedData[4];

            return result;
        }

        // Sends the same frame as GetRecipeStatus but keeps only reply byte 0. Because recipe is
        // ref, it is left unchanged when the exchange fails.
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)189);
            cmdData.WriteByte(1);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            recipe = cmdData.ReceivedData[0];

            return result;
        }

        // Command 190 sends moduleID, blockOffset and a fixed third byte of 3.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)190);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(3);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Always allocates and copies 248 bytes, whatever ReceivedDataLength says. Array.Copy
            // throws an ArgumentException if ReceivedData holds fewer than 248 bytes.
            data = new byte[248];

            Array.Copy(cmdData.ReceivedData, data, 248);

            return result;
        }

        // Command 192 is followed by a selector byte that is also 192. The reply's first two bytes
        // become the mode.
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)192);
            cmdData.WriteByte(192);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 193 with an empty request. The four-byte unsigned reply is read from offset 0,
        // and freq is 0 on failure.
        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)193);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            freq = BitConverter.ToUInt32(cmdData.ReceivedData, 0);

            return result;
        }

        // Command 196 with an empty request and a two-byte reply. dutyCycle is zeroed first so
        // that a failed read returns 0.
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData cmdData = new AEBusCmdData((byte)196);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            dutyCycle = BitConverter.ToUInt16(cmdData.ReceivedData, 0);

            return result;
        }

    }
}
