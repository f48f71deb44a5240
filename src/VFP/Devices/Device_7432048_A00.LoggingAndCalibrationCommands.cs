/*
 * Builds and sends device commands for logging, port control, sweep log, calibration, EEPROM,
 * tuning and pulsing through the shared Comm connection. Every method follows the same path: it
 * creates an AEBusCmdData with a command number, sometimes sets a SubCommand, writes payload
 * fields in a fixed order, and calls Comm.Execute, whose return code it passes back, with 0
 * treated as success. Getters decode cmd.ReceivedData into their ref or out parameters only after
 * a zero return, and a few also update cached properties such as MaxPower. The signed WriteEEPROM
 * overload chains four commands in a required order: write, fetch signature parameters, read the
 * block back, then write the signature.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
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
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using Timer = System.Timers.Timer;


//*******************************
// Production Rev of the device.
//*******************************

namespace VFP.Devices
{
    internal partial class Device_7432048_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint,
        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarningsNoClear,
        IBasicViewStandard,
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IFrequencyStep, IFrequencyStepGain, ITuningStep,
        IPulsingModeMinimal, IPulsingParametersMinusPulseArc, ISyncDelaySinglePulsingMinimal, IPulsingOutputMinimal,
        IPowerLimits,
        ISetPointRamping,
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
        IThermistorDCRFColdplateHeatedAmbient, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IOutputLatchData,
        IInputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        ISerialPort,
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

        //*******************
        // Base-Level Device
        //*******************


        #region Internal Logging API

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            // Command 87 with sub-command 21 drives both logs through one layout: a log selector
            // byte (0 for the internal log, 1 for the communication log in the methods below), an
            // action byte, then a four-byte argument.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            // Selector 1 with action 0 is the enable switch; in the methods shown, only the
            // communication log has one.
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            
            // The flag goes out as a four-byte value rather than a bool, so this payload has the
            // same size as every other sub-command 21 request.
            if(enabled == true)
                cmd.WriteUInt(1);
            else
                cmd.WriteUInt(0);

            return (Comm.Execute(cmd, true));
        }
        
        public virtual int ResetInternalLogDataRAM()
        {
            // Internal log, action 1, argument 0. The NVSRAM variant below differs only in the
            // argument, which is 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteUInt(0);

            return (Comm.Execute(cmd, true));
        }

        public virtual int ResetCommunicationLogDataRAM()
        {
            // Same reset action as the internal RAM reset, but with log selector 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(0);

            return (Comm.Execute(cmd, true));
        }

        public virtual int ResetInternalLogDataNVSRAM()
        {
            // Argument 1 on the reset action picks the NVSRAM target instead of RAM, as the
            // matching RAM method shows.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);

            return (Comm.Execute(cmd, true));
        }

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            // Communication log selector with the reset action and argument 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);

            return (Comm.Execute(cmd, true));
        }

        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            // Action 2 restores defaults. The argument is fixed at 1 and the caller passes
            // nothing.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteUInt(1);

            return (Comm.Execute(cmd, true));
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            // Defaults restore for the communication log, with the same fixed argument of 1 as the
            // internal log.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(2);
            cmd.WriteUInt(1);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            // Action 3 sets the memory mode. The mode value is sent unchecked, so range checking
            // is left to the device.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            // Memory mode action 3 sent with the communication log selector.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            // Action 4 sets the buffer mode, which is separate from the memory mode set by action
            // 3.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            // Buffer mode action 4 sent with the communication log selector.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(1);
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            // Action 5 carries a process status mask as the four-byte argument. In the methods
            // shown, only the internal log has it.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 21;

            cmd.WriteByte(0);
            cmd.WriteByte(5);
            cmd.WriteUInt(mask);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl,
                                            byte timeBase, byte preTriggerEvents, byte postTriggerEvents,
                                            byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // Event command data is limited to 16 bytes, and larger arrays return -1 before
            // anything is sent. A null array throws when its Length is read.
            if (commandData.Length > 16)
                return -1;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            // Sub-command 22 defines one log event: the event number, an enabled flag, seven
            // one-byte settings, then a length-prefixed block of command data.
            cmd.SubCommand = 22;

            cmd.WriteByte(eventNumber);

            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The length byte comes just before the data. The 16-byte limit keeps the cast
            // lossless, and the payload is not padded, so its size varies with commandData.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);

            return (Comm.Execute(cmd, true));
        }

        #endregion


        #region Communication Interface Port Control API

        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            // Sub-command 23 takes a port selector byte and then an on/off byte. This method sends
            // selector 1.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 23;

            cmd.WriteByte(1);

            if (enabled == true)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            // Same sub-command 23 layout with port selector 2.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 23;

            cmd.WriteByte(2);

            if (enabled == true)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            // Same sub-command 23 layout with port selector 4.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 23;

            cmd.WriteByte(4);

            if (enabled == true)
                cmd.WriteByte(1);
            else
                cmd.WriteByte(0);

            return (Comm.Execute(cmd, true));
        }

        #endregion


        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            // Sub-command 25 carries the caller's two-byte status word unchanged, with no
            // validation.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 25;

            cmd.WriteUShort(RFDriveStatus); // RF DRIVE STATUS

            return (Comm.Execute(cmd, true));
        }

        #region Sweep Log API

        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // Sub-command 27 uses a two-byte selector followed by a four-byte value. Freeze is
            // selector 0 and sends 1 or 0 from the flag.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 27;

            cmd.WriteUShort(0);
            cmd.WriteUInt(freeze ? 1U : 0U);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 27;

            // Selector 1 turns single-shot mode on or off.
            cmd.WriteUShort(1);
            cmd.WriteUInt(enabled ? 1U : 0U);

            return Comm.Execute(cmd, true);
        }

        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 27;

            // Selector 2 resets the log. The value field is still sent as 0 to keep the payload
            // length fixed.
            cmd.WriteUShort(2);
            cmd.WriteUInt(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);

            cmd.SubCommand = 27;

            // Selector 3 switches triggering on frequency changes.
            cmd.WriteUShort(3);
            cmd.WriteUInt(enabled ? 1U : 0U);

            return Comm.Execute(cmd, true);
        }

        #endregion Sweep Log API

        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            // Sub-command 30 sends three two-byte fields in order: destination, minimum frequency,
            // maximum frequency.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 30;

            cmd.WriteUShort(Destination);

            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            // Sub-command 32 takes a destination and a thermistor index, then the correction as a
            // signed two-byte value so negative corrections keep their sign.
            cmd.SubCommand = 32;

            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            // Sub-command 33 sends the delta temperature as a four-byte fixed-point integer after
            // the destination.
            cmd.SubCommand = 33;

            cmd.WriteUShort(Destination);

            // Convert to 8.16 value
            ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);
            // Dividing by 256 and then multiplying by 65536 scales the value by 256 overall. For
            // example, 1.5 becomes 1.5 / 256 * 65536 = 384.
            ThermistorDeltaTemperature *= 65536f;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even. It throws
            // OverflowException once the scaled value leaves the Int32 range, which here means
            // inputs of magnitude about 8388608 or more.
            cmd.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));

            return Comm.Execute(cmd, true);
        }

        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] tmpArr;

            try
            {
                // Any exception from the fixed-point conversion is swallowed and turned into -1,
                // and no bus command is built in that case.
                tmpArr = VFP.Tools.ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 34;

            cmd.WriteUShort(Destination);

            // Send the 16 bits data to the device
            cmd.WriteByte(tmpArr[0]);
            // Only the first two converted bytes are sent. A two-byte zero field follows them, so
            // the value occupies four bytes on the wire.
            cmd.WriteByte(tmpArr[1]);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] tmpArr;

            try
            {
                // The current offset uses the same conversion arguments and error handling as the
                // voltage offset, so both payloads have the same layout.
                tmpArr = VFP.Tools.ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 35;

            cmd.WriteUShort(Destination);

            // Send the 16 bits data to the device
            cmd.WriteByte(tmpArr[0]);
            // Like the voltage offset, two data bytes are followed by a two-byte zero field, sent
            // under sub-command 35.
            cmd.WriteByte(tmpArr[1]);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }


        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {

            // The payload carries at most 248 data bytes, and longer arrays return -1. A null
            // array throws when its Length is read.
            if (data.Length > 248)
                return -1;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(90);

            byte i2cAddr;
            // Module IDs missing from ModuleIDToI2CAddr return -1 without contacting the device.
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out i2cAddr))
                return -1;

            // Send the data to the device
            cmd.WriteByte(address);
            // The data block is length-prefixed and then zero-padded, so the device can tell real
            // bytes from filler. For example, 31 bytes of data are followed by 217 zero bytes.
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);

            // Zero-fill the array to always send 248 bytes
            cmd.WriteZeroFiller(248 - data.Length);

            // Send the EEPROM offset and the I2C address
            cmd.WriteByte(i2cAddr);
            // A trailer follows the padded block: I2C address, block offset, the calibrated flag,
            // then two fixed bytes, 2 and 0.
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(2);
            cmd.WriteByte(0);

            int retVal = Comm.Execute(cmd, true);
            return retVal;
        }

        public override int SetPINNumber(string pin)
        {
            // Make sure the pin is the exact length required by the device.
            if (pin.Length != 31)
                return -1;

            // The PIN goes to module 67, block 0, address 24 and is always written uncalibrated.
            // The length check counts characters, not encoded bytes.
            return WriteEEPROM(67, 0, 24, false, System.Text.Encoding.Default.GetBytes(pin));
        }

        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // Same size and module checks as the unsigned overload. The first write below also
            // uses the same payload layout.
            if (data.Length > 248)
                return -1;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(90);

            byte i2cAddr;
            if (!ModuleIDToI2CAddr.TryGetValue(moduleID, out i2cAddr))
                return -1;

            // Send the data to the device
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);

            // Zero-fill the array to always send 248 bytes
            cmd.WriteZeroFiller(248 - data.Length);

            // Send the EEPROM offset and the I2C address
            cmd.WriteByte(i2cAddr);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(2);
            cmd.WriteByte(0);

            int retVal = Comm.Execute(cmd, true);
            // If the data write fails, the code stops before any signature steps run.
            if (retVal != 0)
                return retVal;

            // Request the Digital Signature and parameters
            cmd = new AECommLibrary.AEBusCmdData(204);
            // Command 204 with byte 3 fetches the signature parameters. Only the first six bytes
            // of its reply are kept.
            cmd.WriteByte(3);

            retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Copy the data to the appropiate fields;
            byte[] buffer = new byte[6];
            // This buffer must be filled before the readback below, because cmd is replaced next
            // and its ReceivedData goes with it.
            Array.Copy(cmd.ReceivedData, buffer, 6);
            
            cmd = new AECommLibrary.AEBusCmdData(190);

            // Request the section as non-calibrated
            cmd.WriteByte(i2cAddr);
            cmd.WriteByte(blockOffset);
            // Reads back the whole block using the same I2C address and block offset that were
            // just written, so the signature covers the stored contents.
            cmd.WriteByte(2);

            // Request the section
            retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Sign
            retVal = VFP.Lib.AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, buffer, 4);
            if (retVal != 0)
                return retVal;

            // Copy the data to the appropiate location
            byte[] array = new byte[16];
            // Sixteen bytes starting at the signature address are taken from the signed readback
            // buffer and become the payload of the final write.
            System.Array.Copy(cmd.ReceivedData, digitalSignatureAddr, array, 0, 16);

            // Send the EEPROM offset and I2C address
                cmd = new AECommLibrary.AEBusCmdData(90);

            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte(16);
            cmd.WriteByteArray(array);

            // Zero-fill the array to always send 248 bytes
            cmd.WriteZeroFiller(248 - 16);
            cmd.WriteByte(i2cAddr);
            cmd.WriteByte(blockOffset);
            // The calibrated flag is sent as 0 for the signature write, whatever writeCalibrated
            // was for the data write.
            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteByte(0);

            // Returns the status of the signature write. Earlier failures returned from their own
            // steps.
            retVal = Comm.Execute(cmd, true);

            return retVal;
        }
        
        public virtual int SetLoopControlMode(byte mode)
        {
            // Command 92 carries the mode as a single unchecked byte.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(92);
            
            cmd.WriteByte(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseFrequency(uint freq)
        {
            // Command 93 sends the pulse frequency as a four-byte value, and command 96 below
            // sends the duty cycle as a two-byte value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(93);

            cmd.WriteUInt(freq);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(96);

            cmd.WriteUShort(dutyCycle);

            return Comm.Execute(cmd, true);
        }
        
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            // Command 98 sends the destination and matrix bytes, then eight signed factors: the
            // four real K terms and then the four reactive K terms, each in K11, K12, K21, K22
            // order.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(98);

            cmd.WriteByte(destination);
            cmd.WriteByte(matrix);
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
        
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Command 118 groups the tuning parameters by sub-command: 1 and 2 for step limits, 3
            // and 4 for gains, 6 and 7 for gamma thresholds, 8 for the count, 21 to 23 for mode
            // and timing.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 1;

            cmd.WriteUInt(min);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 2;

            cmd.WriteUInt(max);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepUpGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);
            
            cmd.SubCommand = 3;

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetStepDownGain(ushort gain)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 4;

            cmd.WriteUShort(gain);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 6;

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 7;

            cmd.WriteUShort(threshold);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetMaxTuningCount(ushort count)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 8;

            cmd.WriteUShort(count);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 21;

            cmd.WriteUShort(mode);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningStepTime(ushort time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 22;

            cmd.WriteUShort(time);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetTuningGainDelay(ushort delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(118);

            cmd.SubCommand = 23;

            cmd.WriteUShort(delay);

            return Comm.Execute(cmd, true);
        }
        
        #region Performance Monitor API

        public virtual int ResetStatistics(ushort index)
        {
            // Command 126 takes the statistics index as a two-byte value. Which index values are
            // valid is left to the device.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(126);

            cmd.WriteUShort(index);

            return Comm.Execute(cmd, true);
        }
        
        #endregion

        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(130);

            // Command 130 with selector byte 3 returns the firmware number as text.
            cmd.WriteByte(3);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
            
            // Only ReceivedDataLength bytes are decoded, so any stale bytes past the reply are
            // ignored. Trim removes padding whitespace, and firmwareNum is left unchanged on
            // failure.
            firmwareNum = System.Text.Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return retVal;
        }

        public virtual int GetTuningTimeoutValue(ref uint timeout)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(138);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // BitConverter reads in host byte order. Because timeout is a ref parameter, it keeps
            // the caller's value whenever the call fails.
            timeout = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetWatchdogTimer(out ushort timer)
        {
            // Out parameters must be assigned on every path, so the value is zeroed first and
            // stays 0 if the command fails.
            timer = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(139);

            cmd.WriteByte(0);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // The first two reply bytes hold the timer value.
            timer = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetAEBusTimeOut(out ushort time)
        {
            time = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(140);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Command 140 sends no payload and reads a two-byte timeout from the reply.
            time = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetMinimumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(144);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetMaximumTuningFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(145);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetTuningStartFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(146);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetFrequencyMode(ref ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(148);

            // The mode comes from Execute's return code, not from ReceivedData. A return of 0 or 1
            // becomes the mode and is replaced by success, and any other code goes back as an
            // error. For example, a return of 1 gives mode 1 and a result of 0.
            int retVal = Comm.Execute(cmd, true);
            if (retVal == 0 || retVal == 1)
            {
                mode = (ushort)retVal;
                retVal = 0;
            }
            return retVal;
        }

        public virtual int GetRampParameters(out ushort mode, out ushort up, out ushort down)
        {
            mode = 0;
            up = 0;
            down = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(151);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // The reply holds three consecutive two-byte fields at offsets 0, 2 and 4, so it needs
            // at least six bytes.
            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            up = BitConverter.ToUInt16(cmd.ReceivedData, 2);
            down = BitConverter.ToUInt16(cmd.ReceivedData, 4);

            return retVal;
        }

        public virtual int GetMinimumTuningStep(ref uint step)
        {
            // Command 149 comes after 151 in this file. Each tuning getter has its own command
            // number with no payload and reads one four-byte value.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(149);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            step = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetInitialFineTuningStep(ref uint step)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(150);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            step = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetRetuningThreshold(ref uint threshold)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(158);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            threshold = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetTuneTime(ref uint time)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(159);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            time = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetTuneDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(160);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetFixedFrequency(ref uint frequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(161);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            frequency = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            return retVal;
        }

        public virtual int GetProcessStatus(out byte[] processStatus)
        {
            // The array is allocated before the call, so on failure the caller gets four zero
            // bytes instead of null.
            processStatus = new byte[4];

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(162);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;
                        
            // Only the first four status bytes are copied, and any extra reply bytes are ignored.
            System.Array.Copy(cmd.ReceivedData, processStatus, 4);

            return retVal;
        }

        public virtual int GetExternalFeedback(ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(168);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetUserPowerLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(169);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Also updates the cached MaxPower property, so other readers see the device's limit
            // after a successful call.
            MaxPower = limit;

            return retVal;
        }

        public virtual int GetUserReflectedLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(170);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // Caches the reflected limit in ReflectedPowerLimit, just as the power limit is cached
            // in MaxPower.
            ReflectedPowerLimit = limit;

            return retVal;
        }

        public virtual int GetUserExternalFeedbackLimit(ref ushort limit)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(171);

            // Command 171 is shared with GetMaxExternalFeedbackValue. Selector 0 returns the user
            // limit, which unlike the maximum below is not cached.
            cmd.WriteByte(0);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            limit = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetMaxExternalFeedbackValue(ref ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(171);

            // Selector 1 returns the maximum external feedback value, which is then stored in
            // MaxExternalLimit.
            cmd.WriteByte(1);
            
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            value = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            MaxExternalLimit = value;

            return retVal;
        }

        public virtual int GetPulseMasterSlaveMode(out ushort mode)
        {
            mode = 0;

            ///////////////
            /// READ MODE
            ///////////////
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(172);
            
            // 1 = MasterSlave
            cmd.WriteShort(1);

            // Command 172 takes a two-byte selector, unlike the one-byte selectors of commands 139
            // and 171. This method uses selector 1.
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            mode = BitConverter.ToUInt16(cmd.ReceivedData, 0);
            // The mode is also cached in PulseMasterSlaveMode, but only after a successful read.
            PulseMasterSlaveMode = mode;

            return retVal;
        }

        public virtual int GetPulseSyncOutput(out ushort onOff)
        {
            onOff = 0;

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(172);

            // 2 = SyncOutput
            cmd.WriteShort(2);

            // Selector 2 returns a two-byte on/off value, which is not cached.
            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            onOff = BitConverter.ToUInt16(cmd.ReceivedData, 0);

            return retVal;
        }

        public virtual int GetPulseSyncInputDelay(ref uint delay)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(172);
            
            // 4 = SyncInputDelay
            cmd.WriteShort(4);

            int retVal = Comm.Execute(cmd, true);
            if (retVal != 0)
                return retVal;

            // Selector 4 returns a four-byte delay, unlike the two-byte replies for selectors 1
            // and 2. The ref parameter keeps its value on failure.
            delay = BitConverter.ToUInt32(cmd.ReceivedData, 0);
            
            return retVal;
        }
    }
}
