using System;
using VFP;
using VFP.Devices;
using VFP.Forms;
using VFP.Forms.Configuration.RTC;
using System.Windows.Forms;
using VFP.Forms.Technical.PIN;
using AECommLibrary;
using VFP.Forms.SmithChart;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using System.Diagnostics;
using System.Drawing.Imaging;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Tools;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.CEX;

namespace VFP.Devices
{
    public partial class Device_7434660_A00 : AEDevice,
        IResetStatistics,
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
        IFaultsWarnings,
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
        ISlaveSinglePulsing,
        IPulsingOutput,
        IPulsingCapabilities,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRamping, 
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly,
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
        IUserCardSetpointInputUnsignedGain, 
        IUserCardDCBiasInputUnsignedGain, 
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
        IRealTimeClock,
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
        ITuningLog,
        IEasyButton
    {
        /// <summary>
        /// Sends the new tuning maximum range to the unit; the value must be greater than the tuning
        /// window, else an out of bounds message will be sent back.  The value is specified in Coarse Tune 
        /// Steps.  Coarse Tune Steps and the Tuning Window are specified in Unit Properties.  The value can 
        /// also be sent to the groups display panel on the main screen.
        /// </summary>
        /// <param name="freq">The new tuning maximum range to be sent to the unit.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetMaximumTuningFrequency(uint freq)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetMaximumTuningFrequency);
            cmdData.WriteUInt(freq);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sends the new tuning start frequency to the unit.  The value must be greater than the tuning
        /// window, and within the minimum and maximum frequency limits, set in Unit Properties.  The value 
        /// is specified in Hz.  Tuning Window is specified in Coarse Tune Steps in <see cref="IFrequencyBasic.SetTuningWindow"/>.  
        /// This value can also be sent to the groups display panel on the main screen.
        /// </summary>
        /// <param name="frequency">The new start frequency as described above.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetTuningStartFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetMiddleFrequencyLimit);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the frequency mode of the generator.  Use one of the four specified modes.
        /// </summary>
        /// <param name="mode">
        /// byte mode equals:
        /// FrequencyMode.Standard, FrequencyMode.Adaptive, FrequencyMode.ShortLine, FrequencyMode.Fixed
        /// </param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetFrequencyMode(byte mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.ModuleSetFrequencyMode);
            cmdData.WriteByte(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the retuning threshold for the generator.  This defines the allowed amount of reflected power.  If the
        /// generator's reflected power exceeds this value, the generator will start retuning.
        /// </summary>
        /// <param name="threshold">The retuning threshold for the generator.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetRetuningThreshold(uint threshold)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetRetuningThreshold);
            cmdData.WriteUInt(threshold);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the tuning time in 25us increments.  The value time is specified in 25us increments.  The maximum value 
        /// is 400 (10ms).  The value can also be sent to the tune panel on the configuration screen.
        /// </summary>
        /// <param name="time">The new tuning time.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetTuneDelay(uint time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetTuneDelay);
            cmdData.WriteUInt(time);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the fixed frequency when FrequencyMode is Fixed.  The maximum value cannot exceed the unit's frequency limits.
        /// </summary>
        /// <param name="frequency">The value of the fixed frequency.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetFixedFrequency(uint frequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.ModuleSetFixedFrequency);
            cmdData.WriteUInt(frequency);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Reset the microprocessor; at the end of this operation, and need for unlocking should be performed.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int Reset()
        {
            //check if they really want to reset
            if (AEMessageBox.Show("Reset Microprocesser?", MessageButtons.YesNo, MessageBoxIcon.None) != System.Windows.Forms.DialogResult.Yes)
                return 0;
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.ResetPIC);
            cmdData.WriteByte(0xAA);
            int retVal = Comm.Execute(cmdData);
            if (retVal == 0)
            {
                OnResetting();
            }
            return retVal;
        }

        public override int Unlock()
        {
            int retVal = base.UnlockAdvanced(0x04);
            if (retVal == 0)
                OnUnlocked();
            return retVal;
        }

        /// <summary>
        /// Sets the serial port parameters of the unit
        /// </summary>
        /// <param name="serialPort">Serial port selection; the unit always receives port 1.</param>
        /// <param name="address">Sets the communication address of the generator.</param>
        /// <param name="rate">Sets the connection speed, and can be:
        /// SerialPortRate.Rate9600, Rate19200, Rate126800, Rate230400, Rate460800, Rate912600
        /// </param>
        /// <param name="serialInterface">Specifies which protocol will be used over the specified port: RS232 or RS422.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetSerialPortParameters(byte serialPort, byte address, byte rate, byte serialInterface)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetSerialPortParameters);

            cmdData.WriteByte(1);
            cmdData.WriteByte(address);
            cmdData.WriteByte(rate);
            cmdData.WriteByte(serialInterface);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the real time clock of the generator.  Note that this clock is a battery backed-up millisecond resolution clock, and 
        /// that the below declaration of the real time clock as an "RTC" class is not related.
        /// </summary>
        /// <param name="Time">Time is set to the UTC format and does not account for timezones and Day Light Savings.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetTime(RTC Time)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetRTC);

            cmdData.WriteByte(Time.Seconds);
            cmdData.WriteByte(Time.Minutes);
            cmdData.WriteByte(Time.Hours);
            cmdData.WriteByte(Time.DayOfWeek);
            cmdData.WriteByte(Time.Day);
            cmdData.WriteByte(Time.Month);
            cmdData.WriteByte(Time.Year);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the IP Address of the instrument.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(0);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the default gateway of the instrument.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDefaultGateway(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(1);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the subnet mask of the instrument.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetSubnetMask(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(2);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets whether or not the instrument is to use DHCP.
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDHCPEnable(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(5);
            cmdData.WriteBool(enabled);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the domain name of the generator's DNS.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDomainName(string name)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(200);
            cmdData.WriteString(name);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the DNS IP Address of the instrument.
        /// </summary>
        /// <param name="address"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDNSIPAddress(byte[] address)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(202);
            cmdData.WriteByteArray(address);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets whether or not the instrument is to automatically look for a DNS.
        /// </summary>
        /// <param name="config"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDNSConfiguration(ushort config)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetIPAddressSettings);
            cmdData.WriteByte(203);
            cmdData.WriteUShort(config);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Used to manually set the state of a DAC
        /// The control loop needs to be in diagnostic mode to true for this to work
        /// </summary>
        /// <param name="device">Which Dac master (LCD or Interface) does the ADC belong to</param>
        /// <param name="channel">Channel specifies which specific DAC chip located on the DAC master. for the interface DAC (0-2)</param>
        /// <param name="value">The data supplied to be sent to the selected DAC</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetDACState);

            cmdData.WriteByte(device);      // DAC Card Selection
            cmdData.WriteByte(channel);     // Channel Selection
            cmdData.WriteUShort(value);     // DAC State ADC used in power control, average state or instantaneous

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Set the individual fault mask to enabled or disabled
        /// </summary>
        /// <param name="code">Fault selection</param>
        /// <param name="masked">Mask control</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetFaultMasked);
            cmdData.WriteBool(masked);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Set the user card output values.
        /// </summary>
        /// <param name="data">0-255 state to set the user card output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetLatchState);
            cmdData.WriteByte(0); //set to user card output values
            cmdData.WriteByte(data);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Set the LED panel output state.
        /// </summary>
        /// <param name="data">0-255 state to set the user card output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.SetLatchState);
            cmdData.WriteByte(1); //setting to LED output values
            cmdData.WriteByte(data);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the performance monitor statistics on the unit.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.ResetPDAFan;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets memory location value.
        /// </summary>
        /// <param name="address">Location to store the new variable.</param>
        /// <param name="offset">Offset value to add to the base address.</param>
        /// <param name="value">The new data value.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetMemoryAddressValue(uint address, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetMemoryAddressValue;
            cmdData.WriteUShort(0);
            cmdData.WriteUInt(0);
            cmdData.WriteUInt(address);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the user card setpoint gain and offset adjustment.
        /// </summary>
        /// <param name="destination">User card output selected for setup.</param>
        /// <param name="gain">Value of the gain of the output.</param>
        /// <param name="offset">Value of the offset of the output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, ushort gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);

            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetUserCardSetpointInputGain;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the user card forward power gain and offset adjustment.
        /// </summary>
        /// <param name="destination">User card output selected for setup.</param>
        /// <param name="gain">Value of the gain of the output.</param>
        /// <param name="offset">Value of the offset of the output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetUserCardForwardPowerGain;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the user card reflected power gain and offset adjustment.
        /// </summary>
        /// <param name="destination">User card output selected for setup.</param>
        /// <param name="gain">Value of the gain of the output.</param>
        /// <param name="offset">Value of the offset of the output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetUserCardReflectedPowerGain;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the user card delivered power gain and offset adjustment.
        /// </summary>
        /// <param name="destination">User card output selected for setup.</param>
        /// <param name="gain">Value of the gain of the output.</param>
        /// <param name="offset">Value of the offset of the output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetUserCardDeliveredPowerGain;
            cmdData.WriteUShort(destination);
            cmdData.WriteShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the user card DC bias gain and offset adjustment.
        /// </summary>
        /// <param name="destination">User card output selected for setup.</param>
        /// <param name="gain">Value of the gain of the output.</param>
        /// <param name="offset">Value of the offset of the output.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, ushort gain, short offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);

            cmdData.SubCommand = (byte)DiagnosticsControlSelection.SetUserCardDCBiasInputGain;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(gain);
            cmdData.WriteShort(offset);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the tuning log operation mode.
        /// </summary>
        /// <param name="mode">New operation mode of the tuning log.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetTuningLogMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.LogControl;
            cmdData.WriteUShort((ushort)TuneLogControl.SetTuneLogMode);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Starts the process of logging TuneLog events.
        /// </summary>
        /// <param name="mode">Selects the tune log event.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int StartTuneLogging(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.LogControl;
            cmdData.WriteUShort((ushort)TuneLogControl.StartTuneLogging);
            cmdData.WriteUShort(mode);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Stops the process of logging TuneLog events.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int StopTuneLogging()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.LogControl;
            cmdData.WriteUShort((ushort)TuneLogControl.StopTuneLogging);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the selected fans.
        /// </summary>
        /// <param name="fanSelection">Selects the fans to be effected.</param>
        /// <param name="enabled">Selects whether the fans will be enabled or disabled.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.FanControl;
            cmdData.WriteUShort(fanSelection);

            if (enabled)
                cmdData.WriteUShort(0);
            else
                cmdData.WriteUShort(1);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the internal logging.
        /// </summary>
        /// <param name="enabled">Enables or disables the internal logging.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLoggingEnabled);
            if (enabled)
                cmdData.WriteUInt((byte)LogNVSRamState.NV);
            else
                cmdData.WriteUInt((byte)LogNVSRamState.RAM);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the communication logging.
        /// </summary>
        /// <param name="enabled">Enables or disables the communication logging.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.SetLoggingEnabled);
            if (enabled)
                cmdData.WriteUInt((byte)LogNVSRamState.NV);
            else
                cmdData.WriteUInt((byte)LogNVSRamState.RAM);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the internal logging log data on RAM.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetInternalLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLogDataResets);
            cmdData.WriteUInt((byte)LogNVSRamState.RAM);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the communication logging log data on RAM.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.SetLogDataResets);
            cmdData.WriteUInt((byte)LogNVSRamState.RAM);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the internal logging log data on NVRAM.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLogDataResets);
            cmdData.WriteUInt((byte)LogNVSRamState.NV);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the communication logging log data on NVRAM.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.SetLogDataResets);
            cmdData.WriteUInt((byte)LogNVSRamState.NV);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Restores the internal logging configuration to the default.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.RestoreDefaultConfiguration);
            cmdData.WriteUInt((byte)LogNVSRamState.NV);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Restores the communication logging configuration to the default.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.RestoreDefaultConfiguration);
            cmdData.WriteUInt((byte)LogNVSRamState.NV);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the internal logging memory mode.
        /// </summary>
        /// <param name="mode">New mode of internal logging operation.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLogRAMMemoryCircularBuffer);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the communication logging memory mode.
        /// </summary>
        /// <param name="mode">New mode of communication logging operation.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.SetLogRAMMemoryCircularBuffer);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the internal logging memory buffer mode.
        /// </summary>
        /// <param name="mode">New buffer mode of internal logging operation.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLogMemoryBufferMode);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the communication logging memory buffer mode.
        /// </summary>
        /// <param name="mode">New buffer mode of communication logging operation.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingCommunication);
            cmdData.WriteByte((byte)LoggingParameters.SetLogMemoryBufferMode);
            cmdData.WriteUInt(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the internal logging ProcessStatus mask.
        /// </summary>
        /// <param name="mask">ProcessStatus mask to select which process status will be logged.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Logging;
            cmdData.WriteByte((byte)InOutLogging.LoggingInternal);
            cmdData.WriteByte((byte)LoggingParameters.SetLogProcessStatusMask);
            cmdData.WriteUInt(mask);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the internal logging parameters.
        /// </summary>
        /// <param name="eventNumber">Sets the internal logging event number.</param>
        /// <param name="enabled">Enables or disables the internal logging event.</param>
        /// <param name="polarity">Sets the polarity of the internal logging event.</param>
        /// <param name="listControl">Sets the list control of the internal logging event.</param>
        /// <param name="timeBase">Sets the time base of the internal logging event.</param>
        /// <param name="preTriggerEvents">Sets the number of pre trigger events of the internal logging event.</param>
        /// <param name="postTriggerEvents">Sets the number of post trigger events of the internal logging event.</param>
        /// <param name="rfLoggingMode">Sets the rf logging mode of the internal logging event.</param>
        /// <param name="commandNumber">Sets the command number of the internal logging event.</param>
        /// <param name="commandData">Command data event parameters as defined in the Logging event command table above.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The length of the command data parameters can't be over 16 bytes
            if (commandData.Length > 16)
                return -1;

            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.LoggingEvent;
            cmdData.WriteByte(eventNumber);
            cmdData.WriteBool(enabled);
            cmdData.WriteByte(polarity);
            cmdData.WriteByte(listControl);
            cmdData.WriteByte(timeBase);
            cmdData.WriteByte(preTriggerEvents);
            cmdData.WriteByte(postTriggerEvents);
            cmdData.WriteByte(rfLoggingMode);
            cmdData.WriteByte(commandNumber);
            cmdData.WriteByte((byte)commandData.Length);
            cmdData.WriteByteArray(commandData);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the communication interface colfire host port.
        /// </summary>
        /// <param name="enabled">Enables or disables the communication interface colfire host port.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CommunicationInterface;
            cmdData.WriteByte((byte)0x01);
            if (enabled)
                cmdData.WriteByte((byte)0x01);
            else
                cmdData.WriteByte((byte)0x00);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the communication interface colfire flash port.
        /// </summary>
        /// <param name="enabled">Enables or disables the communication interface colfire flash port.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CommunicationInterface;
            cmdData.WriteByte((byte)0x02);
            if (enabled)
                cmdData.WriteByte((byte)0x01);
            else
                cmdData.WriteByte((byte)0x00);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the communication interface ethernet port.
        /// </summary>
        /// <param name="enabled">Enables or disables the communication interface ethernet port.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CommunicationInterface;
            cmdData.WriteByte((byte)0x04);
            if (enabled)
                cmdData.WriteByte((byte)0x01);
            else
                cmdData.WriteByte((byte)0x00);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Used to manually set the RF Drive Status
        /// </summary>
        /// <param name="RFDriveStatus">RFDriveStatusSelection</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.RFDriveStatus;
            cmdData.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmdData);
        }


        /// <summary>
        /// Freezes the sweep log so that it is not updated.
        /// </summary>
        /// <param name="freeze">Selects whether the sweep log will be frozen or not.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Sweep;
            cmdData.WriteUShort((ushort)SweepLogControl.SetSweepLogFreeze);

            if (freeze)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the sweep log single shot mode.  When enabled, one frequency sweep
        /// is taken.  When disabled, the frequency sweep is continuously run.
        /// </summary>
        /// <param name="enabled">Enables or disables the sweep log single shot mode.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Sweep;
            cmdData.WriteUShort((ushort)SweepLogControl.SetSweepLogSingleShotMode);

            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Resets the sweep log.  This should be performed at the start of a new frequency sweep to clear out the previous 
        /// frequency sweep information.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ResetSweepLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Sweep;
            cmdData.WriteUShort((ushort)SweepLogControl.SetSweepLogReset);
            cmdData.WriteUInt(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Enables or disables the sweep log single shot mode.  When enabled, one frequency sweep is taken.  When disabled, 
        /// the frequency sweep is continuously run.  For this result to be used, the current frequency sweep must be 1 of 
        /// the 29 frequency sweeps taken when the generator frequency is adjusted in coarse tuning steps.
        /// </summary>
        /// <param name="enabled">Enables or disables the frequency change trigger mode.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.Sweep;
            cmdData.WriteUShort((ushort)SweepLogControl.SetChangeFrequencyTriggerMode);

            if (enabled)
                cmdData.WriteUInt(1);
            else
                cmdData.WriteUInt(0);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the CEX phase offset calibration.
        /// </summary>
        /// <param name="destination">
        /// CEXOutput Destination {Forward, Reflected}
        /// </param>
        /// <param name="offset">Calibration phase offset to be programmed on the unit.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibratePhase;
            /*
             CEX_CALIBRATE_PHASE_FORWARD_OFST  (DIAG_BASE + 0x0080) // Offset used to calibrate the forward phase value of the CEX
             CEX_CALIBRATE_PHASE_REFLECTED_OFST (DIAG_BASE + 0x0084) // Offset used to calibrate the reflected phase value of the CEX
             */
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(offset);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the RF BIAS DAC calibration values.
        /// </summary>
        /// <param name="Destination">RFBIAS DAC Register</param>
        /// <param name="MinFrequency">RFBIAS DAC calibration min frequency</param>
        /// <param name="MaxFrequency">RFBIAS DAC calibration max frequency</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateRFBias;
            /*
             CAL_RFBIAS_DAC1_REGISTER    (DIAG_BASE + 0x00AA) // RFBIAS 1 DAC Register selection
             CAL_RFBIAS_DAC2_REGISTER    (DIAG_BASE + 0x00AC) // RFBIAS 2 DAC Register selection
             CAL_RFBIAS_MIN_FREQUENCY    (DIAG_BASE + 0x00A6) // RFBIAS DAC calibration min frequency
             CAL_RFBIAS_MAX_FREQUENCY    (DIAG_BASE + 0x00A8) // RFBIAS DAC calibration max frequency
             */
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the RF BIAS DAC 2 calibration values.
        /// </summary>
        /// <param name="Destination">RFBIAS DAC Register</param>
        /// <param name="MinFrequency">RFBIAS DAC calibration min frequency</param>
        /// <param name="MaxFrequency">RFBIAS DAC calibration max frequency</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetRFBiasDAC2CalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateRFBias;
            /*
             CAL_RFBIAS_DAC1_REGISTER    (DIAG_BASE + 0x00AA) // RFBIAS 1 DAC Register selection
             CAL_RFBIAS_DAC2_REGISTER    (DIAG_BASE + 0x00AC) // RFBIAS 2 DAC Register selection
             CAL_RFBIAS_MIN_FREQUENCY    (DIAG_BASE + 0x00A6) // RFBIAS DAC calibration min frequency
             CAL_RFBIAS_MAX_FREQUENCY    (DIAG_BASE + 0x00A8) // RFBIAS DAC calibration max frequency
             */
            if (Destination == 0)
            {
                cmdData.WriteUShort(0x0002);
            }
            else
            {
                cmdData.WriteUShort(0x0003);
            }
            cmdData.WriteUShort(MinFrequency);
            cmdData.WriteUShort(MaxFrequency);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the thermistor resistance correction.
        /// </summary>
        /// <param name="Destination">Destination Register</param>
        /// <param name="Thermistor">Thermistor selected for setup</param>
        /// <param name="ResistanceCorrection">ADCResistance Correction</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateThermistor;
            /*
            TBC_THERMISTOR_1_RESISTANCE_CORRECTION   (DIAG_BASE + 0x00c0)       // Thermistor 1 Resistance Calibration Register
            TBC_THERMISTOR_2_RESISTANCE_CORRECTION   (DIAG_BASE + 0x00c1)       // Thermistor 2 Resistance Calibration Register
            TBC_THERMISTOR_3_RESISTANCE_CORRECTION   (DIAG_BASE + 0x00c2)       // Thermistor 3 Resistance Calibration Register
            TBC_THERMISTOR_4_RESISTANCE_CORRECTION   (DIAG_BASE + 0x00c3)       // Thermistor 4 Resistance Calibration Register
            TBC_THERMISTOR_5_RESISTANCE_CORRECTION   (DIAG_BASE + 0x00c4)       // Thermistor 5 Resistance Calibration Register
            */
            cmdData.WriteUShort(Destination);
            cmdData.WriteUShort(Thermistor);
            cmdData.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the thermistor change in temperature for thermistor calibration.
        /// </summary>
        /// <param name="Destination"></param>
        /// <param name="ThermistorDeltaTemperature"></param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.ThermistorDeltaTemperature;
            /*
            TBC_THERMISTOR_DELTA_TEMP_FILTER_1   (DIAG_BASE + 0x00cc)       // Thermistor 1 Delta Temperature Change (1 deg C/hz steps) for calibration
            TBC_THERMISTOR_DELTA_TEMP_FILTER_2   (DIAG_BASE + 0x00ce)       // Thermistor 2 Delta Temperature Change (1 deg C/hz steps) for calibration
            TBC_THERMISTOR_DELTA_TEMP_FILTER_3   (DIAG_BASE + 0x00d0)       // Thermistor 3 Delta Temperature Change (1 deg C/hz steps) for calibration
            TBC_THERMISTOR_DELTA_TEMP_FILTER_4   (DIAG_BASE + 0x00d2)       // Thermistor 4 Delta Temperature Change (1 deg C/hz steps) for calibration
            TBC_THERMISTOR_DELTA_TEMP_FILTER_5   (DIAG_BASE + 0x00d4)       // Thermistor 5 Delta Temperature Change (1 deg C/hz steps) for calibration
            */
            cmdData.WriteUShort(Destination);
            ThermistorDeltaTemperature /= (float)(Math.Pow((double)2, (double)8));
            ThermistorDeltaTemperature *= (float)Math.Pow((double)2, (double)16);
            cmdData.WriteInt(Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the DC Voltage offset.
        /// </summary>
        /// <param name="Destination">DC Voltage register to adjust</param>
        /// <param name="voltageOffset">DC Voltage offset to adjust the DC bias voltage by.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] Value;
            try
            {
                Value = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
#if DEBUG
                Debugger.Break();
#endif
                return -1;
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateDCOutputVoltage;
            /*
            CAL_OUTPUT_V_PLUS_OFST     (DIAG_BASE + 0x00E6)         // HV+ output register offset used for calibration
            CAL_OUTPUT_V_MINUS_OFST    (DIAG_BASE + 0x00E8)         // HV- output register offset used for calibration
            */
            cmdData.WriteUShort(Destination);
            cmdData.WriteByte(Value[0]);
            cmdData.WriteByte(Value[1]);
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the DC Current offset.
        /// </summary>
        /// <param name="Destination">DC Current register to adjust</param>
        /// <param name="currentOffset">DC Current offset to adjust the DC Bias current by.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] Value;
            try
            {
                Value = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
#if DEBUG
                Debugger.Break();
#endif
                return -1;
            }
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateDCBiasCurrent;
            /*
            CAL_OUTPUT_I_PLUS_OFST     (DIAG_BASE + 0x00ea)         // HV+ current output register offset used for calibration
            CAL_OUTPUT_I_MINUS_OFST    (DIAG_BASE + 0x00ec)         // HV- current output register offset used for calibration
            */
            cmdData.WriteUShort(Destination);
            cmdData.WriteByte(Value[0]);
            cmdData.WriteByte(Value[1]);
            cmdData.WriteUShort(0);

            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Manually sets a DC Section register.
        /// The control loop needs to be in diagnostic mode to true for this to work
        /// </summary>
        /// <param name="fpgaSelection">Selects which DC section FPGA to run diagnostics on.</param>
        /// <param name="offset">Location to write the data to</param>
        /// <param name="value">data to be written</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.DiagnosticsDCSectionRegister;
            cmdData.WriteUShort(fpgaSelection);
            cmdData.WriteUShort(offset);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Clear the non volatile faults
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ClearNonVolatileFaults()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.ClearNonVolatileFaults;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Set the state of the specified warning
        /// </summary>
        /// <param name="code">Warning selection</param>
        /// <param name="latchState">LowImpedanceWarningLatched or LowImpedanceWarningUnlatched</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.WarningState;
            cmdData.WriteUShort(1);
            cmdData.WriteUShort(latchState);
            cmdData.WriteUShort(code);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the CEX output amplitude scale factor.
        /// </summary>
        /// <param name="destination">CEXOutput Destination {Applied, AppliedNegative,Reflected, ReflectedNegative)</param>
        /// <param name="scaleFactor">Output amplitude scale factor</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateOutputAmplitude;
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(scaleFactor);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the CEX output phase calibration value.
        /// </summary>
        /// <param name="destination">
        /// CEXOutput Destination {forward, reflected}
        /// </param>
        /// <param name="value">Calibration value.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrateOutputPhase;
            /*
                CEX_CALIBRATE_OUTPUT_PHASE_APPLIED_OFST  (DIAG_BASE + 0x0088) // Offset used to calibrate the applied phase value of the CEX
                CEX_CALIBRATE_OUTPUT_PHASE_REFLECTED_OFST  (DIAG_BASE + 0x008c) // Offset used to calibrate the reflected phase value of the CEX
            */
            cmdData.WriteUShort(destination);
            cmdData.WriteUShort(0);
            cmdData.WriteUShort(value);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Clear the DC latched fault log.
        /// </summary>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int ClearDCLatchedFaultLog()
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.ClearDCLatchFaultLog;
            cmdData.WriteUShort(0);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Sets the calibration mode.
        /// </summary>
        /// <param name="mode">Calibration mode to be enabled or disabled.</param>
        /// <returns>
        /// AEReturnStatus.
        /// </returns>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.DiagnosticsControl);
            cmdData.SubCommand = (byte)DiagnosticsControlSelection.CalibrationMode;
            cmdData.WriteUShort(mode);
            return Comm.Execute(cmdData);
        }

        /// <summary>
        /// Writes a module's EEPROM
        /// </summary>
        /// <param name="moduleID">Module location of the EEPROM to be written.</param>
        /// <param name="blockOffset">EEPROM block offset.</param>
        /// <param name="address">Location to start the first byte to store the data.</param>
        /// <param name="writeCalibrated">True to write data to the calibration location in the EEPROM, else false.</param>
        /// <param name="data">Data bytes to store in the selected EEPROM.</param>
        /// <returns>AEReturnStatus.</returns>
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            if (data.Length > 248)
                return -1;

            AEBusCmdData cmdData = new AEBusCmdData((byte)ComOperation.WriteEEPROM);

            cmdData.WriteByte(address);
            cmdData.WriteByte((byte)data.Length);
            cmdData.WriteByteArray(data);
            cmdData.WriteZeroFiller(248 - data.Length);
            cmdData.WriteByte(moduleID);
            cmdData.WriteByte(blockOffset);
            cmdData.WriteBool(writeCalibrated);
            cmdData.WriteByte(0x03);                // HS_BACKPLANE
            cmdData.WriteByte(0x00);                // EEPROM_CHIP_SELECT_0

            int retVal = Comm.Execute(cmdData);
            return retVal;
        }
    }
}
