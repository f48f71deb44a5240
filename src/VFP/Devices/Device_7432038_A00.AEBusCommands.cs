/*
 * Builds AE Bus command frames for one device and sends each one through Comm.Execute. Setters
 * create an AEBusCmdData with a command byte and, for grouped commands, a SubCommand, then append
 * the payload field by field in the order the device reads it. Getters send a query and decode the
 * reply from ReceivedData with BitConverter, or as text. Every method returns the int status from
 * Comm.Execute, or -1 when a local check fails before anything is sent. Some getters also copy the
 * value they read into members of the device object, and the signed EEPROM write chains four
 * commands in a fixed order.
 */
using System;
using System.Text;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;


using VFP.Lib;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7432038_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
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
                                            VFP.Forms.EasyButton.IEasyButton
    {
        
        #region AEBusCommands
        #region Logging

        // Subcommand 21 of command 0x57 shares one layout across its eight methods here: a log
        // selector byte (0 internal, 1 communication), an action byte (2 restore default, 3 memory
        // mode, 4 buffer mode, 5 status mask), then a 32-bit argument. Reset and restore fill that
        // argument with a constant 1, and the other actions put the caller's value there.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0); //internal log (0); 
            cmd.WriteByte(1); //reset (1);
            // The argument slot is written even though reset takes no caller value. This keeps the
            // frame the same length as the subcommand-21 setters that do carry a value.
            cmd.WriteUInt((uint)1);
            return Comm.Execute(cmd, true);
        }

        // Builds the same frame as ResetInternalLogDataNVSRAM except for the selector byte, which
        // is 1 here.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1); //communication log (1); 
            cmd.WriteByte(1); //reset (1);
            cmd.WriteUInt((uint)1);
            return Comm.Execute(cmd, true);
        }

        // Action 2 for the internal log. RestoreCommunicationLoggingDefaultConfiguration sends the
        // same frame with selector 1.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0); //internal log (0); 
            cmd.WriteByte(2); //restore default log (2);
            cmd.WriteUInt((uint)1);
            return Comm.Execute(cmd, true);
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1); //communication log (1); 
            cmd.WriteByte(2); //restore default log (2);
            cmd.WriteUInt((uint)1);
            return Comm.Execute(cmd, true);
        }

        // The mode is not range-checked here. It goes out as a full 32-bit word, and any rejection
        // shows up only in the status that Comm.Execute returns.
        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0); //internal log (0); 
            cmd.WriteByte(3); //set log memory mode (3);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Same frame as SetInternalLoggingMemoryMode, with selector 1 for the communication log.
        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1); //communication log (1); 
            cmd.WriteByte(3); //set log memory mode (3);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Action 4 with selector 0. The caller's mode fills the 32-bit slot unchanged.
        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0); //internal log (0);  
            cmd.WriteByte(4); //set log buffer mode (4);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }
        // Action 4 with selector 1. Apart from that byte, this frame matches
        // SetInternalLoggingMemoryBufferMode.
        public virtual int SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1); //communication log (1);  
            cmd.WriteByte(4); //set log buffer mode (4);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        // Of the subcommand-21 setters here, only this one uses action 5. The whole mask travels
        // as one 32-bit word, so bit positions in the argument map straight to the word sent.
        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0); //internal log (0);  
            cmd.WriteByte(5); //set process status mask (5);
            cmd.WriteUInt(mask);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 22 has a variable length: nine fixed fields, then a length byte, then the
        // command data bytes. Only the length of commandData is checked. The other arguments are
        // sent as given, whatever ranges the inline comments list. Example: a 3-byte commandData
        // produces the nine fields, a length byte of 3, and those 3 bytes.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase,
                                    byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber,
                                    byte[] commandData)
        {
            // This check runs before any frame is built, so data over 16 bytes returns -1 and
            // nothing is sent. A null commandData throws NullReferenceException here instead.
            if (commandData.Length > 16) { return -1; }
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 22;
            cmd.WriteByte(eventNumber); //EventNumber = 1 to 8
            cmd.WriteBool(enabled); //Enabled = True or False
            cmd.WriteByte(polarity); //Polarity = 0 (OR) or 1 (AND)
            cmd.WriteByte(listControl); //ListControl = 0 (None Listed) or 1 (Listed)
            cmd.WriteByte(timeBase); //TimeBase = 0 to 3
            cmd.WriteByte(preTriggerEvents); //PreTriggerEvents (number 0 to 32)
            cmd.WriteByte(postTriggerEvents); //PostTriggerEvents (number 0 to 32)
            cmd.WriteByte(rfLoggingMode);//LoggingMode = 0 (Immediate) or 1 (Retune)
            cmd.WriteByte(commandNumber);//CommandNumber = HINumber (1 or 3)
            // The length byte goes ahead of the data bytes. After the check above it is at most
            // 16, so the byte cast cannot truncate.
            cmd.WriteByte((byte)commandData.Length); //CommandDataLength
            cmd.WriteByteArray(commandData);
            return Comm.Execute(cmd, true);
        }
        #endregion       

        #region Settings
        /// <LMNIDTag Family="7432039" Number="0001" />
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            // Subcommand 23 takes a port selector byte followed by an enable byte, 1 or 0. The
            // three port setters here use selectors 1, 2 and 4.
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(1); //ColdFire HOST Port;
            if (enabled)
                cmd.WriteByte(1); //Enable
            else
                cmd.WriteByte(0); //Disable
            return Comm.Execute(cmd, true);
        }

        // Same layout as the host port setter, with selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(2); //FLASH Port;
            if (enabled)
                cmd.WriteByte(1); //Enable
            else
                cmd.WriteByte(0); //Disable
            return Comm.Execute(cmd, true);
        }

        // Same layout as the other subcommand-23 setters, with selector 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(4); //Ethernet Port;
            if (enabled)
                cmd.WriteByte(1); //Enable
            else
                cmd.WriteByte(0); //Disable
            return Comm.Execute(cmd, true);
        }

        // Subcommand 25 carries only the 16-bit status word, with no selector. No bits are checked
        // or masked.
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 25;
            cmd.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region SweepLog
        // Subcommand 27 sends a 16-bit selector (0 to 3 in this group) followed by a 32-bit value.
        // Each bool here becomes 1 or 0 in that value slot.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(0);//field 781
            if (freeze) cmd.WriteUInt(1);
            else cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Selector 1. It has the same value encoding as SetSweepLogFreeze.
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(1);//field 782
            if (enabled) cmd.WriteUInt(1);
            else cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Selector 2 with a value of 0. The value slot is still present, so the frame keeps the
        // layout shared by all four subcommand-27 setters.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(2);//field 783
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        // Selector 3. The bool maps to 1 or 0 in the 32-bit slot.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(3);//field 1337
            if (enabled) cmd.WriteUInt(1);
            else cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region BPIC Calibration

        // Subcommand 30 sends three 16-bit words in order: destination, minimum, maximum. The
        // values are sent as given, and nothing here checks that the minimum is below the maximum.
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 30;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 32 sends two unsigned words and then the correction as a signed 16-bit value,
        // so negative corrections keep their sign.
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 32;            
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 33 sends the destination word, then the delta temperature as a signed 32-bit
        // fixed-point number.
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 33;
            cmd.WriteUShort(Destination);
            // Dividing by 2^8 and then multiplying by 0x10000 scales the value by 256 overall,
            // which gives 8 fractional bits. Example: 1.5 becomes 1.5 / 256 = 0.005859375, and
            // times 65536 that is 384, which is the integer sent.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature *= 0x00010000;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even. It throws
            // OverflowException for NaN or for a result beyond the Int32 range, which means inputs
            // past about ±8,388,608 before scaling. This method does not catch that exception.
            cmd.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmd, true);
        }

        // Subcommand 34 payload: the destination word, the first two bytes from
        // FixedPointToByteArray(voltageOffset, 14, 2), then a 16-bit zero.
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] voltOffset;
            try
            {
                // Any exception from the conversion is caught and turned into -1 before a command
                // is built, so a value the helper rejects never reaches the device.
                voltOffset = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 34;
            cmd.WriteUShort(Destination);
            cmd.WriteByte(voltOffset[0]);
            cmd.WriteByte(voltOffset[1]);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        // Matches SetDCVoltageOffset step for step, except that it uses subcommand 35. The
        // conversion uses the same arguments and the same -1 on failure.
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] curOffset;
            try
            {
                curOffset = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 35;
            cmd.WriteUShort(Destination);
            cmd.WriteByte(curOffset[0]);
            cmd.WriteByte(curOffset[1]);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        #endregion

        #region EEPROM

        // Command 0x5A has a fixed layout: start address, block size, a data area padded to
        // exactly 248 bytes, the I2C address looked up for the module, block offset,
        // calibrated-region flag, the 0x02 bank byte, and a 0 byte. It returns -1 without sending
        // if data is longer than 248 bytes or if moduleID has no entry in ModuleIDToI2CAddr. A
        // null data array throws at the length check.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248) { return -1; }
            AEBusCmdData cmd = new AEBusCmdData(0x5A); //Write EEPROM
            // The lookup comes after the frame object is created but before any field is written,
            // so an unknown module leaves nothing sent.
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out byte i2cBusAddress)) { return -1; }
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length); //Block size
            cmd.WriteByteArray(data);
            // The zero filler keeps the data area at 248 bytes whatever the block size. Example:
            // 100 data bytes are followed by 148 zero bytes, and the block size byte still says
            // 100.
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(i2cBusAddress); //I2C bus address (not used)
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated); //Use calibrated region
            cmd.WriteByte((byte)0x02); //Bank 0 and Bank 1
            cmd.WriteByte(0); //Don't do the module ID check
            int rtnVal = Comm.Execute(cmd, true);
            return rtnVal;
        }

        // The PIN must be exactly 31 characters, otherwise -1 is returned. It is written to the
        // pulsing module at address 0x18, block offset 0, outside the calibrated region. The
        // length check counts characters, while Encoding.Default produces bytes. A null pin throws
        // here.
        public override int SetPINNumber(string pin)
        {
            if (pin.Length != 31)
            {return -1;}
            return WriteEEPROM((byte)Modules.PulsingModule, 0, 0x18, false, Encoding.Default.GetBytes(pin));
        }

        // Signed write sequence. Step one writes the data. Step two runs 0xCC step 3 and keeps its
        // first 6 reply bytes. Step three reads the block back with 0xBE. Step four passes that
        // buffer, the signature address and the 6 bytes to AEUtility.SignTab. Step five writes 16
        // bytes from digitalSignatureAddr of that buffer back to the EEPROM at that address. Any
        // nonzero status ends the chain and is returned, and steps already done stay done.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248) { return -1; }
            AEBusCmdData cmd = new AEBusCmdData(0x5A); //Write EEPROM
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out byte i2cBusAddress)) { return -1; }
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length); //Block size
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(i2cBusAddress); //I2C bus address (not used)
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated); //Use calibrated region
            cmd.WriteByte((byte)0x02); //Bank 0 and Bank 1
            cmd.WriteByte(0);
            int rtnVal = Comm.Execute(cmd, true);
            // If the data write fails, the signature steps do not run.
            if (rtnVal != 0) { return rtnVal; }
            // Each step creates a new AEBusCmdData, so every ReceivedData read below comes from
            // that step's own reply.
            cmd = new AEBusCmdData(0xCC);//Calculate digital signature
            cmd.WriteByte(3); //Step 3
            rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            byte[] DC_RAND = new byte[6];
            // The 6 bytes must be copied before cmd is replaced, because the next assignment drops
            // this reply.
            Array.Copy(cmd.ReceivedData, DC_RAND, 6);
            cmd = new AEBusCmdData(0xBE);//Read back digital signature
            cmd.WriteByte(i2cBusAddress);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte(2);
            rtnVal = Comm.Execute(cmd, true);
            // The readback frame sends the module's I2C address, the block offset and the value 2.
            // The reply buffer then goes into SignTab.
            if (rtnVal != 0) { return rtnVal; }
            //Sign the data dictionary
            rtnVal = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, DC_RAND, 0x04);
            if (rtnVal != 0) { return rtnVal; }
            //Save the digital signature in the device EEPROM
            byte[] DC_Sign = new byte[16];
            // The buffer must extend at least 16 bytes past digitalSignatureAddr, otherwise
            // Array.Copy throws ArgumentException. The copy happens only after SignTab returned 0.
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, DC_Sign, 0, 16);
            cmd = new AEBusCmdData(0x5A); //Write EEPROM
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte((byte)16); //Block size
            cmd.WriteByteArray(DC_Sign);
            // 248 - 16 = 232 zero bytes keep the data area at its fixed 248-byte size for the
            // 16-byte signature.
            cmd.WriteZeroFiller(248-16);
            cmd.WriteByte(i2cBusAddress); //I2C bus address (not used)
            cmd.WriteByte(blockOffset);
            // The signature write always sends 0 in the calibrated-region slot, whatever
            // writeCalibrated was for the data write.
            cmd.WriteByte(0); //Use calibrated region
            cmd.WriteByte((byte)0x02); //Bank 0 and Bank 1
            cmd.WriteByte(0);
            rtnVal = Comm.Execute(cmd, true);
            return rtnVal;
        }
        #endregion

        #region Generator

        // Command 0x5C has no subcommand and carries one mode byte. The byte is sent unchecked.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5C);
            cmd.WriteByte(mode); //Field173 - RF Drive False
            return Comm.Execute(cmd, true);
        }

        // Command 0x5D carries the frequency as a single 32-bit value. No unit conversion happens
        // here.
        public virtual int SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);
            cmd.WriteUInt(freq); //Field 179
            return Comm.Execute(cmd, true);
        }

        // Command 0x60 sends the duty cycle as one 16-bit word, as given.
        public virtual int SetPulseDutyCycle(UInt16 dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);
            cmd.WriteUShort(dutyCycle);
            return Comm.Execute(cmd, true);
        }

        // Command 0x62 sends destination and matrix bytes, then eight signed 16-bit coefficients.
        // The four real ones go first in K11, K12, K21, K22 order, then the four reactive ones in
        // the same order. Swapping arguments or write calls changes which coefficient the device
        // receives.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12,
                                                            short realK21, short realK22, short reacK11, short reacK12,
                                                            short reacK21, short reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x62);
            cmd.WriteByte(destination);//0x02
            cmd.WriteByte(matrix);//0x00
            cmd.WriteShort(realK11);
            cmd.WriteShort(realK12);
            cmd.WriteShort(realK21);
            cmd.WriteShort(realK22);
            cmd.WriteShort(reacK11);
            cmd.WriteShort(reacK12);
            cmd.WriteShort(reacK21);
            cmd.WriteShort(reacK22);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Frequency

        // Command 0x76 groups single-value tuning settings, with the subcommand choosing which one
        // (1, 2, 3, 4, 6, 7, 8, 21, 22, 23 here). This one sends a 32-bit minimum. Minimum and
        // maximum are separate commands, and nothing here keeps them consistent.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 1;
            cmd.WriteUInt(min);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 2. The maximum is sent as a 32-bit value, unchecked against the minimum.
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 2;
            cmd.WriteUInt(max);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 3 takes a 16-bit gain. Step-down gain uses subcommand 4 with the same layout.
        public virtual int SetStepUpGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 3;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 4;
            cmd.WriteUShort(gain);
            return Comm.Execute(cmd, true);
        }

        // Subcommands 6 and 7 set the high and low thresholds separately, each as a 16-bit word.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 6;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 7;
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaxTuningCount(ushort count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8; //Field 1194
            cmd.WriteUShort(count);
            return Comm.Execute(cmd, true);
        }

        // Subcommand 21 sends the mode as a 16-bit word with no check against known values.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 21;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Subcommands 22 and 23 each send one 16-bit value. Units are not converted here.
        public virtual int SetTuningStepTime(ushort time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22;
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 23;
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        #endregion

        #region Monitoring
        // Command 0x7E sends the 16-bit index of the statistic to reset.
        public virtual int ResetStatistics(UInt16 index)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x7E);
            cmd.WriteUShort(index);
            return Comm.Execute(cmd, true);
        }
        #endregion
        #endregion

        #region AEBusReadbackCommands
        #region BootloaderVersion/UpTime
        // Command 0x82 with selector 3. The reply is decoded as text over ReceivedDataLength bytes
        // using Encoding.Default, and whitespace at both ends is trimmed. Because firmwareNum is a
        // ref parameter, it keeps the caller's value when the status is nonzero.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(3); //Boot Loader
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, (int)cmd.ReceivedDataLength).Trim();
            return rtnVal;
        }
        #endregion

        #region Custom Readback
        // Command 0x8A has no payload. The first 4 reply bytes are read in the host's byte order.
        // Since timeout is a ref parameter, a failed call leaves it unchanged.
        public virtual int GetTuningTimeoutValue(ref UInt32 timeout)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x8A);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            timeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // An out parameter must be set on every path, including the early return, so a failed call
        // hands the caller 0.
        public virtual int GetWatchdogTimer(out ushort timer)
        {
            timer = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x8B);
            cmd.WriteByte(0);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // No payload. The first two reply bytes become the timeout, which is 0 after a failure.
        public virtual int GetAEBusTimeOut(out UInt16 time)
        {
            time = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x8C);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }
        #endregion


        #region RFGenerator
        // The ref-style getters below leave the caller's value unchanged on failure, while the
        // out-style ones set it to 0 first. BitConverter throws ArgumentException if the reply is
        // shorter than the value read.
        public virtual int GetMinimumTuningFrequency(ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x90);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received frequency is in Hz
            return rtnVal;
        }

        // Command 0x91 has the same shape as the minimum query: no payload and a 32-bit reply.
        public virtual int GetMaximumTuningFrequency(ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x91);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received frequency is in Hz
            return rtnVal;
        }


        // Command 0x92, decoded the same way as the other 32-bit frequency queries.
        public virtual int GetTuningStartFrequency(ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x92);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received frequency is in Hz
            return rtnVal;
        }

        // The status from Comm.Execute carries the mode, and no reply data is read. A status of 0
        // or 1 becomes the mode and the method then reports success. Example: Execute returns 1,
        // so mode becomes 1 and 0 is returned. Any other status is returned as is, and mode is
        // left unchanged.
        public virtual int GetFrequencyMode(ref UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x94);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal == 0 || rtnVal == 1)
            {
                mode = (UInt16)rtnVal;
                rtnVal = 0;
            }
            return rtnVal;
        }
        // The three values are consecutive 16-bit words at reply offsets 0, 2 and 4. All three are
        // 0 if the call fails.
        public virtual int GetRampParameters(out UInt16 mode, out UInt16 up, out UInt16 down)
        {
            mode = up = down = 0;
            AEBusCmdData cmd = new AEBusCmdData(0x97);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);
            return rtnVal;
        }

        // Command 0x95 takes no payload. The step is the first 32-bit word of the reply.
        public virtual int GetMinimumTuningStep(ref UInt32 step)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x95);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            step = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Command 0x96, with the same decoding as GetMinimumTuningStep.
        public virtual int GetInitialFineTuningStep(ref UInt32 step)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x96);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            step = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // The raw value is passed through unscaled. With 0.003% per unit, 1000 units means 3%.
        public virtual int GetRetuningThreshold(ref UInt32 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9E);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received value is scaled (#units = 0.003%)
            return rtnVal;
        }

        // The raw count is returned unscaled. At 100 µs per unit, 50 means 5 ms.
        public virtual int GetTuneTime(ref UInt32 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x9F);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            time = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received value is scaled (#units = 100us)
            return rtnVal;
        }

        // Same 100 µs units as GetTuneTime. A raw value of 10 is 1 ms.
        public virtual int GetTuneDelay(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA0);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received value is scaled (#units = 100us)
            return rtnVal;
        }

        // Command 0xA1 takes no payload. The frequency comes back unconverted.
        public virtual int GetFixedFrequency(ref UInt32 frequency)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA1);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0); //Received frequency is in Hz
            return rtnVal;
        }

        // The array is allocated before sending, so a failed call still hands the caller a zeroed
        // 4-byte array. On success the first 4 reply bytes are copied into it.
        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            processStatus = new byte[4];
            AEBusCmdData cmd = new AEBusCmdData(0xA2);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            Array.Copy(cmd.ReceivedData, processStatus, 4);
            return rtnVal;
        }

        // Command 0xA8 takes no payload. The first 16-bit word of the reply is the value.
        public virtual int GetExternalFeedback(ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA8);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Besides filling limit, a successful read updates MaxPower on the device object. A failed
        // read updates neither.
        public virtual int GetUserPowerLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xA9);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0); //Scaled (in Watt)
            MaxPower = limit;
            return rtnVal;
        }

        // On success this also stores the limit in ReflectedPowerLimit.
        public virtual int GetUserReflectedLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAA);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0); //Scaled (in Watt)
            ReflectedPowerLimit = limit;
            return rtnVal;
        }

        // Command 0xAB with selector 0. Unlike the max-value query that shares this command, this
        // one does not update a cached member.
        public virtual int GetUserExternalFeedbackLimit(ref UInt16 limit)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAB);
            cmd.WriteByte(0); //0 = user limit
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Selector 1 of command 0xAB. A successful read also stores the value in MaxExternalLimit.
        public virtual int GetMaxExternalFeedbackValue(ref UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAB);
            cmd.WriteByte(1); //1 = max value
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            value = BitConverter.ToUInt16(cmd.ReceivedData, 0); //Scaled
            MaxExternalLimit = value;
            return rtnVal;
        }
        #endregion

        #region Pulsing
        /// <LMNIDTag Family="7432040" Number="0057" />
        public virtual int GetPulseMasterSlaveMode(out UInt16 mode)
        {
            // Command 0xAC takes a 16-bit selector: 1 master/slave, 2 sync output, 4 sync input
            // delay, 5 memory mode, 6 explicit enable, 7 enabled. Only this selector also caches
            // its result, in PulseMasterSlaveMode.
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(1);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            PulseMasterSlaveMode = mode;
            return rtnVal;
        }

        /// <LMNIDTag Family="7432041" Number="0059" />
        public virtual int GetPulseSyncOutput(out UInt16 onOff)
        {
            // Selector 2. The result is 0 when the call fails.
            onOff = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(2);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Selector 4 is the only pulsing query here that decodes a 32-bit reply. As a ref
        // parameter, delay is left unchanged on failure.
        public virtual int GetPulseSyncInputDelay(ref UInt32 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(4);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Selector 5, which returns one 16-bit mode word.
        public virtual int GetPulseMemoryMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(5);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        // Selector 6, decoded the same way as the memory mode.
        public virtual int GetPulseExplicitEnableMode(out UInt16 mode)
        {
            mode = 0;
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(6);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            return rtnVal;
        }

        /// <LMNIDTag Family="7432040" Number="0058" />
        public virtual int GetPulseEnabled(out bool enabled)
        {
            // Selector 7. BitConverter.ToBoolean reads only the first reply byte, and any nonzero
            // value counts as true.
            enabled = false;
            AEBusCmdData cmd = new AEBusCmdData(0xAC);
            cmd.WriteShort(7);
            int rtnVal = Comm.Execute(cmd, true);
            if (rtnVal != 0) { return rtnVal; }
            enabled = BitConverter.ToBoolean(cmd.ReceivedData, 0);
            return rtnVal;
        }
        #endregion
        #endregion
    }
}
