/*
 * Builds the per-device lookup tables that the configuration and technical forms read: control
 * modes, ignition modes, logic register base addresses and input/output latch labels. Each Setup
 * method clears its table and then fills it from fixed entries plus optional ones chosen by the
 * Features flags or by single characters of the PIN string. The methods are virtual, so a derived
 * device can replace any table. A logging snapshot flag is kept alongside them.
 */
using System.Windows.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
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
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : AEDevice, IPowerOnOff, IControlMode,
    IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
    IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus,
    IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard,
    IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
    IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing,
    IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
    ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
    IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing,
    IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IFastIgnitionTuningStepBounds,
    IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
    IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
    IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp, IPulsingCapabilities,
    IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPowerEdgeRampingDualPulsing,
    IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits,
    ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort,
    INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
    ICexControl, IRealTimeClock, IReflectedPowerTimer,
    IAutoStabilityExtended, IAutoStability, IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit,
    IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, ILEDPanel, IACLine3Phase,
    IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor,
    IOutputPhaseCalibrationValue, ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2,
    IDCSectionADC1, IRFCBoardADCControl, IMeasurementData, IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV,
    IRegisterEditorDualPulsing, IDCSectionFPGA, IControlLoopGain, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM,
    IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData,
    IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature,
    IEEPROM, ILogging, ISmithChart, ICustomerInternalDataLogging, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor,
    IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLogWithPSync,
    ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IAutoRun, IEasyButton
    {
        // Fills ControlModes keyed by a byte code with a display name. Host (2) and User (4) are
        // always present, and DeviceNet (16) and EtherCAT (32) appear only when the matching
        // feature is enabled. Every key is a distinct power of two.
        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call rebuilds the table instead of adding onto
            // entries from an earlier call.
            ControlModes.Clear();
            ControlModes.Add((byte)2, "Host");
            ControlModes.Add((byte)4, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)16, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)32, "EtherCAT");
            }
        }

        // Fills IgnitionModes with numeric codes. When FastIgnition is off, code 3 is left out but
        // Configurable keeps code 4, so the keys become 0, 1, 2, 4. Consumers must look modes up
        // by key, not by position.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                // Inserted before Configurable so that, with the feature on, the entries are added
                // in key order 0 through 4.
                IgnitionModes.Add(3, "Fast");
            }
            IgnitionModes.Add(4, "Configurable");
        }

        // Maps 32-bit base addresses to the logic device names shown for register access. The five
        // motherboard, user card and CPU entries are unconditional, while the two Com Slot entries
        // depend on the PIN.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000u, "User Card PLD");
            LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
            // Assumes PIN has at least seven characters. If either position 5 or 6 is anything
            // other than '0', both Com Slot FPGA and Com Slot PLD are added, for seven entries in
            // all; otherwise there are five.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        // Labels individual latch bit positions for the latch view, choosing the layout from PIN
        // character 8. The indexer assignments leave unlisted positions unnamed, so each table is
        // sparse. A PIN[8] value not matched below leaves both tables empty.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Covers both '2' and 'G'. This layout names inputs 0, 1, 2 and 6 and outputs 0
            // through 3.
            if (PIN[8] == '2' || PIN[8] == 'G')
            {
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // For '3', input 1 is left unnamed and output 4 (RF_ON_STATUS) is added. The
                // result is inputs 0, 2, 6 and outputs 0, 1, 2, 3, 4.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '8')
            {
                // The '8' layout differs from the others. Inputs 0, 1, 2, 4, 5 and 6 are named,
                // and only outputs 1 and 4.
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '9')
            {
                // The '9' layout assigns exactly the same labels as the '2'/'G' layout.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
        }

        // Backing field for the property below. It defaults to false until something sets it.
        bool useTimedSnapshotForLogging;
        // Plain read/write flag with no validation or side effects in this class.
        public bool UseTimedSnapshotForLogging
        {
            get { return useTimedSnapshotForLogging; }
            set { useTimedSnapshotForLogging = value; }
        }
    }
}
