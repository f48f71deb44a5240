/*
 * Reads settings, status and raw measurement data from the generator over its command bus, one
 * query per method. Each method builds an AEBusCmdData from an opcode, appends zero or more
 * selector bytes or 16-bit selectors, sends it through the shared Comm object and returns that
 * call's status code, where 0 means success. Only after a zero status is the reply buffer decoded
 * at fixed offsets into the ref or out parameters, as BitConverter integers, single bytes, copied
 * arrays or ANSI text. A few reads also store their value in class members that other parts of
 * this partial class share: MaxPower, ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode
 * and PulseArcMode. No method here needs another to be called first.
 */
#region Using Directives

using System;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;



#endregion

namespace VFP.Devices
{
    /// <summary>
    /// Read methods of the generator device. The rest of the methods
    /// are in the other modules of this class.
    /// </summary>
    internal partial class Device_7434673_B00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IRecipe, IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed4SingleCommand, IColdplateWaterThermistor, IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        #region Information methods

        //===========================================================================
        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // The return value is the bus status itself, passed through without any mapping, so
            // the meaning of each nonzero code comes from Comm. A caller must check for 0 before
            // using firmwareNum.
            int commandReturn;

            // The information opcode is shared by several queries. The selector byte that follows
            // picks which one the unit answers.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION);
            // Selector 6 picks the comm card firmware number. The next two methods send 7 and 8 on
            // the same opcode, so this byte is the only thing that separates the three queries.
            busCmdData.WriteByte(6);
            // Execute is given true in every call in this file. The code then reads busCmdData's
            // ReceivedData and ReceivedDataLength, which hold the unit's answer to this request.
            commandReturn = Comm.Execute(busCmdData, true);
            // On a nonzero status the ref argument keeps the caller's value. Every method in this
            // class returns before touching its outputs when Execute fails.
            if (commandReturn != 0) return commandReturn;
            // The reply length decides how many bytes are decoded, so a shorter or longer answer
            // changes the string rather than failing. Encoding.Default is the system's ANSI code
            // page, so non-ASCII bytes depend on the PC's regional settings. Trim only removes
            // surrounding whitespace.
            firmwareNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, (int)busCmdData.ReceivedDataLength).Trim();
            // Here commandReturn is always 0, because any other value has already been returned
            // above. The same holds at the final return of every method in this file.
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetDCControlMainFPGAPartNumber(ref string partNum)
        {
            // Reads the main DC control FPGA part number as trimmed text. It uses the same
            // request, status check and decoding steps as the firmware number read above.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION);
            // Selector 7. Writing 8 instead would return the boost FPGA part number that the next
            // method reads.
            busCmdData.WriteByte(7);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Decoded the same way as the comm card firmware number: the reply length sets the
            // string length, with the system ANSI code page and surrounding whitespace trimmed.
            partNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, (int)busCmdData.ReceivedDataLength).Trim();
            // If ReceivedDataLength is 0, partNum becomes an empty string rather than null. A
            // blank answer from the unit therefore shows up as length 0 after a successful call.
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetDCControlBoostFPGAPartNumber(ref string partNum)
        {
            // Reads the boost DC control FPGA part number. partNum is a ref, so after a failed
            // read it still holds whatever string the caller passed in, which may be null.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION);
            // Selector 8 on the shared information opcode.
            busCmdData.WriteByte(8);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Same decoding as the other part-number reads. Only the selector byte differs.
            partNum = System.Text.Encoding.Default.GetString(busCmdData.ReceivedData, 0, (int)busCmdData.ReceivedDataLength).Trim();
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            // Reads the CEX phase offset as an unsigned 16-bit value. It takes the first two reply
            // bytes at fixed offsets and does not consult ReceivedDataLength.
            int commandReturn;

            // The CEX feature opcode is addressed with a one-byte selector. Here it is 0, for the
            // phase offset.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_CEX);
            busCmdData.WriteByte(0);    // phase offset
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // BitConverter follows the host byte order, which is little-endian on Windows PCs.
            // Bytes 0x34 0x12 therefore read as 0x1234.
            PhaseOffset = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        #endregion

        #region Configuration methods

        //===========================================================================
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            // Reads the tuning timeout as an unsigned 32-bit value from reply bytes 0–3. Example:
            // bytes 0x10 0x27 0x00 0x00 give 0x00002710, which is 10000.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_TUNING_TIMEOUT);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // There is no selector byte. The opcode alone identifies the value, returned as 32
            // bits.
            timeout = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // C# requires an out parameter to be assigned on every return path, including the
            // early failure return. For that reason timer is set to 0 before the call, so a failed
            // read hands back 0 instead of the caller's value.
            timer = 0;

            int commandReturn;

            // Watchdog opcode with selector 0. The first two reply bytes are the timer value.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_WATCHDOG);
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            timer = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            // Reads the AE bus timeout with the opcode alone. Because time is an out parameter it
            // is 0 whenever the status is nonzero.
            time = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_AE_BUS_TIMEOUT);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // This is a 16-bit value, unlike the 32-bit tuning timeout.
            time = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            // Reads the minimum tuning frequency as a 32-bit unsigned value with no selector. The
            // minimum, maximum and start frequency reads differ only in their opcode constant, so
            // each must keep its own opcode for the right value to come back.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_MIN_TUNING_FREQ);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            // Maximum tuning frequency, with the same frame and decoding as the minimum. Nothing
            // here checks that the maximum lies above the minimum; both are returned exactly as
            // the unit reports them.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_MAX_TUNING_FREQ);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            // Start tuning frequency. frequency is a ref, so on failure the caller's earlier value
            // stays in place and only the return code shows that the read did not happen.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_START_TUNING_FREQ);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            // Reads the frequency mode as a raw number. The value is not mapped to any enum here.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_FREQUENCY_MODE);
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // The frequency mode opcode takes selector 0 and returns a 16-bit mode.
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            // Out parameters are zeroed first so callers see 0 when the command fails.
            mode = 0;
            up = 0;
            down = 0;

            int commandReturn;

            // This opcode is also used by GetRampMemoryMode. What separates the two requests is
            // only whether a selector follows.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RAMP);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Without a selector the unit returns the three values packed as mode, up, down in
            // bytes 0–5. The reply must hold at least 6 bytes, or BitConverter throws.
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            // Example: reply bytes 01 00 64 00 C8 00 give mode 1, up 100 (0x64) and down 200
            // (0xC8).
            up = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            int commandReturn;

            // The request uses the same ramp opcode as GetRampParameters. The MEMORY_MODE selector
            // appended next is what makes this a different query.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RAMP);
            // The selector is sent as a 16-bit value, not one byte. Sending a single byte here
            // would change the request frame.
            busCmdData.WriteUShort((ushort)FeatureRamp.MEMORY_MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Unlike the other single-value reads, the mode is taken from offset 2, not 0. Bytes 0
            // and 1 are skipped.
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            // Reads the retuning threshold as an unsigned 32-bit value, with the opcode alone as
            // the request.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RETUNING_THRESHOLD);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            threshold = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetTuneTime(ref uint time)
        {
            // Tune time and tune delay use separate opcodes but the same frame: no selector, and
            // an unsigned 32-bit reply read from bytes 0–3.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_TUNE_TIME);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            time = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetTuneDelay(ref uint delay)
        {
            // Reads the tune delay. delay is a ref, so it is left untouched when the status is
            // nonzero.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_TUNE_DELAY);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            delay = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            // Reads the fixed frequency. Like the other 32-bit reads, it takes reply bytes 0–3 and
            // ignores any further bytes.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_FIXED_FREQUENCY);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            frequency = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is created before the bus call, so on failure the caller still gets four
            // zero bytes rather than null.
            processStatus = new byte[4];

            // The four status bytes are returned raw; no bits are interpreted here. Because each
            // call allocates a new array, the caller gets its own copy and never the bus object's
            // buffer.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_PROCESS);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Only the first 4 bytes of the reply are kept. A shorter reply makes Array.Copy
            // throw.
            Array.Copy(busCmdData.ReceivedData, processStatus, 4);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetFanSpeedsTachCounts(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Reads four 16-bit tach counts in one request. Decoding starts only after a zero
            // status, so on failure all four ref arguments keep their earlier values and none is
            // updated partially.
            int commandReturn;

            // Information fan opcode. The tach-count selector is written as a literal 0, while the
            // RPM read below uses the InformationFan.FAN_RPM constant.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_FAN);
            // select number of tach counts
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Four 16-bit counts in fan order, 8 bytes in all: fan1 at 0, fan2 at 2, fan3 at 4,
            // fan4 at 6.
            fan1 = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(busCmdData.ReceivedData, 6);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            // Reads the four fan speeds in RPM with the same opcode and the same order of outputs
            // as the tach-count read. Only the selector byte differs.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_FAN);
            busCmdData.WriteByte((byte)InformationFan.FAN_RPM);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Same 8-byte layout as the tach-count reply.
            fan1 = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(busCmdData.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(busCmdData.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(busCmdData.ReceivedData, 6);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetExternalFeedback(ref ushort value)
        {
            // Reads the external feedback value as an unsigned 16-bit number with no selector. The
            // external feedback limits further down come from a different opcode.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_EXTERNAL_FEEDBACK);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            value = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            // Reads the user power limit. On success the value goes both to the caller and to
            // MaxPower, so code that reads MaxPower sees the latest value the unit reported.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_USER_POWER_LIMIT);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            limit = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

            // The limit is cached in MaxPower only when the read succeeds. A failed read leaves
            // the previous cached value in place.
            MaxPower = limit;
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            // Reads the reflected power limit with the same frame as the power limit. Only the
            // opcode and the member it updates differ.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_USER_REFLECTED_LIMIT);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            limit = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

            // Cached only on success, the same way as MaxPower.
            ReflectedPowerLimit = limit;
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            // Unlike the power and reflected limits, this read does not update any cached member.
            // Only GetMaxExternalFeedbackValue stores into MaxExternalLimit.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_USER_EXTERNAL_FEEDBACK_LIMIT);
            // Selector 0 on this opcode returns the user limit. Selector 1 returns the maximum
            // allowed value, see GetMaxExternalFeedbackValue.
            busCmdData.WriteByte(0);    // user limit
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            limit = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            // Selector 1 on the external feedback limit opcode. Until a call here succeeds,
            // MaxExternalLimit keeps whatever value was set elsewhere in the class.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_USER_EXTERNAL_FEEDBACK_LIMIT);
            busCmdData.WriteByte(1);    // maximum external feedback value
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            value = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);

            // Cached only on success. This keeps MaxExternalLimit from being overwritten by a
            // failed read.
            MaxExternalLimit = value;
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            // mode is set to 0 first to meet the out rule. After a failure the caller sees 0,
            // while PulseMasterSlaveMode keeps its previous value.
            mode = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            // Pulse generator sub-features are selected with a 16-bit value. All the pulse reads
            // below follow the same frame shape.
            busCmdData.WriteShort((short)FeaturePulse.MASTER_SLAVE_MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            // The mode is cached only when the read succeeds, alongside the value handed back.
            PulseMasterSlaveMode = mode;
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            int commandReturn;

            // Sync output comes back as a raw 16-bit number and is not turned into a bool, unlike
            // GetPulseEnabled, which reads a single byte as true or false.
            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.SYNC_OUTPUT);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            onOff = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            // delay is a ref, not an out. On failure it keeps the caller's value, whereas the
            // out-based pulse reads reset their result to 0.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.SYNC_INPUT_DELAY);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // This pulse setting comes back as 32 bits, unlike the 16-bit mode values.
            delay = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            // Pulse memory mode. It uses the same frame as the other 16-bit pulse reads and is not
            // cached, unlike the master/slave and arc modes.
            mode = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.MEMORY_MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            // Explicit enable mode, selected by FeaturePulse.EXPLICIT_ENABLE_MODE and returned
            // from bytes 0–1 without being cached.
            mode = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.EXPLICIT_ENABLE_MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseEnabled(out bool enabled)
        {
            // enabled starts as false, so a failed read also reports disabled. Callers must check
            // the return code to tell a failure from a real false.
            enabled = false;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.ENABLED);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Only byte 0 is examined. Any nonzero value reads as true.
            enabled = BitConverter.ToBoolean(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            // Reads the pulse arc management mode, selected by FeaturePulse.ARC_MODE, as a 16-bit
            // value from the first two reply bytes.
            mode = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.ARC_MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            // Cached only on success, the same way as PulseMasterSlaveMode.
            PulseArcMode = mode;
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            // The slave max on-time is a 32-bit value under the pulse opcode, so this read takes
            // four bytes where the mode reads take two.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_PULSE_GENERATOR);
            busCmdData.WriteShort((short)FeaturePulse.SLAVE_MAX_ON_TIME);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            time = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        #endregion

        #region Fan & CEX methods

        //===========================================================================
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            // Reads the power dissipation as an unsigned 16-bit value, with the opcode alone as
            // the request.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_POWER_DISSIPATION);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            dissipation = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            // Both selectors are passed through unchecked. Any byte the caller supplies is sent to
            // the unit, and the unit's status decides whether value is updated.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_INFORMATION_DAC_OUTPUT);
            // Device comes before channel in the request. Swapping them addresses a different DAC
            // output.
            busCmdData.WriteByte(device);       // device selection
            busCmdData.WriteByte(channel);      // channel selection
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            value = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        #endregion

        #region ADC & Measurement methods

        //===========================================================================
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            // Reads one byte from the SPI bus input latch. Selector 0 picks the user card latch.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS_INPUT_LATCH);
            // select 8-bit user card input latch
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Only the first byte of the reply is used, matching the 8-bit latch.
            data = busCmdData.ReceivedData[0];
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            // Returns the raw motherboard onboard ADC reply. Turning the bytes into readings is
            // left to the caller.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS);
            // select motherboard onboard ADC data
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // copy the received data to the data array
            data = new byte[busCmdData.ReceivedDataLength];
            // The copy length is the new array's own length, so exactly ReceivedDataLength bytes
            // are taken. A zero-length reply gives an empty array, not null.
            Array.Copy(busCmdData.ReceivedData, data, data.Length);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            // User card ADC data, selector 2. The copy works as in the motherboard read, so the
            // array size follows the reply.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS);
            // select user card ADC data
            busCmdData.WriteByte(2);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // copy the received data to the data array
            data = new byte[busCmdData.ReceivedDataLength];
            Array.Copy(busCmdData.ReceivedData, data, data.Length);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSPIDCSection12CHADCData(ref byte[] data)
        {
            // DC section 12CH ADC data, selector 3, copied in full into a new array sized to the
            // reply.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS);
            // select DC section 12CH ADC device data
            busCmdData.WriteByte(3);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // copy the received data to the data array
            data = new byte[busCmdData.ReceivedDataLength];
            Array.Copy(busCmdData.ReceivedData, data, data.Length);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            // DC section ADC1 data, selector 4, copied in full in the same way.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS);
            // select DC section ADC1 data
            busCmdData.WriteByte(4);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // copy the received data to the data array
            data = new byte[busCmdData.ReceivedDataLength];
            Array.Copy(busCmdData.ReceivedData, data, data.Length);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            // Measurement onboard ADC data, selector 5. data is a ref: on failure the caller's
            // array is kept, and on success it is replaced by a new one instead of being filled in
            // place.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_SPI_BUS);
            // select measurement onboard ADC data
            busCmdData.WriteByte(5);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // copy the received data to the data array
            data = new byte[busCmdData.ReceivedDataLength];
            Array.Copy(busCmdData.ReceivedData, data, data.Length);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Reads four signed 32-bit values in one request. For both reflected and forward, Q
            // comes before I, so the ref arguments must be passed in this order to receive the
            // right components.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_MEASUREMENT);
            // select uncorrected voltage measurement data 
            busCmdData.WriteByte(0);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;

            // Example: bytes FF FF FF FF at offset 0 give reflectedQ = -1, because ToInt32 reads a
            // signed two's-complement value.
            reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

            return commandReturn;
        }

        //===========================================================================
        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Corrected voltage data, selector 1 on the measurement opcode.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_MEASUREMENT);
            // select corrected voltage measurement data 
            busCmdData.WriteByte(1);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;

            // Same 16-byte layout as the uncorrected data. Only the selector differs.
            reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

            return commandReturn;
        }

        //===========================================================================
        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Corrected power data, selector 2 on the measurement opcode, decoded into the same
            // four signed fields.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_MEASUREMENT);
            // select corrected power measurement data 
            busCmdData.WriteByte(2);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;

            // Same 16-byte layout. Only the selector differs.
            reflectedQ = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(busCmdData.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(busCmdData.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(busCmdData.ReceivedData, 12);

            return commandReturn;
        }

        #endregion

        #region User Card methods

        //===========================================================================
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            // Output latch opcode. Only ReceivedData[0] is used, so any longer reply is ignored.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_OUTPUT_LATCH);
            // Selector 0 is the user card latch. Selector 1 on this opcode is the LED panel, see
            // GetLEDPanelOutputLatchState.
            busCmdData.WriteByte(0);         // user card output latch data 
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            data = busCmdData.ReceivedData[0];
            return commandReturn;
        }

        #endregion

        #region Technical IO methods

        //===========================================================================
        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            // The LED panel latch state is read like the user card output latch: one byte from
            // offset 0 after selector 1.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_OUTPUT_LATCH);
            busCmdData.WriteByte(1);         // LED panel output latch state 
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            data = busCmdData.ReceivedData[0];
            return commandReturn;
        }

        #endregion

        #region Recipe methods

        /// <summary>
        /// Recipe reads send four bytes: recipe, access mode, step, field. Access mode 0 addresses
        /// recipe-wide fields, and step is then sent as 0.
        /// </summary>
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            // recipe is sent as given, with no range check before the request. Whether it is
            // accepted depends on the unit's status code.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(0);        // access mode
            busCmdData.WriteByte(0);        // step 0
            // Field numbers are scoped by access mode. Field 0 here is the step count, but field 0
            // with access mode 1 is the step type.
            busCmdData.WriteByte(0);        // feature field: number of steps
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // The reply is read as a signed 32-bit value for every recipe field.
            steps = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeNumIterations(byte recipe, ref int iterations)
        {
            // Field 1 with recipe-wide access mode 0 is the iteration count. The step byte stays 0
            // because it is not used in this mode.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(0);        // access mode
            busCmdData.WriteByte(0);        // step 0
            busCmdData.WriteByte(1);        // feature field: number of iterations
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            iterations = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepType(byte recipe, byte step, ref int stepType)
        {
            // step is sent unchanged. Nothing here checks it against the count from
            // GetRecipeNumSteps.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            // Access mode 1 addresses a single step. Field numbers 0–6 below select type,
            // duration, setpoint, ramp mode, ramp rate, frequency mode and frequency.
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(0);        // feature field: step type
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            stepType = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepDuration(byte recipe, byte step, ref int duration)
        {
            // Field 1 with access mode 1 is the step duration, while field 1 with access mode 0 is
            // the iteration count.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(1);        // feature field: step duration
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            duration = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepSetpoint(byte recipe, byte step, ref int setpoint)
        {
            // Field 2, the step setpoint, is read as a signed 32-bit value like every other recipe
            // field.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(2);        // feature field: step setpoint
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            setpoint = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepRampMode(byte recipe, byte step, ref int rampMode)
        {
            // Field 3 is the step ramp mode.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(3);        // feature field: step ramp mode
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            rampMode = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepRampRate(byte recipe, byte step, ref int rampRate)
        {
            // Field 4 is the step ramp rate.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(4);        // feature field: step ramp rate
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            rampRate = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepFreqMode(byte recipe, byte step, ref int freqMode)
        {
            // Field 5 is the step frequency mode.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(5);        // feature field: step frequency mode
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            freqMode = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStepFrequency(byte recipe, byte step, ref int frequency)
        {
            // Field 6 is the step frequency, read as a signed int even though the tuning frequency
            // reads above use unsigned values.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_EDIT);
            busCmdData.WriteByte(recipe);   // recipe
            busCmdData.WriteByte(1);        // access mode
            busCmdData.WriteByte(step);     // selected step
            busCmdData.WriteByte(6);        // feature field: step frequency
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            frequency = BitConverter.ToInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetRecipeStatus(out byte activeRecipe, out ushort recipeIteration, out byte recipeStep, out byte statusFlags)
        {
            // All four outputs are cleared before the call, so a failed read reports recipe 0,
            // iteration 0, step 0 and flags 0.
            activeRecipe = 0;
            recipeIteration = 0;
            recipeStep = 0;
            statusFlags = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_RUN);
            // select recipe status
            busCmdData.WriteByte(1);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // Status layout, 5 bytes: recipe at 0, 16-bit iteration at 1–2 (not aligned), step at
            // 3, flags at 4.
            activeRecipe = busCmdData.ReceivedData[0];
            // Example: reply bytes 02 05 00 03 01 give recipe 2, iteration 5 (bytes 05 00), step 3
            // and flags 1.
            recipeIteration = BitConverter.ToUInt16(busCmdData.ReceivedData, 1);
            recipeStep = busCmdData.ReceivedData[3];
            statusFlags = busCmdData.ReceivedData[4];
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetActiveRecipe(ref byte recipe)
        {
            // Sends selector 1 on the recipe run opcode and keeps only byte 0 of the reply. recipe
            // is a ref, so it keeps its old value on failure.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_FEATURE_RECIPE_RUN);
            // select active recipe
            busCmdData.WriteByte(1);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            recipe = busCmdData.ReceivedData[0];
            return commandReturn;
        }

        #endregion

        #region Control Loop methods

        //===========================================================================
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            // moduleID and blockOffset are sent as given. On success the reply is copied into a
            // new 248-byte array that replaces the caller's array.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_EEPROM_MODULE);
            busCmdData.WriteByte(moduleID);
            busCmdData.WriteByte(blockOffset);
            // The order is module, block offset, then operation. The operation byte comes last.
            busCmdData.WriteByte((byte)EEPROMModule.READ_BLOCK);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // The block size is fixed at 248 bytes whatever ReceivedDataLength says. A shorter
            // reply makes Array.Copy throw, and any bytes past 248 are ignored.
            data = new byte[248];
            Array.Copy(busCmdData.ReceivedData, data, 248);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetLoopControlMode(ref ushort mode)
        {
            // Reads the control loop operating mode as an unsigned 16-bit value from bytes 0–1.
            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_CONTROL_LOOP_OP_MODE);
            // The selector is sent as a single byte here, unlike the 16-bit pulse and ramp
            // selectors.
            busCmdData.WriteByte((byte)ControlLoopOpMode.MODE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            mode = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseFrequency(out uint freq)
        {
            // freq is cleared first, so it reads 0 when the status is nonzero.
            freq = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_CONTROL_LOOP_PULSE_GENERATOR);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // A 32-bit reply with no selector. The first 4 bytes are used.
            freq = BitConverter.ToUInt32(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        //===========================================================================
        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            // dutyCycle is cleared first, so it reads 0 when the status is nonzero. The value is
            // not scaled here.
            dutyCycle = 0;

            int commandReturn;

            AECommLibrary.AEBusCmdData busCmdData = new AECommLibrary.AEBusCmdData((byte)OpCodes.OPC_CONTROL_LOOP_PULSE_DUTY_CYCLE);
            commandReturn = Comm.Execute(busCmdData, true);
            if (commandReturn != 0) return commandReturn;
            // A 16-bit reply with no selector. The first 2 bytes are used.
            dutyCycle = BitConverter.ToUInt16(busCmdData.ReceivedData, 0);
            return commandReturn;
        }

        #endregion
    }
}
