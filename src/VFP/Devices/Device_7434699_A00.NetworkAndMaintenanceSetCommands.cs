using System;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration;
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
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Statistics;
using VFP.Forms.AutoRun;
using VFP.Forms.DataLogging;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.EEPROM;
using VFP.Lib;
using AECommLibrary;

namespace VFP.Devices
{
    /// <summary>
    /// This class defines the command set for this generator model
    /// </summary>
    internal partial class Device_7434699_A00 : AEDevice,
        IPowerOnOff,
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
        IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        ICexControl,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IPulsingMode,
        IPulsingParameters,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseMeasurementDelays,
        IPulsingCapabilities,
        IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IFastIgnition,
        IFastIgnitionTuning,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningModeVarToFixedSolo,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        ISmithChart,
        ICustomerInternalDataLogging,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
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
        ITuningLogDualPulsing,
        ITuningLog,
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
        #region IFrequencyTuning Members

        /// <summary>
        /// Sets the tune delay.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns></returns>
        public virtual int SetTuneDelay(uint time)
        {
            // This overload sends only the 32-bit delay, with no leading state byte.
            AEBusCmdData cmdData = new AEBusCmdData(0x3C);

            cmdData.WriteUInt(time);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the tune delay.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="delay">The delay.</param>
        /// <returns></returns>
        public virtual int SetTuneDelay(int state, uint delay)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3C);

            // The state is mapped to a leading byte: 0 sends 0x02, 1 sends 0x01, and any other
            // value sends 0x00. After that the 32-bit delay follows.
            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }
            else
            {
                cmdData.WriteByte(0x00);
            }

            cmdData.WriteUInt(delay);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fixed frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x3D);

            cmdData.WriteUInt(frequency);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the fixed frequency.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <param name="frequency">The frequency.</param>
        /// <returns></returns>
        public virtual int SetFixedFrequency(int state, uint frequency)
        {
            // A state of 0 sends 0x02 and a state of 1 sends 0x01. For any other state no state
            // byte is written, and the frame holds only the frequency.
            AEBusCmdData cmdData = new AEBusCmdData(0x3D);

            if (state == 0)
            {
                cmdData.WriteByte(0x02);
            }
            else if (state == 1)
            {
                cmdData.WriteByte(0x01);
            }

            cmdData.WriteUInt(frequency);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IOtherCommands Members

        /// <summary>
        /// Sends the Reset command to the generator to force reboot
        /// </summary>
        /// <returns></returns>
        public virtual int Reset()
        {
            // The operator is prompted before resetting
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
            {
                return 0;
            }

            // The reset command is sent only after the operator answers Yes. Answering No returns
            // 0 without contacting the device, the same code as a successful reset.
            AEBusCmdData cmdData = new AEBusCmdData(0x42);

            cmdData.WriteByte(0xAA);

            int result = Comm.Execute(cmdData, true);

            // OnResetting is raised only when the device accepted the command, so listeners are
            // not told about a reset that failed.
            if (result == 0)
            {
                OnResetting();
            }

            return result;
        }

        #endregion

        #region IDevice Members

        /// <summary>
        /// Unlocks the generator controls
        /// </summary>
        /// <returns></returns>
        public override int Unlock()
        {
            // Unlock is routed through the advanced unlock with level 4, and OnUnlocked is raised
            // only on a zero result.
            int result = this.UnlockAdvanced(4);

            if (result == 0)
            {
                OnUnlocked();
            }

            return result;
        }

        #endregion

        #region ISerialPort Members

        /// <summary>
        /// Sets the generator's serial port parameters
        /// </summary>
        /// <param name="serialPort">RS-232 enabled</param>
        /// <param name="address">RS-232 address</param>
        /// <param name="rate">RS-232 rate index</param>
        /// <param name="serialInterface">RS-232/RS-485 interface</param>
        /// <returns></returns>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x45);

            // The first byte is always 0x01 whatever serialPort holds. After it come the address,
            // the rate index and the interface selector.
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(address);
            cmdData.WriteByte(rate);
            cmdData.WriteByte(serialInterface);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IRealTimeClock Members

        /// <summary>
        /// Sets the generator's real time clock
        /// </summary>
        /// <param name="Time"></param>
        /// <returns></returns>
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x46);

            // The fields go out seconds first and year last, each as a single byte. This order is
            // the wire format.
            cmdData.WriteByte(Time.Seconds);
            cmdData.WriteByte(Time.Minutes);
            cmdData.WriteByte(Time.Hours);
            cmdData.WriteByte(Time.DayOfWeek);
            cmdData.WriteByte(Time.Day);
            cmdData.WriteByte(Time.Month);
            cmdData.WriteByte(Time.Year);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region INetwork Members

        /// <summary>
        /// Sends the generator's IP address
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            // Command 0x47 carries several network settings. The leading selector byte picks which
            // one is being set: 0 is the IP address, 1 the gateway, 2 the subnet mask, 5 DHCP,
            // 0xC8 the domain, 0xCA the DNS address and 0xCB the DNS configuration.
            cmdData.WriteByte(0);
            // The array is sent at its given length with no length prefix, so the caller must
            // supply the number of bytes the device expects.
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the generator's default gateway address
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(1);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the generator's subnet mask
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(2);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Enables or disables the DHCP
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(5);
            cmdData.WriteBool(enabled);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the generator to configuration mode
        /// </summary>
        /// <returns></returns>
        public virtual int SetConfigMode()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            // These four bytes are sent exactly as written. The first one is used as the selector
            // under the same command 0x47.
            cmdData.WriteByte(0x38); cmdData.WriteByte(0x05); cmdData.WriteByte(0x01); cmdData.WriteByte(0x00);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the DNS domain name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(0xC8);
            // The name is written by WriteString with no separate selector-side length here, so
            // its encoding and terminator come from AEBusCmdData.
            cmdData.WriteString(name);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets DNS IP address
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(0xCA);
            cmdData.WriteByteArray(address);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the DNS configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x47);

            cmdData.WriteByte(0xCB);
            cmdData.WriteUShort(config);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IDACSlider Members

        /// <summary>
        /// Sets the value of a DAC channel.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x50);

            cmdData.WriteByte(device);
            cmdData.WriteByte(channel);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IMaskedFaults Members

        /// <summary>
        /// Masks or unmasks the specified fault.
        /// </summary>
        /// <param name="code">The fault code.</param>
        /// <param name="masked">if set to <c>true</c> [masked].</param>
        /// <returns></returns>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x52);

            // The masked flag comes before the fault code, which is the reverse of the parameter
            // order.
            cmdData.WriteBool(masked);
            cmdData.WriteUShort(code);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardBase Members

        /// <summary>
        /// Sets the user card output latch data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x53);

            // Selector 0 under command 0x53 targets the user card latch. The LED panel uses
            // selector 1 under the same command.
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region ILEDPanel Members

        /// <summary>
        /// sets the software state of the led panel outputs
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x53);

            cmdData.WriteByte(0x01);
            cmdData.WriteByte(data);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IPerformanceMonitorStatistics Members

        /// <summary>
        /// Resets the performance monitor statistics
        /// </summary>
        /// <returns></returns>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            // Command 0x57 is a family of subcommands. SubCommand picks the operation, and the
            // bytes written after it are that subcommand's fields.
            cmdData.SubCommand = 0x01;
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IRegisterEditor Members

        /// <summary>
        /// Sets the specified memorie address value
        /// </summary>
        /// <param name="address"></param>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            // The frame is a 16-bit zero, a 32-bit zero, the address, the offset, a 16-bit zero,
            // and then the value widened to 32 bits. Each filler keeps the following fields at
            // their expected offsets.
            cmdData.SubCommand = 0x02;
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(0x00000000);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);
            // value is a ushort but is written as a uint, so it takes four bytes on the wire.
            cmdData.WriteUInt(value);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardSetpointInput Members

        /// <summary>
        /// Sets the user card setpoint input gain offset.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x05;
            // All five user card gain/offset setters share one layout of destination, gain and
            // offset, each 16 bits. They differ only in the subcommand: 0x05 setpoint, 0x06
            // forward, 0x07 reflected, 0x08 delivered, and 0x0A DC bias.
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardForwardPowerInput Members

        /// <summary>
        /// Sets the user card forward power gain offset.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x06;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardReflectedPowerInput Members

        /// <summary>
        /// Sets the user card reflected power gain offset.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x07;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardDeliveredPowerInput Members

        /// <summary>
        /// Sets the user card delivered power gain offset.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x08;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IUserCardDCBiasInput Members

        /// <summary>
        /// Sets the user card DC bias input gain offset.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x0A;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region ILoopOperation Members

        /// <summary>
        /// Sets the specified tuning log mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x0B;
            // Subcommand 0x0B takes an action word: 1 sets the mode, 2 starts logging and 3 stops
            // it. The set and start actions end with a 16-bit zero.
            cmdData.WriteUShort(0x0001);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Starts the tune logging.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x0B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Stops the tune logging.
        /// </summary>
        /// <returns></returns>
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x0B;
            cmdData.WriteUShort(0x0003);
            // Stop has no mode, so a 32-bit zero fills the same four bytes that the mode and
            // trailing zero take in the other actions.
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IFanSpeed4SingleCommand Members

        /// <summary>
        /// Sets the specified fans.
        /// </summary>
        /// <param name="fanSelection">The fan selection.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x0E;
            cmdData.WriteUShort(fanSelection);

            // The encoding is inverted: enabling the fans sends 0 and disabling them sends 1.
            if (enabled)
            {
                cmdData.WriteUShort(0x0000);
            }
            else
            {
                cmdData.WriteUShort(0x0001);
            }

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IInternalLogging Members

        /// <summary>
        /// Enables or disables the internal logging.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            // Subcommand 0x15 takes a target byte (0 for internal logging, 1 for communication
            // logging), then an action byte, then a 32-bit argument. Action 0 enables, 1 resets
            // and 2 restores defaults. Action 3 sets the memory mode, 4 the buffer mode and 5 the
            // status mask.
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x00);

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

        /// <summary>
        /// Enables or disables the communication logging.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x00);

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

        /// <summary>
        /// Resets the internal log data in RAM.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            // For a reset, the argument selects the memory: 0 clears RAM and 1 clears NVSRAM.
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Resets the communication log data in RAM.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Resets the internal log data in NVSRAM.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Resets the communication log data in NVSRAM.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x01);
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Restores the internal logging default configuration.
        /// </summary>
        /// <returns></returns>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x02);
            // The restore action always sends 1 as its argument.
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Restores the communication logging default configuration.
        /// </summary>
        /// <returns></returns>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x02);
            cmdData.WriteUInt(1);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the internal logging memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the communication logging memory mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x03);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the internal logging memory buffer mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the communication logging memory buffer mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x01);
            cmdData.WriteByte(0x04);
            cmdData.WriteUInt(mode);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Sets the internal logging process status mask.
        /// </summary>
        /// <param name="mask">The mask.</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x15;
            cmdData.WriteByte(0x00);
            cmdData.WriteByte(0x05);
            cmdData.WriteUInt(mask);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region ILoggingEvent Members

        /// <summary>
        /// Configures the specified internal logging event.
        /// </summary>
        /// <param name="eventNumber">The event number.</param>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <param name="polarity">The polarity.</param>
        /// <param name="listControl">The list control.</param>
        /// <param name="timeBase">The time base.</param>
        /// <param name="preTriggerEvents">The pre trigger events.</param>
        /// <param name="postTriggerEvents">The post trigger events.</param>
        /// <param name="rfLoggingMode">The RF logging mode.</param>
        /// <param name="commandNumber">The command number.</param>
        /// <param name="commandData">The command data.</param>
        /// <returns></returns>
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The event's command data is capped at 16 bytes and refused with -1 otherwise. Its
            // length is sent as one byte ahead of the bytes, so 16 always fits.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x16;
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            // The length byte must match the array written next. The cast cannot truncate here
            // because of the check above.
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region Communication Interface Members

        /// <summary>
        /// Enables or disables the Coldfire host port.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            // The first byte selects the port: 1 is the Coldfire host, 2 the Coldfire flash and 4
            // Ethernet. The second byte is 1 to enable and 0 to disable.
            cmdData.WriteByte(0x01);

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

        /// <summary>
        /// Enables or disables the Coldfire flash port.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x02);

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

        /// <summary>
        /// Enables or disables the Ethernet port.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x17;
            cmdData.WriteByte(0x04);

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

        #endregion

        #region ISweepLog Members

        /// <summary>
        /// Freezes or unfreezes the sweep log.
        /// </summary>
        /// <param name="freeze">if set to <c>true</c> [freeze].</param>
        /// <returns></returns>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            // Subcommand 0x1B takes an action word followed by a 32-bit argument. Action 0 is
            // freeze, 1 single shot, 2 reset (argument 0) and 3 frequency-change trigger.
            cmdData.WriteUShort(0x0000);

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

        /// <summary>
        /// Enables or disables the sweep log single shot mode.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0001);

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

        /// <summary>
        /// Resets the sweep log.
        /// </summary>
        /// <returns></returns>
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0002);
            cmdData.WriteUInt(0);

            return Comm.Execute(cmdData, true);
        }

        /// <summary>
        /// Enables or disables the sweep log frequency change trigger mode.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        /// <returns></returns>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1B;
            cmdData.WriteUShort(0x0003);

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

        #endregion

        #region IPhaseOffsetCalibration Members

        /// <summary>
        /// Sets the CEX phase offset calibration.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x1D;
            cmdData.WriteUShort(destination);
            // A 16-bit zero sits between the destination and the offset. The output phase
            // calibration uses the same layout, while the amplitude scale factor has no such gap.
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(offset);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IDCSectionFPGA Members

        /// <summary>
        /// Sets the DC section FPGA register.
        /// </summary>
        /// <param name="fpgaSelection">The FPGA selection.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x27;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IMaskedFaultsNV Members

        /// <summary>
        /// Clears the non volatile faults
        /// </summary>
        /// <returns></returns>
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x30;
            // The clear commands for subcommands 0x30 and 0x45 carry only a 16-bit zero argument.
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IOutputAmplitudeScaleFactor Members

        /// <summary>
        /// Sets the CEX output amplitude scale factor.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="scaleFactor">The scale factor.</param>
        /// <returns></returns>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x32;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IOutputPhaseCalibrationValue Members

        /// <summary>
        /// Sets the CEX output phase calibration value.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x33;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region ILatchedFaultLog Members

        /// <summary>
        /// Clears the DC latched fault log.
        /// </summary>
        /// <returns></returns>
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0x45;
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region ICalibrationMode Members

        /// <summary>
        /// Sets the calibration mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x57);

            cmdData.SubCommand = 0xF9;
            cmdData.WriteUShort(mode);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IEEPROM Members

        /// <summary>
        /// Writes the data to the provided EEPROM module.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="blockOffset">The block offset.</param>
        /// <param name="address">The address.</param>
        /// <param name="writeCalibrated">if set to <c>true</c> [write calibrated].</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // The payload field has a fixed width of 248 bytes, so longer data is refused with -1
            // before anything is sent. A null array throws here.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0x5A);

            cmdData.WriteByte(address);
            // The real length precedes the data, and the rest of the 248-byte field is
            // zero-filled. With 10 bytes of data, 238 zero bytes follow, so the trailing fields
            // always start at the same offset.
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            // moduleID, blockOffset and the calibrated flag come after the padded block, so the
            // order of these writes defines the frame and must not change.
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            // These two closing bytes are sent unchanged on every EEPROM write.
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);

            return result;
        }

        /// <summary>
        /// Writes the data to the provided EEPROM module.
        /// </summary>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="blockOffset">The block offset.</param>
        /// <param name="address">The address.</param>
        /// <param name="writeCalibrated">if set to <c>true</c> [write calibrated].</param>
        /// <param name="digitalSignatureAddr">The digital signature addr.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte digitalSignatureAddr, byte[] data)
        {
            // The signed overload writes the data block first, then fetches the system signature,
            // then reads the stored table back, signs it and writes only the 16 signature bytes.
            // Any failing step returns its nonzero code at once, so the data block may already be
            // written while the signature is not.
            if (data.Length > 248)
            {
                return -1;
            }

            AEBusCmdData cmdData = new AEBusCmdData(0x5A);

            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);

            int result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Get SYSTEM signature
            cmdData = new AEBusCmdData(0xCC);

            // Reads the system signature. Only its first six bytes are used below.
            cmdData.WriteByte(0x03); // GET_SIGNATURE - SYSTEM

            result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // Only the first six bytes of the GET_SIGNATURE reply are kept. The reply must hold at
            // least six bytes, or Array.Copy throws.
            byte[] systemSignature = new byte[6];

            // ReceivedData is read from the same cmdData instance that was just executed, so it
            // must not be replaced before this copy.
            Array.Copy(cmdData.ReceivedData, systemSignature, 6);

            // Get SYSTEM table
            cmdData = new AEBusCmdData(0xBE);

            // The read-back uses the same module and block as the write, so the table that gets
            // signed is the one just changed.
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteByte(0x03); // Actual EEPROM Address

            result = Comm.Execute(cmdData, true);

            if (result != 0)
            {
                return result;
            }

            // The table is signed as the device returned it, after the data write, so the
            // signature covers the bytes just written. SignTab writes into ReceivedData at
            // digitalSignatureAddr, and the 16 bytes are copied from there next. A nonzero result
            // stops before anything else is sent.
            result = AEUtility.SignTab(cmdData.ReceivedData, (int)digitalSignatureAddr, systemSignature, 4);

            if (result != 0)
            {
                return result;
            }

            byte[] digitalSignature = new byte[16];

            // This needs digitalSignatureAddr + 16 to lie within ReceivedData, otherwise
            // Array.Copy throws. With digitalSignatureAddr 0xE0, bytes 0xE0 through 0xEF are
            // copied.
            Array.Copy(cmdData.ReceivedData, digitalSignatureAddr, digitalSignature, 0, 16);

            // Write digital signature
            cmdData = new AEBusCmdData(0x5A);

            cmdData.WriteByte(digitalSignatureAddr);
            cmdData.WriteByte(16);
            cmdData.WriteByteArray(digitalSignature);
            // The 16 signature bytes plus 232 filler bytes make 248, the same fixed payload width
            // as the data write. This keeps moduleID and blockOffset at the same frame position.
            cmdData.WriteZeroFiller(232);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            // The calibrated-flag position carries 0 for the signature write, regardless of
            // writeCalibrated.
            cmdData.WriteByte(0x00); // Digital signature EEPROM Address
            cmdData.WriteByte(0x03);
            cmdData.WriteByte(0x00);

            result = Comm.Execute(cmdData, true);

            return result;
        }

        #endregion

        #region ILoopControlMode Members

        /// <summary>
        /// Sets the loop control mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        public virtual int SetLoopControlMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5C);

            cmdData.WriteByte(mode);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IPulseFrequency Members

        /// <summary>
        /// Sets the pulse frequency.
        /// </summary>
        /// <param name="freq">The frequency.</param>
        /// <returns>
        ///     <br />
        /// </returns>
        public virtual int SetPulseFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x5D);

            cmdData.WriteUInt(freq);

            return Comm.Execute(cmdData, true);
        }

        #endregion

        #region IPulseDutyCycle Members

        /// <summary>
        /// Sets the pulse duty cycle.
        /// </summary>
        /// <param name="dutyCycle">The duty cycle.</param>
        /// <returns>
        ///     <br />
        /// </returns>
        public virtual int SetPulseDutyCycle(ushort dutyCycle)
        {
            AEBusCmdData cmdData = new AEBusCmdData(0x60);

            cmdData.WriteUShort(dutyCycle);

            return Comm.Execute(cmdData, true);
        }

        #endregion
    }
}
