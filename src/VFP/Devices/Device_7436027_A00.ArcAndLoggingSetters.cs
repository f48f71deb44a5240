/*
 * Sets device parameters over the command bus. Each method builds an AEBusCmdData for a numbered
 * command, appends a payload of single bytes and 16-bit and 32-bit fields, and passes it to
 * Comm.Execute, returning that integer status. Related settings share one command number and are
 * told apart by a leading selector byte (commands 36, 39, 69, 71 and 83) or by the SubCommand
 * property (command 87), so the order of the Write calls is the payload layout. The methods share
 * no state beyond Comm, and a result of 0 is treated as success, as Reset and Unlock show by
 * raising their follow-up events only on 0. A few methods reject bad input locally with -1 before
 * anything is sent.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Technical;
using VFP.Tools;
using AECommLibrary;

namespace VFP.Devices
{
    internal partial class Device_7436027_A00 : AEDevice,
        VFP.Forms.Main.IMLPMainControlGroup,
        VFP.Forms.Main.Input.IMLPStateCount,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.IRegulationModeMLP,
        VFP.Forms.Main.Input.ISetpointMLP,
        VFP.Forms.Main.Readout.IPowerReadoutMLP,
        VFP.Forms.Main.Readout.IFrequencyReadoutMLP,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Configuration.IMLPDevice,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMLP,
        VFP.Forms.Configuration.Frequency.ITuningParametersMLP,
        VFP.Forms.Configuration.Frequency.ITuningStartModeMLP,
        VFP.Forms.Configuration.Frequency.IFrequencySkipMLP,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMLPDirection,
        VFP.Forms.Configuration.Frequency.IModelBasedMLP,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersMLP,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulseStateDurationControl,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingMLP,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingMLP,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.Limits.IPowerLimitsMinusExternal,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.UserCard.IUserCardConfiguration,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Technical.PIN.ITemporaryPINEdit,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedTemporaryPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanSmokeDetector2,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration,
        VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasSecondary,
        VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IUserCardADC,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2,
        VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1,
        VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.DMA.IRegisterEditor32BitMLP,
        VFP.Forms.Technical.DMA.IZynqRegisterSection,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbientDualInverter,
        VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient,
        VFP.Forms.Technical.Thermistor.IAirFlowCFM,
        VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature,
        VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.Logging.IMLPLogging,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.SmithChart.ISmithChartMLP,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Monitor.IMonitorMLP,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLoggingWithStatus,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.SweepLog.ISweepLogWithPSync,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.FastDAQ.IFastDAQThresholdStateTriggers,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.ConfigFileEditor.IConfigFile
    {

        #region Commands



        // 36

        public virtual int SetArcReflectedPowerDetectionMode(UInt16 mode)
        {
            // Command 36 carries several arc-management settings: the first byte picks the setting
            // (4 to 11 across these methods) and the 16-bit word after it holds the value. This
            // one uses selector 4 for the reflected-power detection mode, and the mode is passed
            // through without a range check.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(4);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcExternalInputMode(UInt16 mode)
        {
            // Same layout as the other command 36 setters, with selector 5; the mode is sent
            // unchanged.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(5);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcRFPowerLatchState(UInt16 state)
        {
            // Command 36 with selector 6; the latch state goes out as the 16-bit value word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(6);
            cmd.WriteUShort(state);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcOutputSignalControl(UInt16 mode)
        {
            // Command 36 with selector 7, followed by the caller's mode word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(7);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcReflectionCoefficientWindow(UInt16 window)
        {
            // Command 36 with selector 8; the window value is sent raw, with no scaling here.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(8);
            cmd.WriteUShort(window);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int ResetCumulativeArcEvents()
        {
            // Selector 9 is an action rather than a setting, so the value word is sent as zero,
            // which keeps the payload the same shape as the other command 36 messages.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(9);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcGammaDetectionMode(UInt16 mode)
        {
            // Command 36 with selector 10, followed by the gamma detection mode word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(10);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // 36

        public virtual int SetArcReflectedPowerThreshold(UInt16 threshold)
        {
            // Command 36 with selector 11; the threshold is passed through in whatever raw units
            // the caller supplies.
            AEBusCmdData cmd = new AEBusCmdData((Byte)36);
            cmd.WriteByte(11);
            cmd.WriteUShort(threshold);
            return Comm.Execute(cmd, true);
        }

        // 39

        public virtual int SetWatchdogTimer(UInt16 timer)
        {
            // Command 39 also starts with a selector byte, here 0, followed by the 16-bit timer
            // value as given.
            AEBusCmdData cmd = new AEBusCmdData((Byte)39);
            cmd.WriteByte(0);
            cmd.WriteUShort(timer);
            return Comm.Execute(cmd, true);
        }

        // 40

        public virtual int SetAEBusTimeOut(UInt16 time)
        {
            // Unlike the commands around it, command 40 has no selector byte, so the payload is
            // only the 16-bit time value.
            AEBusCmdData cmd = new AEBusCmdData((Byte)40);
            cmd.WriteUShort(time);
            return Comm.Execute(cmd, true);
        }

        // 44

        public virtual int SetMinimumTuningFrequency(int state, UInt32 freq)
        {
            // Commands 44, 45, 46 and 61 share one layout: the state number as a 16-bit word, a
            // zero word, and then the 32-bit frequency. The state arrives as an int and is cast to
            // 16 bits, so callers should pass a value that fits. The frequency is not converted
            // here.
            AEBusCmdData cmd = new AEBusCmdData((Byte)44);
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);
        }

        // 45

        public virtual int SetMaximumTuningFrequency(int state, UInt32 freq)
        {
            // Same state, zero word and 32-bit frequency layout as command 44, sent under command
            // 45.
            AEBusCmdData cmd = new AEBusCmdData((Byte)45);
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);

        }

        // 46

        public virtual int SetTuningStartFrequency(int state, UInt32 freq)
        {
            // Same three-field layout again, under command 46 for the tuning start frequency.
            AEBusCmdData cmd = new AEBusCmdData((Byte)46);
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUInt(freq);
            return Comm.Execute(cmd, true);

        }

        // 48

        public virtual int SetFrequencyMode(int state, byte mode)
        {
            // Command 48 keeps the state and zero words but ends with a 16-bit field, so the byte
            // mode is widened to a word. For example, mode 2 goes out as the word 2 rather than as
            // a single byte.
            AEBusCmdData cmd = new AEBusCmdData((Byte)48);
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // 61

        public virtual int SetFixedFrequency(int state, UInt32 frequency)
        {
            // Sets the fixed frequency for a state, using the same state, zero word and 32-bit
            // frequency layout as the tuning frequency setters.
            AEBusCmdData cmd = new AEBusCmdData((Byte)61);
            cmd.WriteUShort((UInt16)state);
            cmd.WriteUShort(0);
            cmd.WriteUInt(frequency);
            return Comm.Execute(cmd, true);
        }

        // 66

        public virtual int Reset()
        {
            // Any answer but Yes returns 0, the same value as a successful reset, so callers
            // cannot tell a declined reset from a sent one.
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return 0;
            }

            // The reset command carries one fixed marker byte. OnResetting is raised only on a 0
            // result, so a failed send returns its status without notifying listeners.
            AEBusCmdData cmd = new AEBusCmdData((Byte)66);
            cmd.WriteByte(0xAA);
            int result = Comm.Execute(cmd, true);
            if (result == 0)
            {
                OnResetting();
            }
            return result;
        }

        public override int Unlock()
        {
            // Unlocking is delegated to UnlockAdvanced with the argument 4. As with Reset,
            // OnUnlocked is raised only when the result is 0, and any nonzero status is returned
            // without notifying listeners.
            int result = UnlockAdvanced(4);
			if (result == 0)
			{
				OnUnlocked();
			}
			return result;
		}

        // 69

        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            // Command 69 starts with a fixed selector byte of 1, followed by the address, rate and
            // interface bytes in that order.
            AEBusCmdData cmd = new AEBusCmdData((Byte)69);
            cmd.WriteByte(1);
            cmd.WriteByte(address);
            cmd.WriteByte(rate);
            cmd.WriteByte(serialInterface);
            return Comm.Execute(cmd, true);
        }

        // 70

        public virtual int SetTime(RTC Time)
        {
            // The clock is sent as seven single bytes, seconds first and year last. The fields are
            // told apart only by position, so the write order is the format.
            AEBusCmdData cmd = new AEBusCmdData((Byte)70);
            cmd.WriteByte(Time.Seconds);
            cmd.WriteByte(Time.Minutes);
            cmd.WriteByte(Time.Hours);
            cmd.WriteByte(Time.DayOfWeek);
            cmd.WriteByte(Time.Day);
            cmd.WriteByte(Time.Month);
            cmd.WriteByte(Time.Year);
            return Comm.Execute(cmd, true);
        }
        // 71

        public virtual int SetIPAddress(byte[] address)
        {
            // Command 71 holds network settings. The first byte selects the setting (0 here, for
            // the IP address), and the address bytes follow exactly as given, with no length check
            // in this method.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(0);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetDefaultGateway(byte[] address)
        {
            // Command 71 with selector 1; the gateway bytes are appended unchanged.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(1);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetSubnetMask(byte[] address)
        {
            // Command 71 with selector 2; the subnet mask bytes are appended unchanged.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(2);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetDHCPEnable(bool enabled)
        {
            // Selector 5 takes a boolean, written with WriteBool, instead of an address array.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(5);
            cmd.WriteBool(enabled);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetConfigMode()
        {
            // Sends a fixed four-byte payload under command 71 with no caller input; the bytes are
            // passed through exactly as listed.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(0x38);
            cmd.WriteByte(5);
            cmd.WriteByte(1);
            cmd.WriteByte(0);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetDomainName(string name)
        {
            // Selector 200 is followed by the name, written with WriteString; any length limit or
            // encoding is handled by AEBusCmdData and the device, not here.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(200);
            cmd.WriteString(name);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetDNSIPAddress(byte[] address)
        {
            // Selector 202 is followed by the DNS address bytes as given.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(202);
            cmd.WriteByteArray(address);
            return Comm.Execute(cmd, true);
        }

        // 71

        public virtual int SetDNSConfiguration(UInt16 config)
        {
            // Selector 203 is followed by the configuration as a single 16-bit word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)71);
            cmd.WriteByte(203);
            cmd.WriteUShort(config);
            return Comm.Execute(cmd, true);
        }


        #region Commands created for the Beta testing purposes

        // 80

        public virtual int SetDACState(byte device, byte channel, UInt16 value)
        {
            // Command 80 writes a raw DAC value: the device byte, the channel byte, then the
            // 16-bit value, with no range checks here.
            AEBusCmdData cmd = new AEBusCmdData((Byte)80);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        // 82

        public virtual int SetFaultMasked(UInt16 code, bool masked)
        {
            // The mask flag is written first and the fault code second, which is the reverse of
            // the parameter order; swapping the two writes would change the message.
            AEBusCmdData cmd = new AEBusCmdData((Byte)82);
            cmd.WriteBool(masked);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        // 83

        public virtual int SetUserCardOutputLatchData(byte data)
        {
            // Command 83 selects the latch with its first byte, followed by one data byte. The
            // selector is 0 here for the user card output and 1 in the next method for the LED
            // panel.
            AEBusCmdData cmd = new AEBusCmdData((Byte)83);
            cmd.WriteByte(0);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        // 83

        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            // Same two-byte layout as the user card latch, with selector 1.
            AEBusCmdData cmd = new AEBusCmdData((Byte)83);
            cmd.WriteByte(1);
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetPerformanceMonitorStatistics()
        {
            // Command 87 is a family of operations chosen through the SubCommand property rather
            // than a payload byte. Sub-command 1 resets the performance monitor statistics and
            // takes a single zero word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x01;
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetMemoryAddressValue(UInt32 address, UInt16 offset, UInt32 value)
        {
			// This overload matches the four-argument version with the state fixed at 0. The
			// payload is the state word, a zero 32-bit field, the 32-bit address, the 16-bit
			// offset, a zero word and the 32-bit value. For address 0x1000, offset 4 and value 7,
			// the fields go out as 0, 0, 0x1000, 4, 0, 7.
			AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x02;
            cmd.WriteUShort(0x00);
            cmd.WriteUInt(0x00);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0x00);
            cmd.WriteUInt(value);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetMemoryAddressValue(UInt16 state, UInt32 address, UInt16 offset, UInt32 value)
        {
            // Same layout as the overload above, except that the first word carries the caller's
            // state.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x02;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0x00);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0x00);
            cmd.WriteUInt(value);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetUserCardSetpointInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Sub-commands 5, 6, 7, 8 and 0x0A set user card gain and offset pairs for different
            // signals. Each sends the destination word, then the gain and offset as signed 16-bit
            // values, so negative corrections are kept.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x05;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetUserCardForwardPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Forward power pair under sub-command 6, with the same destination, gain and offset
            // layout.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x06;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetUserCardReflectedPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Reflected power pair under sub-command 7, with the same layout.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x07;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetUserCardDeliveredPowerGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // Delivered power pair under sub-command 8, with the same layout.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x08;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetUserCardDCBiasInputGainOffset(UInt16 destination, Int16 gain, Int16 offset)
        {
            // DC bias input pair under sub-command 0x0A, which skips 9 in this sequence.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x0A;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetFansEnabled(UInt16 fanSelection, bool enabled)
        {
            // Sub-command 0x0E uses an inverted flag after the fan selection word: enabled sends 0
            // and disabled sends 1. Passing true therefore writes the word 0.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x0E;
            cmd.WriteUShort(fanSelection);

            if (enabled)
            {
                cmd.WriteUShort(0);
            }
            else
            {
                cmd.WriteUShort(1);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            // Sub-command 0x15 controls the two logs. The first byte names the log, the second
            // names the operation, and a 32-bit argument follows. For enable control, the argument
            // is 1 to enable and 0 to disable.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x00); // sub-cmd: enable control

            if (enabled == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            // Same enable control operation as the internal log, with the log selector byte set to
            // 1 for communication logging.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x00); // sub-cmd: enable control

            if (enabled == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetInternalLogDataRAM()
        {
            // For the reset operation, the 32-bit argument chooses the store: 0 here for RAM, and
            // 1 in the NVSRAM variants below. The log selector byte is the same in both.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x01); // sub-cmd: reset RAM data log
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetCommunicationLogDataRAM()
        {
            // RAM reset for the communication log: log selector 1, operation 1, argument 0.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x01); // sub-cmd: reset RAM data log
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetInternalLogDataNVSRAM()
        {
            // Same reset operation as the RAM version; only the trailing argument differs, 1
            // instead of 0.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x01); // sub-cmd: reset RAM data log
            cmd.WriteUInt(0x00000001);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            // NVSRAM reset for the communication log: log selector 1, operation 1, argument 1.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x01); // sub-cmd: reset RAM data log
            cmd.WriteUInt(0x00000001);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            // The restore-default operation 2 sends the argument 1 for both logs.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x02); // sub-cmd: restore default configuration
            cmd.WriteUInt(0x00000001);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            // Restore-default operation 2 for the communication log, again with the argument 1.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x02); // sub-cmd: restore default configuration
            cmd.WriteUInt(0x00000001);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetInternalLoggingMemoryMode(UInt32 mode)
        {
            // Operation 3 passes the caller's mode straight through as the 32-bit argument; the
            // accepted values are not checked here.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x03); // sub-cmd: memory mode (circular / one shot)
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetCommunicationLoggingMemoryMode(UInt32 mode)
        {
            // Operation 3 for the communication log, passing the mode through unchanged.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x03); // sub-cmd: memory mode (circular / one shot)
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetInternalLoggingMemoryBufferMode(UInt32 mode)
        {
            // Operation 4 follows the same pattern, carrying the buffer mode as the 32-bit
            // argument.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x04); // sub-cmd: memory mode (half duplex / full duplex)
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetCommunicationLoggingMemoryBufferMode(UInt32 mode)
        {
            // Operation 4 for the communication log, with the mode passed through unchanged.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01); // communication logging
            cmd.WriteByte(0x04); // sub-cmd: memory buffer mode (half duplex / full duplex)
            cmd.WriteUInt(mode);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetInternalLoggingProcessStatusMask(UInt32 mask)
        {
            // Operation 5 is set only for the internal log in this class; the mask is sent
            // unchanged as the 32-bit argument.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00); // internal logging
            cmd.WriteByte(0x05); // sub-cmd: data folding process status mask
            cmd.WriteUInt(mask);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The command data may be at most 16 bytes; a longer array returns -1 without sending
            // anything. A null array throws at this check because Length is read directly.
            if (commandData.Length > 16)
            {
                return -1;
            }

            // Sub-command 0x16 configures one logging event. After the nine single-byte fields
            // come a length byte and then the data itself, which marks where the data ends. With a
            // 3-byte array, the message ends in 3 followed by those three bytes.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x16;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled); // enable
            cmd.WriteByte(polarity); // polarity (rising/falling edge)
            cmd.WriteByte(listControl); // list control (control if logged data should be blocked/delimeted)
            cmd.WriteByte(timeBase); // time base
            cmd.WriteByte(preTriggerEvents); // events in pre-trigger
            cmd.WriteByte(postTriggerEvents); // events in post-trigger

            cmd.WriteByte(rfLoggingMode); // RF logging mode
            cmd.WriteByte(commandNumber); // command number
            // The length check above keeps this cast lossless, since any length up to 16 fits in a
            // byte.
            cmd.WriteByte((byte)commandData.Length); // command data length
            cmd.WriteByteArray(commandData); // command data

            return Comm.Execute(cmd, true);
        }


        // 87

        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            // Sub-command 0x17 turns one communication interface on or off. It sends a port
            // selector byte (1, 2 or 4 across these methods), then 1 for enabled or 0 for
            // disabled.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x01); // Coldfire Host Port enable/disable

            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            // Same two-byte layout, with port selector 2.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x02); // Coldfire flash port enable/disable

            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            // Same two-byte layout, with port selector 4.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x04); // Ethernet port enable/disable

            if (enabled == true)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }

            return Comm.Execute(cmd, true);
        }

        //87
        public virtual int SetRFDriveStatus(UInt16 RFDriveStatus) 
        { 
            // Sub-command 0x19 sends the drive status word exactly as given.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x19;
            cmd.WriteUShort(RFDriveStatus);            
            return Comm.Execute(cmd, true);
        }
        // 87

        public virtual int SetSweepLogFreeze(bool freeze)
        {
            // Sub-command 0x1B controls the sweep log with a 16-bit operation word and a 32-bit
            // argument. Freeze is operation 0, with 1 to freeze and 0 to release.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x00); // sub-cmd: freeze

            if (freeze == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            // Operation 1 switches between circular and single shot recording; an argument of 1
            // selects single shot.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x01); // sub-cmd: circular / single shot enable

            if (enabled == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int ResetSweepLog()
        {
            // Operation 2 clears the log, and its 32-bit argument is sent as zero.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x02); // sub-cmd: reset RAM data log
            cmd.WriteUInt(0x00000000);

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            // Operation 3 enables or disables triggering on frequency changes, using 1 or 0 as the
            // argument.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x03); // sub-cmd: frequency trigger enable

            if (enabled == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            // Operation 4 enables or disables the psync input trigger in the same 1 or 0 form.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(0x04); // sub-cmd: psync input trigger enable

            if (enabled == true)
            {
                cmd.WriteUInt(0x00000001);
            }
            else
            {
                cmd.WriteUInt(0x00000000);
            }

            return Comm.Execute(cmd, true);
        }

        #endregion

        // 87

        public virtual int SetCEXPhaseOffsetCalibration(UInt16 destination, UInt16 offset)
        {
            // Sub-command 0x1D sends the destination word, a zero word, and then the offset word.
            // The zero spacer puts the offset in the third word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1D;
            cmd.WriteUShort(destination); //  5/6
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset); // 7/8
            return Comm.Execute(cmd, true);
        }
        
        // 87
        public virtual int SetRFBiasDACCalValues(UInt16 Destination, UInt16 MinFrequency, UInt16 MaxFrequency)
        {
            // Sub-command 0x1E sends the destination and the minimum and maximum frequency as
            // three 16-bit words, taken unchanged from the caller.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1E;    
            cmd.WriteUShort(Destination); //  A-B
            cmd.WriteUShort(MinFrequency); // C-D
            cmd.WriteUShort(MaxFrequency); // E-F
            return Comm.Execute(cmd, true);
        }

        // Reuses sub-command 0x1E but maps the destination: 0 becomes 2, and any other value
        // becomes 3. So destination 1, or even 7, is sent as 3, while the method above sends its
        // destination unchanged.
        public virtual int SetRFBiasDAC2CalValues(UInt16 Destination, UInt16 MinFrequency, UInt16 MaxFrequency)
        {
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x1E;

            if (Destination == 0)
            {
                cmd.WriteUShort(2); // A-B 
            }
            else
            {
                cmd.WriteUShort(3); // A-B 
            }

            cmd.WriteUShort(MinFrequency); // C-D
            cmd.WriteUShort(MaxFrequency); // E-F
            return Comm.Execute(cmd, true);
        }

        // 87
        public virtual int SetThermistorResistanceCorrection(UInt16 Destination, UInt16 Thermistor, Int16 ResistanceCorrection)
        {
            // Sub-command 0x20 sends the destination, the thermistor index and a signed 16-bit
            // correction, so negative corrections are kept.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort(Destination); //  A-B
            cmd.WriteUShort(Thermistor); // C-D
            cmd.WriteShort(ResistanceCorrection); //E-F
            return Comm.Execute(cmd, true);
        }

        // 87
        public virtual int SetThermistorDeltaTemperature(UInt16 Destination, float ThermistorDeltaTemperature)
        {
            // Sub-command 0x21 sends the delta temperature as a signed 32-bit fixed-point number
            // after the destination word.
            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x21;
            cmd.WriteUShort(Destination); //  5/6
            // Dividing by 2^8 and then multiplying by 65536 scales the value by 256 overall, which
            // gives 8 fractional bits. For example, 1.5 becomes 384 and -0.25 becomes -64.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)Math.Pow(2, 8);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * 65536;
            // Convert.ToInt32 rounds to the nearest integer, with ties to even. It throws
            // OverflowException when the scaled result falls outside the Int32 range, that is, for
            // inputs beyond about plus or minus 8388608, and that exception is not caught here.
            cmd.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature)); // 7/8/9/A
            return Comm.Execute(cmd, true);
        }

        // 87
        public virtual int SetDCVoltageOffset(UInt16 Destination, float voltageOffset)
        {
            byte[] voltageOffsetBytes;
            try
            {
                // ByteTools.FixedPointToByteArray converts the offset with the arguments 14 and 2.
                // Any exception it throws is turned into -1, and no command is sent.
                voltageOffsetBytes = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x22;
            cmd.WriteUShort(Destination); // A-B
            // Only the first two bytes of the converted value go into the payload, in the array's
            // order, followed by a zero word.
            cmd.WriteByte(voltageOffsetBytes[0]); // C
            cmd.WriteByte(voltageOffsetBytes[1]); // D
            cmd.WriteUShort((UInt16)0); // E-F
            return Comm.Execute(cmd, true);
        }

        // 87

        public virtual int SetDCCurrentOffset(UInt16 Destination, float currentOffset)
        {
            byte[] currentOffsetBytes;

            try
            {
                // Same conversion and failure handling as SetDCVoltageOffset, sent under
                // sub-command 0x23 instead of 0x22.
                currentOffsetBytes = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }

            AEBusCmdData cmd = new AEBusCmdData((Byte)87);
            cmd.SubCommand = 0x23;
            cmd.WriteUShort(Destination); // A-B
            cmd.WriteByte(currentOffsetBytes[0]); // C
            cmd.WriteByte(currentOffsetBytes[1]); // D
            cmd.WriteUShort((UInt16)0); // E-F
            return Comm.Execute(cmd, true);
        }
        #endregion Commands
	}
}
