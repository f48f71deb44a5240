/*
 * Reads diagnostic, logging, calibration and status values from the device. Every getter builds an
 * AEBusCmdData for command 0xCF and sets a sub-command that selects what to read. It writes the
 * request parameters in order and sends the command through Comm.Execute. If the result is not
 * VFP_NO_ERROR, the getter returns that result at once. Otherwise it decodes fixed offsets of
 * ReceivedData with BitConverter, which uses the host's byte order, and stores them in ref
 * parameters. The tuning, internal and communication log readers repeat this per page and build a
 * list. The single-value getters leave their ref outputs untouched on failure.
 */
using System;
using System.Collections.Generic;
using AECommLibrary;
using VFP.Forms;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Tools;

namespace VFP.Devices
{
    partial class Device_7434753_A00 : AEDevice, IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing,
        IExternalReadbackBias, IUnitInfo,
        IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewStandard,
        IFrequencyBasicAndRampTime, IFrequencyBasic,
        ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency,
        ISweepParameters, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTime,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulsingCapabilities,
        IPulseMeasurementDelays, IFastIgnitionTuning, IFastIgnition, IReflectedPowerTimer, IControlLoopGain,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRamping, IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration, IArcStatus, INetwork, IWatchdog, IPINReadOnly, IAutoRun, IPINEdit, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed, IFanSmokeDetector2, ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1,
        IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditor, IDCSectionFPGA, IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient,
        IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData,
        IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC,
        IDeliveredPowerDAC, IIMDControl, IRampingMemoryMode, ISerialPort, IRecipe, IEditRecipeFinalOutput, IEditRecipe, ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale, IRealTimeClock, IAutoStabilityExtended, IAutoStability, IEEPROMDigitalSignature,
        IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IStatisticsDisplay,
        IStatisticsSamplePulseMaskAcquisitionPercentMode, IStatisticsSamplePulseMaskAcquisition, IStatisticsSamplePulseMask, IStatisticsSampleParams,
        ISweepLog, ITuningLog, IEasyButton
    {
        // Fetches the tuning log as 16-byte records, 8 per 128-byte page, across at most 64 pages,
        // so it returns at most 512 entries. The first record whose frequency and minGamma are
        // both zero ends the read early and counts as success. A failed page returns its error
        // code, and the entries already added stay in the list.
        public virtual int GetTuningLogContents(ref List<VFP.Forms.TuningLog.TuningLogEntry> entries)
        {
            // The list is cleared before any request is sent, so on a mid-read failure the caller
            // gets only the pages read before the error.
            entries.Clear();

            for (UInt16 pageOffset = 0; pageOffset < 64; ++pageOffset )
            {
                AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
                cmd.SubCommand = 0x01;
                // The page index is the only request parameter, so pages are fetched in the order
                // 0, 1, 2 and so on.
                cmd.WriteUShort(pageOffset);

                int result = this.Comm.Execute(cmd, true);

                if (result != Globals.VFP_NO_ERROR)
                    return result;

                //process the data in the command
                for (int arrayOffset = 0; arrayOffset < 128; arrayOffset += 16)
                {
                    // Record layout at each 16-byte step: UInt32 frequency at +0, UInt32 minGamma
                    // at +4, then two signed Int32 tuning steps at +8 and +12. This assumes each
                    // reply carries at least 128 bytes.
                    UInt32 frequency = BitConverter.ToUInt32(cmd.ReceivedData, arrayOffset + 0);
                    UInt32 minGamma = BitConverter.ToUInt32(cmd.ReceivedData, arrayOffset + 4);

                    // Both words must be zero to end the read. A record with only a zero frequency
                    // or only a zero minGamma is still added.
                    if (frequency == 0 && minGamma == 0)
                        return result;     //reached to the empty table data, finished

                    // The steps are sent as hundredths, so a raw 1234 becomes 12.34f and a raw
                    // -250 becomes -2.5f.
                    float tuningStepL = BitConverter.ToInt32(cmd.ReceivedData, arrayOffset + 8) / 100.0f;
                    float tuningStepC = BitConverter.ToInt32(cmd.ReceivedData, arrayOffset + 12) / 100.0f;

                    //add to the list 
                    entries.Add(new VFP.Forms.TuningLog.TuningLogEntry(frequency, minGamma, tuningStepL, tuningStepC));
                }
            }

            // Reached only when all 64 pages were read without finding an all-zero record.
            return Globals.VFP_NO_ERROR;
        }

        // Requests the statistics block with parameter 1 and unpacks the reply as consecutive
        // 32-bit words. The caller's array is replaced only when it is too small. For example, a
        // 40-byte reply yields 10 words, so a 16-element array keeps its old values in slots 10 to
        // 15.
        public virtual int GetPerformanceMonitorStatistics(ref UInt32[] statistics)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x04;
            cmd.WriteUShort(1);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // Checking the length here stops the loop below from writing past the end of a short
            // array.
            if (statistics.Length < cmd.ReceivedDataLength / 4)
                statistics = new UInt32[cmd.ReceivedDataLength / 4];

            for (int i = 0; i < cmd.ReceivedDataLength; i += 4)
                statistics[i / 4] = BitConverter.ToUInt32(cmd.ReceivedData, i);

            return result;
        }

        public virtual int GetMemoryAddressValue(UInt32 address, UInt16 offset, ref UInt16 value)
        {
            // The request is 14 bytes: a zero word, a reserved 32-bit zero, the 32-bit address,
            // the 16-bit offset and a reserved zero word. Only the first 16-bit word of the reply
            // is returned.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);      //reserved word 1
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);    //reserved word 2

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x08
        public virtual int GetAirFlow(ushort Inverter, ref float airFlow)
        {
            // The inverter index is the only parameter.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(Inverter);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The reply is a whole-number UInt16 copied into a float without scaling, so the
            // fractional part is always zero.
            airFlow = BitConverter.ToUInt16(cmd.ReceivedData, 0);


            return result;
        }

        // Sub-Command 0x09
        public virtual int GetACLineVoltages(ref UInt16 phase1, ref UInt16 phase2, ref UInt16 phase3)
        {
            // The three phase readings come back as consecutive unsigned 16-bit words at offsets
            // 0, 2 and 4. They are returned raw, with no unit conversion.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x09;
            cmd.WriteUShort(0);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            phase1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            phase2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            phase3 = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return result;
        }

        // Sub-Command 0x0C
        public virtual int GetUserCardSetpointInputGainOffset(ushort source, ref short gain,
                                                               ref short offset)
        {
            // The source selects which input's calibration is read. The reply holds a signed gain
            // at offset 0 and a signed offset at offset 2. Sub-commands 0x0D, 0x0E, 0x0F and 0x11
            // use the same layout.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0C;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x0D
        public virtual int GetUserCardForwardPowerGainOffset(ushort source, ref short gain, ref short offset)
        {
            // Same request and reply layout as the setpoint input getter, for sub-command 0x0D.
            // Both values are signed 16-bit and returned unscaled.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0D;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x0E
        public virtual int GetUserCardReflectedPowerGainOffset(ushort source, ref short gain,
                                                                ref short offset)
        {
            // Same layout again, for sub-command 0x0E: the source word goes out, and a signed gain
            // and offset come back at offsets 0 and 2.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x0F
        public virtual int GetUserCardDeliveredPowerGainOffset(ushort source, ref short gain,
                                                                ref short offset)
        {
            // Same layout, for sub-command 0x0F.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x0F;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x11
        public virtual int GetUserCardDCBiasInputGainOffset(ushort source, ref short gain,
                                                             ref short offset)
        {
            // Same layout, for sub-command 0x11. The gain and offset are returned raw, for the
            // caller to scale.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x11;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            gain = BitConverter.ToInt16(cmd.ReceivedData, 0);
            offset = BitConverter.ToInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetInternalLoggingEnabled(ref bool enabled)
        {
            // Sub-command 0x15 takes two bytes. The first selects the log, with 0 here and 1 in
            // the communication variants. The second selects which setting is queried.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);    // Internal Logging
            cmd.WriteByte(0);    // Check if Data Logging Enabled

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // BitConverter.ToBoolean treats any non-zero first byte as enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetCommunicationLoggingEnabled(ref bool enabled)
        {
            // Same query as the internal-logging enable check, with the log selector set to 1.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(1);    // Communication Logging
            cmd.WriteByte(0);    // Check if Data Logging Enabled

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetInternalLoggingMemoryMode(ref UInt32 mode)
        {
            // Setting selector 3 returns the memory mode as a raw 32-bit code. This getter does
            // not map it to named values.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);    // Internal Logging
            cmd.WriteByte(3);    // Check Memory Mode RAM/Flash

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetCommunicationLoggingMemoryMode(ref UInt32 mode)
        {
            // Communication-log variant of the memory mode query: log selector 1, setting selector
            // 3.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(1);    // Communication Logging
            cmd.WriteByte(3);    // Check Memory Mode RAM/Flash

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetInternalLoggingMemoryBufferMode(ref UInt32 mode)
        {
            // Setting selector 4 returns the buffer mode as a raw 32-bit code, which is passed
            // through unchanged.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);    // Internal Logging
            cmd.WriteByte(4);    // Check Memory Buffer Mode Circular/Fill-and-stop

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetCommunicationLoggingMemoryBufferMode(ref UInt32 mode)
        {
            // Communication-log variant of the buffer mode query: log selector 1, setting selector
            // 4.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(1);    // Communication Logging
            cmd.WriteByte(4);    // Check Memory Buffer Mode Circular/Fill-and-stop

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mode = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x15
        public virtual int GetInternalLoggingProcessStatusMask(ref UInt32 mask)
        {
            // Setting selector 5 returns a 32-bit mask. It is only offered for the internal log
            // here.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0);    // Internal Logging
            cmd.WriteByte(5);    // Process Status Mask

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mask = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x16
        public virtual int GetInternalLoggingEventList(ref List<byte> eventList)
        {
            // The reply starts with a UInt16 event count, followed by one byte per event. For
            // example, a count of 3 yields the bytes at offsets 2, 3 and 4.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(0);    // Get configured events
            cmd.WriteUShort(0);    // Reserved

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The list is cleared only after a successful reply, so on failure the caller's
            // previous list is kept.
            eventList.Clear();

            UInt16 eventCount = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            // Read in the list of events
            for (int i = 2; i < eventCount + 2; i++)
                eventList.Add(cmd.ReceivedData[i]);

            return result;
        }

        // Sub-Command 0x16
        public virtual int GetInternalLoggingEventConfiguration(UInt16 eventNumber, ref bool enabled,
                                                                 ref byte polarity, ref byte timeBase,
                                                                 ref byte preTriggerEvents, ref byte postTriggerEvents,
                                                                 ref byte rfLoggingMode,
                                                                 ref List<Tuple<byte, byte[]>> commands)
        {
            // Request mode 1 with an event number returns that event's settings. The reply's byte
            // 0 is not read. Bytes 1 to 6 hold the enable flag and five single-byte settings, byte
            // 7 holds the command count, and the command records follow from byte 8.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x16;
            cmd.WriteUShort(1);    // Get configuration for event
            cmd.WriteUShort(eventNumber);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // Any non-zero byte at offset 1 reads as enabled.
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 1);
            polarity = cmd.ReceivedData[2];
            timeBase = cmd.ReceivedData[3];
            preTriggerEvents = cmd.ReceivedData[4];
            postTriggerEvents = cmd.ReceivedData[5];
            rfLoggingMode = cmd.ReceivedData[6];

            // Decode Commands defined
            byte commandCount = cmd.ReceivedData[7];
            byte commandNumber;
            byte commandBytes;
            // The command list is cleared only after success. Each record is a command number
            // byte, a length byte and that many payload bytes, and the index i walks across
            // records of varying size.
            commands.Clear();
            int i = 8;

            for (int j = 0; j < commandCount; j++)
            {
                commandNumber = cmd.ReceivedData[i];
                i++;
                commandBytes = cmd.ReceivedData[i];
                i++;
                // A zero length still produces an empty array, so every command gets a non-null
                // payload. For example, bytes 05 02 AA BB 07 00 decode to (5, [AA, BB]) and (7,
                // []).
                byte[] readData = new byte[commandBytes];

                if (commandBytes > 0)
                {
                    Array.Copy(cmd.ReceivedData, i, readData, 0, commandBytes);
                    i += commandBytes;
                }

                commands.Add(new Tuple<byte, byte[]>(commandNumber, readData));
            }

            return result;
        }

        // Sub-Command 0x17
        public virtual int GetCommunicationInterfaceColdfireHostPortEnabled(ref bool enabled)
        {
            // Sub-command 0x17 takes a port selector and returns a 16-bit status word.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(1);    // Coldfire Host Port, RS232-B

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // Only a status of exactly 1 counts as enabled; 0, 2 or any other value gives false.
            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }

        // Sub-Command 0x17
        public virtual int GetCommunicationInterfaceColdfireFlashPortEnabled(ref bool enabled)
        {
            // Same query with port selector 2. The same exact-1 rule decides the result.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(2);    // Coldfire Flash Port, RS232-A

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }

        // Sub-Command 0x17
        public virtual int GetCommunicationInterfaceEthernetPortEnabled(ref bool enabled)
        {
            // Same query with port selector 4. The same exact-1 rule decides the result.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x17;
            cmd.WriteUShort(4);    // Ethernet Port

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            enabled = BitConverter.ToUInt16(cmd.ReceivedData, 0) == 1;

            return result;
        }

        // Sub-Command 0x18
        public virtual int GetInternalDataLogContents(ref List<DataLogEntry> logEntries)
        {
            // Downloads the whole internal log page by page, concatenates the payloads, then
            // splits the bytes into entries at each 0xFF separator. Entries are built only after
            // every page has arrived. Because the list was cleared first, a failed page leaves it
            // empty and returns the error.
            UInt16 pageOffset = 0;
            UInt16 totalPages = 0;

            logEntries.Clear();
            List<byte> tempStorage = new List<byte>();

            // A do-while always sends at least one request, because the page count is only known
            // from a reply.
            do
            {
                AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
                cmd.SubCommand = 0x18;
                cmd.WriteUShort(0);      // Get Internal Log messages
                cmd.WriteUShort(pageOffset);

                int result = this.Comm.Execute(cmd, true);

                if (result != Globals.VFP_NO_ERROR)
                    return result;

                // Each reply refreshes the page count at offset 2. The loop runs while pageOffset
                // is less than or equal to this value, so a value of 2 means pages 0, 1 and 2 are
                // fetched, 3 requests in all.
                totalPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // The first 6 bytes of each reply are header, so only the bytes after them are
                // kept as log data.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    tempStorage.Add(cmd.ReceivedData[i]);

                pageOffset++;
            }
            while (pageOffset <= totalPages);

            int startIndex = 0;
            int endIndex = 0;

            logEntries.Clear();

            // get how many event logs we have
            // look for the 0xFF event separator
            while (tempStorage.Count > 0)
            {
                // The search starts one past the current start, so the separator that opens the
                // current entry is not found again. Since any match is then at least 1, a positive
                // index means a separator was found and -1 means none is left.
                endIndex = tempStorage.IndexOf(0xFF, startIndex + 1);

                // Each entry begins with its own 0xFF separator and runs up to the next one. For
                // example, FF 01 02 FF 03 gives FF 01 02 and then FF 03. An empty buffer gives no
                // entries.
                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(tempStorage, startIndex, endIndex - startIndex));
                else
                {
                    // EOF reached, use whats left of the list
                    logEntries.Add(new DataLogEntry(tempStorage, startIndex, tempStorage.Count - startIndex));
                    break;
                }

                // The next entry starts at the separator just found. That index is at most Count -
                // 1, so the next search start never goes past the end of the list.
                startIndex = endIndex;
            }

            return Globals.VFP_NO_ERROR;
        }

        // Sub-Command 0x18
        public virtual int GetCommunicationLogContents(ref List<DataLogEntry> logEntries)
        {
            // Same paging and 0xFF splitting as the internal log reader, but request selector 1
            // asks for the communication log.
            UInt16 pageOffset = 0;
            UInt16 totalPages = 0;

            logEntries.Clear();
            List<byte> tempStorage = new List<byte>();

            do
            {
                AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
                cmd.SubCommand = 0x18;
                cmd.WriteUShort(1);      // Get Communication Log messages
                cmd.WriteUShort(pageOffset);

                int result = this.Comm.Execute(cmd, true);

                if (result != Globals.VFP_NO_ERROR)
                    return result;

                // The page count comes from offset 2 of each reply, and the pages are fetched
                // through that index inclusive.
                totalPages = BitConverter.ToUInt16(cmd.ReceivedData, 2);

                // The 6 header bytes are skipped on every page before the payload is appended.
                for (int i = 6; i < cmd.ReceivedDataLength; i++)
                    tempStorage.Add(cmd.ReceivedData[i]);

                pageOffset++;
            }
            while (pageOffset <= totalPages);

            int startIndex = 0;
            int endIndex = 0;

            logEntries.Clear();

            // get how many event logs we have
            // look for the 0xFF event separator
            while (tempStorage.Count > 0)
            {
                // The search begins one past the current start, so the separator that opens the
                // current entry is skipped. A trailing entry with no following 0xFF takes the rest
                // of the buffer.
                endIndex = tempStorage.IndexOf(0xFF, startIndex + 1);

                if (endIndex > 0)
                    logEntries.Add(new DataLogEntry(tempStorage, startIndex, endIndex - startIndex));
                else
                {
                    // EOF reached, use whats left of the list
                    logEntries.Add(new DataLogEntry(tempStorage, startIndex, tempStorage.Count - startIndex));
                    break;
                }

                startIndex = endIndex;
            }

            return Globals.VFP_NO_ERROR;
        }

        // Sub-Command 0x19
        public virtual int GetRFDriveStatus(ref UInt16 RfDriveStatus)
        {
            // Returns the status word as a raw UInt16 and leaves bit decoding to the caller.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x19;
            cmd.WriteUShort(0);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            RfDriveStatus = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x1B
        public virtual int GetSweepLogContents(UInt16 page, ref UInt16 lastPage,
                                                  ref List<VFP.Forms.SweepLog.SweepLogEntry> entries)
        {
            // Unlike the other log readers, this one fetches a single page and reports the last
            // page index, so the caller drives the paging. The word at offset 4 is used as the
            // byte length of the record area after the 6-byte header, in 8-byte records.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(page);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            lastPage = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            UInt16 totalEntries = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            // Adding the 6-byte header turns the length into an end offset. For example, a value
            // of 24 gives an end of 30, so records start at 6, 14 and 22, three entries in all.
            totalEntries += 6;

            int j = 6;

            // The list is cleared only after the reply succeeds, so a failed call keeps the
            // previous page's entries.
            entries.Clear();

            for (; j < totalEntries; j += 8)
            {
                // Computes (raw × DDSClockFrequency + 2^31) / 2^32, which treats the raw word as a
                // fraction of 2^32 of the clock, rounded to nearest. For example, with a
                // 100,000,000 clock, raw 0x40000000 gives 25,000,000.
                Int64 frequency = ((UInt32)BitConverter.ToUInt32(cmd.ReceivedData, j) * DDSClockFrequency + 0x80000000) >> 32;
                // The signed 16-bit power is divided by 2^15, giving a value from -1.0 up to just
                // under 1.0. For example, 16384 becomes 0.5.
                float forwardPower = (float)(BitConverter.ToInt16(cmd.ReceivedData, j + 4) / System.Math.Pow(2, 15));
                UInt16 measuredGamma = BitConverter.ToUInt16(cmd.ReceivedData, j + 6);

                entries.Add(new VFP.Forms.SweepLog.SweepLogEntry(frequency, forwardPower, measuredGamma));
            }

            return result;
        }

        // Sub-Command 0x1D
        public virtual int GetCEXPhaseOffsetCalibration(ushort source, ref ushort offset)
        {
            // The source word is followed by two zero words. The reply's first word is the
            // calibration offset, returned raw.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(source);    // 0=AB, 1=CD
            cmd.WriteUShort(0);         // Frequency While Retrieving
            cmd.WriteUShort(0);         // Reserved

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            offset = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x1E
        public virtual int GetRFBiasDACCalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            // The source value is sent unchanged as the DAC selector. The minimum and maximum
            // values come back at offsets 0 and 2.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1E;
            cmd.WriteUShort(source);    // 1=DAC1, 2=DAC2

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x1E
        public virtual int GetRFBiasDAC2CalValues(ushort source, ref ushort MinFrequency, ref ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x1E;

            // Source 0 maps to selector 2, and any other source value maps to selector 3.
            if (source == 0)
                cmd.WriteUShort(2);   // DAC 1C
            else
                cmd.WriteUShort(3);   // DAC 2C

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The same reply layout as GetRFBiasDACCalValues: minimum at offset 0, maximum at
            // offset 2.
            MinFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxFrequency = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x20
        public virtual int GetThermistorResistanceCorrection(ushort Source, ushort Thermistor,
                                                              ref short ResistanceCorrection)
        {
            // Both the source and the thermistor index are sent. The correction comes back as a
            // signed 16-bit value with no scaling.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort(Source);
            cmd.WriteUShort(Thermistor);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            ResistanceCorrection = BitConverter.ToInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x21
        public virtual int GetThermistorDeltaTemperature(ushort Source, ref float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x21;
            cmd.WriteUShort(Source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The raw signed 32-bit value is divided by 65536 and then multiplied by 256, a net
            // division by 256. For example, raw 6400 gives 25.0. Converting to float can round raw
            // values larger than 2^24 in magnitude.
            ThermistorDeltaTemperature = BitConverter.ToInt32(cmd.ReceivedData, 0);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / 65536.0f;
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * (float)Math.Pow(2, 8);

            return result;
        }

        // Sub-Command 0x22
        public virtual int GetDCVoltageOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x22;
            cmd.WriteUShort(Source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The whole reply, up to ReceivedDataLength, is handed to
            // ByteTools.ByteArrayToFixedPoint with the arguments 14 and 2. GetDCCurrentOffset uses
            // the same conversion.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0,
                                                                 cmd.ReceivedDataLength, 14, 2);

            return result;
        }

        // Sub-Command 0x23
        public virtual int GetDCCurrentOffset(ushort Source, ref float OffsetValue)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x23;
            cmd.WriteUShort(Source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // Uses the same fixed-point conversion and arguments as GetDCVoltageOffset, for
            // sub-command 0x23.
            OffsetValue = (float)ByteTools.ByteArrayToFixedPoint(cmd.ReceivedData, 0,
                                                                 cmd.ReceivedDataLength, 14, 2);

            return result;
        }

        // Sub-Command 0x27
        public virtual int GetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ref ushort value)
        {
            // The FPGA selection is sent first, then the register offset. The reply's first 16-bit
            // word is the register value.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x27;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x30
        public virtual int GetNonVolatileFaultStatus(ref ushort status)
        {
            // Sends a single zero word and returns the first reply word unchanged. Any bit meaning
            // is left to the caller.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x30;
            cmd.WriteUShort(0);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            status = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x31
        public virtual int GetSmokeDetectorValues(ref ushort detector1, ref ushort detector2)
        {
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x31;
            cmd.WriteUShort(0);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            // The two detector readings come back as consecutive unsigned words at offsets 0 and
            // 2, returned raw.
            detector1 = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            detector2 = BitConverter.ToUInt16(cmd.ReceivedData, 2);

            return result;
        }

        // Sub-Command 0x32
        public virtual int GetCEXOutputAmplitudeScaleFactor(ushort source, ref ushort scaleFactor)
        {
            // The source selects the output. The scale factor is the first reply word, returned
            // unscaled.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(source);

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            scaleFactor = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x33
        public virtual int GetCEXOutputPhaseCalibrationValue(ushort source, ref ushort value)
        {
            // Uses the same request layout as the 0x1D phase offset query: the source, then two
            // zero words.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x33;
            cmd.WriteUShort(source);
            cmd.WriteUShort(0);	       // Frequency While Retrieving
            cmd.WriteUShort(0);        // Reserved

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0x34
        public virtual int GetActualMeasurementDelayTime(ref UInt32 delay)
        {
            // Only a reserved zero word is sent. The delay comes back as an unsigned 32-bit value
            // and is returned without unit conversion.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0x34;
            cmd.WriteUShort(0);   // Reserved

            int result = this.Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);

            return result;
        }

        // Sub-Command 0xF9
        public virtual int GetCalibrationMode(ref ushort mode)
        {
            // Sends a single zero word. The reply's first 16-bit word is returned as the mode
            // code, with no mapping to named modes.
            AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0xCF);
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(0);
            int result = Comm.Execute(cmd, true);

            if (result != Globals.VFP_NO_ERROR)
                return result;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return result;
        }
    }
}
