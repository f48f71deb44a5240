/*
 * Builds and sends the device's configuration, logging, calibration and EEPROM write commands.
 * Each method creates an AECommLibrary.AEBusCmdData with a command number, sometimes sets
 * SubCommand, appends payload fields in a fixed order with the Write* calls, and passes it to
 * this.Comm.Execute with true, returning that int status. Most commands here share number 87 and
 * are told apart by SubCommand and by leading selector bytes, so the order of the writes is the
 * wire layout. The methods store no fields. The signed EEPROM write chains four exchanges, and a
 * nonzero status at any step ends the chain.
 */
using System;
using VFP;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
	partial class Device_7434666_B00 : AEDevice, IPowerOnOff,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointDualLevelPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        ISerialPort,
        INetwork,
        IWatchdog,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidated,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsPulsingSampleTimeWindow,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IUserCardBase,
        IInputLatchData,
        IOutputLatchData,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IColdplateWaterThermistor,
        IBoostThermistor,
        IBuckThermistor,
        IRFControlThermistor,
        IRegisterEditor,
        IDCSectionFPGA,
        IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4,
        IFanSpeed4SingleCommand,
        IFanAirFlow,
        ILEDPanel,
        IACLine3Phase,
        IDCVoltageCurrent,
        IBuckLEM,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IDCFaultLog,
        IEEPROMDigitalSignature,
        IEEPROM,
        ITuningLog,
        ITuningLogDualPulsing,
        ISweepLog,
        IResetStatistics,
        IDataLogging,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButton
    {

        // Sends command 70 with seven single-byte fields in the order seconds, minutes, hours, day
        // of week, day, month, year. The device reads them by position, so reordering these writes
        // changes which field it receives.
        public virtual int SetTime (VFP.Forms.Configuration.RTC.RTC Time)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(70);
            busCmdArray.WriteByte(Time.Seconds);
            busCmdArray.WriteByte(Time.Minutes);
            busCmdArray.WriteByte (Time.Hours);
            busCmdArray.WriteByte (Time.DayOfWeek);
            busCmdArray.WriteByte (Time.Day);
            busCmdArray.WriteByte (Time.Month);
            busCmdArray.WriteByte (Time.Year);
            return this.Comm.Execute (busCmdArray, true);
        }         
        
        // Command 71 carries network settings, and the first payload byte picks which one: 0 here,
        // 1 gateway, 2 subnet mask, 5 DHCP, 0xC8 domain name, 0xCA DNS address, 0xCB DNS
        // configuration. The address array is written as given with no length check, so the caller
        // must supply the byte count the device expects.
        public virtual int SetIPAddress (byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte(0);
            busCmdArray.WriteByteArray(address);
            return this.Comm.Execute (busCmdArray, true);
        }   
        
        // Same layout as SetIPAddress, with selector 1 in front of the raw address bytes.
        public virtual int SetDefaultGateway (byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte(1);
            busCmdArray.WriteByteArray(address);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Same layout as SetIPAddress, with selector 2 in front of the raw address bytes.
        public virtual int SetSubnetMask (byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte(2);
            busCmdArray.WriteByteArray(address);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Selector 5 followed by the flag written through WriteBool, so the payload is the
        // selector plus whatever WriteBool emits.
        public virtual int SetDHCPEnable (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte(5);
            busCmdArray.WriteBool (enabled);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Takes no arguments, so every call sends the same four payload bytes under command 71:
        // 56, 5, 1, 0.
        public virtual int SetConfigMode ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte(56);
            busCmdArray.WriteByte(5);
            busCmdArray.WriteByte(1);
            busCmdArray.WriteByte(0);
            return this.Comm.Execute (busCmdArray, true);
        }
        
        // The name goes out through WriteString with no explicit padding or length byte. Any
        // terminator or length handling comes from WriteString alone, unlike SetPINNumber, which
        // pads to a fixed size.
        public virtual int SetDomainName (string name)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte (0xC8);
            busCmdArray.WriteString (name);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Selector 0xCA followed by the raw address bytes. As with the other address setters, the
        // array length is whatever the caller passes.
        public virtual int SetDNSIPAddress (byte[] address)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte (0xCA);
            busCmdArray.WriteByteArray (address);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Selector 0xCB followed by one 16-bit configuration word, giving a three-byte payload if
        // WriteUShort emits two bytes.
        public virtual int SetDNSConfiguration (ushort config)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(71);
            busCmdArray.WriteByte (0xCB);
            busCmdArray.WriteUShort (config);
            return this.Comm.Execute (busCmdArray, true);
        }
        
        // Command 80 payload is device byte, channel byte, then the 16-bit value, in that order.
        public virtual int SetDACState (byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData((byte) 80);
            busCmdArray.WriteByte(device);
            busCmdArray.WriteByte(channel);
            busCmdArray.WriteUShort (value);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // The mask flag is written before the fault code, which is the reverse of the parameter
        // order. Keep this order, since the device reads the fields by position.
        public virtual int SetFaultMasked (ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData((byte) 82);
            busCmdArray.WriteBool (masked);
            busCmdArray.WriteUShort (code);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Command 83 takes a target selector and then one data byte. Selector 0 is used here and 1
        // in SetLEDPanelOutputLatchState.
        public virtual int SetUserCardOutputLatchData (byte data)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData((byte) 83);
            busCmdArray.WriteByte(0);
            busCmdArray.WriteByte(data);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Same command 83 as the user card latch, with selector 1 in place of 0.
        public virtual int SetLEDPanelOutputLatchState (byte data)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData((byte) 83);
            busCmdArray.WriteByte(1);
            busCmdArray.WriteByte(data);
            return this.Comm.Execute (busCmdArray, true);
        }         
        
        // Command 87 with SubCommand 1 and a single zero 16-bit word. Most of the remaining
        // methods use command 87 and differ only in SubCommand and payload.
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData((byte) 87);
            busCmdArray.SubCommand = 1;
            busCmdArray.WriteUShort (0x0);
            return this.Comm.Execute (busCmdArray, true);
        }

        // SubCommand 2 layout is: zero word, zero 32-bit value, 32-bit address, 16-bit offset,
        // zero word, then the value as 32 bits, for 18 bytes in all. The ushort value is widened,
        // so its upper half is always zero; for example, 0x1234 goes out as 0x00001234.
        public virtual int SetMemoryAddressValue (uint address, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 2;
            busCmdArray.WriteUShort (0);
            busCmdArray.WriteUInt (0);
            busCmdArray.WriteUInt (address);
            busCmdArray.WriteUShort (offset);
            busCmdArray.WriteUShort (0);
            busCmdArray.WriteUInt (value);
            return this.Comm.Execute (busCmdArray, true);
        }
     
        // SubCommands 5, 6, 7, 8 and 10 share one layout: a 16-bit destination followed by signed
        // 16-bit gain and offset. Negative values therefore go out in two's complement form; for
        // example, an offset of -1 is sent as 0xFFFF.
        public virtual int SetUserCardSetpointInputGainOffset (ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 5;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteShort (gain);
            busCmdArray.WriteShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }
        
        // Same destination, gain and offset layout as the setpoint input variant, under SubCommand
        // 6.
        public virtual int SetUserCardForwardPowerGainOffset (ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 6;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteShort (gain);
            busCmdArray.WriteShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Same destination, gain and offset layout, under SubCommand 7.
        public virtual int SetUserCardReflectedPowerGainOffset (ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 7;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteShort (gain);
            busCmdArray.WriteShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }   
        
        // Same destination, gain and offset layout, under SubCommand 8.
        public virtual int SetUserCardDeliveredPowerGainOffset (ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 8;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteShort (gain);
            busCmdArray.WriteShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Same destination, gain and offset layout, under SubCommand 10. SubCommand 9 is not used
        // by any method here.
        public virtual int SetUserCardDCBiasInputGainOffset (ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 10;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteShort (gain);
            busCmdArray.WriteShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }    
        
        // SubCommand 11 starts with an action word: 1 sets the mode, 2 starts logging, 3 stops.
        // Set and start follow it with the mode and a zero word.
        public virtual int SetTuningLogMode (ushort mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 11;
            busCmdArray.WriteUShort (1);
            busCmdArray.WriteUShort (mode);
            busCmdArray.WriteUShort(0);
            return this.Comm.Execute (busCmdArray, true);
        }        
        
        // Same frame as SetTuningLogMode, differing only in the leading action word, 2 instead of
        // 1.
        public virtual int StartTuneLogging (ushort mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 11;
            busCmdArray.WriteUShort (2);
            busCmdArray.WriteUShort (mode);
            busCmdArray.WriteUShort(0);
            return this.Comm.Execute (busCmdArray, true);
        }       
        
        // Action 3 has no mode, so a zero 32-bit value fills the space that mode and the trailing
        // zero word take in actions 1 and 2. All three actions therefore send the same payload
        // length.
        public virtual int StopTuneLogging ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 11;
            busCmdArray.WriteUShort (3);
            busCmdArray.WriteUInt (0);
            return this.Comm.Execute (busCmdArray, true);
        }    
        
        // SubCommand 0x0E takes a fan selection word and then a state word. The encoding is
        // inverted: enabled sends 0 and disabled sends 1. Keep this mapping if the method is
        // changed.
        public virtual int SetFansEnabled (ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x0E;
            busCmdArray.WriteUShort (fanSelection);
            if (enabled)
                busCmdArray.WriteUShort(0);
            else
                busCmdArray.WriteUShort(1);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // SubCommand 21 frames are: log selector byte (0 in the internal-logging methods, 1 in the
        // communication-logging methods), action byte, then a 32-bit argument. Actions used here
        // are 0 enable, 1 reset, 2 restore defaults, 3 memory mode, 4 buffer mode, 5 status mask.
        public virtual int SetInternalLoggingEnabled (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (0); 
            if (enabled)
                busCmdArray.WriteUInt (1);
            else
                busCmdArray.WriteUInt(0);
            return this.Comm.Execute (busCmdArray, true);
        }   
        
        // Selector 1 with action 0, with the 32-bit argument set to 1 or 0 from the flag.
        public virtual int SetCommunicationLoggingEnabled (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (0);
            if (enabled)
                busCmdArray.WriteUInt (1);
            else
                busCmdArray.WriteUInt(0);
            return this.Comm.Execute (busCmdArray, true);
        }     
        
        // Action 1 is shared by the RAM and NVSRAM resets; the 32-bit argument picks the memory, 0
        // here and 1 in the NVSRAM variants.
        public virtual int ResetInternalLogDataRAM ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (1);
            busCmdArray.WriteUInt(0);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Selector 1 with action 1 and argument 0, the communication-log counterpart of
        // ResetInternalLogDataRAM.
        public virtual int ResetCommunicationLogDataRAM ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (1);     
            busCmdArray.WriteUInt(0);
            return this.Comm.Execute (busCmdArray, true);
        }      
        
        // Same as ResetInternalLogDataRAM except that the argument is 1.
        public virtual int ResetInternalLogDataNVSRAM ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (1);
            busCmdArray.WriteUInt (1);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Selector 1 with action 1 and argument 1.
        public virtual int ResetCommunicationLogDataNVSRAM ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (1);     
            busCmdArray.WriteUInt (1);
            return this.Comm.Execute (busCmdArray, true);
        }      
        
        // Action 2 with a fixed argument of 1. Both restore methods send the same argument and
        // differ only in the selector byte.
        public virtual int RestoreInternalLoggingDefaultConfiguration ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (2);
            busCmdArray.WriteUInt (1);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Selector 1 with action 2 and a fixed argument of 1.
        public virtual int RestoreCommunicationLoggingDefaultConfiguration ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (2);
            busCmdArray.WriteUInt (1);
            return this.Comm.Execute (busCmdArray, true);
        }          

        // Action 3 passes the caller's mode through unchanged as the 32-bit argument. No range
        // check is done here.
        public virtual int SetInternalLoggingMemoryMode (uint mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (3);
            busCmdArray.WriteUInt (mode);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // Selector 1 with action 3, passing the mode through unchanged.
        public virtual int SetCommunicationLoggingMemoryMode (uint mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (3);     
            busCmdArray.WriteUInt (mode);
            return this.Comm.Execute (busCmdArray, true);
        }           
        
        // Action 4 passes the mode through as the 32-bit argument.
        public virtual int SetInternalLoggingMemoryBufferMode (uint mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (4);
            busCmdArray.WriteUInt (mode);
            return this.Comm.Execute (busCmdArray, true);
        }   
        
        // Selector 1 with action 4, passing the mode through unchanged.
        public virtual int SetCommunicationLoggingMemoryBufferMode (uint mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (1);
            busCmdArray.WriteByte (4);     
            busCmdArray.WriteUInt (mode);
            return this.Comm.Execute (busCmdArray, true);
        }            
        
        // Action 5 exists only with selector 0 among these methods; the mask is sent as is.
        public virtual int SetInternalLoggingProcessStatusMask (uint mask)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 21;
            busCmdArray.WriteByte (0);
            busCmdArray.WriteByte (5);
            busCmdArray.WriteUInt (mask);
            return this.Comm.Execute (busCmdArray, true);
        }             
        
        // SubCommand 22 sends ten header bytes, a length byte and then the command data. Data
        // longer than 16 bytes returns -1 before anything is built or sent, which also keeps the
        // length byte cast exact. The payload is not padded; for example, 3 data bytes give a
        // 13-byte payload. A null commandData throws at the Length check.
        public virtual int SetInternalLoggingEvent (byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase,
            byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            if (commandData.Length > 16)
                return -1;
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 22;
            busCmdArray.WriteByte (eventNumber);
            busCmdArray.WriteBool (enabled);
            busCmdArray.WriteByte (polarity);
            busCmdArray.WriteByte (listControl);
            busCmdArray.WriteByte (timeBase);
            busCmdArray.WriteByte (preTriggerEvents);
            busCmdArray.WriteByte (postTriggerEvents);
            busCmdArray.WriteByte (rfLoggingMode);
            busCmdArray.WriteByte (commandNumber);
            busCmdArray.WriteByte ((byte) commandData.Length);
            busCmdArray.WriteByteArray (commandData);
            return this.Comm.Execute (busCmdArray, true);
        }
        
        // SubCommand 23 takes a port selector byte (1 here, 2 for the flash port, 4 for Ethernet)
        // and then a state byte of 1 or 0.
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 23;
            busCmdArray.WriteByte (1);
            if (enabled)
                busCmdArray.WriteByte (1);
            else
                busCmdArray.WriteByte (0);
            return this.Comm.Execute (busCmdArray, true);
        }        
        
        // Same frame with port selector 2.
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 23;
            busCmdArray.WriteByte (2);
            if (enabled)
                busCmdArray.WriteByte (1);
            else
                busCmdArray.WriteByte (0);
            return this.Comm.Execute (busCmdArray, true);
        }           
        
        // Same frame with port selector 4.
        public virtual int SetCommunicationInterfaceEthernetPortEnabled (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 23;
            busCmdArray.WriteByte (4);
            if (enabled)
                busCmdArray.WriteByte (1);
            else
                busCmdArray.WriteByte (0);
            return this.Comm.Execute (busCmdArray, true);
        }           
        
        // SubCommand 27 takes a 16-bit action (0 freeze, 1 single-shot, 2 reset, 3
        // frequency-change trigger) and then a 32-bit value of 1 or 0.
        public virtual int SetSweepLogFreeze (bool freeze)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 27;
            busCmdArray.WriteUShort (0);
            if (freeze)
                busCmdArray.WriteUInt (1);
            else
                busCmdArray.WriteUInt (0);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Action 1 with the flag mapped to 1 or 0.
        public virtual int SetSweepLogSingleShotMode (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 27;
            busCmdArray.WriteUShort (1);
            if (enabled)
                busCmdArray.WriteUInt (1);
            else
                busCmdArray.WriteUInt (0);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Action 2 takes no argument, but a zero 32-bit value is still sent so the frame length
        // matches the other sweep log actions.
        public virtual int ResetSweepLog ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 27;
            busCmdArray.WriteUShort (2);
            busCmdArray.WriteUInt (0);
            return this.Comm.Execute (busCmdArray, true);
        }        
        
        // Action 3 with the flag mapped to 1 or 0.
        public virtual int SetSweepLogFrequencyChangeTriggerMode (bool enabled)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 27;
            busCmdArray.WriteUShort (3);
            if (enabled)
                busCmdArray.WriteUInt (1);
            else
                busCmdArray.WriteUInt (0);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // SubCommand 0x1D inserts a zero word between destination and offset.
        // SetCEXOutputPhaseCalibrationValue does the same, while SetCEXOutputAmplitudeScaleFactor
        // has no spacer.
        public virtual int SetCEXPhaseOffsetCalibration (ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x1D;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteUShort (0);
            busCmdArray.WriteUShort (offset);
            return this.Comm.Execute (busCmdArray, true);
        }  
        
        // SubCommand 0x27 takes three 16-bit words in order: FPGA selection, register offset,
        // value.
        public virtual int SetDCSectionFPGARegister (ushort fpgaSelection, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x27;
            busCmdArray.WriteUShort (fpgaSelection);
            busCmdArray.WriteUShort (offset);
            busCmdArray.WriteUShort (value);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // Sends only a zero 16-bit word as its argument under SubCommand 0x30.
        public virtual int ClearNonVolatileFaults ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x30;
            busCmdArray.WriteUShort (0);
            return this.Comm.Execute (busCmdArray, true);
        } 

        // Unlike the phase commands, SubCommand 0x32 has no zero spacer, so the payload is just
        // destination followed by scale factor.
        public virtual int SetCEXOutputAmplitudeScaleFactor (ushort destination, ushort scaleFactor)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x32;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteUShort (scaleFactor);
            return this.Comm.Execute (busCmdArray, true);
        } 
        
        // SubCommand 0x33 uses the same destination, zero word, value layout as the phase offset
        // command.
        public virtual int SetCEXOutputPhaseCalibrationValue (ushort destination, ushort value)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x33;
            busCmdArray.WriteUShort (destination);
            busCmdArray.WriteUShort (0);
            busCmdArray.WriteUShort (value);
            return this.Comm.Execute (busCmdArray, true);
        }
        
        // Sends only a zero 16-bit word under SubCommand 0x45.
        public virtual int ClearDCLatchedFaultLog ()
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0x45;
            busCmdArray.WriteUShort (0);
            return this.Comm.Execute (busCmdArray, true);
        }     
        
        // SubCommand 0xF9 carries the mode word as given.
        public virtual int SetCalibrationMode (ushort mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(87);
            busCmdArray.SubCommand = 0xF9;
            busCmdArray.WriteUShort (mode);
            return this.Comm.Execute (busCmdArray, true);
        }                                                                                            

        // Data over 248 (0xF8) bytes returns -1 unsent, and null data throws at the length check.
        // The data field is zero-padded to a fixed 248 bytes so the trailer always sits at the
        // same offset; for example, 10 data bytes get 238 zero bytes. The trailer is module, block
        // offset, calibrated flag, 3 and 0, for 255 payload bytes in all.
        public virtual int WriteEEPROM (byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248)
                return -1;
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x5A);
            busCmdArray.WriteByte(address);
            busCmdArray.WriteByte((byte)data.Length);
            busCmdArray.WriteByteArray(data);
            busCmdArray.WriteZeroFiller(0xF8 - data.Length);
            busCmdArray.WriteByte(moduleID);
            busCmdArray.WriteByte(blockOffset);
            busCmdArray.WriteBool(writeCalibrated);
            busCmdArray.WriteByte(3);
            busCmdArray.WriteByte(0);
            // The status is returned unchanged. This overload does not read back or sign the
            // block.
            int retval = this.Comm.Execute(busCmdArray, true);
            return retval;
        }

        // writes with digital signature
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // Step one is the same padded 248-byte write as the unsigned overload. Each later step
            // runs only if the previous Execute returned 0; otherwise that status is returned at
            // once, so a failure after the first write leaves the block written without a new
            // signature.
            if (data.Length > 0xF8)
                return -1;
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x5A);
            busCmdArray.WriteByte(address);
            busCmdArray.WriteByte((byte)data.Length);
            busCmdArray.WriteByteArray(data);
            busCmdArray.WriteZeroFiller(0xF8 - data.Length);
            busCmdArray.WriteByte(moduleID);
            busCmdArray.WriteByte(blockOffset);
            busCmdArray.WriteBool(writeCalibrated);
            busCmdArray.WriteByte(3);
            busCmdArray.WriteByte(0);
            int retval = this.Comm.Execute(busCmdArray, true);
            if (retval != 0)
                return retval;

            // Compute digital signature
            busCmdArray = new AECommLibrary.AEBusCmdData(0xCC);
            // Command 0xCC with byte 3. The first six bytes of its reply are kept as common input
            // for SignTab, so ReceivedData must hold at least six bytes or Array.Copy throws.
            busCmdArray.WriteByte(3);

            retval = this.Comm.Execute(busCmdArray, true);
            if (retval != 0)
                return retval;
            byte[] digitalSignatureCommonData = new byte[6];
            Array.Copy(busCmdArray.ReceivedData, digitalSignatureCommonData, 6);

            // Read written bytes
            busCmdArray = new AECommLibrary.AEBusCmdData(0xBE);
            // Reads the block back with command 0xBE for the same module and block offset. The
            // signature is then computed from the bytes the device returns, not from the caller's
            // data array.
            busCmdArray.WriteByte(moduleID);
            busCmdArray.WriteByte(blockOffset);
            busCmdArray.WriteByte(3);
            retval = this.Comm.Execute(busCmdArray, true);
            if (retval != 0)
                return retval;

            // Compute digital signature on read bytes
            retval = VFP.Lib.AEUtility.SignTab(
                busCmdArray.ReceivedData,
                digitalSignatureAddr,
                digitalSignatureCommonData,
                4);
            // SignTab gets the read-back buffer, the signature address, the six common bytes and
            // 4. A nonzero result aborts before the signature write.
            if (retval != 0)
                return retval;
            // The 16 bytes at digitalSignatureAddr are taken from the read-back buffer after
            // SignTab has run on it. That buffer must therefore extend at least
            // digitalSignatureAddr + 16 bytes, or Array.Copy throws.
            byte[] digitalSignatureData = new byte[16];
            Array.Copy(busCmdArray.ReceivedData, digitalSignatureAddr, digitalSignatureData, 0, 16);

            // Write digital signature
            busCmdArray = new AECommLibrary.AEBusCmdData(0x5A);
            // The second 0x5A write keeps the same frame as the data write: 16 signature bytes
            // plus 0xE8 (232) zero bytes fill the 248-byte data field. The calibrated slot is a
            // fixed 0 here, whatever writeCalibrated was.
            busCmdArray.WriteByte(digitalSignatureAddr);
            busCmdArray.WriteByte(16);
            busCmdArray.WriteByteArray(digitalSignatureData);
            busCmdArray.WriteZeroFiller(0xE8);
            busCmdArray.WriteByte(moduleID);
            busCmdArray.WriteByte(blockOffset);
            busCmdArray.WriteByte(0);
            busCmdArray.WriteByte(3);
            busCmdArray.WriteByte(0);
            // The status of the signature write is the method's result, so 0 means every step
            // succeeded.
            retval = this.Comm.Execute(busCmdArray, true);
            return retval;
        }



        // Command 0x5C with one mode byte as given.
        public virtual int SetLoopControlMode (byte mode)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x5C);
            busCmdArray.WriteByte(mode);
            return this.Comm.Execute(busCmdArray, true);
        }

        // Command 0x5D carries the frequency as a single 32-bit value.
        public virtual int SetPulseFrequency (uint freq)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x5D);
            busCmdArray.WriteUInt(freq);
            return this.Comm.Execute(busCmdArray, true);
        }   
        
        // Command 0x60 carries the duty cycle as one 16-bit word.
        public virtual int SetPulseDutyCycle (ushort dutyCycle)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x60);
            busCmdArray.WriteUShort(dutyCycle);
            return this.Comm.Execute(busCmdArray, true);
        }
        
        // Command 0x62 sends destination and matrix bytes, then eight signed words: the four real
        // terms, then the four reactive terms, each group in K11, K12, K21, K22 order. That makes
        // an 18-byte payload.
        public virtual int SetMeasurementCorrectionFactors (byte destination, byte matrix,
            short realK11, short realK12, short realK21, short realK22, short reacK11, short reacK12, short reacK21, short reacK22)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x62);
            busCmdArray.WriteByte (destination);
            busCmdArray.WriteByte (matrix);
            busCmdArray.WriteShort (realK11);
            busCmdArray.WriteShort (realK12);
            busCmdArray.WriteShort (realK21);
            busCmdArray.WriteShort (realK22);
            busCmdArray.WriteShort (reacK11);
            busCmdArray.WriteShort (reacK12);
            busCmdArray.WriteShort (reacK21);
            busCmdArray.WriteShort (reacK22);
            return this.Comm.Execute(busCmdArray, true);
        } 
        
        // The PIN field is sized by padding with 32 minus the character count; for example, a
        // 6-character PIN gets 26 zero bytes. PIN must not be null, since both WriteString and
        // Length use it.
        public override int SetPINNumber (string PIN)
        {
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x63);
            busCmdArray.WriteString(PIN);
            busCmdArray.WriteZeroFiller(32 - PIN.Length);
            return this.Comm.Execute(busCmdArray, true);
        }    
        
        /// <summary>
        /// Set Minimum Permited Tuning Load Variable Frequency
        /// </summary>
        /// <param name="min"></param>
        /// <returns></returns>
        public virtual int SetFrequencyStepMinimum(uint min)
        {
            // Command 0x76 groups the frequency-step settings by SubCommand: 1 minimum, 2 maximum,
            // 3 step-up gain, 4 step-down gain, 6 high gamma threshold, 7 low gamma threshold. The
            // frequency bounds are 32-bit values.
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x76);
            busCmdArray.SubCommand = 1;
            busCmdArray.WriteUInt(min);
            return this.Comm.Execute(busCmdArray, true);
        }

        /// <summary>
        /// Set Maximum Permited Tuning Load Variable Frequency
        /// </summary>
        /// <param name="max"></param>
        /// <returns></returns>
        public virtual int SetFrequencyStepMaximum(uint max)
        {
            // Same frame as the minimum, with SubCommand 2 and a 32-bit value.
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x76);
            busCmdArray.SubCommand = 2;
            busCmdArray.WriteUInt(max);
            return this.Comm.Execute(busCmdArray, true);
        }

        /// <summary>
        /// Set Gain for Upper Gain Control on  Tuning Load Variable Frequency
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public virtual int SetStepUpGain(ushort gain)
        {
            // The gains are 16-bit words, half the width of the frequency bounds sent under
            // SubCommands 1 and 2.
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x76);
            busCmdArray.SubCommand = 3;
            busCmdArray.WriteUShort(gain);
            return this.Comm.Execute(busCmdArray, true);
        }

        /// <summary>
        /// Set Gain for Lower Gain Control on  Tuning Load Variable Frequency
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public virtual int SetStepDownGain(ushort gain)
        {
            // Same single-word frame as the step-up gain, with SubCommand 4.
            AECommLibrary.AEBusCmdData busCmdArray = new AECommLibrary.AEBusCmdData(0x76);
            busCmdArray.SubCommand = 4;
            busCmdArray.WriteUShort(gain);
            return this.Comm.Execute(busCmdArray, true);
        }

        // This overload sends only the threshold word under SubCommand 6. The overload taking a
        // state puts a state word in front of it.
        public virtual int SetGammaThresholdHigh(ushort threshold)
        {
            AECommLibrary .AEBusCmdData busCmdArray = new AECommLibrary .AEBusCmdData(0x76);
            busCmdArray .SubCommand = 6;
            busCmdArray .WriteUShort(threshold);
            return this .Comm .Execute(busCmdArray, true );
        }

        public virtual int SetGammaThresholdHigh(int state, ushort threshold)
        {
            AECommLibrary .AEBusCmdData busCmdArray = new AECommLibrary .AEBusCmdData(0x76);
            busCmdArray .SubCommand = 6;
            // State maps 0 to 2, 1 to 1, and any other value to 3; for example, state 5 sends 3
            // followed by the threshold.
            if ((state == 0 ))
                busCmdArray .WriteUShort(2);
            else if ((state == 1 ))
                busCmdArray .WriteUShort(1);
            else
                busCmdArray .WriteUShort(3);
            busCmdArray .WriteUShort(threshold);
            return this .Comm .Execute(busCmdArray, true );
        }

        // SubCommand 7 carries only the threshold word; no low-threshold variant takes a state
        // word.
        public virtual int SetGammaThresholdLow(ushort threshold)
        {
            AECommLibrary .AEBusCmdData busCmdArray = new AECommLibrary .AEBusCmdData(0x76);
            busCmdArray .SubCommand = 7;
            busCmdArray .WriteUShort(threshold);
            return this .Comm .Execute(busCmdArray, true );
        }

    }
}
