/*
 * Reads configuration values, live readings and diagnostics from the generator over the bus, as
 * one part of the device class. Each method that talks to the generator builds an AEBusCmdData
 * from a GeneratorCommand byte, optionally sets a SubCommand and writes selector or parameter
 * values in the order the generator expects, runs it through Comm.Execute, and on NoError decodes
 * fields from ReceivedData at fixed byte offsets. The int result is the code from Execute
 * (GetEEPROM also returns -1 for an unknown module), and outputs are meaningful only when it is
 * NoError, so callers must check it first. Several getters also copy the value into device
 * properties such as MaxPower or PulseArcMode, and fault and warning texts are cached in
 * dictionaries so that repeated lookups need no bus traffic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VFP;
using VFP.Devices;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Contains implementation for AEDevice.cs. The low level communication with the generator
    /// is done by assigning the appropriate CommandID then passing the paramaters in the order
    /// that is required.
    /// </summary>
    internal partial class Device_7432011_B00 : AEDevice,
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
        IIgnitionMode,
        IFrequencyStep,
        IFrequencyStepGain,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelaySinglePulsing,
        IPowerLimits,
        ISetPointRamping,
        IArcConfigurationMinusGamma,
        IArcStatusMinusCumulative,
        INetworkBasic,
        IWatchdog,
        IPINReadOnly,
        IAutoRun,
        IPINEdit,
        IPerformanceMonitorStatistics,
        ILEDPanelMinusCalibration,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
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
        ICexSimple,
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
        // Reads a four-byte unsigned value from the start of the FixedFreqSensor reply. As with
        // the other ref-parameter getters here, the caller's variable keeps whatever it held
        // before when Execute returns anything other than NoError.
        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.FixedFreqSensor);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // BitConverter decodes in host byte order, which is little-endian on x86/x64. For
                // example, reply bytes 00 10 00 00 decode to 0x00001000, which is 4096.
                frequency = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // Allocated before the request, so the caller always receives a four-byte array, and
            // after a failed request it holds four zeros rather than stale data.
            processStatus = new byte[4];

            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ProcessStatus);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // Only the first four reply bytes are copied, so the reply must carry at least
                // four bytes; any extra bytes are ignored.
                Array.Copy(busCmd.ReceivedData, processStatus, 4);
            }

            return retVal;
        }

        public virtual int GetExternalFeedback(ref ushort value)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ExternalFeedback);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // The first two reply bytes are decoded as an unsigned 16-bit value. No other part
                // of the reply is read.
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // On success the limit is also stored in MaxPower, so code that reads that property sees
        // the last value fetched here. A failed read leaves both the ref argument and MaxPower
        // unchanged.
        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPowerLimit);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                this.MaxPower = limit;
            }

            return retVal;
        }

        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserReflectedLimit);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                // Mirrors the fetched limit into ReflectedPowerLimit, and only when the read
                // succeeds.
                this.ReflectedPowerLimit = limit;
            }

            return retVal;
        }

        // The UserExtFeedLimit command serves two readings through its selector byte. Selector 0,
        // used here, returns the user limit and is not cached anywhere. Selector 1, used in
        // GetMaxExternalFeedbackValue, returns the maximum, which that method also stores in
        // MaxExternalLimit.
        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserExtFeedLimit);
            busCmd.WriteByte(0);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                limit = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserExtFeedLimit);
            busCmd.WriteByte(1);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                // Cached only on success, so MaxExternalLimit keeps its previous value after a
                // failed request.
                this.MaxExternalLimit = value;
            }

            return retVal;
        }

        // The pulse-configuration getters all send UserPulsingConfig and differ only in the
        // SubCommand value written as a ushort parameter. Their out parameters are preset to 0 or
        // false, so a failed request hands back that default instead of garbage.
        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseMasterSlaveMode);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                // Stored in PulseMasterSlaveMode only when the read succeeds.
                this.PulseMasterSlaveMode = mode;
            }

            return retVal;
        }

        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseSyncOut);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                onOff = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // Unlike its neighbours, the delay arrives as a four-byte value and is passed by ref
        // rather than out. After a failure the caller's previous value therefore survives instead
        // of being reset to 0.
        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseSyncInputDelay);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                delay = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetPulseMemoryMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseMemoryMode);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetPulseExplicitEnableMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseExplicitEnableMode);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetPulseEnabled(out bool enabled)
        {
            enabled = false;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseEnabled);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // BitConverter.ToBoolean inspects a single byte, so any nonzero first reply byte
                // means enabled and the second byte is ignored.
                enabled = BitConverter.ToBoolean(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetPulseArcManagementMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulsingConfig);
            busCmd.WriteUShort((ushort)SubCommand.PulseArcManagementMode);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
                // Copied into PulseArcMode on success, in the same way as the master/slave mode.
                this.PulseArcMode = mode;
            }

            return retVal;
        }

        public virtual int GetPowerDissipation(ref ushort dissipation)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.PowerDissipation);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                dissipation = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // The payload is the device byte followed by the channel byte, in that order, and the
        // first two reply bytes hold the DAC value.
        public virtual int GetDACState(byte device, byte channel, ref ushort value)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.DACState);
            busCmd.WriteByte(device);
            busCmd.WriteByte(channel);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // Sends UserCardLatchRead with selector 0 and returns the first reply byte unchanged. The
        // output latch getters further down use the separate UserCardLatchState command.
        public virtual int GetUserCardInputLatchData(ref byte data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserCardLatchRead);
            busCmd.WriteByte(0);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = busCmd.ReceivedData[0];
            }

            return retVal;
        }

        // The SPI ADC getters send the same command and differ only in the selector byte (0 here,
        // then 2, 3, 4 and 5). The reply length isn't fixed, so the array is sized from
        // ReceivedDataLength. For example, a 12-byte reply yields a new 12-element array.
        public virtual int GetSPIMotherboardOnboardADCData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.CEXReadOnboardMotherBoardADC);
            busCmd.WriteByte(0);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // The caller's array reference is replaced only on success. After a failure the
                // caller keeps the array it passed in, including null.
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }

            return retVal;
        }

        // Same request as the other SPI ADC getters, with selector byte 2.
        public virtual int GetSPIUserCardADCData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.CEXReadOnboardMotherBoardADC);
            busCmd.WriteByte(2);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }

            return retVal;
        }

        // Same request with selector byte 3.
        public virtual int GetSPIDCSectionADC2Data(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.CEXReadOnboardMotherBoardADC);
            busCmd.WriteByte(3);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }

            return retVal;
        }

        // Same request with selector byte 4.
        public virtual int GetSPIDCSectionADC1Data(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.CEXReadOnboardMotherBoardADC);
            busCmd.WriteByte(4);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }

            return retVal;
        }

        // Same request with selector byte 5.
        public virtual int GetSPIMeasurementOnboardADCData(ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.CEXReadOnboardMotherBoardADC);
            busCmd.WriteByte(5);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = new byte[busCmd.ReceivedDataLength];
                Array.Copy(busCmd.ReceivedData, data, data.Length);
            }

            return retVal;
        }

        // The three measurement getters send MeasurementData and differ only in the selector byte
        // (0, 1 or 2). Each reply is decoded as four signed 32-bit values.
        public virtual int GetUncorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.MeasurementData);
            busCmd.WriteByte(0);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // The layout is reflectedQ in bytes 0–3, reflectedI in 4–7, forwardQ in 8–11 and
                // forwardI in 12–15, so the reply needs at least 16 bytes. On failure none of the
                // four outputs is touched.
                reflectedQ = BitConverter.ToInt32(busCmd.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(busCmd.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(busCmd.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(busCmd.ReceivedData, 12);
            }

            return retVal;
        }

        public virtual int GetCorrectedVoltageMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.MeasurementData);
            // Selector 1, with the same four-value layout as the other two measurement getters.
            busCmd.WriteByte(1);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                reflectedQ = BitConverter.ToInt32(busCmd.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(busCmd.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(busCmd.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(busCmd.ReceivedData, 12);
            }

            return retVal;
        }

        public virtual int GetCorrectedPowerMeasurementData(ref int reflectedQ, ref int reflectedI, ref int forwardQ, ref int forwardI)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.MeasurementData);
            // Selector 2, with the same four-value layout.
            busCmd.WriteByte(2);

            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                reflectedQ = BitConverter.ToInt32(busCmd.ReceivedData, 0);
                reflectedI = BitConverter.ToInt32(busCmd.ReceivedData, 4);
                forwardQ = BitConverter.ToInt32(busCmd.ReceivedData, 8);
                forwardI = BitConverter.ToInt32(busCmd.ReceivedData, 12);
            }

            return retVal;
        }

        // UserCardLatchState with selector 0 returns the user card output latch byte.
        // GetLEDPanelOutputLatchState sends the same command with selector 1.
        public virtual int GetUserCardOutputLatchData(ref byte data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserCardLatchState);
            busCmd.WriteByte(0);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = busCmd.ReceivedData[0];
            }

            return retVal;
        }

        public virtual int GetLEDPanelOutputLatchState(ref byte data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserCardLatchState);
            // Selector 1 of the latch-state command. The result is the first reply byte.
            busCmd.WriteByte(1);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                data = busCmd.ReceivedData[0];
            }

            return retVal;
        }

        // ModuleIDToI2CAddr translates the module ID into the address byte sent on the bus. An ID
        // with no entry returns -1 before anything is sent, and data is left unchanged.
        public virtual int GetEEPROM(byte moduleID, byte blockOffset, ref byte[] data)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.EEPROM);
            byte eepromAddress;
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out eepromAddress))
            {
                return -1;
            }

            // The payload order is the EEPROM address byte and then the block offset byte.
            busCmd.WriteByte(eepromAddress);
            busCmd.WriteByte(blockOffset);

            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                // The block is always 248 bytes. Array.Copy throws if the reply holds fewer than
                // 248 bytes, and any bytes beyond 248 are dropped.
                data = new byte[248];
                Array.Copy(busCmd.ReceivedData, data, 248);
            }

            return retVal;
        }

        public virtual int GetPulseFrequency(out uint freq)
        {
            freq = 0;
            // The pulse frequency is read as a four-byte unsigned value and the duty cycle below
            // as two bytes. Both out parameters start at 0.
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulseFrequency);
            int retVal = Comm.Execute(busCmd, true);
            if (retVal == (int)ErrorCodes.NoError)
            {
                freq = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetPulseDutyCycle(out ushort dutyCycle)
        {
            dutyCycle = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.UserPulseDutyCycle);
            int retVal = Comm.Execute(busCmd, true);

            if (retVal == (int)ErrorCodes.NoError)
            {
                dutyCycle = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // TechSoftwareRev takes a hardware selector byte. The reply bytes are decoded as text
        // using Encoding.Default (the system ANSI code page on .NET Framework, UTF-8 on .NET Core
        // and later) and then trimmed of leading and trailing whitespace.
        public virtual int GetMotherboardFPGAFirmwareRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechSoftwareRev);
            busCmd.WriteByte((byte)GeneratorHardware.FPGAMotherboard);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                revisionNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
            }

            return retVal;
        }

        public virtual int GetColdfireBootloaderRevisionNumber(ref string revisionNum)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechSoftwareRev);
            // Same request, selecting the Coldfire hardware entry instead of the FPGA motherboard
            // entry.
            busCmd.WriteByte((byte)GeneratorHardware.Coldfire);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                revisionNum = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim().Trim();
            }

            return retVal;
        }

        // The ArcConfig getters select one arc parameter each with a sub-index byte from 0x01 to
        // 0x0B. Events per run and events per second come back as four-byte values and the
        // remaining parameters as two-byte values.
        public virtual int GetArcEventsPerRun(out uint events)
        {
            events = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x01);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcEventsPerSecond(out uint events)
        {
            events = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x02);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                events = BitConverter.ToUInt32(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // Sub-index 0x03. From here on, every arc parameter is decoded from the first two reply
        // bytes.
        public virtual int GetArcSuppressionTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x03);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcReflectedPowerDetectionMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x04);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcExternalInputMode(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x05);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcRFPowerLatchState(out ushort state)
        {
            state = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x06);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                state = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcOutputSignalControl(out ushort mode)
        {
            mode = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x07);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                mode = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcInitialDelayTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x08);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcSetpointDelayTime(out ushort time)
        {
            time = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x09);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                time = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // Sub-index 0x0A. The result is an unsigned 16-bit count.
        public virtual int GetArcNumberOfAttempts(out ushort attempts)
        {
            attempts = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x0A);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                attempts = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        public virtual int GetArcReflectionCoefficientWindow(out ushort window)
        {
            window = 0;
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.ArcConfig);
            busCmd.WriteByte(0x0B);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                window = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            }

            return retVal;
        }

        // The LAN getters replace the caller's array with a fresh zeroed one before the request:
        // four bytes for addresses and six for the MAC ID. After a failure the caller therefore
        // holds zeros, not its old contents.
        public virtual int GetIPAddress(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.LANConfig);
            busCmd.WriteByte((byte)EthernetConfigSubCommand.IPAddress);

            address = new byte[4];
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                Array.Copy(busCmd.ReceivedData, address, 4);
            }

            return retVal;
        }

        public virtual int GetDefaultGateway(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.LANConfig);
            busCmd.WriteByte((byte)EthernetConfigSubCommand.DefaultGateway);

            address = new byte[4];
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                Array.Copy(busCmd.ReceivedData, address, 4);
            }

            return retVal;
        }

        public virtual int GetSubnetMask(ref byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.LANConfig);
            busCmd.WriteByte((byte)EthernetConfigSubCommand.SubnetMask);

            address = new byte[4];
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                Array.Copy(busCmd.ReceivedData, address, 4);
            }

            return retVal;
        }

        // The MAC ID is six bytes, compared with four for the address readings, and is copied from
        // the start of the reply.
        public virtual int GetMACID(ref byte[] macID)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.LANConfig);
            busCmd.WriteByte((byte)EthernetConfigSubCommand.MACID);
            macID = new byte[6];
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                Array.Copy(busCmd.ReceivedData, macID, 6);
            }

            return retVal;
        }

        // This reading carries its answer in the return code rather than in reply data. Sub-index
        // 0x08 is sent, and both NoError and Fault are accepted as valid outcomes.
        public virtual int GetDHCPEnabled(ref bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.LANConfig);
            busCmd.WriteByte(0x08);
            enabled = false;

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal || (int)ErrorCodes.Fault == retVal)
            {
                // Convert.ToBoolean(int) gives true for any nonzero code, so enabled records which
                // of the two accepted codes came back. The return value is then normalised to
                // NoError. Any other code is passed through with enabled left false.
                enabled = Convert.ToBoolean(retVal);
                retVal = (int)ErrorCodes.NoError;
            }

            return retVal;
        }

        // Descriptions are cached in faultDescriptions, keyed by code. A cache hit returns NoError
        // with no bus traffic. A miss asks the generator and caches only a successful reply, so a
        // failed lookup is retried on the next call.
        public virtual int GetFaultDescription(ushort faultCode, ref string faultDescription)
        {
            if (faultDescriptions.Keys.Contains(faultCode))
            {
                faultDescription = faultDescriptions[faultCode];
                return (int)ErrorCodes.NoError;
            }

            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.FaultWarningStringRequest);
            // The payload order is the request-type byte, the category byte 1, and then the
            // two-byte code. GetWarningDescription sends category 2, which is the only difference
            // between the two requests.
            busCmd.WriteByte((byte)StringRequest.RequestString);
            busCmd.WriteByte(1);
            busCmd.WriteUShort(faultCode);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                faultDescription = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
                faultDescriptions[faultCode] = faultDescription;
            }

            return retVal;
        }

        // Works the same way as GetFaultDescription but uses its own warningDescriptions cache and
        // category byte 2, so fault and warning codes with equal numbers never collide.
        public virtual int GetWarningDescription(ushort warningCode, ref string warningDescription)
        {
            if (warningDescriptions.Keys.Contains(warningCode))
            {
                warningDescription = warningDescriptions[warningCode];
                return (int)ErrorCodes.NoError;
            }

            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.FaultWarningStringRequest);
            busCmd.WriteByte((byte)StringRequest.RequestString);
            busCmd.WriteByte(2);
            busCmd.WriteUShort(warningCode);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError == retVal)
            {
                warningDescription = System.Text.Encoding.Default.GetString(busCmd.ReceivedData, 0, busCmd.ReceivedDataLength).Trim();
                warningDescriptions[warningCode] = warningDescription;
            }

            return retVal;
        }

        // Rebuilds the caller's list from the generator's tuning log, block by block. The list
        // must be non-null because it is cleared first. The method stops at the first empty
        // record.
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            entries.Clear();

            // Sends one request per block index from 0 up to MaxEntries − 1. Every block is read
            // only when none of them contains an empty record.
            for (ushort i = 0; i < (ushort)TuneLogConstants.MaxEntries; i++)
            {
                AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TuningLogContents);
                // Each request uses SubCommand 0x01 with the block index written as a ushort.
                busCmd.SubCommand = 0x01;
                busCmd.WriteUShort(i);

                int retVal = Comm.Execute(busCmd, true);
                if ((int)ErrorCodes.NoError != retVal)
                {
                    // A failure partway through returns that code, but the entries already added
                    // from earlier blocks stay in the list.
                    return retVal;
                }

                // The first 128 bytes of each block hold eight 16-byte records. For example, the
                // record at offset 32 has its timestamp in bytes 32–35, its uid in 36–39, the
                // setpoint factor in 40–43 and the forward power factor in 44–47.
                for (int offset = 0; offset < 128; offset += 16)
                {
                    UInt32 timeStamp = BitConverter.ToUInt32(busCmd.ReceivedData, offset);
                    UInt32 uid = BitConverter.ToUInt32(busCmd.ReceivedData, offset + 4);
                    // A record with both timestamp and uid equal to zero marks the end of the log.
                    // This is treated as success, and any later records in the block are not read.
                    if (timeStamp == 0 && uid == 0)
                    {
                        return (int)ErrorCodes.NoError; //No more entries
                    }

                    // The raw signed 32-bit value is divided by ConvertToPercentFactor cast to
                    // float, so the division is done in floating point and the fraction is kept
                    // rather than truncated.
                    float setpointCorrectionFactor = BitConverter.ToInt32(busCmd.ReceivedData, offset + 8) / (float)TuneLogConstants.ConvertToPercentFactor;
                    float forwardPowerCorrectionFactor = BitConverter.ToInt32(busCmd.ReceivedData, offset + 12) / (float)TuneLogConstants.ConvertToPercentFactor;

                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(timeStamp, uid, setpointCorrectionFactor, forwardPowerCorrectionFactor));
                }
            }

            // Reached only when every block was full and no end-of-log record was found.
            return (int)ErrorCodes.NoError;
        }

        // Sends the PerformanceMonitoredStatistics.Last value as a ushort parameter and treats the
        // whole reply as consecutive unsigned 32-bit statistics.
        public virtual int GetPerformanceMonitorStatistics(ref uint[] statistics)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.PerformanceMonitoring);
            busCmd.SubCommand = (byte)PerformanceMonitoring.PerformanceMonitorStatistics;
            busCmd.WriteUShort((ushort)PerformanceMonitoredStatistics.Last);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            // The caller's array must be non-null, and it is reused when large enough. For
            // example, a 40-byte reply gives 10 values: an array of 8 is replaced with a new
            // uint[10], while an array of 12 is kept and its indices 10 and 11 hold values from
            // before.
            if (statistics.Length < busCmd.ReceivedDataLength / 4)
            {
                statistics = new uint[busCmd.ReceivedDataLength / 4];
            }

            for (int offset = 0; offset < busCmd.ReceivedDataLength; offset += 4)
            {
                // The value at byte offset N lands at index N/4, so offsets 0, 4 and 8 fill
                // indices 0, 1 and 2.
                statistics[offset / 4] = BitConverter.ToUInt32(busCmd.ReceivedData, offset);
            }

            return retVal;
        }

        // The 14-byte payload goes in this order: the MemAddressAccessMode.Garbage mode as a
        // ushort, a uint 0, the address as a uint, the offset as a ushort and a trailing ushort 0.
        // Only the first two reply bytes are returned.
        public virtual int GetMemoryAddressValue(uint address, ushort offset, ref ushort value)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.PerformanceMonitoring);
            busCmd.SubCommand = (byte)PerformanceMonitoring.MemoryAddressValues;
            busCmd.WriteUShort((ushort)MemAddressAccessMode.Garbage);
            busCmd.WriteUInt((uint)0);
            busCmd.WriteUInt(address);
            busCmd.WriteUShort(offset);
            busCmd.WriteUShort(0);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            value = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            return retVal;
        }

        // Sends the ReadACLineVoltages SubCommand with a ushort 0 parameter. The three phases are
        // read as consecutive unsigned 16-bit values at offsets 0, 2 and 4, and the refs change
        // only on success.
        public virtual int GetACLineVoltages(ref ushort phase1, ref ushort phase2, ref ushort phase3)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechnicianDiagnostics);
            busCmd.SubCommand = (byte)TechDiagnosticsSubCommand.ReadACLineVoltages;
            busCmd.WriteUShort(0);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            phase1 = BitConverter.ToUInt16(busCmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(busCmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(busCmd.ReceivedData, 4);

            return retVal;
        }

        // The four user card gain/offset getters send TechnicianDiagnostics and differ only in
        // SubCommand. Each writes source as a ushort and reads a signed 16-bit gain at offset 0
        // and offset at offset 2.
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechnicianDiagnostics);
            busCmd.SubCommand = (byte)TechDiagnosticsSubCommand.UserCardSetpointInputGainOffset;
            busCmd.WriteUShort(source);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            // Decoding is signed, so reply bytes FF FF read as -1 rather than 65535, and negative
            // gains or offsets come through intact.
            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return retVal;
        }

        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechnicianDiagnostics);
            busCmd.SubCommand = (byte)TechDiagnosticsSubCommand.UserCardForwardPowerGainOffset;
            busCmd.WriteUShort(source);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return retVal;
        }

        // Same request and decoding as the setpoint variant, with the reflected power SubCommand.
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechnicianDiagnostics);
            busCmd.SubCommand = (byte)TechDiagnosticsSubCommand.UserCardReflectedPowerGainOffset;
            busCmd.WriteUShort(source);

            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return retVal;
        }

        // Same request and decoding again, with the delivered power SubCommand.
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            AECommLibrary.AEBusCmdData busCmd = new AECommLibrary.AEBusCmdData((byte)GeneratorCommand.TechnicianDiagnostics);
            busCmd.SubCommand = (byte)TechDiagnosticsSubCommand.UserCardDeliveredPowerGainOffset;
            busCmd.WriteUShort(source);
            int retVal = Comm.Execute(busCmd, true);
            if ((int)ErrorCodes.NoError != retVal)
            {
                return retVal;
            }

            gain = BitConverter.ToInt16(busCmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(busCmd.ReceivedData, 2);

            return retVal;
        }

    }
}
