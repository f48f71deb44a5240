/*
 * Builds and sends this device's test, logging, calibration, EEPROM and configuration bus
 * commands, and decodes a set of readbacks. Most methods follow one path: create an AEBusCmdData
 * for a bus command, optionally set a subcommand, append fields in the exact order the device
 * expects, and pass it to Comm.Execute, whose integer result is returned (the readers treat zero
 * as success). Read methods then decode ReceivedData with BitConverter at fixed offsets. Many
 * AE_ADDRESSED_TEST_COMMAND methods share one subcommand and use a leading selector byte or word
 * to choose the action. The signed EEPROM write chains several exchanges that must run in order.
 */
using System;
using System.Linq;
using System.Text;
using VFP;
using VFP.Lib;
using VFP.Tools;
using VFP.Devices;
using AECommLibrary;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;

namespace VFP.Devices
{
    partial class Device_7432011_B00 : AEDevice,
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
        // Sends three 16-bit words under the reflected-power gain/offset test subcommand:
        // destination, then signed gain, then signed offset, for 6 payload bytes. The
        // delivered-power and DC bias input methods below use the same layout and differ only in
        // subcommand.
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_USER_CARD_REFLECTED_POWER_GAIN_OFFSET;
            // Field order is the wire layout; swapping these writes would send gain where the
            // device reads destination.
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }
        // Same three-word layout as SetUserCardReflectedPowerGainOffset, sent under the
        // delivered-power subcommand.
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_USER_CARD_DELIVERED_POWER_GAIN_OFFSET;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }
        // Same three-word layout again, under the DC bias input subcommand; gain and offset are
        // signed, so negative corrections go out in two's complement.
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_USER_CARD_DC_BIAS_INPUT_GAIN_OFFSET;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData, true);
        }
        // The three tuning-log methods all use TUNING_LOG_MODE and pick the action with the first
        // word: 1 sets the mode, 2 starts capture, 3 stops it.
        public virtual int SetTuningLogMode(ushort mode)
        {
            // Subcommand 1 - Set Tuning Log mode
            // Send Data Word 16 bit Sub Command
            //      0x00   0x01 
            // Data Word Argument 1
            //      mode
            // Data Word Argument 2
            //      Empty . Placeholder for future command configuration
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.TUNING_LOG_MODE;
            // Action word 1 selects set mode; StartTuneLogging sends the same frame with 2 here.
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(mode);
            // Zero keeps the frame at three words (6 bytes) even though the second argument
            // carries nothing.
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        // Differs from SetTuningLogMode only in the action word, so the mode value travels again
        // with the start request instead of being taken from an earlier call by this code.
        public virtual int StartTuneLogging(ushort mode)
        {
            // Subcommand 2 - Start Tuning Log data capture
            // Send Data Word 16 bit Sub Command
            //      0x00   0x02 
            // Data Word Argument 1
            //      mode
            // Data Word Argument 2
            //      Empty . Placeholder for future command configuration
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.TUNING_LOG_MODE;
            // Action word 2 selects start capture.
            cmdData.WriteUShort(2);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        // Sends action 3 with no caller argument; the trailing zero only fills the frame.
        public virtual int StopTuneLogging()
        {
            // Subcommand 3 - Stop Tuning log capture
            // Send Data Word 16 bit Sub Command
            //      0x00   0x03 
            // DataWord Argument 
            //      Empty
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.TUNING_LOG_MODE;
            cmdData.WriteUShort(3);
            // One 4-byte zero replaces the mode and spare words used by the other actions, so the
            // payload is still 2 + 4 = 6 bytes, the same length as the set and start frames.
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Every LOG_BUFFER_CTRL method sends the same frame: a log selector byte (0 internal, 1
        // communication), an action byte, then a 32-bit argument whose meaning depends on the
        // action.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x00);							/* Set Logging Control */
            // The flag becomes a 32-bit 1 or 0 rather than a WriteBool field, so the argument
            // keeps the fixed 4-byte width the frame uses.
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Mirror of SetInternalLoggingEnabled with the log selector set to 1; the action byte and
        // 4-byte flag are identical.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x00);							/* Set Logging Control */
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Action 1 with argument 0; ResetInternalLogDataNVSRAM sends the same selector and action
        // and differs only by argument 1, so the argument picks which store is cleared.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x01);							/* Reset Logging */
            // Argument 0 is what distinguishes this reset from the NVSRAM variant.
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Communication-log counterpart of ResetInternalLogDataRAM: selector 1, action 1, argument
        // 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x01);							/* Reset Logging */
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Same frame as ResetInternalLogDataRAM except that the 32-bit argument is 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x01);							/* Reset Logging */
            // Argument 1 here versus 0 in the RAM reset is the whole difference between the two
            // commands.
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }
        // Selector 1, action 1, argument 1: the communication-log version of the NVSRAM reset.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x01);							/* Reset Logging */
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }
        // Action 2 with a fixed argument of 1; callers pass nothing, so the argument cannot be
        // changed from here.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x02);							/* Restore Default Logging Configuration */
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }
        // Communication-log counterpart of RestoreInternalLoggingDefaultConfiguration, identical
        // apart from selector 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x02);							/* Restore Default Logging Configuration */
            cmdData.WriteUInt(1);
            return Comm.Execute(cmdData, true);
        }
        // Action 3 passes the caller's mode through unchanged as the 32-bit argument; no range
        // check is done here, so a value the device rejects only shows up in Execute's result.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x03);							/* Set Logging Memory Mode */
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Selector 1 version of SetInternalLoggingMemoryMode, with the same unchecked 32-bit mode.
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x03);							/* Set Logging Memory Mode */
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Action 4 carries the buffer mode as the 32-bit argument, again unvalidated on this side.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x04);							/* Set Logging Memory Buffer Mode */
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Selector 1 version of SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x01);							/* Select Communication Logging */
            cmdData.WriteByte(0x04);							/* Set Logging Memory Buffer Mode */
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData, true);
        }
        // Action 5 sends the mask as given; in this code only the internal-log selector has a mask
        // method.
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_BUFFER_CTRL;
            cmdData.WriteByte(0x00);							/* Select Internal Logging */
            cmdData.WriteByte(0x05);							/* Set Process Status Mask */
            cmdData.WriteUInt(mask);
            return Comm.Execute(cmdData, true);
        }

        // Defines one logging event under LOG_EVENT_DEF. Nine fixed fields are written in
        // parameter order, followed by a length byte and the variable command bytes; unlike the
        // EEPROM writes there is no zero padding, so the frame length grows with commandData.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase,
                                           byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // Caps the command bytes at 16 and returns -1 without touching the bus; a null
            // commandData throws here on Length instead.
            if (commandData.Length > 16)
            {
                return -1;       // invalid data buffer length
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.LOG_EVENT_DEF;
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length prefix lets the device find the end of the variable part; with the
            // 16-byte cap it always fits in one byte, e.g. 5 command bytes send 0x05 and then
            // those 5 bytes.
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);
            return Comm.Execute(cmdData, true);
        }

        // COMM_INTERFACE_CTRL frames are two bytes: a port selector (0x01, 0x02 or 0x04 in the
        // three methods here) and an enable byte of 1 or 0.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.COMM_INTERFACE_CTRL;
            cmdData.WriteByte(0x01);							/* Select ColdFire Host Port */
            // The bool is written as an explicit 1 or 0 byte rather than through WriteBool.
            if (enabled)
            {
                cmdData.WriteByte(0x1);
            }
            else
            {
                cmdData.WriteByte(0x0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Same two-byte frame with port selector 0x02.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.COMM_INTERFACE_CTRL;
            cmdData.WriteByte(0x02);							/* Select ColdFire Flash Port */
            if (enabled)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }
            return Comm.Execute(cmdData, true);
        }
        // Same two-byte frame with port selector 0x04; the selector values 1, 2 and 4 are distinct
        // single bits.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.COMM_INTERFACE_CTRL;
            cmdData.WriteByte(0x04);							/* Select Ethernet Port */
            if (enabled)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }
            return Comm.Execute(cmdData, true);
        }
        // Sends the caller's 16-bit value under RF_DRIVE_STATUS_OVERRIDE as the only payload; no
        // masking or range check is applied.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.RF_DRIVE_STATUS_OVERRIDE;
            cmdData.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmdData, true);
        }

        #region ISweepLog
        // The sweep-log methods all use SWEEP_LOG with a 16-bit action word (0 freeze, 1 single
        // shot, 2 clear, 3 frequency-change trigger) followed by a 32-bit argument, 6 bytes in
        // total.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // Set Sweep Log "Freeze" Mode
            // Send Data Word 16 bit Sub Command
            //      0x00 0x00 
            // Data Word Argument Boolean for True or False
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SWEEP_LOG;
            cmdData.WriteUShort(0);
            // The flag is widened to a 32-bit 1 or 0 so every sweep-log frame has the same 4-byte
            // argument.
            if (freeze)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Action 1, with the same 32-bit 1-or-0 argument as the freeze command.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            // Set Sweep Log "Single Shot" Mode
            // Send Data Word 16 bit Sub Command
            //      0x00 0x01 
            // Data Word Argument Boolean for True or False
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SWEEP_LOG;
            cmdData.WriteUShort(1);
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        // Action 2 carries no value, but a 4-byte zero is still sent so the frame length matches
        // the other sweep-log actions.
        public virtual int ResetSweepLog()
        {
            // Set Sweep Clear Log
            // Send Data Word 16 bit Sub Command
            //      0x00 0x02 
            // DataWord Argument Blank (4 bytes) 
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SWEEP_LOG;
            cmdData.WriteUShort(2);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData, true);
        }
        // Action 3, with the flag encoded the same way as the other sweep-log toggles.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            // Set Sweep Log "Frequency Change Trigger"
            // Send Data Word 16 bit Sub Command
            //      0x00 0x03 
            // Data Word Argument Boolean for True or False
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SWEEP_LOG;
            cmdData.WriteUShort(3);
            if (enabled)
            {
                cmdData.WriteUInt(1);
            }
            else
            {
                cmdData.WriteUInt(0);
            }
            return Comm.Execute(cmdData, true);
        }
        #endregion ISweepLog

        // Sends destination, a zero word, then the offset: three 16-bit words. The zero sits
        // between the two caller values, so the offset is the third word, not the second.
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_CEX_PHASE_OFFSET;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(offset);
            return Comm.Execute(cmdData, true);
        }

        // Three unsigned words under SET_RF_BIAS_DAC_CAL_VALUES: destination, minimum, maximum;
        // the method does not check that the minimum is below the maximum.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_RF_BIAS_DAC_CAL_VALUES;
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(cmdData, true);
        }

        // Destination, thermistor selector and a signed correction, each 16 bits; a negative
        // correction goes out in two's complement.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_THERMISTOR_RESISTANCE_CORRECTION;
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(Thermistor);
            cmdData.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmdData, true);
        }

        // Scales the float by 2^16 / 2^8 = 256 and sends it as a signed 32-bit integer after the
        // destination word.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.SET_THERMISTOR_DELTA_TEMPERATURE;
            cmdData.WriteUShort(Destination);
            // Dividing by 256 and then multiplying by 65536 nets a factor of 256; for 1.5 this
            // gives 1.5 / 256 = 0.005859375, times 65536 = 384.
            ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature *= (float)Math.Pow(2, 16);
            // Convert.ToInt32 rounds to the nearest integer, sending halves to the even neighbour,
            // and throws OverflowException when the scaled value lies outside the Int32 range, so
            // inputs beyond about ±8.39 million (2^31 / 256) cannot be sent.
            cmdData.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmdData, true);
        }

        #region IDCVoltageOffsetCalibration

        // Converts the float to two fixed-point bytes, then sends destination, those two bytes and
        // a zero word.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            // Convert voltageOffset to a 16-bit representation using 2 bits of precision
            byte[] bytes;
            try
            {
                // Any exception thrown by the conversion is turned into -1 here, and nothing is
                // sent to the device.
                bytes = ByteTools.FixedPointToByteArray(voltageOffset, 16 - 2, 2);
            }
            catch
            {
                return -1;
            }

            // Data order for Test Command 34 (AEBusCommand 87): 
            // Destination (2), DC Voltage Offset (2), Extra Data (2)
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.DC_VOLTAGE_OFFSET_CALIBRATION;
            cmdData.WriteUShort(Destination);
            // Only the first two bytes of the conversion result are sent, written one at a time in
            // array order, so ByteTools decides the byte order on the wire.
            cmdData.WriteByte(bytes[0]);
            cmdData.WriteByte(bytes[1]);
            // The trailing zero word fills the frame's extra-data slot.
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        #endregion IDCVoltageOffsetCalibration

        #region IDCCurrentOffsetCalibration

        // Same conversion and frame as SetDCVoltageOffset, sent under the DC current offset
        // subcommand.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            // Convert currentOffset to a 16-bit representation using 2 bits of precision
            byte[] bytes;
            try
            {
                // A failure in the conversion returns -1 and skips the bus, as in the voltage
                // method.
                bytes = ByteTools.FixedPointToByteArray(currentOffset, 16 - 2, 2);
            }
            catch
            {
                return -1;
            }

            // Data order for Test Command 35 (AEBusCommand 87): 
            // Destination (2), DC Current Offset (2), Extra Data (2)
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ADDRESSED_TEST_COMMAND);
            cmdData.SubCommand = (ushort)TestSubCommand.DC_CURRENT_OFFSET_CALIBRATION;
            cmdData.WriteUShort(Destination);
            cmdData.WriteByte(bytes[0]);
            cmdData.WriteByte(bytes[1]);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData, true);
        }
        #endregion IDCCurrentOffsetCalibration

        #region IEEPROM
        // Plain EEPROM write without signing. Returns -1 for more than 248 data bytes or for a
        // moduleID with no entry in ModuleIDToI2CAddr, both before any bus traffic.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // The frame carries a fixed 248-byte data field, so longer data cannot be sent; a null
            // array throws on Length.
            if (data.Length > 248) 
                return -1;                  // invalid data length
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_EEPROM_WRITE);
            byte I2CAddress;
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out I2CAddress)) 
                return -1;                  // invalid moduleID
            // Layout: start address, data length, data, zero padding to 248, I2C address, block
            // offset, calibrated flag, active-EEPROM selector, then a trailing zero byte.
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            // Pads the data field so it always spans 248 bytes; e.g. 10 data bytes get 238 zero
            // bytes, and the length byte tells the device how many are real.
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(I2CAddress);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)AEActiveEEPROM.UseColdFireEEPROM);
            cmdData.WriteByte(0);
            int ret = Comm.Execute(cmdData, true);
            return ret;
        }
        // Accepts only a PIN of exactly 31 characters, otherwise returns -1, and writes it
        // uncalibrated to the PIN code location of the ColdFire control card's main block through
        // the unsigned WriteEEPROM.
        public override int SetPINNumber(string pin)
        {
            if (pin.Length != 31) 
                return -1;
            // Encoding.Default decides the byte count: 31 characters give 31 bytes when each
            // character encodes to one byte, but multi-byte characters give more, and the 248-byte
            // check in WriteEEPROM still accepts them.
            byte[] pinData = Encoding.Default.GetBytes(pin);
            return WriteEEPROM((byte)ModuleID.ColdFireControlCard, (byte)ColdFireControlCardBlockOffset.Main, (byte)MainBlockLocation.PINCode, false, pinData);
        }
        // Signed EEPROM write in four exchanges that must run in this order: write the data, read
        // the signing key, read the whole block back, then write a 16-byte signature computed over
        // it. The first non-zero result ends the sequence and is returned, so a failure after the
        // first step leaves the new data written without its signature updated.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr,
                                       byte[] data)
        {
            // Same length and module checks as the unsigned overload, both done before anything is
            // sent.
            if (data.Length > 248)
            {
                return -1;                 // invalid data length
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_EEPROM_WRITE);
            byte I2CAddress;
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out I2CAddress))
            {
                return -1;                  // invalid moduleID
            }
            // This first write uses the same frame layout as the unsigned WriteEEPROM.
            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(I2CAddress);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte((byte)AEActiveEEPROM.UseColdFireEEPROM);
            cmdData.WriteByte(0);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            // fetch key from module
            cmdData = new AEBusCmdData((byte)BusCommand.AE_SIGN_GET_CTRL);
            // The key request is sent only after the data write has succeeded.
            cmdData.WriteByte((byte)AESignCmdType.DigitalSignatureReadKey);
            ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            byte[] key = new byte[6];
            // Only the first 6 received bytes are used as the key; a shorter reply makes
            // Array.Copy throw.
            Array.Copy(cmdData.ReceivedData, key, 6);
            // read data just written to module
            cmdData = new AEBusCmdData((byte)BusCommand.AE_EEPROM_READ);
            // Reading the block back means the signature covers the whole block as the device now
            // holds it, not only the bytes passed in.
            cmdData.WriteByte(I2CAddress);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte((byte)AEActiveEEPROM.UseColdFireEEPROM);
            ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            // sign the tab data
            ret = AEUtility.SignTab(cmdData.ReceivedData, (int)digitalSignatureAddr, key, 4);
            // A non-zero result from SignTab stops here before any write; the signature is then
            // taken from the 16 bytes at digitalSignatureAddr in the same read-back buffer, so the
            // write below sends whatever SignTab left there.
            if (ret != 0) 
                return ret;
            byte[] signature = new byte[16];
            // Copying 16 bytes from digitalSignatureAddr needs the received buffer to hold at
            // least digitalSignatureAddr + 16 bytes, e.g. address 240 needs 256.
            Array.Copy(cmdData.ReceivedData, (int)digitalSignatureAddr, signature, 0, 16);
            // write signature back to EEPROM
            cmdData = new AEBusCmdData((byte)BusCommand.AE_EEPROM_WRITE);
            // The signature write reuses the EEPROM write layout with address
            // digitalSignatureAddr, length 16 and 232 bytes of zero padding (248 - 16).
            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(signature);
            cmdData.WriteZeroFiller(248 - 16);
            cmdData.WriteByte(I2CAddress);
            cmdData.WriteByte(blockOffset);
            // The calibrated flag is forced to 0 here, whatever writeCalibrated the caller passed
            // for the data write.
            cmdData.WriteByte(0);	// Write non-calibrated moduleID
            cmdData.WriteByte((byte)AEActiveEEPROM.UseColdFireEEPROM);
            cmdData.WriteByte(0);
            ret = Comm.Execute(cmdData, true);
            return ret;
        }
        #endregion IEEPROM

        #region IPowerOnOff

        // Sends the mode byte as the only payload of AE_ENABLE_SET; no range check is made on it
        // here.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_ENABLE_SET);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData, true);
        }

        #endregion IPowerOnOff

        #region IFrequencyBasic

        // Sends the frequency as one 32-bit value under AE_TUNING_FREQEUNCY_SET.
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_TUNING_FREQEUNCY_SET);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData, true);
        }

        // The duty cycle goes out as one 16-bit value under AE_SEND_DUTY_CYCLE, without a range
        // check.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_SEND_DUTY_CYCLE);
            cmdData.WriteUShort(dutyCycle);
            return Comm.Execute(cmdData, true);
        }

        #endregion IFrequencyBasic

        // Sends destination and matrix selector bytes followed by eight signed 16-bit factors, 18
        // bytes in all: the four real terms K11, K12, K21, K22, then the four reactance terms in
        // the same order.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21,
                                                           short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_MEASUREMENT_CM_CF_SET);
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
            return Comm.Execute(cmdData, true);
        }

        #region IFrequencyStep

        // The AE_FREQUENCY_CONFIG setters each send one value whose width follows the subcommand:
        // 32 bits for step minimum, step maximum and scan step size, 16 bits for the others.
        // Changing a parameter type changes the frame length the device receives.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.FREQUENCY_STEP_MINIMUM;
            cmdData.WriteUInt(min);
            return Comm.Execute(cmdData, true);
        }

        // 32-bit value under FREQUENCY_STEP_MAXIMUM; minimum and maximum are sent by separate
        // calls, so nothing here keeps the minimum at or below the maximum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.FREQUENCY_STEP_MAXIMUM;
            cmdData.WriteUInt(max);
            return Comm.Execute(cmdData, true);
        }

        #endregion IFrequencyStep

        #region IFrequencyStepGain

        // 16-bit gain for upward steps; SetStepDownGain is the same frame with the down
        // subcommand.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.FREQUENCY_STEP_GAIN_UP;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        // Down-step counterpart of SetStepUpGain.
        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.FREQUENCY_STEP_GAIN_DOWN;
            cmdData.WriteUShort(gain);
            return Comm.Execute(cmdData, true);
        }

        #endregion IFrequencyStepGain

        #region ITuningParameters

        // Sends the threshold as one 16-bit value under the GAMMA_THRESHOLD subcommand.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.GAMMA_THRESHOLD;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.GAMMA_THRESHOLD;
            cmdData.WriteUShort(threshold);
            return Comm.Execute(cmdData, true);
        }

        // 16-bit count under MAX_TUNING_COUNT, with no range check on this side.
        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.MAX_TUNING_COUNT;
            cmdData.WriteUShort(count);
            return Comm.Execute(cmdData, true);
        }
        #endregion ITuningParameters

        // 16-bit mode under IGNITION_TUNING_MODE.
        public virtual int SetIgnitionMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.IGNITION_TUNING_MODE;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        public virtual int SetCexLockMode(ushort LockMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.LOCK_MODE;
            cmdData.WriteUShort(LockMode);
            return Comm.Execute(cmdData, true);
        }

        // 32-bit step size, sent under the MAXIMUM_STEP_SIZE subcommand.
        public virtual int SetScanStepSize(uint stepSize)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.MAXIMUM_STEP_SIZE;
            cmdData.WriteUInt(stepSize);
            return Comm.Execute(cmdData, true);
        }
        // 16-bit output mode under CEX_OUTPUT_MODE.
        public virtual int SetCexOutputMode(ushort OutputMode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.CEX_OUTPUT_MODE;
            cmdData.WriteUShort(OutputMode);
            return Comm.Execute(cmdData, true);
        }
        // 16-bit mode sent under the GAMMA_THRESHOLD_LABEL subcommand, not GAMMA_THRESHOLD.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.GAMMA_THRESHOLD_LABEL;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData, true);
        }
        // 16-bit time under TUNING_STEP_TIME; the unit is whatever the device defines, no
        // conversion is done here.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.TUNING_STEP_TIME;
            cmdData.WriteUShort(time);
            return Comm.Execute(cmdData, true);
        }
        // 16-bit delay under TUNING_GAIN_DELAY, passed through unconverted.
        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_CONFIG);
            cmdData.SubCommand = (ushort)FrequencyConfigSubCommand.TUNING_GAIN_DELAY;
            cmdData.WriteUShort(delay);
            return Comm.Execute(cmdData, true);
        }

        #region IFenneRo

        // AE_PERF_MON_RESET with a 16-bit index as the only payload.
        public virtual int ResetStatistics(ushort index)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_PERF_MON_RESET);
            cmdData.WriteUShort(index);
            return Comm.Execute(cmdData, true);
        }

        #endregion IFenneRo

        #region IUnitInfo
        // Asks AE_HISTORY_GET for the bootloader firmware number; on success it decodes exactly
        // ReceivedDataLength bytes with Encoding.Default and trims surrounding whitespace. On
        // failure firmwareNum keeps its incoming value.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_HISTORY_GET);
            cmdData.WriteByte((byte)HistorySubCommand.COLDFIRE_BOOTLOADER_FIRMWARE_NUMBER);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            firmwareNum = Encoding.Default.GetString(cmdData.ReceivedData, 0, cmdData.ReceivedDataLength).Trim();
            return ret;
        }
        #endregion IUnitInfo

        // AE_LAST_SAVED_GET with selector byte 0; reads a 16-bit value from the first two received
        // bytes. BitConverter uses host byte order, which is little-endian on usual Windows
        // machines.
        public virtual int GetCexPhaseOffset(ref ushort PhaseOffset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_LAST_SAVED_GET);
            cmdData.WriteByte(0);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            PhaseOffset = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }

        #region ITuningParameters
        // Getters with ref parameters like this one write their output only on success, so a
        // failure leaves the caller's value untouched; the 32-bit value comes from bytes 0 to 3.
        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_TUNING_TIMEOUT_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            timeout = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion ITuningParameters

        #region IWatchdog
        // out parameters are zeroed first so they are assigned on every path, as C# requires; on
        // failure the caller sees 0 together with the error code.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_WATCHDOG_TIMER_GET);
            // Sends a single 0 byte as the request payload, unlike GetAEBusTimeOut, which sends
            // none.
            cmdData.WriteByte(0);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            timer = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_BUS_TIMEOUT_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            time = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion IWatchdog

        // Frequency read from the first four received bytes in host byte order, written only when
        // Execute returns 0.
        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_MINIMUM_TUNING_FREQUENCY_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_MAXIMUM_TUNING_FREQUENCY_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_TUNING_START_FREQUENCY_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            frequency = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }

        // Takes the mode from Execute's result, not from received data: a result of 0 or 1 becomes
        // the mode and is reported as success 0, and any other result is returned unchanged with
        // mode left as the caller set it. E.g. a result of 1 gives mode = 1 and return 0.
        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_FREQUENCY_MODE_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret == 0 || ret == 1)
            {
                mode = (ushort)ret;
                ret = 0;
            }
            return ret;
        }

        #region ISetpointRamping
        // Decodes three 16-bit values at offsets 0, 2 and 4 as mode, up and down; all three outs
        // start at 0, so a failure returns zeros.
        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.RAMP_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
            {
                return ret;
            }
            mode = BitConverter.ToUInt16(cmdData.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmdData.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmdData.ReceivedData, 4);
            return ret;
        }
        #endregion ISetpointRamping

        #region ISmithChart
        // 32-bit threshold from bytes 0 to 3, written only on success.
        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_RETUNING_THRESHOLD_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
                return ret;
            threshold = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion ISmithChart
        #region IMonitor
        // 32-bit tune time from the first four received bytes, written only on success.
        public virtual int GetTuneTime(ref uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_TUNE_TIME_READBACK_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
                return ret;
            time = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }
        // Same pattern as GetTuneTime, using AE_TUNE_DELAY_READBACK_GET.
        public virtual int GetTuneDelay(ref uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)BusCommand.AE_TUNE_DELAY_READBACK_GET);
            int ret = Comm.Execute(cmdData, true);
            if (ret != 0)
                return ret;
            delay = BitConverter.ToUInt32(cmdData.ReceivedData, 0);
            return ret;
        }
        #endregion IMonitor
    }
}
