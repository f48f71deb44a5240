/*
 * Describes one device model by attaching fixed lookup tables to a partial class that derives from
 * AEDevice and declares a long list of capability interfaces covering power, pulsing, tuning,
 * match, logging and diagnostics. The tables turn raw device codes into readable text. PIN
 * characters become option names, single-bit masks become FPGA fault and interrupt names, and byte
 * or ushort codes become regulation modes, correction matrices, time bases, FastDAQ triggers and
 * logging events. Frequency limits for both sources are kept as plain properties in hertz. Every
 * table is built by a field or property initializer, so all of them exist before the constructor
 * body runs, and several of them start empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AECommLibrary;
using VFP.Forms.Main;
using VFP.Communication;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.SweepLog;
using VFP.Forms.SmithChart;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Match;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration.ConfigFile;

namespace VFP.Devices
{
    internal partial class Device_7434744_A00 : AEDevice
    #region Interfaces
                                    , IPowerOnOff // Powerrf/off - Host Controlled
                                    , IFrequencyReadoutSingleDualPulsing
                                    , IPowerReadoutSingleDualPulsing
                                    , IRegulationModeMultiLevelPulsing
                                    , IRegulationMode
                                    , IControlMode
                                    , ISetpoint 
                                    , ISetpointDualLevelPulsing
                                    , IExternalReadbackBias
                                    , IUnitInfo
                                    , IGeneratorReadings
                                    , IFenneRo
                                    , IProcessStatus
                                    , IFaultsWarnings
                                    , IOutputVoltageCurrentDualPulsingControl
                                    , IPhaseReadoutSingleDualPulsing
                                    , IPowerReadoutDev2
                                    , IFrequencyReadoutDev2
                                    , IOutputVoltageCurrentDev2
                                    , IPhaseReadoutSingleDev2
                                    , IMediumFrequencyInput
                                    , ISerialPort                 // Configuration Tab - Add-ons |Communication Service Port Controller
                                    , IPowerLimitsCorrectionCoeff
                                    , IPowerLimits
                                    , INetwork
                                    , IWatchdog
                                    , IPowerLimitsCorrectionCoeffUserMemoryMode
                                    , ISetPointRampingMultiLevelPulsing
                                    , IRampingMemoryConfigurationMode
                                    , IRampingMemoryMode
                                    , IRealTimeClock

                                    , IRecipe
                                    , IEditRecipeDualPulsing
                                    , IEditRecipe
                                    , IPINReadOnly
                                    , IExtendedPINReadOnly
                                    , IArcConfiguration
                                    , IArcStatus
                                    , ICexControl
                                    , IIMDControl

                                    , IPulsingMode
                                    , IPulsingParametersSimultaneousSend
                                    , IPulsingParameters
                                    , ISyncDelayDualPulsing
                                    , ISlaveDualPulsing
                                    , IPulsingOutput
                                    , IPulsingRamp
                                    , IPulseMeasurementDelays
                                    , IPulsingCapabilities
                                    , IMeasuredPulsingParameters
                                    , IPulseWarningErrorThreshold
                                    , IPulseWarningFaultStatus
                                    , IPowerEdgeRampingDualPulsing
                                    , IFrequencyEdgeRampingDualPulsing
                                    , IFastIgnitionTuningStepBounds
                                    , IFastIgnitionTuning
                                    , IFastIgnition
                                    , IModelBasedMultiLevelPulsing
                                    , IModelBasedMultiLevelPulsingAE
                                    , IFrequencyBasicMemoryAndRampingMultiLevelPulsing
                                    , IFrequencyBasicAndMemoryModeMultiLevelPulsing
                                    , IFrequencyBasicMultiLevelPulsing
                                    , IFrequencyBasic
                                    , ITuningParametersDualLevelPulsing
                                    
                                    , IGammaThresholdMultiLevelPulsing
                                    , IIgnitionMode
                                    , IFrequencyStepMultiLevelPulsing
                                    , IFrequencyStep
                                    , IFrequencyStepGain
                                    , IFrequencyTuningModeVarToFixedSolo
                                    , IFrequencyTuningMode

                                    , IFrequencyTuningMaskTimeMultiLevelPulsing
                                    , ISweepParametersFreqStepDirectionMultiLevelPulsing
                                    , IFrequencySkip
                                    , IConfigurableIgnitionTuneDelayModeMultiLevelPulsing
                                    , IConfigurableIgnitionMultiLevelPulsing

                                    , IUserReadbackFilterConfig
                                    , IUserCardLowScale
                                    , IUserCardConfiguration
                                    , IDualPulsingParamConsolidated
                                    , ISetpointChangeMaskTime
                                    , IUnlockedFaultLatchState
                                    , IMatchControlMode
                                    , IMatchFactoryRestoreControl
                                    , IMatchPinDiode
                                    , IMatchProcessStatus
                                    , IMatchTuningParameters
                                    , IIgnitionPresetPinDiode
                                    , IDeviceConfig
                                    , ISyncTech
                                    , ISmithChart
                                    , ILogging
                                    , IMonitor
                                    , IStatisticsDisplay
                                    , IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow
                                    , IStatisticsParametersDualPulsingAcquisitionPercentMode
                                    , IFastDAQDebug
                                    , IFastDAQ
                                    , IPINEdit
                                    , IExtendedPINEdit
                                    , ITemporaryPINEdit
                                    , IExtendedTemporaryPINEdit
                                    , ILoopOperation
                                    , IDACSlider
                                    , IMotherboardOnboardADC
                                    , IMainBoostADC
                                    , IBuckADC
                                    , IRFControlADC
                                    , IMeasurementDataADC
                                    , IMeasurementCorrectionFactorsDynamicPIN
                                    , IInstantaneousCoefficients
                                    , IUserCardBase
                                    , IInputLatchData
                                    , IOutputLatchData
                                    , IUserCardSetpointInput
                                    , IUserCardDCBiasInput
                                    , IForwardPowerDAC
                                    , IReflectedPowerDAC
                                    , IDeliveredPowerDAC
                                    , IColdplateWaterThermistor // Plate Thermistor//
                                    , IRegisterEditorDualPulsing

                                    , IDCSectionFPGA
                                    , IMaskedFaultsNVSetState
                                    , IMaskedFaultsNV
                                    , IPerformanceMonitorStatistics

                                    , IFanOperation4
                                    , IFanSpeed4SingleCommand
                                    , IFanAirFlow
                                    , ILEDPanel
                                    , IACLine3Phase
                                    , IDCVoltageCurrent
                                    , IPhaseOffsetCalibration
                                    , IOutputAmplitudeScaleFactor
                                    , IOutputPhaseCalibrationValue
                                    , IDCFaultLog
                                    , IEEPROMDigitalSignature
                                    , IEEPROM
                                    , ISweepLog
                                    , IResetStatistics
                                    , IDataLogging
                                    , IInternalLogging
                                    , ILoggingEvent
                                    , ICommunicationLogging
                                    , IConfigFile
                                    , IEasyButtonConfigFile
                                    , IEasyButton
                                    , IAutoRunDualPulsing
                                    , IAutoRun
    #endregion
    {
        #region Members
        // Decodes the standard PIN. Each PINEntry pairs an option label and a flag with a map from
        // one character code to its description. For example, under "Output Power" the code '4'
        // gives "5000 W" and 'B' gives "15000 W". Keys are chars, so '2' is not the number 2, and
        // lookups are case sensitive: 'b' would not match 'B'. A code missing from an entry's
        // dictionary has no text in this table. The flag is true only for Fast Ignition,
        // Statistics, FastDAQ and Hidden Faults. Each dictionary is filled by a collection
        // initializer, so a repeated key would throw when the object is created.
        public List<PINEntry> PINEntries { get; protected set; } = new List<PINEntry>()
        {
			 new PINEntry("Output Power"                , false, new Dictionary<char, string>() {
                                                                            { '2', "3000 W"},
                                                                            { '4', "5000 W" },
                                                                            { '6', "1500 W" },
                                                                            { 'B', "15000 W" },
                                                                            {'Z', "EEPROM Selectable"}
            }),
			 new PINEntry("Output Frequency"            , false, new Dictionary<char, string>() {                                                                                      
                                                                            { '1', "60 MHz Variable" },
                                                                            { '7', "60 MHz Fixed" },
                                                                            { '8', "Fixed" },
                                                                            { '9', "Variable" }
            }),
			 new PINEntry("Tuning Algorithm"            , false, new Dictionary<char, string>() {
                                                                            { '0', "No Tuning" },
                                                                            { '3', "Tuning Algorithm #3" },
                                                                            { '6', "Tuning Algorithm #6" },
                                                                            { '8', "Tuning Algorithm #8" }}),
			 new PINEntry("Integrated Serial Ports"     , false, new Dictionary<char, string>() {
                                                                            { '1', "1 Port, AEBus" },
                                                                            { '2', "2 Ports, AEBus"} }),
			 new PINEntry("Integrated Ethernet Ports"   , false, new Dictionary<char, string>() {
                                                                            { '0', "None" },
                                                                            { '1', "10/100 BaseT Port"} }),
			 new PINEntry("Expansion I/O Port 1"        , false, new Dictionary<char, string>() {
                                                                            { '0', "None" },
                                                                            { '2', "DeviceNet (Dnet Control)" },
                                                                            { '3', "Profibus" },
                                                                            { '6', "DeviceNet (Host Control)" },
                                                                            { '9', "EtherCAT COE" } }),
			 new PINEntry("Expansion I/O Port 2"        , false, new Dictionary<char, string>() {
                                                                            { '0', "None" } }),
			 new PINEntry("Front Panel Option"          , false, new Dictionary<char, string>() {
                                                                            { '0', "None" },
                                                                            { '1', "LED Front Panel" },
                                                                            { '3', "Passive Front Panel" } }),
			 new PINEntry("Analog User Card"            , false, new Dictionary<char, string>() {
                                                                            { '2', "25PIN APEX Std." },
                                                                            { '3', "25PIN RFG" },
                                                                            { '8', "25PIN NV3" },
                                                                            { '9', "25PIN APEX G Option" },                                                                                        { 'C', "15PIN RFG w/ DeviceNet" },
                                                                            { 'D', "APEX H Option" },
                                                                            { 'G', "25PIN APEX 2X Ext" }}),
			 new PINEntry("Measurement System"          , false, new Dictionary<char, string>() {
                                                                            { '2', "4X Digital" },
                                                                            { '3', "Simulation Mode"} }),
			 new PINEntry("Logic Board"                 , false, new Dictionary<char, string>() {
                                                                            { '1', "Standard" },
                                                                            { '2', "Paramount HF" },
                                                                            { '3', "Paramount With Fan PWM" } }),
			 new PINEntry("CPU Module"                  , false, new Dictionary<char, string>() {
                                                                            { '2', "ColdFire MCF5474"} }),
			 new PINEntry("DC Inverter (ISOTOP)"        , false, new Dictionary<char, string>() {
                                                                            { '1', "One Inverter" } }),
			 new PINEntry("Output Circulator"           , false, new Dictionary<char, string>() {
                                                                            { '0', "None" } }),
			 new PINEntry("Pulsing"                     , false, new Dictionary<char, string>() {
					                                                        { '0', "Disabled" },
                                                                            { '1', "Enabled" },
                                                                            { '2', "Dual Pulsing" }}),
			 new PINEntry("CEX"                         , false, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Standard CEX Mode" } }),
			 new PINEntry("Default Control Mode"        , false, new Dictionary<char, string>() {
					                                                        { '2', "Host Control" },
                                                                            { '4', "Analog Control" } }),
			 new PINEntry("Default Regulation Mode"     , false, new Dictionary<char, string>() {
                                                                            { '6', "Forward" },
                                                                            { '7', "Delivered" },
                                                                            { '8', "External" },
                                                                            { '9', "VA Limit" } }),
			 new PINEntry("F47 Recovery Mode"           , false, new Dictionary<char, string>() {
                                                                            { '0', "Don't Recover" },
                                                                            { '1', "Recover After F47 Event" }}),
			 new PINEntry("Arc Management"              , false, new Dictionary<char, string>() { 
                                                                            { '0', "None" },
                                                                            { '1', "Enabled" }  }),
			 new PINEntry("HALO Mode"                   , false, new Dictionary<char, string>() {
                                                                            { '0', "Non-HALO" },
                                                                            { '1', "HALO Serial Mode" } }),
			 new PINEntry("Special I/O Port 1"          , false, new Dictionary<char, string>() {
                                                                            { '0', "None" }}),
			 new PINEntry("Match Interface"             , false, new Dictionary<char, string>() {
					                                                        { '0', "Disabled" },
                                                                            { '1', "Enabled" },
                                                                            {'3', "PIN Diode Match" }}),
			 new PINEntry("IMD Filter"                  , false, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Enabled" }}),              
		  	 new PINEntry("Fast Ignition"               , true, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Enabled" }}),
			 new PINEntry("Statistics"                  , true, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Enabled" } }),
			 new PINEntry("FastDAQ"                     , true, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Enabled" }}),
			 new PINEntry("Hidden Faults"               , true, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '1', "Enabled" }}),
			 new PINEntry("Reserved"                    , false, new Dictionary<char, string>() {
                                                                            { '0', "None" }}),
			 new PINEntry("Reserved"                    , false, new Dictionary<char, string>() {
                                                                            { '0', "None"}}),
			 new PINEntry("Reflected Power Offset"      , false, new Dictionary<char, string>() {
                                                                            { '0', "Disabled" },
                                                                            { '2', "Ty" }})
        };

        // Decodes the extended PIN with the same PINEntry shape as the standard table and holds 31
        // entries. Only the fourth entry, "RFA # 2", has more than one code: '0' means Not
        // Installed and '1' means Installed. Every other entry is "Reserved" and maps only '0' to
        // "Disabled". The flag is true only on the second entry. Labels can repeat because the
        // outer collection is a List, not a dictionary, so the identical Reserved entries are told
        // apart by their position alone.
        public List<PINEntry> ExtendedPINEntries { get; protected set; } = new List<PINEntry>()
        {
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {  
                                                            { '0', "Disabled"} }),
			 new PINEntry("Reserved"    , true, new Dictionary<char, string>() {
                                                            { '0', "Disabled"} }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled"} }),
			 new PINEntry("RFA # 2"     , false, new Dictionary<char, string>() {
                                                            { '0', "Not Installed"},
                                                            { '1', "Installed"}}),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" }}),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } }),
			 new PINEntry("Reserved"    , false, new Dictionary<char, string>() {
                                                            { '0', "Disabled" } })
        };

        // Private power value, initialized to 3000, the same figure the "Output Power" code '2'
        // describes as "3000 W". A ushort can hold up to 65535, so every rating in that PIN table,
        // up to 15000 W, would fit without overflow.
        private ushort maxPower = 3000;
        #endregion

        #region MaxFrequency property
        // Upper limit of the main source frequency in hertz. 63000000 Hz is 63 MHz, which is 3 MHz
        // above the 60 MHz named in the PIN frequency options, with MinFrequency 6 MHz below it.
        // This is the only frequency limit declared virtual, so a derived device type can override
        // this bound alone while the other three stay as declared. A uint tops out near 4.29 GHz,
        // so the value fits with room to spare.
        public virtual uint MaxFrequency { get; set; } = 63000000;
        #endregion

        #region MinFrequency property
        // Lower main frequency limit, 57000000 Hz or 57 MHz. Together with MaxFrequency it gives a
        // 6 MHz window centred on 60 MHz. The setter is public, and nothing in these two
        // declarations ties the bounds together, so assigning one leaves the other unchanged.
        public uint MinFrequency { get; set; } = 57000000;
        #endregion

        #region Dev2MinFrequency property
        // Lower frequency limit of the second source, 380000 Hz (0.38 MHz), which is 150 times
        // below the main lower bound of 57 MHz. Keeping separate properties lets the two sources
        // be bounded independently of each other.
        public uint Dev2MinFrequency { get; set; } = 380000; // 0.38 MHz
        #endregion

        #region Dev2MaxFrequency property
        // Upper limit of the second source, 420000 Hz. Its band is therefore 400 kHz plus or minus
        // 20 kHz, a 40 kHz window. Like the other limits, it is a plain auto-property with no
        // validation of its own.
        public uint Dev2MaxFrequency { get; set; } = 420000; // 0.42 MHz
        #endregion
        #region Faults/Warnings

        /// <summary>
        /// Fault Descriptions
        /// </summary>
        protected Dictionary<ushort, string> faultDescriptions { get; set; } = new Dictionary<ushort, string>();

        /// <summary>
        /// Warning descriptions
        /// </summary>
        protected Dictionary<ushort, string> warningDescriptions { get; set; } = new Dictionary<ushort, string>();
        #endregion

        #region SystemStatisticsDescriptions
        /// <summary>
        /// System Statistics Descriptions
        /// </summary>
        protected Dictionary<byte, string> systemStatisticsDescriptions { get; set; } = new Dictionary<byte, string>();
        #endregion

        #region ControlModes
        // Control mode names keyed by byte; this table starts empty. The protected setter stops
        // outside code from replacing the dictionary, but anyone holding the reference can still
        // add or remove entries, because a Dictionary is mutable. The PIN "Default Control Mode"
        // codes ('2', '4') are characters, not bytes, so they need conversion before they can
        // match keys of this type.
        public Dictionary<byte, string> ControlModes { get; protected set; } = new Dictionary<byte, string>();
        #endregion

        #region RegulationModes
        // Regulation mode names keyed by bytes 6 to 9, the same digits used by the PIN "Default
        // Regulation Mode" entry. Those PIN codes are chars, so '7' has the value 55 and must
        // become 7 (for example, '7' - '0') before it finds "Delivered Power" here. Codes 0 to 5
        // have no name, so a lookup of them finds nothing. A duplicate key added to this
        // initializer would throw when the device object is built.
        public Dictionary<byte, string> RegulationModes { get; protected set; } = new Dictionary<byte, string>()
        {
            {6, "Forward Power"},
            {7, "Delivered Power"},
            {8, "External"},
            {9, "VA Limit"}
        };
        #endregion

        #region IgnitionModes
        // Ignition mode names keyed by ushort, stored in a Map and created empty. The setter is
        // protected, so only this class or a derived type can swap the instance.
        public Map<ushort, string> IgnitionModes { get; protected set; } = new Map<ushort, string>();
        #endregion

        #region Latchs
        // Input latch descriptions keyed by int and created empty, like the output latch table
        // below. The LED latch table after them is fully populated with keys 0 to 7 and no gaps,
        // so each of its eight names sits at a consecutive key.
        public Dictionary<int, string> InputLatchEntries { get; protected set; } = new Dictionary<int, string>();

        /// <summary>
        /// Output latch entry descriptions
        /// </summary>
        public Dictionary<int, string> OutputLatchEntries { get; protected set; } = new Dictionary<int, string>();
        #endregion

        #region  LED Latchs
        /// <summary>
        /// LED Latch entry descriptions
        /// </summary>
        public Dictionary<int, string> LEDLatchEntries { get; protected set; } = new Dictionary<int, string>()
        {
            {0, "Fault"},
            {1, "Overtemp"},
            {2, "Power Limit"},
            {3, "Interlock"},
            {4, "RF On Status"},
            {5, "AC On"},
            {6, "Interlock Auto"},
            {7, "RF ON Auto"}
        };
        #endregion

        #region LogicRegisters
        // Logic register names in a Map keyed by uint, created empty. Keys can range up to
        // 4294967295.
        public Map<uint, string> LogicRegisters { get; protected set; } = new Map<uint, string>();
        #endregion

        #region MAIN FPGA Faults

        // Main FPGA fault names, each paired with a one-bit mask from 0x01 up to 0x1000, covering
        // bits 0 to 12 with no gaps. Every mask is a distinct single bit, so a status word with
        // several faults set maps to several names. For example, 0x0809 is 0x800 + 0x08 + 0x01,
        // giving AC_BAD, INTLK_OPEN and LOW_12V. Bits 13 to 15 (0x2000 to 0x8000) have no name
        // here. A List keeps its declared order, so walking it front to back yields names lowest
        // bit first.
        protected List<Tuple<ushort, string>> mainFPGAFaults { get; set; } = new List<Tuple<ushort, string>>() 
        {
            new Tuple<ushort, string>(0x01, "LOW_12V"),
            new Tuple<ushort, string>(0x02, "F47_EVENT"),
            new Tuple<ushort, string>(0x04, "LOGIC_PWR_SAVE"),
            new Tuple<ushort, string>(0x08, "INTLK_OPEN"),
            new Tuple<ushort, string>(0x10, "BOOST_SCR_OFF"),
            new Tuple<ushort, string>(0x20, "BOOST_OVER_V"), 
            new Tuple<ushort, string>(0x40, "BOOST_UNDER_V"), 
            new Tuple<ushort, string>(0x80, "FLUX_HIGH"),
            new Tuple<ushort, string>(0x100, "DAC_CTRL_LINK_BAD"),
            new Tuple<ushort, string>(0x200, "BOOST_LINK_BAD"),
            new Tuple<ushort, string>(0x400, "GEN_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x800, "AC_BAD"),
            new Tuple<ushort, string>(0x1000, "TRP_SCR_INIT") 
        };



        #endregion

        #region BUCK FPGA Faults

        // Buck FPGA fault names with masks 0x01, 0x04 and 0x08. Bit 0x02 has no entry, so a word
        // of 0x0F yields three names and its 0x02 bit goes unnamed. LOW_10V at 0x01 and
        // GENERAL_DATA_LINK_BAD at 0x04 also appear with the same masks in the RF control table. A
        // mask therefore only has meaning together with the list it is checked against.
        protected List<Tuple<ushort, string>> buckFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x01, "LOW_10V"),
            new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD"),
            new Tuple<ushort, string>(0x08, "SDOWN_LATCHED")
        };

        #endregion

        #region RF Control FPGA Faults

        // RF control FPGA fault names with masks 0x01, 0x02 and 0x04, covering bits 0 to 2. Only
        // SNUBBER_V_HIGH at 0x02 is unique to this table. For example, a word of 0x06 reads as
        // SNUBBER_V_HIGH and GENERAL_DATA_LINK_BAD here, but against the buck table the same 0x06
        // gives only GENERAL_DATA_LINK_BAD.
        protected List<Tuple<ushort, string>> rfControlFPGAFaults { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x01, "LOW_10V"),
            new Tuple<ushort, string>(0x02, "SNUBBER_V_HIGH"),
            new Tuple<ushort, string>(0x04, "GENERAL_DATA_LINK_BAD")
        };

        #endregion

        #region Initial Interrupt Source Flags

        // Names for initial interrupt source flags, using single-bit masks 0x08, 0x10, 0x40 and
        // 0x80. Bits 0x01, 0x02, 0x04 and 0x20 are unnamed. Main and buck each have a power save
        // bit (0x08 and 0x10) and a comm active bit (0x40 and 0x80). For example, 0xC8 is 0x80 +
        // 0x40 + 0x08, giving Buck Comm Active, Main Comm Active and Main Power Save.
        protected List<Tuple<ushort, string>> initialInterruptSourceFlags { get; set; } = new List<Tuple<ushort, string>>()
        {
            new Tuple<ushort, string>(0x8, "Main Power Save"),
            new Tuple<ushort, string>(0x10, "Buck Power Save"),
            new Tuple<ushort, string>(0x40, "Main Comm Active"),
            new Tuple<ushort, string>(0x80, "Buck Comm Active")
        };

        #endregion

        #region TUB Factory Defaults
        // Match control modes: code 1 is Auto Mode and code 2 is Host Mode, with no entry for 0.
        // The property is get-only and initialized once, so the array instance cannot be swapped.
        // Its slots can still be overwritten through the returned reference, although each Tuple
        // item is itself immutable.
        public Tuple<ushort, string>[] MatchControlModes { get; } =
        {
            new Tuple<ushort, string>(0x01, "Auto Mode"),
            new Tuple<ushort, string>(0x02, "Host Mode")
        };
        #endregion

        #region CorrectionMatrices
        // Correction matrix names keyed by byte id. Ids 0 to 2 name the center frequency matrix
        // and matrices A and B. Ids 10 to 12 name the MF counterparts, each exactly 10 above its
        // partner, so 1 and 11 are both matrix A. Ids 3 to 9 have no name, so position in this
        // list is not the id: the fourth item carries id 10. Find entries by the tuple's first
        // item, not by index.
        public List<Tuple<byte, string>> CorrectionMatrices { get; protected set; } = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>(0, "Center Frequency Matrix"),
            new Tuple<byte, string>(1, "Correction Matrix A"),
            new Tuple<byte, string>(2, "Correction Matrix B"),
            new Tuple<byte, string>(10, "MF Center Frequency Matrix"),
            new Tuple<byte, string>(11, "MF Corr. Matrix A"),
            new Tuple<byte, string>(12, "MFCorr. Matrix B")
        };
        #endregion

        #region Logging
        // Logging entries, created empty. The statistics name list that follows holds 48 names. It
        // covers two states, State 1 first and then State 0, each with five quantities (forward,
        // reflected and delivered power, frequency, gamma squared) times four statistics (min,
        // max, avg, std dev). Four pulsing frequency names and four duty cycle names follow.
        // Within a state the index is quantity * 4 + statistic, plus 20 for State 0. For example,
        // State 0 Avg Sample Delivered Power is 20 + 2*4 + 2 = 30. Inserting a name shifts every
        // later index.
        public List<LoggingEntry> LoggingEntries { get; protected set; } = new List<LoggingEntry>();

        /// <summary>
        /// List of variable descriptions needed for logging file headers on the
        /// logging tab
        /// </summary>
        public virtual List<string> LoggingStatisticsVariables { get; set; } = new List<string>()
        {
            "State 1 Min Sample Forward Power",
            "State 1 Max Sample Forward Power",
            "State 1 Avg Sample Forward Power",
            "State 1 Std Dev Sample Forward Power",
            "State 1 Min Sample Reflected Power",
            "State 1 Max Sample Reflected Power",
            "State 1 Avg Sample Reflected Power",
            "State 1 Std Dev Sample Reflected Power",
            "State 1 Min Sample Delivered Power",
            "State 1 Max Sample Delivered Power",
            "State 1 Avg Sample Delivered Power",
            "State 1 Std Dev Sample Delivered Power",
            "State 1 Min Sample Frequency",
            "State 1 Max Sample Frequency",
            "State 1 Avg Sample Frequency",
            "State 1 Std Dev Sample Frequency",
            "State 1 Min Sample Gamma Squared",
            "State 1 Max Sample Gamma Squared",
            "State 1 Avg Sample Gamma Squared",
            "State 1 Std Dev Sample Gamma Squared",
            "State 0 Min Sample Forward Power",
            "State 0 Max Sample Forward Power",
            "State 0 Avg Sample Forward Power",
            "State 0 Std Dev Sample Forward Power",
            "State 0 Min Sample Reflected Power",
            "State 0 Max Sample Reflected Power",
            "State 0 Avg Sample Reflected Power",
            "State 0 Std Dev Sample Reflected Power",
            "State 0 Min Sample Delivered Power",
            "State 0 Max Sample Delivered Power",
            "State 0 Avg Sample Delivered Power",
            "State 0 Std Dev Sample Delivered Power",
            "State 0 Min Sample Frequency",
            "State 0 Max Sample Frequency",
            "State 0 Avg Sample Frequency",
            "State 0 Std Dev Sample Frequency",
            "State 0 Min Sample Gamma Squared",
            "State 0 Max Sample Gamma Squared",
            "State 0 Avg Sample Gamma Squared",
            "State 0 Std Dev Sample Gamma Squared",
            "Pulsing Frequency Min Sample",
            "Pulsing Frequency Max Sample",
            "Pulsing Frequency Avg Sample",
            "Pulsing Frequency Std Dev Sample",
            "Pulsing Duty Cycle Min Sample",
            "Pulsing Duty Cycle Max Sample",
            "Pulsing Duty Cycle Avg Sample",
            "Pulsing Duty Cycle Std Dev Sample"
        };
        #endregion

        #region Smith Chart Variables
        /// <summary>
        /// List of SmithChartPlot objects so multiple plots are supported.
        /// </summary>
        public virtual List<SmithChartPlot> SmithChartPlots { get; protected set; } = new List<SmithChartPlot>();
        #endregion

        #region Monitor Variables
        /// <summary>
        /// List of MonitorVariable objects representing variables supported by
        /// the device.
        /// </summary>
        public List<MonitorVariable> MonitorVariables { get; protected set; } = new List<MonitorVariable>();
        #endregion

        #region FastDAQ Variables
        /// <summary>
        /// List of FastDAQ variables supported by the device.
        /// </summary>
        public List<FastDAQVariable> FastDAQVariables { get; protected set; } = new List<FastDAQVariable>();

        /// <summary>
        /// Dictionary of descriptions to values for the FastDAQ trigger options.
        /// </summary>
        public Dictionary<ushort, string> FastDAQTriggers { get; protected set; } = new Dictionary<ushort, string>()
        {
            { 0, "Manual" },
            { 1, "RF ON" },
            { 2, "RF State 1 Pulsing" },
            { 3, "RF State 0 Pulsing" },
            { 4, "Frequency Change" },
            { 5, "Setpoint Change" }
        };
        #endregion

        #region Timebases
        // Time base names for byte codes 0 to 4: 10, 100, 200, 500 and 1000 mS. The codes are
        // consecutive, but the durations grow unevenly: code 3 is 500 mS, not 300, and code 4 is
        // 1000 mS. A duration must therefore be read from this table rather than computed from its
        // code. The field is private, so only code inside this class reaches it directly.
        private List<Tuple<byte, string>> timeBases = new List<Tuple<byte, string>>()
        {
            new Tuple<byte, string>((byte)0, "10 mS"),
            new Tuple<byte, string>((byte)1, "100 mS"),
            new Tuple<byte, string>((byte)2, "200 mS"),
            new Tuple<byte, string>((byte)3, "500 mS"),
            new Tuple<byte, string>((byte)4, "1000 mS")
        };
        #endregion

        #region Logging Events
        // Logging event names, with the tuple order reversed from the other tables: the name comes
        // first and the byte code second. There are 24 names, and their codes run from 0x00 to
        // 0x23 with gaps (0x03, 0x04, 0x08 to 0x0A, 0x10, 0x11, 0x13, 0x16 to 0x18, 0x1B). The
        // code therefore cannot serve as a list index: "Coldplate Overtemp" is the seventh item
        // but carries 0x0B. Each code appears once here, but a List would not reject a repeated
        // code, so uniqueness depends on this initializer alone.
        private List<Tuple<string, byte>> loggingEvents = new List<Tuple<string, byte>>()
        {
            new Tuple<string,byte>("Tuning Status", 0x00),
            new Tuple<string,byte>("Setpoint Ramping", 0x01),
            new Tuple<string,byte>("Recipe Active", 0x02),
            new Tuple<string,byte>("RF Output On", 0x05),
            new Tuple<string,byte>("RF Output Requested", 0x06),
            new Tuple<string,byte>("Setpoint Tolerance", 0x07),
            new Tuple<string,byte>("Coldplate Overtemp", 0x0B),
            new Tuple<string,byte>("Frequency Mode", 0x0C),
            new Tuple<string,byte>("Pulsing Enabled", 0x0D),
            new Tuple<string,byte>("Arc Enabled", 0x0E),
            new Tuple<string,byte>("Interlock", 0x0F),
            new Tuple<string,byte>("High AC Line", 0x12),
            new Tuple<string,byte>("Low AC Line", 0x14),
            new Tuple<string,byte>("Protection Limit",  0x15),
            new Tuple<string,byte>("Inverter Not Ready", 0x19),
            new Tuple<string,byte>("Fieldbus Error", 0x1A),
            new Tuple<string,byte>("CEX Enabled", 0x1C),
            new Tuple<string,byte>("Fault Present", 0x1D),
            new Tuple<string,byte>("Warning Present", 0x1E),
            new Tuple<string,byte>("CEX Lock", 0x1F),
            new Tuple<string,byte>("AC On", 0x20),
            new Tuple<string,byte>("Error",  0x21),
            new Tuple<string,byte>("Process Status",  0x22),
            new Tuple<string,byte>("Polled Log Timer", 0x23)
        };
        #endregion

        #region Constructors
        // Hands both arguments straight to the AEDevice base constructor and adds nothing. In C#,
        // instance field and property initializers run before the base constructor is called.
        // Every table in this class is therefore already built if the base constructor, or
        // anything it calls, reads one of them. Members created empty are still empty at that
        // point.
        public Device_7434744_A00(AEBusComm _comm, CommunicationParams _commParams) : base(_comm, _commParams)
        {
        }
        #endregion
    }
}
