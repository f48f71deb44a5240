/*
 * Builds request frames for the attached device, sends them through Comm.Execute, and turns the
 * replies into typed values for the forms. Each method creates a new AEBusCmdData for one command
 * byte and writes any selector or value bytes in the order the device expects. It then executes
 * the frame and returns the integer status unchanged. Getters parse the reply only when the status
 * is 0. A few getters also copy the parsed value into shared device properties (MaxPower,
 * ReflectedPowerLimit, MaxExternalLimit, PulseMasterSlaveMode, PulseArcMode), so other code sees
 * the last successful read.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.DataLogging;
using AECommLibrary;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Logging;
using VFP.Properties;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;

namespace VFP.Devices
{
    internal partial class Device_7434649_G00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
                                   IBasicViewStandard, IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime, IPowerLimits, ISetPointRamping, IRampingMemoryMode, IArcConfiguration, IArcStatus, INetwork, IIMDControl, IRecipe,
                                   IEditRecipe, IWatchdog, IPINReadOnly, ICexControl, IAutoRun, IPINEdit, IPerformanceMonitorStatistics, ILEDPanel, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
                                   IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC, IMeasurementData, IMeasurementCorrectionFactors, IRegisterEditor, IFanSpeed, IThermistorDCRFColdplateHeatedAmbient,
                                   IThermistorResistanceCorrection, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, ISerialPort, IRealTimeClock, IEEPROMDigitalSignature,
                                   IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog, IResetStatistics, IEasyButton
    {
        #region Frequency Configuration Set Commands

        // Command 0x76 serves as a shared "set" command: the SubCommand chooses which parameter
        // changes, and the payload carries the value. Here subcommand 22 takes one 16-bit value.
        // The integer that Comm.Execute returns passes straight back to the caller, with no
        // checking or retry at this level.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 22;
            data.WriteUShort(time);

            return Comm.Execute(data, true);
        }

        // Same 0x76 pattern as SetTuningStepTime, with subcommand 23 and a single 16-bit payload.
        // Changing the subcommand number would silently write a different parameter, because the
        // frame layout is identical.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 23;
            data.WriteUShort(delay);

            return Comm.Execute(data, true);
        }

        // Subcommand 43 of 0x76, with one unsigned 16-bit value. The caller must scale the
        // frequency into a ushort before calling; values above 65535 cannot be sent through this
        // signature.
        public virtual int SetIMDFilterFrequency(ushort frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 43;
            data.WriteUShort(frequency);

            return Comm.Execute(data, true);
        }

        #endregion
        #region CEX Configuration Set Commands

        // Subcommand 44 of 0x76. The offset is sent as an unsigned 16-bit word, so only values
        // from 0 to 65535 can be sent.
        public virtual int SetOutputPhaseOffset(ushort OutputPhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 44;
            data.WriteUShort(OutputPhaseOffset);

            return Comm.Execute(data, true);
        }

        // Subcommand 45 of 0x76. Unlike its neighbours, it writes a signed short, so negative
        // coefficients (down to -32768) can be sent. Replacing WriteShort with WriteUShort would
        // change the method's parameter type contract.
        public virtual int SetUserPowerCorrectionCoefficient(short coeff)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 45;
            data.WriteShort(coeff);

            return Comm.Execute(data, true);
        }

        #endregion
        #region Watchdog Configuration Set Commands

        // The four auto-stability setters all use subcommand 47 of 0x76. The first ushort in the
        // payload picks the field (1 mode, 2 start delay, 3 enter threshold, 4 exit threshold),
        // and the second ushort is the new value. The selector must be written before the value,
        // because the payload is built in write order.
        public virtual int SetAutoStabilityMode(ushort StabilityMode)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 47;
            // Field selector 1 routes this write to the stability mode.
            data.WriteUShort(1);
            data.WriteUShort(StabilityMode);

            return Comm.Execute(data, true);
        }

        // Selector 2 of subcommand 47. The value goes only to the start-delay field; the other
        // three fields are not touched by this frame.
        public virtual int SetAutoStabilityStartDelay(ushort StartDelay)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 47;
            // Field selector 2 routes this write to the start delay.
            data.WriteUShort(2);
            data.WriteUShort(StartDelay);

            return Comm.Execute(data, true);
        }

        // Selector 3 of subcommand 47 sets the enter threshold. No relation to the exit threshold
        // is checked here, so keeping the two consistent is left to the caller or the device.
        public virtual int SetAutoStabilityEnterThreshold(ushort EnterThreshold)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 47;
            // Field selector 3 routes this write to the enter threshold.
            data.WriteUShort(3);
            data.WriteUShort(EnterThreshold);

            return Comm.Execute(data, true);
        }

        // Selector 4 of subcommand 47 sets the exit threshold, using the same two-word payload as
        // the other auto-stability setters.
        public virtual int SetAutoStabilityExitThreshold(ushort ExitThreshold)
        {
            AEBusCmdData data = new AEBusCmdData(0x76);
            data.SubCommand = 47;
            // Field selector 4 routes this write to the exit threshold.
            data.WriteUShort(4);
            data.WriteUShort(ExitThreshold);

            return Comm.Execute(data, true);
        }

        #endregion

        #region Device Commands

        // Command 0x77 is sent with no payload at all. The status from Comm.Execute is the only
        // result.
        public virtual int ClearFaults()
        {
            AEBusCmdData data = new AEBusCmdData(0x77);

            return Comm.Execute(data, true);
        }

        // Command 0x7E carries a single 16-bit index that selects which statistics to reset. No
        // range check is done here, so an out-of-range index goes to the device as is.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData data = new AEBusCmdData(0x7E);
            data.WriteUShort(index);

            return Comm.Execute(data, true);
        }

        #endregion

        #region Device Data Access

        // The four firmware-number getters share command 0x82, differing only in the selector byte
        // (3 ColdFire bootloader, 4 comm card app, 5 comm card bootloader, 6 comm card FPGA).
        // Because firmwareNum is passed by ref, a failed call leaves the caller's string as it
        // was.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData data = new AEBusCmdData(0x82);

            data.WriteByte(3);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            // Decodes exactly ReceivedDataLength bytes with Encoding.Default, whose code page
            // depends on the platform and runtime. Trim removes surrounding whitespace such as
            // padding spaces. A zero-length reply yields an empty string rather than an error.
            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return status;
        }

        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            // Selector 4 of command 0x82. Apart from that byte, the request and parsing are the
            // same as GetColdFireBootloaderFirmwareNumber.
            AEBusCmdData data = new AEBusCmdData(0x82);
            data.WriteByte(4);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return status;
        }

        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            // Selector 5 of command 0x82. It uses the same decode-and-trim path as the other
            // firmware getters.
            AEBusCmdData data = new AEBusCmdData(0x82);
            data.WriteByte(5);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return status;
        }

        public virtual int GetCommCardFPGAFirmwareNumber(ref string firmwareNum)
        {
            // Selector 6 of command 0x82. It uses the same decode-and-trim path as the other
            // firmware getters.
            AEBusCmdData data = new AEBusCmdData(0x82);
            data.WriteByte(6);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            firmwareNum = Encoding.Default.GetString(data.ReceivedData, 0, data.ReceivedDataLength).Trim();

            return status;
        }

        // Command 0x84 with selector byte 0. Only the first two reply bytes are read.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData data = new AEBusCmdData(0x84);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            // BitConverter uses the host byte order, which is little-endian on usual Windows
            // machines. For example, reply bytes 0x10 0x27 give 0x2710 = 10000.
            PhaseOffset = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0x8A carries no payload; the reply's first four bytes are read as an unsigned
        // 32-bit value. Like the other ref getters, the caller's variable changes only when the
        // status is 0.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData data = new AEBusCmdData(0x8A);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            timeout = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // An out parameter must be assigned on every path, so timer is set to 0 first. Callers
        // therefore get 0, not a stale value, when the status is nonzero.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;

            // Command 0x8B is sent with a single selector byte of 0. Only the first 16-bit word of
            // the reply is used.
            AEBusCmdData data = new AEBusCmdData(0x8B);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            timer = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0x8C with no payload. The out value is zeroed first so a failed call reports 0.
        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AEBusCmdData data = new AEBusCmdData(0x8C);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // The minimum, maximum and start tuning-frequency getters use commands 0x90, 0x91 and 0x92
        // with no payload. Each reads a 32-bit unsigned value from reply offset 0.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x90);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Command 0x91. It uses the same read path as GetMinimumTuningFrequency.
        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x91);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Command 0x92. It uses the same read path as GetMinimumTuningFrequency.
        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0x92);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Command 0x94 with selector byte 0. The mode is the first 16-bit word of the reply.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData data = new AEBusCmdData(0x94);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0x97 with an empty payload. The reply holds three consecutive 16-bit words, so
        // at least six bytes must come back. For example, bytes 01 00 64 00 C8 00 give mode 1, up
        // 100 and down 200.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AEBusCmdData data = new AEBusCmdData(0x97);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);
            up = BitConverter.ToUInt16(data.ReceivedData, 2);
            down = BitConverter.ToUInt16(data.ReceivedData, 4);

            return status;
        }

        // Also uses command 0x97, but writes a 16-bit selector of 2 and takes the mode from reply
        // offset 2, the second word, rather than offset 0.
        public virtual int GetRampMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0x97);
            data.WriteUShort(2);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 2);

            return status;
        }

        // Commands 0x9E, 0x9F, 0xA0 and 0xA1 each send no payload and read one 32-bit unsigned
        // value from the start of the reply.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData data = new AEBusCmdData(0x9E);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            threshold = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0x9F);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xA0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AEBusCmdData data = new AEBusCmdData(0xA1);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The four-byte array is allocated before the command runs. On failure the caller
            // still gets a non-null array of four zero bytes, not null.
            processStatus = new byte[4];

            AEBusCmdData data = new AEBusCmdData(0xA2);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            // Copies exactly four bytes regardless of ReceivedDataLength, so the status layout is
            // fixed at four bytes.
            Array.Copy(data.ReceivedData, processStatus, 4);

            return status;
        }

        // Command 0xA3 takes the fan number and then a mode byte: 0 returns the tachometer count
        // here, 1 returns RPM in GetFanSpeedsRPM. The fan number is passed through unchecked.
        public virtual int GetFanSpeedsTachCounts(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData data = new AEBusCmdData(0xA3);
            data.WriteByte(FanNumber);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            FanData = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Same request as GetFanSpeedsTachCounts, except the second byte is 1. The device then
        // reports RPM for the chosen fan.
        public virtual int GetFanSpeedsRPM(byte FanNumber, ref ushort FanData)
        {
            AEBusCmdData data = new AEBusCmdData(0xA3);
            data.WriteByte(FanNumber);
            data.WriteByte(1);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            FanData = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // This overload writes a single byte 2 to command 0xA3 and reads four 16-bit words at
        // offsets 0, 2, 4 and 6, one per fan. The reply must therefore hold at least eight bytes.
        // All four ref values update together, and only on success.
        public virtual int GetFanSpeedsRPM(ref ushort fan1, ref ushort fan2, ref ushort fan3, ref ushort fan4)
        {
            AEBusCmdData data = new AEBusCmdData(0xA3);
            data.WriteByte(2);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            fan1 = BitConverter.ToUInt16(data.ReceivedData, 0);
            fan2 = BitConverter.ToUInt16(data.ReceivedData, 2);
            fan3 = BitConverter.ToUInt16(data.ReceivedData, 4);
            fan4 = BitConverter.ToUInt16(data.ReceivedData, 6);

            return status;
        }

        // Command 0xA8 with no payload. The value is the first unsigned 16-bit word of the reply.
        public virtual int GetExternalFeedback(ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xA8);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0xA9 returns the user power limit, which is also stored in MaxPower. Code that
        // reads MaxPower sees the device value only after a successful call here.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xA9);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(data.ReceivedData, 0);

            // The shared property is updated only on the success path, so a failed read keeps the
            // previous MaxPower.
            MaxPower = limit;

            return status;
        }

        // Command 0xAA. It mirrors GetUserPowerLimit, but caches the result in
        // ReflectedPowerLimit.
        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xAA);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(data.ReceivedData, 0);

            ReflectedPowerLimit = limit;

            return status;
        }

        // Command 0xAB with selector 0 returns the user external-feedback limit. Selector 1
        // (GetMaxExternalFeedbackValue) returns the maximum, and only that one is cached.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AEBusCmdData data = new AEBusCmdData(0xAB);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            limit = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Selector 1 of 0xAB. The value is also stored in MaxExternalLimit on success.
        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xAB);
            data.WriteByte(1);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            MaxExternalLimit = value;

            return status;
        }

        // The pulsing getters all use command 0xAC with a 16-bit selector written by WriteShort: 1
        // master/slave mode, 2 sync output, 4 sync input delay, 5 memory mode, 6 explicit enable,
        // 7 enabled, 8 arc mode, 9 slave max on-time, 10 sync output mode, 11 slave duty cycle,
        // and 14 to 17 the frequency and duty-cycle limits. Selector 1 also caches its value in
        // PulseMasterSlaveMode.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(1);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            PulseMasterSlaveMode = mode;

            return status;
        }

        // Selector 2 of 0xAC. The on/off state arrives as a 16-bit word, not a bool, so any
        // nonzero value needs interpreting by the caller.
        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(2);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            onOff = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Selector 4 of 0xAC. The delay is read as a 32-bit unsigned value, unlike the 16-bit mode
        // selectors around it.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(4);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            delay = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Selector 5 of 0xAC. The out value is zeroed first so a failed call yields 0.
        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(5);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Selector 6 of 0xAC. It reads one 16-bit word and applies no caching.
        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(6);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Selector 7 of 0xAC. BitConverter.ToBoolean looks only at the first reply byte and
        // returns true for any nonzero value.
        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(7);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            enabled = BitConverter.ToBoolean(data.ReceivedData, 0);

            return status;
        }

        // Selector 8 of 0xAC. On success the mode is mirrored into PulseArcMode for other code
        // that reads it.
        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(8);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            PulseArcMode = mode;

            return status;
        }

        // Selector 9 of 0xAC. The on-time is a 32-bit unsigned value at offset 0.
        public virtual int GetSlaveMaxOnTime(ref uint time)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(9);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            time = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Selector 10 of 0xAC. It reads one 16-bit mode word.
        public virtual int GetPulseSyncOutputMode(out ushort mode)
        {
            mode = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(10);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            mode = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Selector 11 of 0xAC. The duty cycle is read as 32 bits here, while the duty-cycle limits
        // (selectors 16 and 17) are read as 16 bits.
        public virtual int GetPulseSlaveDutyCycle(ref uint cycle)
        {
            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(11);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            cycle = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Selectors 14 and 15 of 0xAC give the pulsing frequency bounds as 32-bit values. The out
        // parameter is zeroed beforehand.
        public virtual int GetMinimumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(14);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetMaximumPulsingFrequency(out uint frequency)
        {
            frequency = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(15);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            frequency = BitConverter.ToUInt32(data.ReceivedData, 0);

            return status;
        }

        // Selectors 16 and 17 of 0xAC give the duty-cycle bounds as 16-bit values.
        public virtual int GetMinimumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(16);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        public virtual int GetMaximumDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;

            AEBusCmdData data = new AEBusCmdData(0xAC);
            data.WriteShort(17);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            dutyCycle = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0xAD with no payload. The reply's first word is the dissipation value.
        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AEBusCmdData data = new AEBusCmdData(0xAD);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            dissipation = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0xAE takes a device byte and then a channel byte, both passed through unchecked.
        // The state comes back as a 16-bit word.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AEBusCmdData data = new AEBusCmdData(0xAE);
            data.WriteByte(device);
            data.WriteByte(channel);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            value = BitConverter.ToUInt16(data.ReceivedData, 0);

            return status;
        }

        // Command 0xB4 with selector 0. The latch state is the single first byte of the reply,
        // taken without any conversion.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB4);
            busData.WriteByte(0);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = busData.ReceivedData[0];

            return status;
        }

        // The five SPI ADC getters share command 0xB5 with a source selector: 0x00 motherboard,
        // 0x02 user card, 0x03 DC section 12-channel, 0x04 DC section ADC1, 0x05 measurement
        // board. The reply length is variable, so a new array of exactly ReceivedDataLength bytes
        // replaces the caller's array. On failure the caller's array is left untouched.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0x00);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            // Sizing the array from ReceivedDataLength, and not from the whole ReceivedData
            // buffer, keeps any unused bytes out of the result. A zero-length reply produces an
            // empty array.
            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return status;
        }

        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            // Selector 0x02 of 0xB5. It uses the same copy logic as
            // GetSPIMotherboardOnboardADCData.
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0x02);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return status;
        }

        public virtual int GetSPIDCSection12CHADCData(ref byte[] data)
        {
            // Selector 0x03 of 0xB5. It uses the same copy logic as the other SPI getters.
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0x03);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return status;
        }

        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            // Selector 0x04 of 0xB5. It uses the same copy logic as the other SPI getters.
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0x04);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return status;
        }

        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            // Selector 0x05 of 0xB5. It uses the same copy logic as the other SPI getters.
            AEBusCmdData busData = new AEBusCmdData(0xB5);
            busData.WriteByte(0x05);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = new byte[busData.ReceivedDataLength];
            Array.Copy(busData.ReceivedData, data, data.Length);

            return status;
        }

        // Command 0xB6 takes a selector byte (0 uncorrected voltage, 1 corrected voltage, 2
        // corrected power). In every variant the reply holds four signed 32-bit values in the
        // order reflected Q, reflected I, forward Q, forward I, so at least 16 bytes must come
        // back.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AEBusCmdData data = new AEBusCmdData(0xB6);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(data.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(data.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(data.ReceivedData, 12);

            return status;
        }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Selector 1 of 0xB6. The reply layout is identical to the uncorrected variant.
            AEBusCmdData data = new AEBusCmdData(0xB6);
            data.WriteByte(1);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(data.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(data.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(data.ReceivedData, 12);

            return status;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            // Selector 2 of 0xB6. The same four-Int32 layout is read, even though these are power
            // rather than voltage values.
            AEBusCmdData data = new AEBusCmdData(0xB6);
            data.WriteByte(2);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            reflectedQ = BitConverter.ToInt32(data.ReceivedData, 0);
            reflectedI = BitConverter.ToInt32(data.ReceivedData, 4);
            forwardQ = BitConverter.ToInt32(data.ReceivedData, 8);
            forwardI = BitConverter.ToInt32(data.ReceivedData, 12);

            return status;
        }

        // Command 0xB7 with selector 0 reads the user-card output latch. Selector 0x01
        // (GetLEDPanelOutputLatchState) reads the LED panel latch instead. Both return the first
        // reply byte.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB7);
            busData.WriteByte(0);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = busData.ReceivedData[0];

            return status;
        }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AEBusCmdData busData = new AEBusCmdData(0xB7);
            busData.WriteByte(0x01);

            int status = Comm.Execute(busData, true);

            if (status != 0)
            {
                return status;
            }

            data = busData.ReceivedData[0];

            return status;
        }

        // Command 0xBC sends the recipe number followed by three zero bytes, four bytes in all.
        // The step count comes back as a signed 32-bit value at offset 0, and it is written to the
        // caller only when the status is 0.
        public virtual int GetRecipeNumSteps(byte recipe, ref int steps)
        {
            AEBusCmdData data = new AEBusCmdData(0xBC);
            data.WriteByte(recipe);
            data.WriteByte(0);
            data.WriteByte(0);
            data.WriteByte(0);

            int status = Comm.Execute(data, true);

            if (status != 0)
            {
                return status;
            }

            steps = BitConverter.ToInt32(data.ReceivedData, 0);

            return status;
        }

        #endregion
    }
}
