/*
 * Builds and sends write-style commands for one generator device model. Most methods pack their
 * arguments into a new AEBusCmdData frame, made of a command byte, an optional SubCommand and then
 * fields in a fixed order, and hand it to Comm.Execute, returning that call's int result. Many
 * methods share one command byte and are told apart only by a leading selector field or the
 * SubCommand, so field order and widths must be kept exactly. Reset and Unlock raise OnResetting
 * and OnUnlocked only after a 0 result. The signed WriteEEPROM overload chains four sends, each
 * run only if the previous one returned 0, and two methods reject oversize arrays with -1 before
 * anything is sent.
 */
using AECommLibrary;
using VFP.Forms;
using VFP.Lib;
using System;

namespace VFP.Devices {
    internal partial class Device_7434665_B00 : AEDevice, Forms.Main.Input.IPowerOnOff, Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, Forms.Main.Readout.IPowerReadoutSingleDualPulsing, Forms.Main.Input.IRegulationModeMultiLevelPulsing, Forms.Main.Input.IRegulationMode, Forms.Main.Input.IControlMode, Forms.Main.Input.ISetpoint, Forms.Main.Input.ISetpointDualLevelPulsing, Forms.Main.Readout.IExternalReadbackBias, Forms.Main.Info.IUnitInfo, Forms.Main.Info.IGeneratorReadings, Forms.Main.Info.IFenneRo, Forms.Main.Info.IProcessStatus, Forms.Main.Info.IFaultsWarnings, Forms.Main.IBasicViewDualPulsing, Forms.Main.IBasicViewStandard, Forms.Configuration.SerialPort.ISerialPort, Forms.Configuration.Network.INetwork, Forms.Configuration.Watchdog.IWatchdog, Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, Forms.Configuration.Limits.IPowerLimits, Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, Forms.Configuration.SetpointRamping.IRampingMemoryMode, Forms.Configuration.RTC.IRealTimeClock, Forms.Configuration.Recipe.IRecipe, Forms.Configuration.IEditRecipeDualPulsing, Forms.Configuration.IEditRecipe, Forms.Configuration.PIN.IPINReadOnly, Forms.Configuration.ArcManagement.IArcConfiguration, Forms.Configuration.ArcManagement.IArcStatus, Forms.Configuration.CEX.ICexControl, Forms.Configuration.UserCard.IUserReadbackFilterConfig, Forms.Configuration.UserCard.IUserCardLowScale, Forms.Configuration.Pulsing.IPulsingMode, Forms.Configuration.Pulsing.IPulsingParameters, Forms.Configuration.Pulsing.ISyncDelayDualPulsing, Forms.Configuration.Pulsing.ISlaveDualPulsing, Forms.Configuration.Pulsing.IPulsingOutput, Forms.Configuration.Pulsing.IPulseMeasurementDelays, Forms.Configuration.Pulsing.IPulsingCapabilities, Forms.Configuration.Pulsing.IMeasuredPulsingParameters, Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, Forms.Configuration.Pulsing.IPulseWarningFaultStatus, Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, Forms.Configuration.Frequency.IFastIgnition, Forms.Configuration.Frequency.IFastIgnitionTuning, Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyBasic, Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, Forms.Configuration.Frequency.IIgnitionMode, Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, Forms.Configuration.Frequency.IFrequencyStep, Forms.Configuration.Frequency.IFrequencyStepGain, Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo, Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, Forms.SmithChart.ISmithChart, Forms.Logging.ILogging, Forms.Monitor.IMonitor, Forms.Statistics.IStatisticsDisplay, Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow, Forms.FastDAQ.IFastDAQ, Forms.Technical.PIN.IPINEdit, Forms.Technical.ControlLoop.ILoopOperation, Forms.Technical.ControlLoop.IDACSlider, Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, Forms.Technical.SPIBusADCData.IMainBoostADC, Forms.Technical.SPIBusADCData.IBuckADC, Forms.Technical.SPIBusADCData.IBuckADC25, Forms.Technical.Measurement.IMeasurementData, Forms.Technical.Measurement.IMeasurementCorrectionFactors, Forms.Technical.UserCard.IUserCardBase, Forms.Technical.UserCard.IInputLatchData, Forms.Technical.UserCard.IOutputLatchData, Forms.Technical.UserCard.IUserCardSetpointInput, Forms.Technical.UserCard.IUserCardDCBiasInput, Forms.Technical.UserCard.IForwardPowerDAC, Forms.Technical.UserCard.IReflectedPowerDAC, Forms.Technical.UserCard.IDeliveredPowerDAC, Forms.Technical.Thermistor.IColdplateWaterThermistor, Forms.Technical.Thermistor.IBoostThermistor, Forms.Technical.Thermistor.IBuckThermistor, Forms.Technical.DMA.IRegisterEditor, Forms.Technical.DMA.IDCSectionFPGA, Forms.Technical.MaskedFaults.IMaskedFaultsNV, Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, Forms.Technical.Fan.IFanOperation4, Forms.Technical.Fan.IFanSpeed4SingleCommand, Forms.Technical.Fan.IFanAirFlow, Forms.Technical.LEDPanel.ILEDPanel, Forms.Technical.DCSection.IACLine3Phase, Forms.Technical.DCSection.IDCVoltageCurrent, Forms.Technical.DCSection.IBuckLEM, Forms.Technical.CEX.IPhaseOffsetCalibration, Forms.Technical.CEX.IOutputAmplitudeScaleFactor, Forms.Technical.CEX.IOutputPhaseCalibrationValue, Forms.Technical.DCFaultLog.IDCFaultLog, Forms.EEPROM.IEEPROMDigitalSignature, Forms.EEPROM.IEEPROM, Forms.TuningLog.ITuningLogDualPulsing, Forms.TuningLog.ITuningLog, Forms.SweepLog.ISweepLog, Forms.ResetStatistics.IResetStatistics, Forms.DataLogging.IDataLogging, Forms.DataLogging.IInternalLogging, Forms.DataLogging.ILoggingEvent, Forms.DataLogging.ICommunicationLogging, Forms.AutoRun.IAutoRunDualPulsing, Forms.AutoRun.IAutoRun, Forms.EasyButton.IEasyButton {
        // Asks the user to confirm in a modal Yes/No box before sending. Any answer other than Yes
        // returns 0 without touching the bus, which is the same value a successful send returns,
        // so a caller cannot tell a declined reset from a completed one by the result alone.
        public virtual int Reset() {
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes) { return 0; }

            // Command 0x42 carries the single fixed data byte 0xAA. OnResetting is raised only
            // when Execute returns 0, so listeners hear nothing after a failed send.
            AEBusCmdData aeData = new AEBusCmdData((byte)0x42);
            aeData.WriteByte(0xAA);
            int result = Comm.Execute(aeData, true);
            if (result == 0)
            {
                OnResetting();
            }
            return result;
        }

        // Delegates to UnlockAdvanced with 0x04 and raises OnUnlocked only on a 0 result. Any
        // nonzero code is passed straight back to the caller without raising the event.
        public override int Unlock()
        {
            int result = UnlockAdvanced(0x04);
            if (result == 0)
            {
                OnUnlocked();
            }
            return result;
        }

        // The payload is the constant 0x01 followed by address, rate and serialInterface in that
        // order. The fields carry no tags, so their order is the only thing that separates them.
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x45);
            aeData.WriteByte(0x01);
            aeData.WriteByte(address);
            aeData.WriteByte(rate);
            aeData.WriteByte(serialInterface);
            return Comm.Execute(aeData, true);
        }

        // Sends seven one-byte fields, smallest unit first: seconds, minutes, hours, day of week,
        // day, month, year. Each RTC field goes through WriteByte, so each must fit in a single
        // byte.
        public virtual int SetTime(Forms.Configuration.RTC.RTC Time)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x46);
            aeData.WriteByte(Time.Seconds);
            aeData.WriteByte(Time.Minutes);
            aeData.WriteByte(Time.Hours);
            aeData.WriteByte(Time.DayOfWeek);
            aeData.WriteByte(Time.Day);
            aeData.WriteByte(Time.Month);
            aeData.WriteByte(Time.Year);
            return Comm.Execute(aeData, true);
        }

        // Command 0x47 is shared by every network setter in this file. The first data byte selects
        // the parameter (0x00 here) and the raw array follows. The array length is not checked, so
        // a four-element array yields a selector plus four bytes, and a longer or shorter array is
        // sent as given.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0x00);
            aeData.WriteByteArray(address);
            return Comm.Execute(aeData, true);
        }

        // Same frame as SetIPAddress with selector 0x01. Only that byte distinguishes the gateway
        // from the other address setters.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0x01);
            aeData.WriteByteArray(address);
            return Comm.Execute(aeData, true);
        }

        // Same frame as SetIPAddress with selector 0x02.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0x02);
            aeData.WriteByteArray(address);
            return Comm.Execute(aeData, true);
        }

        // Selector 0x05 is followed by a WriteBool flag instead of an address array.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0x05);
            aeData.WriteBool(enabled);
            return Comm.Execute(aeData, true);
        }

        // Sends selector 0x38 followed by the fixed bytes 0x05, 0x01, 0x00. The method takes no
        // arguments, so every call sends the identical payload.
        public virtual int SetConfigMode()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0x38);
            aeData.WriteByte(0x05);
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x00);
            return Comm.Execute(aeData, true);
        }

        // Selector 0xC8 is followed by the name as WriteString emits it. Unlike SetPINNumber, no
        // zero padding follows, so the payload length tracks the string.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0xC8);
            aeData.WriteString(name);
            return Comm.Execute(aeData, true);
        }

        // Selector 0xCA with the same unchecked array handling as SetIPAddress.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0xCA);
            aeData.WriteByteArray(address);
            return Comm.Execute(aeData, true);
        }

        // Selector 0xCB followed by config as a 16-bit value.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x47);
            aeData.WriteByte(0xCB);
            aeData.WriteUShort(config);
            return Comm.Execute(aeData, true);
        }

        // Command 0x50 takes device and channel as one byte each, then a 16-bit value.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x50);
            aeData.WriteByte(device);
            aeData.WriteByte(channel);
            aeData.WriteUShort(value);
            return Comm.Execute(aeData, true);
        }

        // The masked flag is written before the fault code, the reverse of the parameter order.
        // Keep this write order when editing, since the fields are positional.
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x52);
            aeData.WriteBool(masked);
            aeData.WriteUShort(code);
            return Comm.Execute(aeData, true);
        }

        // Command 0x53 picks the latch with its first byte: 0x00 here and 0x01 in
        // SetLEDPanelOutputLatchState. The second byte is the raw latch value.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x53);
            aeData.WriteByte(0x00);
            aeData.WriteByte(data);
            return Comm.Execute(aeData, true);
        }

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x53);
            aeData.WriteByte(0x01);
            aeData.WriteByte(data);
            return Comm.Execute(aeData, true);
        }

        // Command 0x57 is multiplexed: the SubCommand picks the routine, and the payload shape
        // depends on it. SubCommand 0x01 carries only a zero 16-bit word.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x01;
            aeData.WriteUShort(0x0000);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x02 sends these fields in order: a zero word, a zero 32-bit field, the
        // 32-bit address, the 16-bit offset, another zero word, then value. Because value is a
        // ushort passed to WriteUInt, it is widened to 32 bits with zero upper bits, so 0x1234
        // goes out as 0x00001234.
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x02;
            aeData.WriteUShort(0x0000);
            aeData.WriteUInt(0x00000000);
            aeData.WriteUInt(address);
            aeData.WriteUShort(offset);
            aeData.WriteUShort(0x0000);
            aeData.WriteUInt(value);
            return Comm.Execute(aeData, true);
        }

        // SubCommands 0x05 to 0x08 and 0x0A share this layout: destination as 16 bits, then signed
        // 16-bit gain and offset. Only the SubCommand differs between these five setters, so it
        // alone decides which input or output the pair applies to.
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x05;
            aeData.WriteUShort(destination);
            aeData.WriteShort(gain);
            aeData.WriteShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x06, with the same layout as the setpoint-input setter above.
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x06;
            aeData.WriteUShort(destination);
            aeData.WriteShort(gain);
            aeData.WriteShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x07, with the same destination, gain and offset layout.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x07;
            aeData.WriteUShort(destination);
            aeData.WriteShort(gain);
            aeData.WriteShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x08, with the same destination, gain and offset layout.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x08;
            aeData.WriteUShort(destination);
            aeData.WriteShort(gain);
            aeData.WriteShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x0A; 0x09 is not used by any setter in this file.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x0A;
            aeData.WriteUShort(destination);
            aeData.WriteShort(gain);
            aeData.WriteShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x0B serves three actions with one shape: a 16-bit action word (0x0001 here),
        // then mode, then a zero word.
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x0B;
            aeData.WriteUShort(0x0001);
            aeData.WriteUShort(mode);
            aeData.WriteUShort(0x0000);
            return Comm.Execute(aeData, true);
        }

        // Identical to SetTuningLogMode except that the action word is 0x0002.
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x0B;
            aeData.WriteUShort(0x0002);
            aeData.WriteUShort(mode);
            aeData.WriteUShort(0x0000);
            return Comm.Execute(aeData, true);
        }

        // Action word 0x0003 is followed by a zero 32-bit field in place of the mode word and zero
        // word that the other two actions send.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x0B;
            aeData.WriteUShort(0x0003);
            aeData.WriteUInt(0x00000000);
            return Comm.Execute(aeData, true);
        }

        // The on/off word is inverted: enabled sends 0x0000 and disabled sends 0x0001. This is the
        // opposite of the 1-for-true encoding used by the logging, interface and sweep-log setters
        // below, so keep the mapping when reworking the bool handling.
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x0E;
            aeData.WriteUShort(fanSelection);
            if (enabled) { aeData.WriteUShort(0x0000); }
            else { aeData.WriteUShort(0x0001); }
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x15 drives both logs with a two-byte header. The first byte picks the log
        // (0x00 in the internal-log methods, 0x01 in the communication-log methods), and the
        // second picks the action: 0x00 enable, 0x01 reset, 0x02 restore defaults, 0x03 memory
        // mode, 0x04 buffer mode, 0x05 status mask. A 32-bit value follows, here 1 for enabled and
        // 0 for disabled.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x00);
            if (enabled) { aeData.WriteUInt(0x00000001); }
            else { aeData.WriteUInt(0x00000000); }
            return Comm.Execute(aeData, true);
        }

        // Same frame as SetInternalLoggingEnabled with log byte 0x01.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x00);
            if (enabled) { aeData.WriteUInt(0x00000001); }
            else { aeData.WriteUInt(0x00000000); }
            return Comm.Execute(aeData, true);
        }

        // Action 0x01 with value 0. ResetInternalLogDataNVSRAM sends the same header with value 1,
        // so the value alone separates the two.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x01);
            aeData.WriteUInt(0x00000000);
            return Comm.Execute(aeData, true);
        }

        // Communication-log counterpart of ResetInternalLogDataRAM: log byte 0x01, action 0x01,
        // value 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x01);
            aeData.WriteUInt(0x00000000);
            return Comm.Execute(aeData, true);
        }

        // Same header as ResetInternalLogDataRAM, but with value 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x01);
            aeData.WriteUInt(0x00000001);
            return Comm.Execute(aeData, true);
        }

        // Log byte 0x01, action 0x01, value 1.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x01);
            aeData.WriteUInt(0x00000001);
            return Comm.Execute(aeData, true);
        }

        // Action 0x02 with a fixed value of 1; the method takes no arguments, so each call is
        // identical.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x02);
            aeData.WriteUInt(0x00000001);
            return Comm.Execute(aeData, true);
        }

        // Communication-log counterpart: log byte 0x01, action 0x02, value 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x02);
            aeData.WriteUInt(0x00000001);
            return Comm.Execute(aeData, true);
        }

        // Action 0x03 passes mode through unchanged as 32 bits. No range check is made here, so
        // any uint the caller gives is sent.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x03);
            aeData.WriteUInt(mode);
            return Comm.Execute(aeData, true);
        }

        // Log byte 0x01 with action 0x03; mode is sent unchecked.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x03);
            aeData.WriteUInt(mode);
            return Comm.Execute(aeData, true);
        }

        // Action 0x04; mode is sent unchecked as 32 bits.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x04);
            aeData.WriteUInt(mode);
            return Comm.Execute(aeData, true);
        }

        // Log byte 0x01 with action 0x04.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x01);
            aeData.WriteByte(0x04);
            aeData.WriteUInt(mode);
            return Comm.Execute(aeData, true);
        }

        // Action 0x05 for the internal log, with mask sent unaltered as a 32-bit value.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x15;
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x05);
            aeData.WriteUInt(mask);
            return Comm.Execute(aeData, true);
        }

        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // Command data longer than 16 bytes returns -1 before any frame is built, so nothing
            // is sent. A null array throws here at the Length access.
            if (commandData.Length > 16) { return -1; }

            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            // SubCommand 0x16 writes the fields in parameter order. commandData is preceded by its
            // own length byte and is not padded, so three bytes of command data give a length byte
            // of 3 followed by exactly those 3 bytes.
            aeData.SubCommand = 0x16;
            aeData.WriteByte(eventNumber);
            aeData.WriteBool(enabled);
            aeData.WriteByte(polarity);
            aeData.WriteByte(listControl);
            aeData.WriteByte(timeBase);
            aeData.WriteByte(preTriggerEvents);
            aeData.WriteByte(postTriggerEvents);
            aeData.WriteByte(rfLoggingMode);
            aeData.WriteByte(commandNumber);
            aeData.WriteByte((byte)commandData.Length);
            aeData.WriteByteArray(commandData);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x17 takes a selector byte (0x01, 0x02 or 0x04 across the three interface
        // setters) and then 0x01 or 0x00. Each call names a single interface, so changing two
        // interfaces takes two calls.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x17;
            aeData.WriteByte(0x01);
            if (enabled) { aeData.WriteByte(0x01); }
            else { aeData.WriteByte(0x00); }
            return Comm.Execute(aeData, true);
        }

        // Selector 0x02 with the same 0x01/0x00 flag byte.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x17;
            aeData.WriteByte(0x02);
            if (enabled) { aeData.WriteByte(0x01); }
            else { aeData.WriteByte(0x00); }
            return Comm.Execute(aeData, true);
        }

        // Selector 0x04 with the same 0x01/0x00 flag byte.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x17;
            aeData.WriteByte(0x04);
            if (enabled) { aeData.WriteByte(0x01); }
            else { aeData.WriteByte(0x00); }
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x1B uses a 16-bit selector (0x0000 to 0x0003 across the four sweep-log
        // methods) and a 32-bit value. Here the value is 1 to freeze and 0 to release.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x1B;
            aeData.WriteUShort(0x0000);
            if (freeze) { aeData.WriteUInt(0x00000001); }
            else { aeData.WriteUInt(0x00000000); }
            return Comm.Execute(aeData, true);
        }

        // Selector 0x0001, with value 1 or 0 for the flag.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x1B;
            aeData.WriteUShort(0x0001);
            if (enabled) { aeData.WriteUInt(0x00000001); }
            else { aeData.WriteUInt(0x00000000); }
            return Comm.Execute(aeData, true);
        }

        // Selector 0x0002 with a zero value. The value field is still sent, so the frame keeps the
        // same selector-plus-value shape as the other sweep-log commands.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x1B;
            aeData.WriteUShort(0x0002);
            aeData.WriteUInt(0x00000000);
            return Comm.Execute(aeData, true);
        }

        // Selector 0x0003, with value 1 or 0 for the flag.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x1B;
            aeData.WriteUShort(0x0003);
            if (enabled) { aeData.WriteUInt(0x00000001); }
            else { aeData.WriteUInt(0x00000000); }
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x1D sends destination, a zero word, then offset.
        // SetCEXOutputPhaseCalibrationValue uses the same three-field shape under 0x33, while the
        // amplitude scale factor under 0x32 has no zero word between its two fields.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x1D;
            aeData.WriteUShort(destination);
            aeData.WriteUShort(0x0000);
            aeData.WriteUShort(offset);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x27 sends three 16-bit fields in order: fpgaSelection, offset, value.
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x27;
            aeData.WriteUShort(fpgaSelection);
            aeData.WriteUShort(offset);
            aeData.WriteUShort(value);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x30 carries only a zero word. ClearDCLatchedFaultLog has the same shape
        // under 0x45.
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x30;
            aeData.WriteUShort(0x0000);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x32 sends destination and scaleFactor back to back, with no padding word.
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x32;
            aeData.WriteUShort(destination);
            aeData.WriteUShort(scaleFactor);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x33 sends destination, a zero word, then value, matching the 0x1D
        // phase-offset layout.
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x33;
            aeData.WriteUShort(destination);
            aeData.WriteUShort(0x0000);
            aeData.WriteUShort(value);
            return Comm.Execute(aeData, true);
        }

        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0x45;
            aeData.WriteUShort(0x0000);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0xF9 with mode as its only field.
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x57);
            aeData.SubCommand = 0xF9;
            aeData.WriteUShort(mode);
            return Comm.Execute(aeData, true);
        }

        // Builds a fixed-size block write. It sends address, a length byte, the data, and zero
        // bytes so the data area always fills 248 positions, then moduleID, blockOffset, the
        // writeCalibrated flag and the fixed bytes 0x03 and 0x00. Arrays over 248 bytes return -1
        // and nothing is sent, and a null array throws at the Length check. For example, 100 data
        // bytes give a length byte of 100 and 148 filler bytes.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248) { return -1; }

            AEBusCmdData aeData = new AEBusCmdData((byte)0x5A);
            aeData.WriteByte(address);
            aeData.WriteByte((byte)data.Length);
            aeData.WriteByteArray(data);
            aeData.WriteZeroFiller(248 - data.Length);
            aeData.WriteByte(moduleID);
            aeData.WriteByte(blockOffset);
            aeData.WriteBool(writeCalibrated);
            aeData.WriteByte(0x03);
            aeData.WriteByte(0x00);
            int result = Comm.Execute(aeData, true);
            return result;
        }

        // Performs the same block write, then fetches a key, reads the block back, signs it and
        // writes the signature. It stops at the first nonzero result and returns it, so a failure
        // after the first send leaves the new data on the device without a fresh signature.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248) { return -1; }

            AEBusCmdData aeData = new AEBusCmdData((byte)0x5A);
            aeData.WriteByte(address);
            aeData.WriteByte((byte)data.Length);
            aeData.WriteByteArray(data);
            aeData.WriteZeroFiller(248 - data.Length);
            aeData.WriteByte(moduleID);
            aeData.WriteByte(blockOffset);
            aeData.WriteBool(writeCalibrated);
            aeData.WriteByte(0x03);
            aeData.WriteByte(0x00);
            int result = Comm.Execute(aeData, true);
            if (result != 0) { return result; }

            // Command 0xCC with 0x03 is sent next. The first six bytes of its reply are copied
            // into key before aeData is reassigned, because after reassignment the reply is no
            // longer reachable.
            aeData = new AEBusCmdData((byte)0xCC);
            aeData.WriteByte(0x03);
            result = Comm.Execute(aeData, true);
            if (result != 0) { return result; }

            byte[] key = new byte[6];
            Array.Copy(aeData.ReceivedData, key, 6);
            // Command 0xBE with moduleID, blockOffset and 0x03 reads a buffer back. SignTab is
            // then given that buffer, the signature address, the key and the value 4, and any
            // nonzero return from it aborts the sequence.
            aeData = new AEBusCmdData((byte)0xBE);
            aeData.WriteByte(moduleID);
            aeData.WriteByte(blockOffset);
            aeData.WriteByte(0x03);
            result = Comm.Execute(aeData, true);
            if (result != 0) { return result; }
            result = AEUtility.SignTab(aeData.ReceivedData, digitalSignatureAddr, key, 4);
            if (result != 0) { return result; }
            // The 16 bytes starting at digitalSignatureAddr are taken from the same ReceivedData
            // buffer that SignTab was given, so this step relies on SignTab having placed the
            // signature there.
            byte[] signature = new byte[16];
            Array.Copy(aeData.ReceivedData, digitalSignatureAddr, signature, 0, 16);
            // Writes the 16 bytes back at digitalSignatureAddr in the same padded 0x5A layout.
            // That means a length byte of 0x10 and 232 filler bytes, with 0x00 in the position
            // where the first write put writeCalibrated.
            aeData = new AEBusCmdData((byte)0x5A);
            aeData.WriteByte(digitalSignatureAddr);
            aeData.WriteByte(0x10);
            aeData.WriteByteArray(signature);
            aeData.WriteZeroFiller(248 - signature.Length);
            aeData.WriteByte(moduleID);
            aeData.WriteByte(blockOffset);
            aeData.WriteByte(0x00);
            aeData.WriteByte(0x03);
            aeData.WriteByte(0x00);
            result = Comm.Execute(aeData, true);
            return result;
        }

        // Command 0x5C with mode as a single byte.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x5C);
            aeData.WriteByte(mode);
            return Comm.Execute(aeData, true);
        }

        // Command 0x5D with freq as a 32-bit value and no range check.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x5D);
            aeData.WriteUInt(freq);
            return Comm.Execute(aeData, true);
        }

        // Command 0x60 with dutyCycle as a 16-bit value and no range check.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x60);
            aeData.WriteUShort(dutyCycle);
            return Comm.Execute(aeData, true);
        }

        // Command 0x62 sends destination and matrix, then eight signed 16-bit factors. The four
        // real terms come first in the order K11, K12, K21, K22, followed by the four reactive
        // terms in the same order.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x62);
            aeData.WriteByte(destination);
            aeData.WriteByte(matrix);
            aeData.WriteShort(realK11);
            aeData.WriteShort(realK12);
            aeData.WriteShort(realK21);
            aeData.WriteShort(realK22);
            aeData.WriteShort(reacK11);
            aeData.WriteShort(reacK12);
            aeData.WriteShort(reacK21);
            aeData.WriteShort(reacK22);
            return Comm.Execute(aeData, true);
        }

        // Pads the PIN with zero bytes to 32 positions, counted from PIN.Length, so a
        // four-character PIN gets 28 zero bytes. A null PIN fails with an exception no later than
        // the PIN.Length access.
        public override int SetPINNumber(string PIN)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x63);
            aeData.WriteString(PIN);
            aeData.WriteZeroFiller(32 - PIN.Length);
            return Comm.Execute(aeData, true);
        }

        // Command 0x76 uses SubCommand 0x01 for the minimum and 0x02 for the maximum. Each bound
        // is sent alone and unchecked, so nothing here stops a minimum above the maximum.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x76);
            aeData.SubCommand = 0x01;
            aeData.WriteUInt(min);
            return Comm.Execute(aeData, true);
        }

        // SubCommand 0x02 with max as a 32-bit value.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData aeData = new AEBusCmdData((byte)0x76);
            aeData.SubCommand = 0x02;
            aeData.WriteUInt(max);
            return Comm.Execute(aeData, true);
        }
    }
}
