using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using VFP.Tools;
using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.PIN;

using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Logging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;

using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;

namespace VFP.Devices
{
	/// <summary>
	/// VFP1500S and VFP500S ALTEVEL Generator device.
	/// </summary>
	partial class Device_7434729_A00 : AEDevice,

	// Main form interfaces
	IPowerOnOff, IControlMode, IRegulationMode, IRegulationModeMultiLevelPulsing, ISetpoint, ISetpointDualLevelPulsing, IPowerReadoutSingleDualPulsing,
	IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

	// Frequency section interfaces
	IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
	IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, 
	IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, 
	IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
	
	// Pulsing section interfaces
	IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing,
	IPulsingRamp, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, 
	
	// Limits section interfaces
	IPowerLimitsCorrectionCoeff, IPowerLimits,
	
	// Setpoint Ramping/memory interfaces
	ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
	
	// Arcing section interfaces
	IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
	
	// Serial interface
	ISerialPort,
	
	// Network
	INetwork,
	
	// Recipes
	IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
	
	// User Card Configuration
	IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
	
	// CEX Configuration
	ICexControl,
	
	// RTC Configuration
	IRealTimeClock,
	
	// Reflected power configuration
	IReflectedPowerTimer,
	
	// IMD configuration
	IIMDControl,
	
	// Auto Stability configuration
	IAutoStabilityExtended, IAutoStability,

	// Dual pulsing configuration
	IDualPulsingParamConsolidated,
	
	// Tune Logging interfcae
	ITuningLog,
	
	// Fast DAQ interface
	IFastDAQ,
	
	// Sweep Log interface
	ISweepLogWithPSync, ISweepLog,
	
	// Internal logging (new revision)
	ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
	
	// DC Section interfaces
	IACLine3Phase, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
	
	// Edit EEPROM Forms
	IEEPROMDigitalSignature,
	
	// Reset Statistics interfaces
	IResetStatistics,
	
	// CEX Config/Status Interfaces
	IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
	
	// Control Loop Interfaces
	IControlLoopGain, ILoopOperationRFBiasDrive, IDACSlider,
	
	// Thermistor interfaces
	IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
	
	// User Card Config/Status interfaces
	IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
	
	// EEPROM Edit Form
	IEEPROM,
	
	// ADC data
	IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
	
	// PIN Edit form; PIN Read Only form
	IPINReadOnly, IPINEdit,
	
	// Watchdog Timer Edit Form
	IWatchdog,
	
	// LED Panel
	ILEDPanel,

	// Performance monitor
	IPerformanceMonitorStatistics,

	// Fans
	IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,

	// Register editor / DC section FPGA
	IRegisterEditorDualPulsing, IDCSectionFPGA,

	// Smith chart
	ISmithChart,

	// Logging
	ILogging,

	// AutoRun Form
	IAutoRun,

	// EasyButton Form
	IEasyButton,

	// Measured data form
	IMeasurementData,
	
	// Measured correction factor form
	IMeasurementCorrectionFactors,
	
	// Masked faults form
	IMaskedFaultsNVSetState, IMaskedFaultsNV,

	// Communication Logging
	ICommunicationLogging
    {
        #region Methods not in Camile

        public virtual int SetDNSIPAddress(byte[] address)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
            // This selector byte picks the DNS address setting under command 71. The address bytes
            // are written with whatever length the caller passes.
            cmd.WriteByte(202);
            cmd.WriteByteArray(address);

            return Comm.Execute(cmd, true);
        }

        public virtual int SetDNSConfiguration(ushort config)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(71);
            // Selector 203 of command 71 carries the DNS configuration word.
            cmd.WriteByte(203);
            cmd.WriteUShort(config);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the state of a DAC
        /// </summary>
        /// <param name="device">Type of device to set</param>
        /// <param name="channel">Channel on the DAC to set</param>
        /// <param name="value">Value of the output that determines the state of the device or channel</param>
        public virtual int SetDACState(byte device, byte channel, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(80);
            cmd.WriteByte(device);
            cmd.WriteByte(channel);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets a fault hardware state.
        /// </summary>
        /// <param name="code">Fault code</param>
        /// <param name="masked">Whether to mask the specified fault</param>
        public virtual int SetFaultMasked(ushort code, bool masked)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(82);
            // The masked flag goes ahead of the fault code in this frame. In the latch-state
            // frames further down, the code comes last instead.
            cmd.WriteBool(masked); //1 - masked
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the user card output latch value
        /// </summary>
        public virtual int SetUserCardOutputLatchData(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(83);
            // Latch target 0 selects the user card. SetLEDPanelOutputLatchState uses 1 for the
            // panel.
            cmd.WriteByte(0); //user card
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the LED panel output latch value
        /// </summary>
        public virtual int SetLEDPanelOutputLatchState(byte data)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(83);
            cmd.WriteByte(1); //panel
            cmd.WriteByte(data);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets performance monitor statistics
        /// </summary>
        /// <remarks>All performance monitor statistics will be reset by sending this command</remarks>
        public virtual int ResetPerformanceMonitorStatistics()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            // Subcommand 1 of command 87 resets the statistics. The zero word is a fixed argument.
            cmd.SubCommand = 0x1;
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the value at a memory address
        /// </summary>
        /// <param name="state">Memory operation state</param>
        /// <param name="address">Memory address</param>
        /// <param name="offset">Offset from the address</param>
        /// <param name="value">Value to write</param>
        public virtual int SetMemoryAddressValue(ushort state, uint address, ushort offset, ushort value)
        {
            // The zero fields between and after state, address, offset and value are fixed padding
            // that keeps the frame layout. Only the arguments change from call to call.
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0x2;
            cmd.WriteUShort(state);
            cmd.WriteUInt(0);
            cmd.WriteUInt(address);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Card analog setpoint input gain and offset values for the specified destination
        /// </summary>
        /// <param name="destination">Destination to context the gain and offset to</param>
        /// <param name="gain">Gain value</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetUserCardSetpointInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            // Subcommands 5 to 8 and 0xA of command 87 share one layout: destination, then signed
            // gain, then signed offset.
            cmd.SubCommand = 0x5;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Card forward power gain and offset values for the specified destination
        /// </summary>
        /// <param name="destination">Destination to context the gain and offset to</param>
        /// <param name="gain">Gain value</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetUserCardForwardPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0x6;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Card reflected power gain and offset values for the specified destination
        /// </summary>
        /// <param name="destination">Destination to context the gain and offset to</param>
        /// <param name="gain">Gain value</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetUserCardReflectedPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0x7;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Card delivered power gain and offset values for the specified destination
        /// </summary>
        /// <param name="destination">Destination to context the gain and offset to</param>
        /// <param name="gain">Gain value</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetUserCardDeliveredPowerGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0x8;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the User Card DC bias gain and offset values for the specified destination
        /// </summary>
        /// <param name="destination">Destination to context the gain and offset to</param>
        /// <param name="gain">Gain value</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetUserCardDCBiasInputGainOffset(ushort destination, short gain, short offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0xA;
            cmd.WriteUShort(destination);
            cmd.WriteShort(gain);
            cmd.WriteShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the tune logging mode
        /// </summary>
        /// <param name="mode">Tune logging mode: 0: Time based logging disable, 1: Time based logging enable</param>
        /// <returns>Status of command - Comm.Execute status</returns>
        public virtual int SetTuningLogMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0xB;
            // The first word of subcommand 0xB selects the operation: 1 sets the mode, 2 starts
            // logging, 3 stops logging.
            cmd.WriteUShort(1);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Starts the tuning log and/or multi-level pulsing level 2 (new rev) log
        /// </summary>
        /// <param name="mode">Tuning log mode</param>
        /// <returns>Status of command - Comm.Execute status</returns>
        public virtual int StartTuneLogging(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0xB;
            cmd.WriteUShort(2);
            cmd.WriteUShort(mode);
            cmd.WriteUShort(0);

            return Comm.Execute(cmd, true);	
        }

        /// <summary>
        /// Stops the tuning log and/or multi-level pulsing level 2 (new rev.) log
        /// </summary>
        /// <returns>Status of command - Comm.Execute status</returns>
        public virtual int StopTuneLogging()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0xB;
            cmd.WriteUShort(3);
            // For stop, the 4 zero bytes fill the same space that the mode word and the trailing
            // zero word take in the other 0xB frames.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables or disables a fan
        /// </summary>
        /// <param name="fanSelection">the fan selection</param>
        /// <param name="enabled">Flag indicating whether to enable or disable the fan</param>
        public virtual int SetFansEnabled(ushort fanSelection, bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(87);
            cmd.SubCommand = 0xE;
            cmd.WriteUShort(fanSelection);

            // The fan flag is inverted on the wire: 0 enables the fan and 1 disables it. Keep this
            // mapping if the branch is ever rewritten.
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

        /// <summary>
        /// Enables or disables the internal logging feature
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable or disable the feature</param>
        public virtual int SetInternalLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            // Subcommand 0x15 takes a target byte (0 for internal logging, 1 for communication
            // logging), an operation byte, and a 4-byte argument. All the logging methods below
            // differ only in these three fields.
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x00);
            cmd.WriteUInt(enabled ? 1u : 0u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables or disables the communication logging feature
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable or disable the feature</param>
        public virtual int SetCommunicationLoggingEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x00);
            cmd.WriteUInt(enabled ? 1u : 0u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the internal logging data held in RAM
        /// </summary>
        public virtual int ResetInternalLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            // Operation 1 with argument 0 resets the RAM copy. The NVSRAM reset uses the same
            // operation with argument 1, so this argument picks the memory.
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the communication logging data held in RAM
        /// </summary>
        public virtual int ResetCommunicationLogDataRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(0u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the internal logging data held in NVSRAM
        /// </summary>
        public virtual int ResetInternalLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x01);
            // Same target and operation as the RAM reset. Only argument 1 selects NVSRAM.
            cmd.WriteUInt(1u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the communication logging data held in NVSRAM
        /// </summary>
        public virtual int ResetCommunicationLogDataNVSRAM()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x01);
            cmd.WriteUInt(1u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Restores the default configuration for internal logging
        /// </summary>
        public virtual int RestoreInternalLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x02);
            // Restoring defaults still sends a fixed argument of 1 with operation 2.
            cmd.WriteUInt(1u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Restores the default configuration for communication logging
        /// </summary>
        public virtual int RestoreCommunicationLoggingDefaultConfiguration()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x02);
            cmd.WriteUInt(1u);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the internal logging memory mode. This can be either normal, wrap-around
        /// or stop
        /// </summary>
        /// <param name="mode">The memory mode</param>
        public virtual int SetInternalLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            // The mode value is passed through unchecked, so the device itself decides which
            // values are valid.
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the communication logging memory mode. This can be either normal, wrap-around
        /// or stop
        /// </summary>
        /// <param name="mode">The memory mode</param>
        public virtual int SetCommunicationLoggingMemoryMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x03);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the internal logging memory buffer mode. This can be either single or double
        /// </summary>
        /// <param name="mode">The memory mode</param>
        public virtual int SetInternalLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the communication logging memory buffer mode. This can be either single or double
        /// </summary>
        /// <param name="mode">The memory mode</param>
        public virtual int SetCommunicationLoggingMemoryBufferMode(uint mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x01);
            cmd.WriteByte(0x04);
            cmd.WriteUInt(mode);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the internal logging process status mask
        /// </summary>
        /// <param name="mask">The process status bit mask</param>
        public virtual int SetInternalLoggingProcessStatusMask(uint mask)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x15;
            cmd.WriteByte(0x00);
            // The mask is sent as it stands. Only the internal-logging target is covered for this
            // operation.
            cmd.WriteByte(0x05);
            cmd.WriteUInt(mask);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the configuration of an internal logging event
        /// </summary>
        /// <param name="eventNumber">Event number to set (1-16)</param>
        /// <param name="enabled">Flag indicating whether the event is enabled or disabled</param>
        /// <param name="polarity">Event polarity</param>
        /// <param name="listControl">List control</param>
        /// <param name="timeBase">Time base interval</param>
        /// <param name="preTriggerEvents">Pre-trigger event count</param>
        /// <param name="postTriggerEvents">Post-trigger event count</param>
        /// <param name="rfLoggingMode">RF loggin mode</param>
        /// <param name="commandNumber">Command number</param>
        /// <param name="commandData">Data associated with command</param>
        public virtual int SetInternalLoggingEvent(byte eventNumber, bool enabled, byte polarity, byte listControl, byte timeBase, byte preTriggerEvents, byte postTriggerEvents, byte rfLoggingMode, byte commandNumber, byte[] commandData)
        {
            // The event's command data is limited to 16 bytes. A longer array returns -1 without
            // building a command, and that -1 shares the int return path with Comm.Execute.
            if (commandData.Length > 16)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x16;
            cmd.WriteByte(eventNumber);
            cmd.WriteBool(enabled);
            cmd.WriteByte(polarity);
            cmd.WriteByte(listControl);
            cmd.WriteByte(timeBase);
            cmd.WriteByte(preTriggerEvents);
            cmd.WriteByte(postTriggerEvents);
            cmd.WriteByte(rfLoggingMode);
            cmd.WriteByte(commandNumber);
            // The length byte goes ahead of the data, so the receiver sees how many of the bytes
            // that follow belong to this event. A null commandData throws at the length check
            // above before anything is sent.
            cmd.WriteByte((byte)commandData.Length);
            cmd.WriteByteArray(commandData);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables or disables the state of the Coldfire host network port
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable (true) or disable (false) the network port</param>
        public virtual int SetCommunicationInterfaceColdfireHostPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            // The first byte selects the port (1, 2 or 4 in these methods) and the second byte is
            // the enable flag.
            cmd.WriteByte(0x01);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables or disables the state of the Coldfire flash network port
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable (true) or disable (false) the network port</param>
        public virtual int SetCommunicationInterfaceColdfireFlashPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x02);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Enables or disables the state of the Ehternet network port
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable (true) or disable (false) the network port</param>
        public virtual int SetCommunicationInterfaceEthernetPortEnabled(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x17;
            cmd.WriteByte(0x04);
            if (enabled)
            {
                cmd.WriteByte(0x01);
            }
            else
            {
                cmd.WriteByte(0x00);
            }
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the unit RF Drive status to delivered power
        /// </summary>
        /// <param name="RFDriveStatus">RF drive must only be set to delivered power mode</param>
        public virtual int SetRFDriveStatus(ushort RFDriveStatus)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x19;
            // The value is passed through unchecked. The parameter note says only delivered power
            // mode is meant to be used.
            cmd.WriteUShort(RFDriveStatus);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Freeze Sweep Log String
        /// </summary>
        /// <param name="freeze">Flag indicating wheither to freeze(true) or unfreeze(false) the sweep log.</param>
        public virtual int SetSweepLogFreeze(bool freeze)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            // The first word of subcommand 0x1B selects the sweep-log operation (0 freeze, 1
            // single shot, 2 reset, 3 frequency-change trigger, 4 PSync trigger). The 4-byte value
            // after it carries the flag.
            cmd.WriteUShort(0);

            if (freeze)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets Sweep Log into Single Shot Mode
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable(true) or disable(false) single shot mode.</param>
        public virtual int SetSweepLogSingleShotMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(1);

            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Resets the Sweep Log buffer
        /// </summary>
        public virtual int ResetSweepLog()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(2);
            // Reset takes no flag, but it still sends a 4-byte zero so the frame length matches
            // the other 0x1B operations.
            cmd.WriteUInt(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Sweep Log into Freqeuncy Change Trigger Mode
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable(true) or disable(false) frequency change trigger mode.</param>
        public virtual int SetSweepLogFrequencyChangeTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(3);

            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the Sweep Log into PSync Input Trigger mode 
        /// </summary>
        /// <param name="enabled">Flag indicating whether to enable (true) or disable (false) PSync Input Trigger mode.</param>
        public virtual int SetSweepLogPsyncInputTriggerMode(bool enabled)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1B;
            cmd.WriteUShort(4);

            if (enabled)
            {
                cmd.WriteUInt(1);
            }
            else
            {
                cmd.WriteUInt(0);
            }

            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the CEX Phase calibration offsetn
        /// </summary>
        /// <param name="destination">Operation Lead/Lag destination</param>
        /// <param name="offset">Offset value</param>
        public virtual int SetCEXPhaseOffsetCalibration(ushort destination, ushort offset)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1D;
            // The cast has no effect because destination is already a ushort.
            cmd.WriteUShort((ushort)destination);
            // The zero word sits between destination and offset. SetCEXOutputPhaseCalibrationValue
            // uses the same layout.
            cmd.WriteUShort(0);
            cmd.WriteUShort(offset);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the RF bias DAC frequency min and max cal values
        /// </summary>
        /// <param name="Destination">Bias supply to conext too</param>
        /// <param name="MinFrequency">Min frequency</param>
        /// <param name="MaxFrequency">Max frequency</param>
        public virtual int SetRFBiasDACCalValues(ushort Destination, ushort MinFrequency, ushort MaxFrequency)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x1E;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(MinFrequency);
            cmd.WriteUShort(MaxFrequency);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the thermistor resistance correction
        /// </summary>
        /// <param name="Destination">Operation destination</param>
        /// <param name="Thermistor">Thermistor board of interest</param>
        /// <param name="ResistanceCorrection">Resistance correction</param>
        public virtual int SetThermistorResistanceCorrection(ushort Destination, ushort Thermistor, short ResistanceCorrection)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x20;
            cmd.WriteUShort(Destination);
            cmd.WriteUShort(Thermistor);
            cmd.WriteShort(ResistanceCorrection);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the thermistor delta temperature
        /// </summary>
        /// <param name="Destination">Operation destination</param>
        /// <param name="ThermistorDeltaTemperature">Thermistor temperature correction</param>
        public virtual int SetThermistorDeltaTemperature(ushort Destination, float ThermistorDeltaTemperature)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x21;

            cmd.WriteUShort(Destination);

            // Dividing by 2^8 and then multiplying by 65536 scales the value by 256, so the
            // temperature is sent as a signed fixed-point number with 8 fractional bits. For
            // example, 1.5 becomes 384.
            ThermistorDeltaTemperature = ThermistorDeltaTemperature / (float)System.Math.Pow(2, 8);
            ThermistorDeltaTemperature = ThermistorDeltaTemperature * 65536;

            // Convert.ToInt32 rounds to the nearest integer, and exact halves round to even. A
            // value whose scaled result falls outside the Int32 range throws OverflowException,
            // which is not caught here.
            cmd.WriteInt(System.Convert.ToInt32(ThermistorDeltaTemperature));
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DC section voltage offset
        /// </summary>
        /// <param name="Destination">Operation destination</param>
        /// <param name="voltageOffset">Voltage offset</param>
        public virtual int SetDCVoltageOffset(ushort Destination, float voltageOffset)
        {
            byte[] temp;
            try
            {
                // The offset is packed into 2 bytes as fixed point with the arguments 14 and 2. If
                // the conversion throws, for example on a value it cannot represent, the method
                // returns -1 and sends nothing.
                temp = ByteTools.FixedPointToByteArray(voltageOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x22;
            cmd.WriteUShort(Destination);
            // Only the two packed bytes are sent, in the order the conversion returned them. The
            // extra zero ushort after them keeps the frame at its fixed size.
            cmd.WriteByte(temp[0]);
            cmd.WriteByte(temp[1]);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DC section current offset
        /// </summary>
        /// <param name="Destination">Operation destination</param>
        /// <param name="currentOffset">Current offset</param>
        public virtual int SetDCCurrentOffset(ushort Destination, float currentOffset)
        {
            byte[] temp;
            try
            {
                // Packed the same way as the DC voltage offset. A conversion failure returns -1
                // before any command is built.
                temp = ByteTools.FixedPointToByteArray(currentOffset, 14, 2);
            }
            catch
            {
                return -1;
            }
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x23;
            cmd.WriteUShort(Destination);
            cmd.WriteByte(temp[0]);
            cmd.WriteByte(temp[1]);
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the DC Section FPGA register
        /// </summary>
        /// <param name="fpgaSelection">FPGA selection</param>
        /// <param name="offset">Register offset</param>
        /// <param name="value">Register value</param>
        public virtual int SetDCSectionFPGARegister(ushort fpgaSelection, ushort offset, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x27;
            cmd.WriteUShort(fpgaSelection);
            cmd.WriteUShort(offset);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Clears all latched non volatile faults
        /// </summary>
        public virtual int ClearNonVolatileFaults()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x30;
            // This zero word is a fixed argument and does not select which faults to clear.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the state of forced latching for a fault
        /// </summary>
        /// <param name="code">Fault code</param>
        /// <param name="latchState">The latching state, specified as 0 to clear, or 1 to set a latch immediately</param>
        public virtual int SetFaultState(ushort code, ushort latchState)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x31;
            // Type selector 0 sends a fault, while SetWarningState sends 1 with the same
            // subcommand. The latch state comes ahead of the code.
            cmd.WriteUShort(0);		//0 = fault
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the state of forced latching for a warning
        /// </summary>
        /// <param name="code">Warning code</param>
        /// <param name="latchState">The latching state, specified as 0 to clear, or 1 to set a latch immediately</param>
        public virtual int SetWarningState(ushort code, ushort latchState)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x31;
            // Type selector 1 sends a warning. Apart from this selector, the frame has the same
            // layout as SetFaultState.
            cmd.WriteUShort(1);		//1 = warning
            cmd.WriteUShort(latchState);
            cmd.WriteUShort(code);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the CEX output amplitude scale factor
        /// </summary>
        /// <param name="destination">Operation destination</param>
        /// <param name="scaleFactor">Scale factor</param>
        public virtual int SetCEXOutputAmplitudeScaleFactor(ushort destination, ushort scaleFactor)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x32;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(scaleFactor);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the CEX output phase calibration value
        /// </summary>
        /// <param name="destination">Operation destination</param>
        /// <param name="value">Calibration value</param>
        public virtual int SetCEXOutputPhaseCalibrationValue(ushort destination, ushort value)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x33;
            cmd.WriteUShort(destination);
            cmd.WriteUShort(0);
            cmd.WriteUShort(value);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Clears the DC latched fault log
        /// </summary>
        public virtual int ClearDCLatchedFaultLog()
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            cmd.SubCommand = 0x45;
            // This zero word is a fixed argument for the DC latched-fault-log clear.
            cmd.WriteUShort(0);
            return Comm.Execute(cmd, true);
        }

        /// <summary>
        /// Sets the calibration mode
        /// </summary>
        public virtual int SetCalibrationMode(ushort mode)
        {
            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x57);
            // The calibration mode is sent unchecked under subcommand 0xF9.
            cmd.SubCommand = 0xF9;
            cmd.WriteUShort(mode);
            return Comm.Execute(cmd, true);
        }

        // Method to write EEPROM, specifying the block offset in the EEPROM.
        public virtual int WriteEEPROM(byte moduleID, byte blockOffset, byte address, bool writeCalibrated, byte[] data)
        {
            // The EEPROM frame always carries a fixed 248-byte data area, so a longer array is
            // refused with -1 and nothing is sent on the bus.
            if (data.Length > 248)
            {
                return -1;
            }

            AECommLibrary.AEBusCmdData cmd = new AECommLibrary.AEBusCmdData(0x5A);
            cmd.WriteByte(address);	//address in EEPROM
            // The real data length goes in ahead of the padded area, so the padding bytes are not
            // counted as data. This cast cannot truncate because the length was already checked to
            // be at most 248.
            cmd.WriteByte((byte)data.Length);
            cmd.WriteByteArray(data);	//up to 248 bytes to write
                                        //fill remaining array
            cmd.WriteZeroFiller(248 - data.Length);
            cmd.WriteByte(moduleID); //module id
            cmd.WriteByte(blockOffset);
            cmd.WriteBool(writeCalibrated);
            // These two trailing bytes are fixed in every EEPROM write frame and do not depend on
            // any argument.
            cmd.WriteByte(0x3);
            cmd.WriteByte(0);
            // The Comm.Execute status is returned unchanged. The -1 above is the only status this
            // method produces itself.
            int iResult = Comm.Execute(cmd, true);

            return iResult;
        }

        #endregion

    }
}
