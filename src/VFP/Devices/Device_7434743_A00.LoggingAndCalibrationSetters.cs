/*
 * Each public method builds one or more AEBusCmdData command packets, appends its arguments in a
 * fixed field order, sends them through Comm.Execute and returns the resulting int status. Most
 * methods use command 0x57 and pick an operation by SubCommand plus leading selector fields, so
 * methods that share a subcommand differ only in the constant words or bytes written first. A few
 * use their own command codes with no subcommand. The methods keep no state between calls, and
 * only the signing WriteEEPROM overload chains several commands, stopping at the first nonzero
 * status. Methods that take a byte array return -1 before anything is sent when it is too long.
 */
using System;

namespace VFP.Devices {
    partial class Device_7434743_A00 {
        /// <summary>
        /// Sends subcommand 0x07 with destination, then gain and offset written as signed shorts,
        /// so negative values are accepted. The two setters below keep this same three-field layout
        /// and vary only the subcommand.
        /// </summary>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x07;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Identical layout to the reflected-power setter, under subcommand 0x08.
        /// </summary>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same layout again under subcommand 0x0A. None of the three values is range-checked here.
        /// </summary>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x0A;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x0B frames start with a selector word. Selector 1 is used here, 2 by
        /// StartTuneLogging and 3 by StopTuneLogging. The mode word and a trailing zero word follow
        /// the selector.
        /// </summary>
        public virtual int SetTuningLogMode(ushort mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x0B;
            cmdData.WriteUShort(0x0001);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x0000);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same frame as SetTuningLogMode except the leading selector is 2.
        /// </summary>
        public virtual int StartTuneLogging(ushort mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x0B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0x0000);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector 3 takes no mode, and a single uint 0 is written in place of the mode and
        /// trailing zero words used by the other two 0x0B frames.
        /// </summary>
        public virtual int StopTuneLogging() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x0B;
            cmdData.WriteUShort(0x0003);
            cmdData.WriteUInt(0);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// The state word is reversed compared with the logging and sweep setters in this file:
        /// enabled true writes 0x0000 and false writes 0x0001. fanSelection is written as given,
        /// with no check.
        /// </summary>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x0E;
            cmdData.WriteUShort(fanSelection);
            if (enabled) {
                cmdData.WriteUShort(0x0000);
            } else {
                cmdData.WriteUShort(0x0001);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x15 frames are two selector bytes followed by a uint argument. The first
        /// byte is 0 in the Internal... methods and 1 in the Communication... methods. The second
        /// byte is 0 to enable, 1 to reset, 2 to restore defaults, 3 for memory mode, 4 for buffer
        /// mode and 5 for the status mask. Here the argument is 1 for enabled and 0 for disabled.
        /// </summary>
        public virtual int SetInternalLoggingEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);
            if (enabled) {
                cmdData.WriteUInt(1);
            } else {
                cmdData.WriteUInt(0);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same frame as SetInternalLoggingEnabled, with first selector byte 1.
        /// </summary>
        public virtual int SetCommunicationLoggingEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);
            if (enabled) {
                cmdData.WriteUInt(1);
            } else {
                cmdData.WriteUInt(0);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Reset action 1 with argument 0. The NVSRAM variants send the same selector bytes with
        /// argument 1, so the uint value alone tells the two reset targets apart.
        /// </summary>
        public virtual int ResetInternalLogDataRAM() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Communication-log counterpart of the RAM reset: selector bytes 1, 1 and argument 0.
        /// </summary>
        public virtual int ResetCommunicationLogDataRAM() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Differs from ResetInternalLogDataRAM only in the uint argument, which is 1 instead of 0.
        /// </summary>
        public virtual int ResetInternalLogDataNVSRAM() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x01);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector bytes 1, 1 with argument 1; this is the communication-log match for the NVSRAM
        /// reset above.
        /// </summary>
        public virtual int ResetCommunicationLogDataNVSRAM() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0x01);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Action byte 2 with a fixed argument of 1; no caller-supplied value is sent.
        /// </summary>
        public virtual int RestoreInternalLoggingDefaultConfiguration() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x01);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same as the internal restore, with first selector byte 1.
        /// </summary>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(0x01);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Action byte 3 forwards mode as a full uint, with no validation in this method.
        /// </summary>
        public virtual int SetInternalLoggingMemoryMode(uint mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Communication-log version of the memory mode setter, using selector bytes 1, 3.
        /// </summary>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Action byte 4 forwards mode unchecked, under the internal selector.
        /// </summary>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector bytes 1, 4 with the caller's mode.
        /// </summary>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Action byte 5 sends the whole 32-bit mask as the argument.
        /// </summary>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);
            cmdData.WriteUInt(mask);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData) {
            // commandData longer than 16 bytes returns -1 before any frame is built. A null array
            // throws NullReferenceException on this Length read.
            if (commandData.Length > 16) return -1;
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x16;
            // The nine single-byte fields go out in parameter order, with enabled encoded by
            // WriteBool.
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length byte comes just before the data. For a 3-byte commandData it is 3,
            // followed by those 3 bytes. The 16-byte limit means this cast cannot truncate.
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x17 takes a port selector byte and a state byte, which is 1 for enabled and
        /// 0 for disabled. The three methods use selectors 0x01, 0x02 and 0x04, one each.
        /// </summary>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x01);
            if (enabled) {
                cmdData.WriteByte(0x01);
            } else {
                cmdData.WriteByte(0x00);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector 0x02, with the same state encoding.
        /// </summary>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x02);
            if (enabled) {
                cmdData.WriteByte(0x01);
            } else {
                cmdData.WriteByte(0x00);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector 0x04, with the same state encoding.
        /// </summary>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x04);
            if (enabled) {
                cmdData.WriteByte(0x01);
            } else {
                cmdData.WriteByte(0x00);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x1B takes a 16-bit selector and then a uint argument. Selectors 0 to 3 are
        /// used by the freeze, single-shot, reset and frequency-change trigger methods in that
        /// order, and booleans are sent as 1 or 0.
        /// </summary>
        public virtual int SetSweepLogFreeze(bool freeze) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0000);
            if (freeze) {
                cmdData.WriteUInt(1);
            } else {
                cmdData.WriteUInt(0);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int SetSweepLogSingleShotMode(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0001);
            if (enabled) {
                cmdData.WriteUInt(1);
            } else {
                cmdData.WriteUInt(0);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Reset uses selector 2 and always sends argument 0.
        /// </summary>
        public virtual int ResetSweepLog() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUInt(0);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Selector 3, with the same 1/0 boolean argument.
        /// </summary>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0003);
            if (enabled) {
                cmdData.WriteUInt(1);
            } else {
                cmdData.WriteUInt(0);
            }
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x1D writes destination, then a zero word, then offset.
        /// SetCEXOutputPhaseCalibrationValue uses the same three-word shape under 0x33.
        /// </summary>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(offset);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Three words are written in the order fpgaSelection, offset, value, and none of them is
        /// bounds-checked.
        /// </summary>
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x27;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Only a single zero word follows subcommand 0x30.
        /// </summary>
        public virtual int ClearNonVolatileFaults() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x30;
            cmdData.WriteUShort(0x0000);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x31 writes a selector word first, 0 here and 1 in SetWarningState.
        /// latchState then goes before code, which is the reverse of the parameter order.
        /// </summary>
        public virtual int SetFaultState(ushort code, ushort latchState) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same frame as SetFaultState with selector word 1.
        /// </summary>
        public virtual int SetWarningState(ushort code, ushort latchState) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x31;
            cmdData.WriteUShort(0x0001);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x32 carries only destination and scaleFactor, with no zero word between
        /// them, unlike 0x1D and 0x33.
        /// </summary>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x32;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x33, laid out as destination, zero word, value.
        /// </summary>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(value);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Like ClearNonVolatileFaults, this sends a lone zero word, under its own subcommand 0x45.
        /// </summary>
        public virtual int ClearDCLatchedFaultLog() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(0x0000);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x4E writes a leading word and then a value. This method fixes the leading
        /// word at 0, while SetFastDAQDebugChannelVariable puts channel there. A call to that
        /// method with channel 0 and variableSelect 5 therefore produces the same frame as
        /// SetFastDAQDebugMode(5).
        /// </summary>
        public virtual int SetFastDAQDebugMode(ushort mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x4E;
            cmdData.WriteUShort(0x0000);
            cmdData.WriteUShort(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int SetFastDAQDebugChannelVariable(ushort channel, ushort variableSelect) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x4E;
            cmdData.WriteUShort(channel);
            cmdData.WriteUShort(variableSelect);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Subcommand 0x63 carries a text line ending in a newline. The six methods that use it
        /// differ only in that text.
        /// </summary>
        public virtual int SetMuxSelect() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("M0\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int ResetConfigAddressPointer() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("R\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int EraseConfig1() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("EC\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int EraseConfig2() {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("ED\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// The line is built from three WriteString calls: a one-letter prefix, hexString as given,
        /// and a newline. hexString is neither checked nor trimmed.
        /// </summary>
        public virtual int ProgramHexRecord(string hexString) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("P");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Same framing as ProgramHexRecord, with prefix V instead of P.
        /// </summary>
        public virtual int VerifyHexRecord(string hexString) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0x63;
            cmdData.WriteString("V");
            cmdData.WriteString(hexString);
            cmdData.WriteString("\n");
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// mode is the only field after subcommand 0xF9.
        /// </summary>
        public virtual int SetCalibrationMode(ushort mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x57);
            cmdData.SubCommand = 0xF9;
            cmdData.WriteUShort(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Command 0x5A has a fixed-size payload. It holds address, a length byte, the data padded
        /// with zeros to 248 bytes, then moduleID, blockOffset, writeCalibrated and the constant
        /// bytes 0x03 and 0x00. For 10 data bytes the filler is 238, so the data area is always 248
        /// bytes.
        /// </summary>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data) {
            // Longer data returns -1 without sending, and a null array throws on this Length read.
            // The limit also keeps the byte cast of the length exact and the filler count
            // non-negative.
            if (data.Length > 248) {
                return -1;
            }
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Performs the same write as the other overload and then signs the block. It sends 0xCC to
        /// obtain six bytes, reads the block back with 0xBE, runs AEUtility.SignTab, and writes the
        /// 16 bytes at digitalSignatureAddr back to the device. Each step returns its status at
        /// once if nonzero, so a failure after the first write leaves the data written but not
        /// signed.
        /// </summary>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data) {
            if (data.Length > 248) {
                return -1;
            }
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5A);
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);
            int status = Comm.Execute(cmdData, true);
            if (status != 0) {
                return status;
            }
            // Command 0xCC is sent with the single byte 0x03, the same constant used in the write
            // frames.
            cmdData = new AECommLibrary.AEBusCmdData(0xCC);
            cmdData.WriteByte(0x03);
            status = Comm.Execute(cmdData, true);
            if (status != 0) {
                return status;
            }
            // The reply's first six bytes are copied out because cmdData is reassigned to a new
            // packet next. Array.Copy throws if fewer than six bytes came back.
            byte[] readData = new byte[6];
            Array.Copy(cmdData.ReceivedData, readData, 6);
            // Reads the block back, addressed by the same moduleID and blockOffset and the 0x03
            // byte used in the write frame.
            cmdData = new AECommLibrary.AEBusCmdData(0xBE);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(0x03);
            status = Comm.Execute(cmdData, true);
            if (status != 0) {
                return status;
            }
            // SignTab is given the read-back buffer, digitalSignatureAddr, the six saved bytes and
            // the constant 4. A nonzero result stops the method before anything more is written.
            status = VFP.Lib.AEUtility.SignTab(cmdData.ReceivedData, digitalSignatureAddr, readData, 4);
            if (status != 0) {
                return status;
            }
            // The 16 bytes at digitalSignatureAddr in the read-back buffer become the signature.
            // Array.Copy throws ArgumentException if that buffer ends fewer than 16 bytes past the
            // address.
            byte[] signature = new byte[16];
            Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, signature, 0, 16);
            // The second 0x5A write has the same frame shape as the first. The 16 signature bytes
            // plus 232 zero filler make up the 248-byte data area, and the writeCalibrated slot is
            // sent as a plain 0 byte.
            cmdData = new AECommLibrary.AEBusCmdData(0x5A);
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(signature);
            cmdData.WriteZeroFiller(232);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(0);
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);
            status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Command 0x5C, with mode as a single byte and no subcommand.
        /// </summary>
        public virtual int SetLoopControlMode(byte mode) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5C);
            cmdData.WriteByte(mode);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Command 0x5D with the uint alone. SetPulseFrequencyTenths sends the same command with a
        /// leading byte 1, so the two frames differ in their first byte and their length.
        /// </summary>
        public virtual int SetPulseFrequency(uint freq) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5D);
            cmdData.WriteUInt(freq);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int SetPulseFrequencyTenths(uint frequency) {
			AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x5D);
            cmdData.WriteByte(1);
            cmdData.WriteUInt(frequency);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Command 0x60 follows the same pattern: the plain setter sends the ushort alone and the
        /// Tenths variant puts byte 1 in front of it.
        /// </summary>
        public virtual int SetPulseDutyCycle(ushort dutyCycle) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x60);
            cmdData.WriteUShort(dutyCycle);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        public virtual int SetPulseDutyCycleTenths(ushort dutyCycle) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x60);
            cmdData.WriteByte(1);
            cmdData.WriteUShort(dutyCycle);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Command 0x62 writes the two selector bytes and then eight signed shorts. The four realK
        /// values come first and the four reacK values follow, each group in 11, 12, 21, 22 order.
        /// </summary>
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x62);
            cmdData.WriteByte(destination);
            cmdData.WriteByte(matrix);
            cmdData.WriteShort(realK11);
            cmdData.WriteShort(realK12);
            cmdData.WriteShort(realK21);
            cmdData.WriteShort(realK22);
            cmdData.WriteShort(reacK11);
            cmdData.WriteShort(reacK12);
            cmdData.WriteShort(reacK21);
            cmdData.WriteShort(reacK22);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
        /// <summary>
        /// Overrides a base-class method. The PIN goes out under command 0x63 followed by zero
        /// filler of 32 minus its length, so a 4-character PIN gets 28 filler.
        /// </summary>
        public override int SetPINNumber(string PIN) {
            AECommLibrary.AEBusCmdData cmdData = new AECommLibrary.AEBusCmdData(0x63);
            cmdData.WriteString(PIN);
            cmdData.WriteZeroFiller(32 - PIN.Length);
            int status = Comm.Execute(cmdData, true);
            return status;
        }
    }
}
