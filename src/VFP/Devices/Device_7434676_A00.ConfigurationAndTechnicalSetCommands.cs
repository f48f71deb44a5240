/*
 * Turns configuration and technical settings for the device into outgoing command messages and
 * sends each one. Every method builds a fresh AEBusCmdData with a command number, writes fields
 * into it in a fixed order, and returns the integer from Comm.Execute(msg, true) unchanged, so
 * callers see that call's result. Command 0x57 carries its sub-command in the SubCommand property.
 * Commands 0x24, 0x27, 0x45, 0x47 and 0x53 carry theirs as the first data byte. The methods share
 * no state beyond Comm, and only Reset and Unlock do more than send: each runs a follow-up hook
 * when the result is 0.
 */
using AECommLibrary;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.HardwareTuning;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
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
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

using VFP.Tools;
using VFP.Forms.Configuration;

namespace VFP.Devices
{
    internal partial class Device_7434676_A00 : AEDevice,
                                  IResetStatistics,
                                  IPowerOnOff,
                                  IControlMode, 
                                  IExternalReadbackBias, 
                                  IRegulationMode, 
                                  ISetpoint, 
                                  IPowerReadoutSingleDualPulsing, 
                                  IFrequencyReadoutSingleDualPulsing, 
                                  IUnitInfo, 
                                  IFenneRo, 
                                  IProcessStatus, 
                                  IGeneratorReadings,
                                  IFaultsWarnings,
                                  IBasicViewStandard,
                                  IFrequencyBasic,
                                  ITuningParameters,
                                  IGammaThreshold,
                                  IIgnitionMode,
                                  IFrequencyStep,
                                  IFrequencyStepGain,
                                  IFastIgnitionTuning,
                                  IFastIgnition,
                                  ISweepAutoFrequency,
                                  IPulsingMode,
                                  IPulsingParameters,
                                  ISyncDelaySinglePulsing,
                                  ISlaveSinglePulsing,
                                  IPulsingOutput,
                                  IPulseWarningErrorThreshold,
                                  IPulseWarningFaultStatus,
                                  IMeasuredPulsingParameters,
                                  IPulsingCapabilities,
                                  IPowerLimitsCorrectionCoeff,
                                  IPowerLimits,
                                  IReflectedPowerTimerSimple,
                                  ISetPointRamping,
                                  IArcConfigurationReflectedPowerThreshold,
                                  IArcConfiguration,
                                  IArcStatus,
                                  INetwork,
                                  IWatchdog,
                                  IPINReadOnly,
                                  IHardwareFineTuning,
                                  IAutoRun,
                                  IPINEdit,
                                  IPerformanceMonitorStatistics,
                                  IFanOperation4,
                                  IFanSpeed,
                                  IFanSmokeDetector2,
                                  ILEDPanel,
                                  IDCVoltageOffsetCalibration,
                                  IDCCurrentOffsetCalibration,
                                  IPhaseOffsetCalibration,
                                  IOutputAmplitudeScaleFactor,
                                  IOutputPhaseCalibrationValue,
                                  ILoopOperationRFBiasSecondary,
                                  ILoopOperationRFBiasDrive,
                                  IDACSlider,
                                  IMotherboardOnboardADC,
                                  IUserCardADC,
                                  IDCSectionADC2,
                                  IDCSectionADC1,
                                  IRFCBoardADCControl,
                                  IMeasurementData,
                                  IMeasurementCorrectionFactors,
                                  IMaskedFaultsNVSetState,
                                  IMaskedFaultsNV,
                                  IRegisterEditor,
                                  IDCSectionFPGA,
                                  IThermistorDCRFColdplateHeatedAmbientDualInverter,
                                  IThermistorDCRFColdplateHeatedAmbient,
                                  IAirFlowCFM,
                                  IThermistorDeltaTemperature,
                                  IThermistorResistanceCorrection,
                                  IUserCardBase,
                                  IOutputLatchData,
                                  IInputLatchData,
                                  IUserCardSetpointInput,
                                  IUserCardDCBiasInput,
                                  IForwardPowerDAC,
                                  IReflectedPowerDAC,
                                  IDeliveredPowerDAC,
                               IIMDControl,
                             IRampingMemoryMode,
                          ISerialPort,
                        IRecipe,
                               IEditRecipeFinalOutput,
                          IEditRecipe,
                    ICexControl,
                          IUserReadbackFilterConfig,
                          IUserCardLowScale,
                          IRealTimeClock,
                          IAutoStabilityExtended,
                IAutoStability,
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
                  IStatisticsDisplay,
               IStatisticsSampleParams,
           ITuningLog,
          IEasyButton
        {
            #region Commands
            #region ResetStatistics

            // Sub-command 0x09 of command 0x24, followed by a 16-bit zero, so the message carries
            // no value of its own. The method's result is whatever Comm.Execute reports for that
            // message.
            public virtual int ResetCumulativeArcEvents()
            {
                // Command 0x24 is shared with the two arc methods below. Only the leading
                // sub-command byte (0x09, 0x0a, 0x0b) tells them apart, so these bytes must stay
                // distinct.
                AEBusCmdData msg = new AEBusCmdData(0x24); //  Monitor Status Command;

                msg.WriteByte(0x09); //  Cumulative Arc Events Sub Command;

                // This zero word fills the slot where SetArcGammaDetectionMode and
                // SetArcReflectedPowerThreshold put their 16-bit argument, so all three 0x24
                // messages have the same layout.
                msg.WriteUShort(0x0000);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region ArcConfigurationReflectedPowerThreshold

            // Sends the 16-bit mode under sub-command 0x0a of command 0x24. The value is passed
            // through as given, with no range check here.
            public virtual int SetArcGammaDetectionMode(ushort mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x24); //  Monitor Status Command;

                msg.WriteByte(0x0a); //  Monitor Status Sub Command; 

                msg.WriteUShort(mode);

                return Comm.Execute(msg, true);

            }

            // Same layout as SetArcGammaDetectionMode, but under sub-command 0x0b. The threshold
            // goes out as a raw 16-bit word with no scaling in this method.
            public virtual int SetArcReflectedPowerThreshold(ushort threshold)
            {
                AEBusCmdData msg = new AEBusCmdData(0x24); //  Monitor Status Command;

                msg.WriteByte(0x0b); //  Monitor Status Sub Command; 

                msg.WriteUShort(threshold);

                return Comm.Execute(msg, true);

            }

            #endregion
            #region ArcConfiguration

            // Command 0x20 has no sub-command byte: the message is just the 32-bit timeout. No
            // unit conversion or clamping happens on this side.
            public virtual int SetTuningTimeoutValue(uint timeout)
            {
                AEBusCmdData msg = new AEBusCmdData(0x20);

                msg.WriteUInt(timeout);

                return Comm.Execute(msg, true);
            }
            #endregion

            #region Watchdog
            // Command 0x27 is sent with an explicit 0x00 sub-command byte ahead of the 16-bit
            // timer value.
            public virtual int SetWatchdogTimer(UInt16 timer)
            {
                AEBusCmdData msg = new AEBusCmdData(0x27); //  Watchdog Command; 

                msg.WriteByte(0x00);          //  No Subcommand;

                // The argument is already 16 bits wide, so every UInt16 value passes through this
                // conversion unchanged.
                msg.WriteUShort(Convert.ToUInt16(timer));

                return Comm.Execute(msg, true);
            }
            #endregion
            #region SerialPortConfiguration

            // Command 0x28 carries only a 16-bit time value, with no sub-command byte.
            public virtual int SetAEBusTimeOut(ushort time)
            {
                AEBusCmdData msg = new AEBusCmdData(0x28); //  AEBus Timeout Command; 

                msg.WriteUShort(time);

                return Comm.Execute(msg, true);
            }
            #endregion

            #region FrequencyBasic
            // Commands 0x2c, 0x2d and 0x2e each carry one 32-bit frequency and nothing else. This
            // method does not check the minimum against the maximum or the start frequency; it
            // sends whatever value it is given.
            public virtual int SetMinimumTuningFrequency(UInt32 freq)
            {
                AEBusCmdData msg = new AEBusCmdData(0x2c); //  Minimum Tuning Frequency Command; 

                msg.WriteUInt(freq);

                return Comm.Execute(msg, true);
            }

            // Counterpart of SetMinimumTuningFrequency on command 0x2d. The bounds are written by
            // separate messages, so a caller that changes both sends two commands, and either one
            // can fail on its own.
            public virtual int SetMaximumTuningFrequency(UInt32 freq)
            {

                AEBusCmdData msg = new AEBusCmdData(0x2d); //  Maximum Tuning Frequency Command;

                msg.WriteUInt(freq);

                return Comm.Execute(msg, true);
            }

            // Sends the 32-bit start frequency on command 0x2e, unscaled.
            public virtual int SetTuningStartFrequency(UInt32 frequency)
            {

                AEBusCmdData msg = new AEBusCmdData(0x2e); //  Tuning Start Frequency Command;

                msg.WriteUInt(frequency);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region IgnitionMode

            // Command 0x30 carries a single mode byte, so only values 0 to 255 can be expressed.
            public virtual int SetFrequencyMode(byte mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x30);    //  Frequency Mode Command; 

                msg.WriteByte(mode);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region GammaThreshold

            // Command 0x3a with one 32-bit threshold value, written raw.
            public virtual int SetRetuningThreshold(UInt32 threshold)
            {
                AEBusCmdData msg = new AEBusCmdData(0x3a); //  Minimum Retuning Gamma Threshold Command; 

                msg.WriteUInt(threshold);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region FastIgnition

            // Command 0x3c with one 32-bit delay value. Any unit or scaling is whatever the caller
            // has already applied.
            public virtual int SetTuneDelay(UInt32 time)
            {
                AEBusCmdData msg = new AEBusCmdData(0x3c); //  Tune Delay Command;

                msg.WriteUInt(time);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region FrequencyStep

            // Command 0x3d with one 32-bit frequency, the same layout as the tuning-frequency
            // commands.
            public virtual int SetFixedFrequency(UInt32 frequency)
            {
                AEBusCmdData msg = new AEBusCmdData(0x3d); //  Fixed Frequency Command;

                msg.WriteUInt(frequency);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region Reset

            // Asks the user for confirmation before sending command 0x42. If the answer is
            // anything other than Yes, the method returns 0 without building or sending a message,
            // which is the same return value as a successful send.
            public virtual int Reset()
            {
                if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes) return 0;

                AEBusCmdData msg = new AEBusCmdData(0x42); //  Reset Command;
                // The single data byte 0xaa is part of the reset message exactly as written; the
                // method sends no other payload.
                msg.WriteByte(0xaa);
                int error = Comm.Execute(msg, true);

                // OnResetting runs only after Comm.Execute returns 0, so a failed send leaves the
                // hook untouched. The error code is still returned either way.
                if (error == 0) OnResetting();

                return error;
            }
            #endregion
            #region Unlock

            // Overrides the base unlock. It delegates to UnlockAdvanced with the argument 4 and
            // raises OnUnlocked only when that call returns 0. Any nonzero result is passed back
            // without further action.
            public override int Unlock()
            {
                int error = UnlockAdvanced(4);
            
                if (error == 0) OnUnlocked();

                return error;
            }
            #endregion
            #region SerialPortConfiguration

            // Builds command 0x45 with sub-command 0x01 followed by three single bytes: address,
            // rate, interface. The serialPort argument is not written into the message.
            public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
            {
                AEBusCmdData msg = new AEBusCmdData(0x45); //  Serial Port Communications Setup Command; 

                msg.WriteByte(0x01);//  Subcommand;                                                 

                msg.WriteByte(address); // Desired AEBus Address 1byte

                msg.WriteByte(rate); // Serial Port Baud Rate;     1byte

                // The interface byte comes last. The receiver reads fields by position, so the
                // address, rate and interface order must match the write order above.
                msg.WriteByte(serialInterface);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region RealTimeClock

            // Command 0x46 packs the clock as seven single bytes in the order seconds, minutes,
            // hours, day of week, day, month, year. Each field is one byte, so the year is sent in
            // whatever single-byte form the RTC object holds.
            public virtual int SetTime(RTC Time)
            {
                AEBusCmdData msg = new AEBusCmdData(0x46);                      //  RTC Command; 

                msg.WriteByte(Time.Seconds);

                msg.WriteByte(Time.Minutes);

                msg.WriteByte(Time.Hours);

                msg.WriteByte(Time.DayOfWeek);

                msg.WriteByte(Time.Day);

                msg.WriteByte(Time.Month);

                msg.WriteByte(Time.Year);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region INetwork

            // Command 0x47 is shared by all network setters. The first byte selects the setting:
            // 0x00 IP address, 0x01 gateway, 0x02 subnet mask, 0x05 DHCP, 0xc8 domain name, 0xca
            // DNS address, 0xcb DNS configuration.
            public virtual int SetIPAddress(Byte[] address)
            {

                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0x00);
                // The array is written as given. Its length is not checked here, so the message
                // length depends entirely on what the caller passes in.
                msg.WriteByteArray(address);

                return Comm.Execute(msg, true);

            }

            // Same as SetIPAddress except for selector byte 0x01.
            public virtual int SetDefaultGateway(Byte[] address)
            {

                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0x01);
                msg.WriteByteArray(address);

                return Comm.Execute(msg, true);

            }

            // Same as SetIPAddress except for selector byte 0x02.
            public virtual int SetSubnetMask(Byte[] address)
            {

                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0x02);
                msg.WriteByteArray(address);

                return Comm.Execute(msg, true);




            }
            // Selector 0x05 followed by a single boolean field, written through WriteBool rather
            // than as a numeric byte.
            public virtual int SetDHCPEnable(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0x05);
                msg.WriteBool(enabled);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region INetwork

            // Selector 0xc8 followed by the name. The string is encoded by WriteString, and this
            // method adds no length or character checks of its own.
            public virtual int SetDomainName(string name)
            {

                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0xc8);

                msg.WriteString(name);

                return Comm.Execute(msg, true);
            }

            // Same layout as SetIPAddress, using selector 0xca.
            public virtual int SetDNSIPAddress(Byte[] address)
            {
                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0xca);
                msg.WriteByteArray(address);

                return Comm.Execute(msg, true);

            }
            // Selector 0xcb followed by a 16-bit configuration word, not an address array.
            public virtual int SetDNSConfiguration(UInt16 config)
            {
                AEBusCmdData msg = new AEBusCmdData(0x47);

                msg.WriteByte(0xcb);
                msg.WriteUShort(config);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region UserCard

            // Command 0x50 carries a device byte, a channel byte and a 16-bit value, in that
            // order. No range checks are done here on the device, the channel or the value.
            public virtual int SetDACState(byte device, byte channel, UInt16 value)
            {
                AEBusCmdData msg = new AEBusCmdData(0x50); //  User Card Set Point Command;

                msg.WriteByte(device);

                msg.WriteByte(channel);

                msg.WriteUShort(value);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region MaskedFaultsNVSetState

            // Command 0x52 writes the masked flag before the fault code, which is the reverse of
            // the parameter order. Swapping the two writes would change the layout the device
            // receives.
            public virtual int SetFaultMasked(ushort code, bool masked)
            {
                AEBusCmdData msg = new AEBusCmdData(0x52); //  Fault Latch Command;

                msg.WriteBool(masked);

                msg.WriteUShort(code);

                return Comm.Execute(msg, true);
            }
            #endregion

            #region OutputLatchData

            // Command 0x53 with sub-command byte 0x00, followed by one data byte.
            // SetLEDPanelOutputLatchState uses the same command with sub-command 0x01.
            public virtual int SetUserCardOutputLatchData(byte data)
            {
                AEBusCmdData msg = new AEBusCmdData(0x53); //  Latch Outputs Command; 

                msg.WriteByte(0x00); //  User Card Sub Command;                  1byte

                msg.WriteByte(data); //  Desired Latch Output Data                1byte

                return Comm.Execute(msg, true);
            }
            // Same as SetUserCardOutputLatchData but with sub-command byte 0x01, so the data byte
            // is routed by that selector rather than by the method name.
            public virtual int SetLEDPanelOutputLatchState(byte data)
            {

                AEBusCmdData msg = new AEBusCmdData(0x53); //  Latch Outputs Command; 

                msg.WriteByte(0x01); //  Sub Command;                            1byte
                msg.WriteByte(data);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region PerformanceMonitorStatistics

            // From here on, command 0x57 is used with the SubCommand property instead of a leading
            // data byte. Sub-command 0x0001 is sent with a single 16-bit zero as its payload.
            public virtual int ResetPerformanceMonitorStatistics()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;

                msg.SubCommand = 0x0001;

                msg.WriteUShort(0x0000);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region PerformanceMonitorStatistics
            // Sub-command 0x0002 builds a fixed 18-byte payload: 2 zero bytes, a 4-byte zero bus
            // address, the 4-byte base address, the 2-byte offset, 2 zero bytes, the 2-byte value
            // and 2 more zero bytes (2+4+4+2+2+2+2 = 18).
            public virtual int SetMemoryAddressValue(UInt32 address, ushort offset, ushort value)
            {

                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  

                msg.SubCommand = 0x0002;                                           //  Set Memory Write Command Sub Command; 

                msg.WriteUShort(0x0000);  //  Unknown;                                    2byte

                msg.WriteUInt(0x00000000);  //  Bus Address;                                4byte

                msg.WriteUInt(address);  //  Base Address;                               4byte

                msg.WriteUShort(offset);  //  Address Offset;                             2byte

                msg.WriteUShort(0x0000);  //  Data Field Unknown;                         2byte

                // Only 16 bits of data are written, and they sit between two zero words. Callers
                // cannot supply the surrounding data words through this method.
                msg.WriteUShort(value);  //  Data Field;                                 2byte

                msg.WriteUShort(0x0000);  //  Data Field Unknown;                         2byte

                return Comm.Execute(msg, true);

            }
            #endregion

            #region UserCardSetpointInput
            // Sub-command 0x0005 shares one layout with the three power variants below and with
            // the DC bias variant. Each sends a 16-bit destination, then signed 16-bit gain, then
            // signed 16-bit offset. Only the sub-command number selects which input is calibrated.
            public virtual int SetUserCardSetpointInputGainOffset(ushort destination, Int16 gain, Int16 offset)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  

                msg.SubCommand = 0x0005;

                msg.WriteUShort(destination);

                msg.WriteShort(gain);

                msg.WriteShort(offset);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region UserCardDCBiasInput
            // Same destination, gain and offset layout as SetUserCardSetpointInputGainOffset,
            // under sub-command 0x0006.
            public virtual int SetUserCardForwardPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
            {

                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  

                msg.SubCommand = 0x0006;

                msg.WriteUShort(destination);

                msg.WriteShort(gain);

                msg.WriteShort(offset);

                return Comm.Execute(msg, true);
            }

            // Same layout under sub-command 0x0007.
            public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
            {

                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  

                msg.SubCommand = 0x0007;

                msg.WriteUShort(destination);

                msg.WriteShort(gain);

                msg.WriteShort(offset);

                return Comm.Execute(msg, true);

            }

            // Same layout under sub-command 0x0008.
            public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, Int16 gain, Int16 offset)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  

                msg.SubCommand = 0x0008;

                msg.WriteUShort(destination);

                msg.WriteShort(gain);

                msg.WriteShort(offset);

                return Comm.Execute(msg, true);

            }

            // Same layout under sub-command 0x000a.
            public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, Int16 gain, Int16 offset)
            {


                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;  


                msg.SubCommand = 0x000a;

                msg.WriteUShort(destination);

                msg.WriteShort(gain);

                msg.WriteShort(offset);

                return Comm.Execute(msg, true);

            }
            #endregion

            #region TuningLog

            // Sub-command 0x000b starts with an action word: 1 sets the mode, 2 starts and 3
            // stops. The mode then follows, and a trailing zero word pads the payload to 6 bytes.
            public virtual int SetTuningLogMode(ushort mode)
            {

                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;

                msg.SubCommand = 0x000b;                                           //  Log Control Command; 

                msg.WriteUShort(0x0001);

                msg.WriteUShort(mode);

                msg.WriteUShort(0);

                return Comm.Execute(msg, true);

            }

            // Same message as SetTuningLogMode except that the action word is 2. Starting
            // therefore also carries a mode, and it is sent in the same position.
            public virtual int StartTuneLogging(ushort mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;

                msg.SubCommand = 0x000b;                                           //  Log Control Command; 

                msg.WriteUShort(0x0002);  // Start

                msg.WriteUShort(mode);

                msg.WriteUShort(0);

                return Comm.Execute(msg, true);
            }

            // The action word is 3, followed by a 32-bit zero instead of the mode and padding
            // words. The payload is still 6 bytes long (2+4), the same length as the set and start
            // messages.
            public virtual int StopTuneLogging()
            {

                AEBusCmdData msg = new AEBusCmdData(0x57); //  Performance Monitor Control Command;

                msg.SubCommand = 0x000b;                                           //  Log Control Command; 

                msg.WriteUShort(0x0003);  // Stop

                msg.WriteUInt(0);

                return Comm.Execute(msg, true);
            }
            #endregion

            #region registereditor

            // Sub-command 0x000e sends the fan selection and then a flag word. That word is 0 when
            // enabled is true and 1 when it is false, so the flag's meaning is the inverse of the
            // boolean argument.
            public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command; 

                msg.SubCommand = 0x000e;                                            //  Fan Override Set Sub Command;   

                msg.WriteUShort(fanSelection);

                if (enabled) msg.WriteUShort(0);
                else msg.WriteUShort(1);


                return Comm.Execute(msg, true);

            }
            #endregion

            #region EEPROM

            // Sub-command 0x0015 uses a three-field layout throughout this region: a target byte
            // (0x00 internal logs, 0x01 communication logs), an action byte, then a 32-bit
            // argument. Here action 0x00 sets enable, with the argument 1 for true and 0 for
            // false.
            public virtual int SetInternalLoggingEnabled(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x00);                          //   Enable

                if (enabled) msg.WriteUInt(0x00000001);
                else msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Identical to SetInternalLoggingEnabled except that the target byte is 0x01.
            public virtual int SetCommunicationLoggingEnabled(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                             //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                         //   AEBus Communication Logs 

                msg.WriteByte(0x00);                          //   Enable

                if (enabled) msg.WriteUInt(0x00000001);
                else msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Action 0x01 with argument 0. ResetInternalLogDataNVSRAM sends the same target and
            // action with argument 1, so the 32-bit value alone decides which memory is cleared.
            public virtual int ResetInternalLogDataRAM()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x01);                          //   Reset Internal Log Data RAM Buffers 

                // 0 here versus 1 in the NVSRAM variant is the only difference between the two
                // reset messages.
                msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Communication-log counterpart of ResetInternalLogDataRAM: target 0x01, action 0x01,
            // argument 0.
            public virtual int ResetCommunicationLogDataRAM()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                          //   AEBus Communication Logs 

                msg.WriteByte(0x01);                          //   Reset Internal Log Data RAM Buffers 

                msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Same target and action bytes as ResetInternalLogDataRAM. The argument 1 is what
            // distinguishes this message.
            public virtual int ResetInternalLogDataNVSRAM()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x01);                          //   Reset Internal Log Data RAM Buffers 

                msg.WriteUInt(0x00000001);

                return Comm.Execute(msg, true);
            }

            // Target 0x01, action 0x01, argument 1, making it the NVSRAM counterpart of
            // ResetCommunicationLogDataRAM.
            public virtual int ResetCommunicationLogDataNVSRAM()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                          //   AEBus Communication Logs 

                msg.WriteByte(0x01);                          //   Reset Internal Log Data RAM Buffers 

                msg.WriteUInt(0x00000001);

                return Comm.Execute(msg, true);
            }

            // Action 0x02 always sends argument 1. No caller value is involved.
            public virtual int RestoreInternalLoggingDefaultConfiguration()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                            //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x02);                          //   Restore Default Configuration

                msg.WriteUInt(0x00000001);

                return Comm.Execute(msg, true);
            }

            // Same as RestoreInternalLoggingDefaultConfiguration with target 0x01.
            public virtual int RestoreCommunicationLoggingDefaultConfiguration()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                          //   AEBus Communication Logs 

                msg.WriteByte(0x02);                          //   Restore Default Configuration

                msg.WriteUInt(0x00000001);

                return Comm.Execute(msg, true);
            }

            // Action 0x03 passes the caller's 32-bit mode through unchanged. This method does not
            // restrict it to the two modes named in the trailing comment.
            public virtual int SetInternalLoggingMemoryMode(uint mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x03);                          //   Set Internal Log Data RAM Memory Mode

                msg.WriteUInt(mode);                           //   Circular Mode, Linear Mode

                return Comm.Execute(msg, true);
            }

            // Communication-log version of SetInternalLoggingMemoryMode: target 0x01, action 0x03.
            public virtual int SetCommunicationLoggingMemoryMode(uint mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                             //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                          //   AEBus Communication Logs 

                msg.WriteByte(0x03);                          //   Set Internal Log Data RAM Memory Mode

                msg.WriteUInt(mode);                           //   Circular Mode, Linear Mode

                return Comm.Execute(msg, true);
            }

            // Action 0x04 with the caller's mode as the 32-bit argument, unchecked.
            public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x04);                          //   Set Memory Buffer Mode

                msg.WriteUInt(mode);                           //   Non-Qued, Qued

                return Comm.Execute(msg, true);
            }

            // Target 0x01, action 0x04, with the same unchecked mode argument.
            public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                           //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x01);                          //   AEBus Communication Logs 

                msg.WriteByte(0x04);                          //   Set Memory Buffer Mode

                msg.WriteUInt(mode);                           //   Non-Qued, Qued

                return Comm.Execute(msg, true);
            }

            // Action 0x05 on the internal-log target. The 32-bit mask is sent as given, with no
            // bit validation.
            public virtual int SetInternalLoggingProcessStatusMask(uint mask)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0015;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(0x00);                         //   MDL Internal Logs 

                msg.WriteByte(0x05);                          //   Set Process Status Bit Mask

                msg.WriteUInt(mask);                          //   Each bit corresponds to a 32 bit Process Status Registers

                return Comm.Execute(msg, true);
            }

            // Returns -1 without sending when commandData holds more than 16 bytes. Otherwise it
            // builds sub-command 0x0016 with nine single-byte fields, then a length byte, then the
            // data itself. For example, a 3-byte array gives a 10 + 3 = 13 byte payload.
            public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
            {
                if (commandData.Length > 16) return -1;

                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0016;                                            //  Logging Configuration Control  Sub Command

                msg.WriteByte(eventNumber);                  //   Event Number

                msg.WriteBool(enabled);                   //   Event Enable

                msg.WriteByte(polarity);                      //   SetHigh, SetLow 

                msg.WriteByte(listControl);                   //   Never Log, Log Only, White List, Black List

                msg.WriteByte(timeBase);                      //   Event Detection Time Base

                msg.WriteByte(preTriggerEvents);             //   Number of pre-trigger events to log

                msg.WriteByte(postTriggerEvents);           //    Number of post-trigger events to log

                msg.WriteByte(rfLoggingMode);               //    Log Data Once, Log Data Continuously

                msg.WriteByte(commandNumber);              //     Log Command Code associated with Event

                // The 16-byte limit above means this cast to byte never truncates. The length
                // written here always matches the array written next.
                msg.WriteByte((byte)commandData.Length);      //   Log Command Data Size

                msg.WriteByteArray(commandData);           //     Log Command Data

                return Comm.Execute(msg, true);

            }
            #endregion
            #region CommunicationInterface

            // Sub-command 0x0017 sends a port selector byte (0x01, 0x02 or 0x04 in this file) and
            // then an enable byte of 1 or 0.
            public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0017;                                            //  Communication Interface Control  Sub Command

                msg.WriteByte(0x01);                         //    01: Coldfire Host Port

                if (enabled) msg.WriteByte(0x01);
                else msg.WriteByte(0x00);

                return Comm.Execute(msg, true);
            }

            // Same as the host-port method, with selector 0x02.
            public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0017;                                            //  Communication Interface Control  Sub Command

                msg.WriteByte(0x02);                         //    02: Coldfire Flash Port

                if (enabled) msg.WriteByte(0x01);
                else msg.WriteByte(0x00);

                return Comm.Execute(msg, true);
            }

            // Same as the host-port method, with selector 0x04.
            public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Logging Command; 

                msg.SubCommand = 0x0017;                                            //  Communication Interface Control  Sub Command

                msg.WriteByte(0x04);                          //    04: Ethernet Port

                if (enabled) msg.WriteByte(0x01);
                else msg.WriteByte(0x00);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region ResetStatistics

            // Sub-command 0x0019 with the caller's 16-bit status word as the whole payload.
            public virtual int SetRFDriveStatus(UInt16 RFDriveStatus)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x0019;

                msg.WriteUShort(RFDriveStatus);

                return Comm.Execute(msg, true);

            }
            #endregion
            #region TuningLog

            // Sub-command 0x001b starts with an action word: 0 freeze, 1 single shot, 2 reset, 3
            // frequency-change trigger. A 32-bit argument follows, set to 1 for true and 0 for
            // false.
            public virtual int SetSweepLogFreeze(bool freeze)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001b;                                            //  Sweep Log Control; 

                msg.WriteUShort(0x0000);

                if (freeze) msg.WriteUInt(0x00000001);
                else msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Action word 1, then 1 or 0 as a 32-bit value depending on enabled.
            public virtual int SetSweepLogSingleShotMode(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001b;                                            //  Sweep Log Control; 

                msg.WriteUShort(0x0001);

                if (enabled) msg.WriteUInt(0x00000001);
                else msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Action word 2 always carries a 32-bit zero, so the payload stays the same 6-byte
            // length as the other sweep-log actions.
            public virtual int ResetSweepLog()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001b;                                            //  Sweep Log Control; 

                msg.WriteUShort(0x0002);

                msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            // Action word 3, then 1 or 0 as a 32-bit value.
            public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001b;                                            //  Sweep Log Control; 

                msg.WriteUShort(0x0003);

                if (enabled) msg.WriteUInt(0x00000001);
                else msg.WriteUInt(0x00000000);

                return Comm.Execute(msg, true);
            }

            #endregion
            #region CexControl

            // Sub-command 0x001d sends the destination, a zero word, then the offset. The zero
            // must stay in the middle so that the offset lands in the third word.
            public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001d;                                            //  Set CEX Phase Calibration Offset; 

                msg.WriteUShort(destination);                  //  Dest: 0=user1, 1=user2

                msg.WriteUShort(0);                            //  Not used

                msg.WriteUShort(offset);
                return Comm.Execute(msg, true);
            }
            #endregion
            #region ControlLoopRFBiasDriveActiveMatch

            // Sub-command 0x001e with the destination passed through unchanged, followed by the
            // minimum and maximum values. SetRFBiasDAC2CalValues shares this sub-command.
            public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001e;

                msg.WriteUShort(Destination);

                msg.WriteUShort(MinFrequency);

                msg.WriteUShort(MaxFrequency);
                return Comm.Execute(msg, true);
            }
            #endregion

            #region ControlLoopOperationRFBiasSecondary

            // Shares sub-command 0x001e with SetRFBiasDACCalValues but remaps the destination. 0
            // becomes 2, and every other value, not just 1, becomes 3. For example, Destination 5
            // is sent as 3.
            public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x001e;


                if (Destination == 0) msg.WriteUShort(2);
                else msg.WriteUShort(3);

                msg.WriteUShort(MinFrequency);

                msg.WriteUShort(MaxFrequency);
                return Comm.Execute(msg, true);
            }
            #endregion

            #region Thermistor

            // Sub-command 0x0020 sends the destination, the thermistor index, and then the
            // correction as a signed 16-bit value.
            public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x0020;

                msg.WriteUShort(Destination);

                msg.WriteUShort(Thermistor);

                msg.WriteShort(ResistanceCorrection);
                return Comm.Execute(msg, true);
            }

            // Sub-command 0x0021 sends the destination and then a signed 32-bit scaled
            // temperature.
            public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature) 
            {

                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x0021;

                msg.WriteUShort(Destination);

                // Dividing by 256 and then multiplying by 65536 scales the value by 256 overall.
                // For example, 1.5 becomes 1.5 / 256 * 65536 = 384.
                ThermistorDeltaTemperature /= (float)Math.Pow(2, 8);

                ThermistorDeltaTemperature *= 65536;

                // Convert.ToInt32 rounds the float to the nearest integer, with ties going to the
                // even neighbor. It throws OverflowException when the scaled value falls outside
                // the Int32 range.
                msg.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));

                return Comm.Execute(msg, true);
            }
            #endregion

            #region DCSectionADC1

            // Converts the offset with ByteTools.FixedPointToByteArray(voltageOffset, 14, 2) and
            // returns -1 without sending if that conversion throws. Otherwise it sends sub-command
            // 0x0022 with the destination, the first two converted bytes, and a zero word.
            public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
            {
                byte[] Value;

                try
                {
                    Value = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);

                }

                catch
                {

                    return -1;
                }


                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x0022;

                msg.WriteUShort(Destination);

                // Only Value[0] and Value[1] are sent, in that order, so the byte order is
                // whatever the conversion returned.
                msg.WriteByte(Value[0]);

                msg.WriteByte(Value[1]);

                msg.WriteUShort(0x0000);

                return Comm.Execute(msg, true);
            }
            #endregion
            #region DCSectionADC2

            // Same flow as SetDCVoltageOffset, with the same conversion arguments, but under
            // sub-command 0x0023. Any exception from the conversion returns -1 before a message is
            // built.
            public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
            {
                byte[] Value;

                try
                {
                    Value = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);

                }
                catch
                {
                    return -1;
                }

                AEBusCmdData msg = new AEBusCmdData(0x57);                          //  Performance Monitor Control Command;

                msg.SubCommand = 0x0023;

                msg.WriteUShort(Destination);

                msg.WriteByte(Value[0]);

                msg.WriteByte(Value[1]);

                msg.WriteUShort(0x0000);

                return Comm.Execute(msg, true);
            }

            #endregion

            #region DCSectionFPGA

            // Sub-command 0x0027 sends three 16-bit words: FPGA selection, register offset and
            // value. No check is made on the selection or the offset.
            public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                                         //  Performance Monitor Control Command;

                msg.SubCommand = 0x0027;

                msg.WriteUShort(fpgaSelection);

                msg.WriteUShort(offset);         //  16 bit address offset

                msg.WriteUShort(value);                                            //  16 bit value

                return Comm.Execute(msg, true);
            }


            #endregion

            #region MaskedFaults

            // Sub-command 0x0030 always sends 0, so this method cannot clear a single fault.
            public virtual int ClearNonVolatileFaults()
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                    //  Performance Monitor Control Command;

                msg.SubCommand = 0x0030;

                msg.WriteUShort(0);                             //  All faults

                return Comm.Execute(msg, true);
            }

            // Sub-command 0x0031 writes a zero word, then latchState, then code. The code goes
            // last even though it is the first parameter.
            public virtual int SetFaultState(ushort code, ushort latchState)
            {
                AEBusCmdData msg = new AEBusCmdData(0x57);                    //  Performance Monitor Control Command;

                msg.SubCommand = 0x0031;                                            //  Set Fault State Command;   

                msg.WriteUShort(0x00);
                msg.WriteUShort(latchState);
                msg.WriteUShort(code);

                return Comm.Execute(msg, true);
            }
            #endregion
            #endregion
        }
}
