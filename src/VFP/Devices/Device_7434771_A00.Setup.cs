using System.Threading;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.ConfigFileEditor;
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
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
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

namespace VFP.Devices
{
    /// <summary>
    /// Device class for RF Generator based one 7434771-A00 revision A baseplate
    /// software configurable features:
    ///     AFTP 2XX/3XX - RF Output Power measured by Forward PWM only
    ///         Features: Frequency Sweep FSE, Basic Control (No Real Time I/O)
    ///     9XX - RF Output power measured by Forward/Delivered PWM
    ///         Features: Frequency Sweep FSE, Basic Control (No Real Time I/O)
    ///     D2X/D3X - RF Output power measured by Forward PWM, selectable variable/fixed frequency, 16 input 8 output Real Time I/O (FRG)
    ///         Features: Frequency Sweep FSE, Basic Control (Control Receiver 16 input 8 output Real Time I/O (FRG))
    ///     C2X/C3X - RF Output power measured by Forward PWM, Variable frequency, 16 input 8 output Real Time I/O EtherCAT/DeviceNet(FRG)
    ///         Features: Frequency Sweep FSE (no capability mask due to scanning requirement), Basic Control
    ///             (Control Receiver 16 input 8 output Real Time I/O EtherCAT/DeviceNet)
    ///     AD2 - RF Output power measured by Forward PWM, selectable variable/fixed frequency, 
    ///         16 input 8 output User and 16 input 8 output Real Time I/O EtherCAT/DeviceNet(FRG), this is a combination of AFTP and DXX
    ///         Features: Frequency Sweep FSE, Basic Control (Control Receiver telgo connected via 16 Input 8 Output Real Time FRG I/O,
    ///             Library connected via user card)
    ///     AD3 - RF Output Power measured by Forward PWM, Variable frequency, 16 input 8 output Real Time PROFInet I/O/
    ///         Features: Frequency Sweep FSE, Basic Control (No Real Time I/O)
    ///     CD2 - RF Output power measured by Forward PWM, variable frequency, 16 input 8 output EtherCAT/DeviceNet(FRG),
    ///             32 input 32 output EHT(FRG GPIO), MB2.0
    ///         Features: Frequency Sweep FSE, Basic Control (Control Receiver 16 Input 8 Output Real Time FRG I/O and Library connected 
    ///             using EtherCAT/DeviceNet(FRG), EHT connection 32 IO) 
    ///     CD3 - RF Output Power measured by Forward PWM, Variable frequency, 16 input 8 output PROFInet(FRG) / CIP(Safety):
    ///         Features: Frequency Sweep FSE, Basic Control (Control Receiver 16 Input 8 Output Real Time FRG I/O, 
    ///             and Library connected using PROFInet/Safety)
    /// The device class will check the model and PIN configuration to determine available functionality
    /// </summary>
    internal partial class Device_7434771_A00 : AEDevice,
        // Main Screen
        IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings,
        IFenneRo, IProcessStatus, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,

        // Configuration Window
        // Serial Port
        ISerialPort,
        // Network
        INetwork,
        // Watchdog
        IWatchdog,
        // Power Limits
        IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, IPowerLimits,
        // Setpoint Ramping
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        // RTC
        IRealTimeClock,
        // Recipe Config
        IRecipe, IEditRecipeDualPulsing, IEditRecipe, 
        // Read Only PIN
        IPINReadOnly,
        // Arc Management
        IArcConfiguration, IArcStatus, 
        // CEX
        ICexControl,
        // IMD
        IIMDControl,
        // Pulsing
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        // Frequency
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode,
        IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        // User Card Configuration
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        // DUA Pulsing Center (function group single and dual pulsing) 
        IDualPulsingParamConsolidated,
        // General
        ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        // Config File
        IDeviceConfig,
        // CxD Events
        ISyncTech,

        // Smith Chart
        ISmithChart,
        // Custom Logging
        ILogging,

        // Monitor
        IMonitor,
        // Statistics
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        // FastDAQ
        IFastDAQ,

        // Technical Window
        // PIN
        IPINEdit,
        // Control Loop
        ILoopOperation, IDACSlider,
        // SPI Data
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        // Measurement
        IMeasurementData, IMeasurementCorrectionFactors,
        // User Card
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        // Thermistors
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        // DMA
        IRegisterEditor, IDCSectionFPGA,
        // Masked Faults
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        // Performance Monitor
        IPerformanceMonitorStatistics,
        // Fan
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        // LED Panel
        ILEDPanel,
        // DC Section
        IACLine3Phase, IDCVoltageCurrent,
        // CEX
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        // DC Fault Log 
        IDCFaultLog,
        // EEPROM
        IEEPROMDigitalSignature, IEEPROM,
        // Tuning Log 
        ITuningLogDualPulsing, ITuningLog,
        // Sweep Log
        ISweepLog,
        // Reset Statistics
        IResetStatistics,        
        // Data Logging
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        // Config File Editor
        IConfigFile,
        // Easy Button Config File
        IEasyButtonConfigFile, IEasyButton,
        // AutoRun
        IAutoRunDualPulsing, IAutoRun
    {
        /// <summary>
        /// Setup the configuration variables
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            // Setup the control modes
            SetupControlModes();

            // Setup the ignition modes
            SetupIgnitionModes();

            // Setup the latch entries
            SetupLatchEntries();            

            // Setup the logic registers
            SetupLogicRegisters();
        }

        /// <summary>
        /// Setup control modes
        /// </summary>
        protected virtual void SetupControlModes()
        {
            // Clear the collection
            ControlModes.Clear();

            // Add host
            ControlModes.Add(0x02, "Host");

            // Add user
            ControlModes.Add(0x04, "User");

            // Check for DeviceNet
            if (Features.DeviceNet)
            {
                // Add DeviceNet
                ControlModes.Add(0x10, "DeviceNet");
            }

            // Check for EtherCAT
            if (Features.EtherCAT)
            {
                // Add EtherCAT
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        /// <summary>
        /// Setup ignition modes
        /// </summary>
        protected virtual void SetupIgnitionModes()
        {
            // Clear the collection
            IgnitionModes.Clear();

            // Add fixed
            IgnitionModes.Add(0, "Fixed");

            // Add variable
            IgnitionModes.Add(1, "Variable");

            // Add scan
            IgnitionModes.Add(2, "Scan");

            // Fast ignition takes key 3 only when the feature is present, so a value of 3 read
            // from a unit without it has no entry in this table.
            if (Features.FastIgnition)
            {
                // Add fast
                IgnitionModes.Add(3, "Fast");
            }            
        }

        /// <summary>
        /// Setup latch entries
        /// </summary>
        protected virtual void SetupLatchEntries()
        {
            // Clear the collections
            InputLatchEntries.Clear();
            // Both latch collections are rebuilt from scratch on every call, so a label from a
            // previously read PIN never survives into the new model's table. Any PIN[8] value not
            // matched below leaves both collections empty.
            OutputLatchEntries.Clear();

            // Model
            if (PIN[8] == '2')              // 9XX
            {
                // Input entries
                InputLatchEntries[0] = "RF On Enabled";                         // 0x01
                // Entries are set by bit index, not appended, so unused bits simply have no key.
                // The trailing comment gives the mask for that bit, for example index 6 maps to
                // 0x40 (1 << 6).
                InputLatchEntries[1] = "BIAS_PWR_REG";                          // 0x02
                // Index 2 (mask 0x04) carries FWD_LOAD_REG in every branch that defines it, so
                // screens reading this bit see the same meaning across the 9XX, AFTP and 9XX
                // alternate models.
                InputLatchEntries[2] = "FWD_LOAD_REG";                          // 0x04
                // Index 6 (mask 0x40) is "RF On Status" in every model branch, which makes it the
                // one input bit whose label does not depend on PIN[8].
                InputLatchEntries[6] = "RF On Status";                          // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";      // 0x01
                // The output latch layout differs per model: OVERTEMP is bit 1 (0x02) here but bit
                // 2 (0x04) for AD2, so output labels must always be looked up through this table
                // rather than assumed.
                OutputLatchEntries[1] = "OVERTEMP";             // 0x02
                OutputLatchEntries[2] = "FAULT";                // 0x04
                // CEX_LOCK appears only for PIN[8] values '2' and '3'; the other models use bit 3
                // for RF_ON_STATUS or a network status label instead.
                OutputLatchEntries[3] = "CEX_LOCK";             // 0x08
            }
            else if (PIN[8] == '3')         // AFTP
            {
                // Input entries
                InputLatchEntries[2] = "FWD_LOAD_REG";                          // 0x04
                // This AFTP branch has no entries at indexes 0 and 1, so those input bits show no
                // label for this model.
                InputLatchEntries[6] = "RF On Status";                          // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";      // 0x01
                OutputLatchEntries[1] = "OVERTEMP";             // 0x02
                OutputLatchEntries[2] = "FAULT";                // 0x04
                OutputLatchEntries[3] = "CEX_LOCK";             // 0x08
                // RF_ON_STATUS sits at bit 4 (0x10) for this model, CD2 and D2X, at bit 3 (0x08)
                // for the 9XX alternate, and at bit 1 (0x02) for AD2.
                OutputLatchEntries[4] = "RF_ON_STATUS";         // 0x10
            }
            else if (PIN[8] == '5')         // AD2
            {
                // Input entries
                InputLatchEntries[6] = "RF On Status";                          // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "FAULT";                // 0x01
                // AD2 reorders the low output bits: FAULT moves to bit 0 (0x01) and RF_ON_STATUS
                // to bit 1 (0x02), unlike every other branch.
                OutputLatchEntries[1] = "RF_ON_STATUS";         // 0x02
                OutputLatchEntries[2] = "OVERTEMP";             // 0x04

            }
            else if (PIN[8] == '9')         // 9XX ALTERNATE
            {
                // Input entries
                InputLatchEntries[1] = "BIAS_PWR_REG";                          // 0x02
                // This matches the '2' branch except that index 0 ("RF On Enabled") is absent and
                // output bit 3 carries RF_ON_STATUS instead of CEX_LOCK.
                InputLatchEntries[2] = "FWD_LOAD_REG";                          // 0x04
                InputLatchEntries[6] = "RF On Status";                          // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";      // 0x01
                OutputLatchEntries[1] = "OVERTEMP";             // 0x02
                OutputLatchEntries[2] = "FAULT";                // 0x04
                // This is the same 0x08 mask that the '2' and '3' branches label CEX_LOCK, so a
                // given mask means different signals depending on PIN[8].
                OutputLatchEntries[3] = "RF_ON_STATUS";         // 0x08
            }
            else if (PIN[8] == 'C')         // CD2
            {
                // Input entries
                InputLatchEntries[6] = "RF On Status";                              // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";      // 0x01
                // The CD2 and D2X outputs 0 to 3 are green/amber module and network status pairs:
                // even bits are green and odd bits are amber, with module status on bits 0 and 2
                // and network status on bits 1 and 3.
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";     // 0x02
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";      // 0x04
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";     // 0x08
                OutputLatchEntries[4] = "RF_ON_STATUS";             // 0x10
            }
            else if (PIN[8] == 'D')         // D2X
            {
                // Input entries
                InputLatchEntries[1] = "VAR_FIXED_FREQ";                            // 0x02     
                // D2X is the only model that labels input bit 1 (0x02) VAR_FIXED_FREQ; for the '2'
                // and '9' models the same bit is BIAS_PWR_REG.
                InputLatchEntries[6] = "RF On Status";                              // 0x40
                
                // Output entries
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";      // 0x01
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";     // 0x02
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";      // 0x04
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";     // 0x08
                OutputLatchEntries[4] = "RF_ON_STATUS";             // 0x10
            }
        }

        /// <summary>
        /// Setup the logic registers
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            // Clear the collection
            LogicRegisters.Clear();

            // Setup entries for generic devices (MB2.0)
            // Add motherboard FPGA BCLK register
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");

            // Add motherboard FPGA ADC register
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");

            // Add motherboard FPGA DAC register
            LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");

            // Add motherboard FPGA RFCLK register
            LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");

            // Add motherboard FPGA DDS register
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");

            // Add user card PLD register
            LogicRegisters.Add(0x60020000, "User Card PLD");

            // Add CPU module FPGA
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

            // More setup needed for cases with extra cards
            if ((PIN[5] != '0') || (PIN[6] != '0'))
            {
                // Add com module FPGA
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");

                // Add com module PLD
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        /// <summary>
        /// This flag is used for many readout screens to determine the way logging is handled
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
