/*
 * Sends setting, logging, calibration and memory-write commands to the device and reads back
 * firmware identifiers. Each method builds one AEBusCmdData with a command code, writes its
 * payload fields in a fixed order, hands it to the shared Comm object through Execute, and returns
 * that call's status. Code treats a status of 0 as success, and local range checks return -1
 * without sending anything. Commands 0x57 and 0x76 select their action through the SubCommand
 * property, while others put a selector in the first payload byte. The signed WriteEEPROM overload
 * is the one multi-step sequence: write the data, fetch a key, read the block back, sign it, then
 * write 16 signature bytes.
 */
using System;
using System.Text;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Lib;

namespace VFP.Devices
{
    internal partial class Device_7434652_B00 : AEDevice, IPowerOnOff,
                                        IControlMode, IRegulationMode, ISetpoint,
                                        IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias,
                                        IUnitInfo, IFenneRo,
                                        IProcessStatus, IGeneratorReadings,
                                        IFaultsWarnings,
                                        IBasicViewStandard,
                                        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
                                        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveMaxOnTime,
                                        IPowerLimits,
                                        ISetPointRamping, IRampingMemoryMode,
                                        IArcConfiguration, IArcStatus,
                                        INetwork,
                                        IRecipe, IEditRecipe,
                                        IWatchdog,
                                        IPINReadOnly,
                                        ICexControl,
                                        IAutoRun,
                                        IPINEdit,
                                        IPerformanceMonitorStatistics,
                                        ILEDPanel,
                                        IPhaseOffsetCalibration,
                                        IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
                                        ILoopOperation, IDACSlider,
                                        IMotherboardOnboardADC, IUserCardADC, IDCSection12CHADCControl, IDCSectionADC1, IMeasurementOnboardADC,
                                        IMeasurementData, IMeasurementCorrectionFactors,
                                        IRegisterEditor,
                                        IFanSpeed4SingleCommand,
                                        IColdplateWaterThermistor, IThermistorResistanceCorrection,
                                        IOutputLatchData, IInputLatchData,
                                        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
                                        ISerialPort,
                                        IRealTimeClock,
                                        IEEPROMDigitalSignature, IEEPROM,
                                        ILogging,
                                        ISmithChart,
                                        IMonitor,
                                        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
                                        ISweepLog,
                                        ITuningLog,
                                        IResetStatistics,
                                        IEasyButton
    {
        #region Network
        // Command 0x47 groups the network setters below. A one-byte selector (0, 1, 2, 5, 200, 202
        // or 203) comes first and tells them apart, followed by the value. The address bytes are
        // forwarded exactly as given, with no length check, so the caller must supply the byte
        // count the device expects.
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(0);
            cmd.WriteByteArray(address);
            return (Comm.Execute(cmd, true));
        }

        // Same command and layout as SetIPAddress. Only the leading selector differs, here 1.
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(1);
            cmd.WriteByteArray(address);
            return (Comm.Execute(cmd, true));
        }

        // Selector 2 under command 0x47. The address array is passed through unchanged, so its
        // length and byte order are the caller's responsibility.
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(2);
            cmd.WriteByteArray(address);
            return (Comm.Execute(cmd, true));
        }

        // This is the only 0x47 setter that carries a boolean. It is written with WriteBool,
        // whereas most other on/off methods in this file spell the flag out as an explicit 0 or 1
        // value.
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(5);
            cmd.WriteBool(enabled);
            return (Comm.Execute(cmd, true));
        }

        // The name is encoded by AEBusCmdData.WriteString, so any terminator or padding is decided
        // there and not in this method.
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(200);
            cmd.WriteString(name);
            return (Comm.Execute(cmd, true));
        }

        // Selector 202 carries an address array, so it follows the same pattern as the first three
        // setters but uses a selector from the high range.
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(202);
            cmd.WriteByteArray(address);
            return (Comm.Execute(cmd, true));
        }

        // Unlike the other 0x47 setters, the value here is a 16-bit field written with WriteUShort
        // after the selector byte.
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x47);
            cmd.WriteByte(203);
            cmd.WriteUShort(config);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region User Card

        // Command 0x50 takes a device byte, a channel byte and a 16-bit value in that order.
        // Nothing here checks the ranges, so out-of-range numbers reach the device as written.
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x50);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return (Comm.Execute(cmd, true));
        }

        // Command 0x53 with selector 0 sends the latch byte unchanged. SetLEDPanelOutputLatchState
        // differs only in using selector 1.
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return (Comm.Execute(cmd, true));
        }

        // Shares command 0x53 with SetUserCardOutputLatchData. The leading selector of 1 is the
        // only difference, so swapping the two values would send each latch byte to the other
        // target.
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x53);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 1 of 0x57 carries only a single 16-bit zero as its payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 1;
            cmd.WriteUShort(0);
            return (Comm.Execute(cmd, true));
        }

        // The payload is 18 bytes in order: ushort 0, uint 0, the 32-bit address, the 16-bit
        // offset, ushort 0, the 16-bit value, ushort 0. That is 2+4+4+2+2+2+2 = 18. The zero
        // fields hold fixed positions, so inserting or dropping one moves every later field.
        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 2;
            cmd.WriteUShort(0);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);
            return (Comm.Execute(cmd, true));
        }

        // Sub-commands 5, 6, 7, 8 and 10 share one layout: an unsigned 16-bit destination followed
        // by signed 16-bit gain and offset. Negative gain or offset values are sent in two's
        // complement through WriteShort.
        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 5;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return (Comm.Execute(cmd, true));
        }

        // Same layout as the setpoint-input method, but sub-command 6.
        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 7, with the destination, gain and offset layout shared by the other user
        // card setters.
        public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 7;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 8, same three-field layout as the neighbouring methods.
        public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 8;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 10 rather than 9, with the same destination, gain and offset layout as
        // sub-commands 5 to 8.
        public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 10;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Tuning Log
        // Sub-command 11 selects its action with a leading 16-bit value: 1 sets the mode, 2 starts
        // logging, 3 stops logging. Each variant sends 6 bytes. Set and Start send ushort selector
        // + ushort mode + ushort 0 (2+2+2), and Stop sends ushort 3 + uint 0 (2+4).
        public virtual int SetTuningLogMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return (Comm.Execute(cmd, true));
        }

        // Identical to SetTuningLogMode except for selector 2, so the same mode value travels with
        // the start request.
        public virtual int StartTuneLogging(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);
            return (Comm.Execute(cmd, true));
        }

        // A single 32-bit zero follows the selector. This keeps the payload at the same 6 bytes as
        // the two mode-carrying variants.
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 11;
            cmd.WriteUShort(3);
            cmd.WriteUInt(0);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Fans
        // Sub-command 14 sends the caller's fan selection unchanged, then a 16-bit state word.
        public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 14;
            cmd.WriteUShort(fanSelection);
            // Here enabled maps to 0 and disabled to 1. This is the reverse of the logging and
            // sweep-log methods below, where true is sent as 1.
            if (enabled == true)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Data Logging
        // Sub-command 21 is a two-byte header followed by a 32-bit argument. The first byte is 0
        // in the Internal methods and 1 in the Communication methods. The second byte picks the
        // action: 0 on/off, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer mode, 5 status
        // mask.
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(0);
            // The flag is widened to a full 32-bit word, 1 or 0, so this payload has the same
            // 6-byte length as every other sub-command 21 request.
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return (Comm.Execute(cmd, true));
        }

        // Same as SetInternalLoggingEnabled with the first header byte set to 1.
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return (Comm.Execute(cmd, true));
        }

        // Action byte 1 is shared by both reset kinds. The trailing 32-bit argument picks the
        // target: 0 here for RAM, 1 in the NVSRAM methods.
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteUInt(0);
            return (Comm.Execute(cmd, true));
        }

        // The communication-log counterpart of ResetInternalLogDataRAM: header bytes 1 and 1,
        // argument 0.
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(0);
            return (Comm.Execute(cmd, true));
        }

        // Differs from ResetInternalLogDataRAM only in the trailing argument of 1.
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);
            return (Comm.Execute(cmd, true));
        }

        // Header bytes 1 and 1 with argument 1, the communication-log form of the NVSRAM reset.
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(1);
            cmd.WriteUInt(1);
            return (Comm.Execute(cmd, true));
        }

        // Action byte 2 always carries a fixed argument of 1. Callers pass nothing.
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(2);
            cmd.WriteUInt(1);
            return (Comm.Execute(cmd, true));
        }

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(2);
            cmd.WriteUInt(1);
            return (Comm.Execute(cmd, true));
        }

        // Action byte 3 forwards the caller's 32-bit mode untouched, so only the device decides
        // which values are valid.
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);
            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(3);
            cmd.WriteUInt(mode);
            return (Comm.Execute(cmd, true));
        }

        // Action byte 4 with the caller's mode as the argument. There is no check on the value
        // here.
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);
            return (Comm.Execute(cmd, true));
        }

        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(1);
            cmd.WriteByte(4);
            cmd.WriteUInt(mode);
            return (Comm.Execute(cmd, true));
        }

        // Action byte 5 exists only for the internal log in this file. There is no
        // communication-log status-mask setter.
        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 21;
            cmd.WriteByte(0);
            cmd.WriteByte(5);
            cmd.WriteUInt(mask);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 22 packs one event definition as nine single-byte fields, a length byte and
        // then the command data itself. With 3 data bytes the payload is 9 + 1 + 3 = 13 bytes; the
        // enabled flag is written through WriteBool.
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // More than 16 data bytes is rejected with -1 before anything is sent. A null
            // commandData array throws at this Length read.
            if (commandData.Length > 16)
            {
                return (-1);
            }
            AEBusCmdData cmd = new AEBusCmdData(0x57);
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
            // The length byte is taken from the array itself, so it always matches the bytes
            // written next, and it is at most 16 because of the earlier check.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 23 is a port byte followed by an on/off byte. The three port methods use the
        // distinct single-bit values 0x01, 0x02 and 0x04.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x01);
            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return (Comm.Execute(cmd, true));
        }

        // Port byte 0x02, with the same on/off byte encoding as the host-port method.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x02);
            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return (Comm.Execute(cmd, true));
        }

        // Port byte 0x04, with the same on/off byte encoding as the other two port methods.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 23;
            cmd.WriteByte(0x04);
            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return (Comm.Execute(cmd, true     ));
        }
        #endregion

        #region  Sweep Log
        // Sub-command 27 uses a 16-bit selector, 0 to 3, followed by a 32-bit argument. Boolean
        // inputs become 1 or 0 in that argument.
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(0);
            if (freeze == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return (Comm.Execute(cmd, true));
        }

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(1);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return (Comm.Execute(cmd, true));
        }

        // Selector 2 has no meaningful argument, so a 32-bit zero keeps the payload the same size
        // as its siblings.
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(2);
            cmd.WriteUInt(0);
            return (Comm.Execute(cmd, true));
        }

        // Selector 3 with the same true-to-1, false-to-0 encoding as freeze and single-shot.
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 27;
            cmd.WriteUShort(3);
            if (enabled == true)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region CEX

        // A 16-bit zero sits between destination and offset. SetCEXOutputPhaseCalibrationValue
        // uses the same three-field layout under sub-command 51.
        public virtual int SetCEXPhaseOffsetCalibration(UInt16 destination, UInt16 offset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 29;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);
            return (Comm.Execute(cmd, true));
        }


        #endregion

        // Sub-command 32 sends destination and thermistor selectors unsigned, and the correction
        // signed, so negative corrections are allowed.
        public virtual int SetThermistorResistanceCorrection(UInt16 Destination, UInt16 Thermistor, Int16 ResistanceCorrection)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 32;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);
            return (Comm.Execute(cmd, true));
        }

        // Unlike the phase-calibration setters, sub-command 50 has no zero spacer: just
        // destination then scale factor, 4 bytes.
        public virtual int SetCEXOutputAmplitudeScaleFactor(UInt16 destination, UInt16 scaleFactor)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 50;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 51 uses destination, a zero spacer, then the value, the same 6-byte shape as
        // SetCEXPhaseOffsetCalibration.
        public virtual int SetCEXOutputPhaseCalibrationValue(UInt16 destination, UInt16 value)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 51;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            return (Comm.Execute(cmd, true));
        }

        #region Technical
        // Sub-command 249 carries only the mode word.
        public virtual int SetCalibrationMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x57);
            cmd.SubCommand = 249;
            cmd.WriteUShort(mode);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region PIN
        // The PIN goes through the signed WriteEEPROM overload with module 67, block offset 0,
        // address 40, writeCalibrated false and signature address 24. It therefore triggers the
        // full write, key, read-back, sign and signature-write sequence.
        public override int SetPINNumber(string pin)
        {
            // Any length other than exactly 31 characters returns -1 and sends nothing. A null pin
            // throws here.
            if (pin.Length != 31)
            {
                return -1;
            }
            // The bytes come from Encoding.Default, so their count depends on that encoding. Pure
            // ASCII input gives 31 bytes, well under the 248-byte limit checked inside
            // WriteEEPROM.
            return (WriteEEPROM(67, 0, 40, false, 24, Encoding.Default.GetBytes(pin)));
        }

        #endregion

        #region EEPROM
        // The data field of command 0x5A always occupies 248 bytes: the actual bytes, then zero
        // filler for the rest. For 31 bytes, 217 zeros follow. The length byte tells the device
        // how many of the 248 are real. Module, block offset and the calibrated flag come after
        // the field.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // Guards both the length byte cast and the filler count. A 249-byte array would make
            // 248 - data.Length negative.
            if (data.Length > 248)
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData(0x5A);
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);  // block length (in sectors)
            cmd.WriteByte(0x00);  // placeholder for calculated checksum
            return (Comm.Execute(cmd, true));
        }

        // Runs four bus exchanges in a fixed order and stops at the first nonzero status,
        // returning it. Anything already written stays written. Each step depends on the previous
        // one: the key from step two is needed to sign the block that step three reads back.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            if (data.Length > 248)
            {
                return -1;
            }
            AEBusCmdData cmd = new AEBusCmdData(0x5A);
            cmd.WriteByte(address);
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            cmd.WriteByte(0x03);  // block length (in sectors)
            cmd.WriteByte(0x00);  // placeholder for calculated checksum
            // The first exchange is the same data write as the unsigned overload. The signature is
            // computed only after this succeeds, so the block read back below already contains the
            // new data.
            int reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }

            // Command 0xCC with argument 3 is sent next. The 3 matches the block length byte used
            // in both 0x5A writes and in the 0xBE read.
            cmd = new AEBusCmdData(0xcc);
            cmd.WriteByte((byte)3);
            reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }
            // The first 6 reply bytes become the key. A reply shorter than 6 bytes makes
            // Array.Copy throw instead of returning a status.
            byte[] key = new byte[6];
            Array.Copy(cmd.ReceivedData, key, 6);

            // Command 0xBE reads back the block for this module and block offset. Its reply buffer
            // is what SignTab works on next.
            cmd = new AEBusCmdData(0xbe);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            cmd.WriteByte((byte)3);
            reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }
            // SignTab runs on cmd.ReceivedData at digitalSignatureAddr with the fetched key. A
            // nonzero result aborts before the signature write.
            reply = AEUtility.SignTab(cmd.ReceivedData, digitalSignatureAddr, key, 4);
            if (reply != 0)
            {
                return (reply);
            }
            // The 16 bytes sent back are copied from the same receive buffer after SignTab has run
            // on it. digitalSignatureAddr + 16 must therefore lie inside the read-back data, or
            // Array.Copy throws.
            byte[] table = new byte[16];
            Array.Copy(cmd.ReceivedData, digitalSignatureAddr, table, 0, 16);

            // The signature write reuses the 0x5A layout with address digitalSignatureAddr and
            // length 16.
            cmd = new AEBusCmdData(0x5a);
            cmd.WriteByte(digitalSignatureAddr);
            cmd.WriteByte((byte)16);
            cmd.WriteByteArray(table);
            // 16 signature bytes plus 232 zeros fill the same 248-byte data field as the first
            // write.
            cmd.WriteZeroFiller(232);
            cmd.WriteByte(moduleID);
            cmd.WriteByte(blockOffset);
            // A literal 0 takes the place that the first write gives to writeCalibrated.
            cmd.WriteByte((byte)0);
            cmd.WriteByte((byte)3);  //block length
            cmd.WriteByte((byte)0);  //placeholder for calculated checksum
            reply = Comm.Execute(cmd, true);
            return (reply);
        }
        #endregion

        #region Control Loop
        // Command 0x5C carries one mode byte and nothing else.
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5C);
            cmd.WriteByte(mode);
            return (Comm.Execute(cmd, true));
        }

        // The frequency goes out as a full 32-bit unsigned value through command 0x5D, with no
        // range check.
        public virtual int SetPulseFrequency(UInt32 freq)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x5D);
            cmd.WriteUInt(freq);
            return (Comm.Execute(cmd, true));
        }

        // Command 0x60 carries a single 16-bit duty cycle. The units and valid range are not
        // checked here.
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x60);
            cmd.WriteUShort(dutyCycle);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Measurement
        // Command 0x62 sends destination and matrix bytes, then eight signed 16-bit coefficients:
        // all four real terms K11, K12, K21, K22 first, then the four reactive terms in the same
        // order. That makes 2 + 8×2 = 18 bytes. Reordering arguments changes which matrix element
        // each value lands in.
        public virtual int SetMeasurementCorrectionFactors(byte destination, byte matrix, Int16 realK11, Int16 realK12, Int16 realK21, Int16 realK22, Int16 reacK11, Int16 reacK12, Int16 reacK21, Int16 reacK22)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x62);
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
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Frequency
        // Sub-commands of 0x76 each carry one value. The step minimum and maximum use 32-bit
        // fields, and the gains and thresholds use 16-bit fields.
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 1; //Set Frequency step minimum
            cmd.WriteUInt(min);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 2; //Set frequency step maximum
            cmd.WriteUInt(max);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetStepUpGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 3; //Set step up gain
            cmd.WriteUShort(gain);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetStepDownGain(UInt16 gain)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 4; //Set step down gain
            cmd.WriteUShort(gain);
            return (Comm.Execute(cmd, true));
        }

        // This sub-command 6 method and the low threshold at sub-command 7 are separate calls.
        // Nothing here keeps high above low.
        public virtual int SetGammaThresholdHigh(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 6; //Set Gamma Threshold High
            cmd.WriteUShort(threshold);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetGammaThresholdLow(UInt16 threshold)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 7; //Set Gamma Threshold Low
            cmd.WriteUShort(threshold);
            return (Comm.Execute(cmd, true));
        }

        // Sub-command 8 sends the count as given; zero is not rejected.
        public virtual int SetMaxTuningCount(UInt16 count)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 8; //Set Tuning count
            cmd.WriteUShort(count);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetIgnitionMode(UInt16 mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 15; //Set ignition mode
            cmd.WriteUShort(mode);
            return (Comm.Execute(cmd, true));
        }
        // Sub-commands 16 and 20 are two distinct 16-bit settings, and the CEX output mode below
        // must not share the lock mode's number.
        public virtual int SetCexLockMode(UInt16 LockMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 16;
            cmd.WriteUShort(LockMode);
            return Comm.Execute(cmd, true);
        }
        // The scan step size is the one 32-bit field among sub-commands 15 to 23.
        public virtual int SetScanStepSize(UInt32 stepSize)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 17;
            cmd.WriteUInt(stepSize);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetCexOutputMode(UInt16 OutputMode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 20;
            cmd.WriteUShort(OutputMode);
            return Comm.Execute(cmd, true);
        }
        // Sub-command 21 is distinct from the high and low threshold values at 6 and 7.
        public virtual int SetGammaThresholdMode(ushort mode)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 21; //Set gamma threshold mode
            cmd.WriteUShort(mode);
            return (Comm.Execute(cmd, true));
        }
        public virtual int SetTuningStepTime(UInt16 time)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 22; //Set tuning step time
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }
        public virtual int SetTuningGainDelay(UInt16 delay)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76);
            cmd.SubCommand = 23; //Set tuning gain delay
            cmd.WriteUShort(delay);
            return Comm.Execute(cmd, true);
        }
        // Sub-command 44 is far above the other 0x76 sub-commands used here, but it has the same
        // single 16-bit payload.
        public virtual int SetOutputPhaseOffset(UInt16 OutputPhaseOffset)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x76); //RF CommandID
            cmd.SubCommand = 44; //Set Output Phase Offset
            cmd.WriteUShort(OutputPhaseOffset);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Faults
        // Command 0x77 is sent with an empty payload. Only the command code matters.
        public virtual int ClearFaults()
        {
            AEBusCmdData cmd = new AEBusCmdData(0x77);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Statistics
        // The index selects what to reset and is passed to command 0x7E unchecked.
        public virtual int ResetStatistics(UInt16 index)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x7E);
            cmd.WriteUShort(index);
            return (Comm.Execute(cmd, true));
        }
        #endregion

        #region Versions
        // Command 0x82 with selector 3. On a nonzero status the ref string is left as the caller
        // passed it. On success it is replaced.
        public virtual int GetColdFireBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x03);
            int reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }
            // Only the first ReceivedDataLength bytes are decoded, so stale buffer content past
            // the reply is ignored. Trim strips surrounding whitespace from the decoded text.
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (reply);
        }

        // Same read-and-decode pattern as the bootloader query above, with selector 4.
        public virtual int GetCommCardAppFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x04);
            int reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();
            return (reply);
        }

        // Selector 5. The status handling and decoding are identical to the two other 0x82
        // queries.
        public virtual int GetCommCardBootloaderFirmwareNumber(ref string firmwareNum)
        {
            AEBusCmdData cmd = new AEBusCmdData(0x82);
            cmd.WriteByte(0x05);
            int reply = Comm.Execute(cmd, true);
            if (reply != 0)
            {
                return (reply);
            }
            firmwareNum = Encoding.Default.GetString(cmd.ReceivedData, 0, cmd.ReceivedDataLength).Trim();

            return (reply);
        }
        #endregion
    }
}
