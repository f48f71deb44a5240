/*
 * Builds the tool forms and the configuration lookup tables for the 7434721-A00 generator. Each
 * Get...Form override constructs a new form bound to this device, sometimes first wiring child
 * controls into it, and returns it as an ElvoZo. SetupConfigurationVariables fills four shared
 * tables in a fixed order: control modes, ignition modes, logic registers, then input and output
 * latch entries. Each setup method clears its table and refills it from the Features flags or from
 * single characters of the PIN string. Calling them again after those inputs change rebuilds the
 * tables rather than adding to them.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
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
using VFP.Forms.TuningLog;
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

namespace VFP.Devices
{
    /// <summary>
    /// Class for the 7434721-A00 RF generator.
    /// </summary>
    /// <seealso class="AEDevice"/>
    internal partial class Device_7434721_A00 : AEDevice, IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint,
          ISetpointDurationTableMultiLevelPulsing, IPowerReadoutSingleDualPulsing, IPowerReadoutMultiLevelPulsing, IFrequencyReadoutSingleDualPulsing,
          IFrequencyReadoutQuadPulsing, IExternalReadbackBias, IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings, IBasicViewDualPulsing,
          IBasicViewStandard, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing,
          IFrequencyBasic, ITuningParametersDualLevelPulsing, IGammaThresholdModeMultiLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing,
          IFrequencyStep, IFrequencyStepGain, ISweepAutoFrequency, IFrequencySkip, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, IFastIgnitionTuningStepBounds,
          IFastIgnitionTuning, IFastIgnition, IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
          IConfigurableIgnitionMultiLevelPulsing, ITuningDelayEvent, IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE, IPulsingMode, IPulsingParametersSimultaneousSend,
          IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseMeasurementDelays, ISweepParametersMultiLevelPulsing, IPulsingRamp,
          IPulsingParametersMultiLevelConsolidated, IPulsingCapabilities, IPulseWarningFaultStatus, IMeasuredPulsingParameters, IPulseWarningErrorThreshold,
          IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing, IPowerLimitsCorrectionCoeff, IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode,
          IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ISerialPort, INetwork, IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
          IEditRecipe, IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, ICexControl, IRealTimeClock, IReflectedPowerTimer, IAutoStabilityExtended, IAutoStability,
          IDualPulsingParamConsolidated, IWatchdog, IIMDControl, IPINReadOnly, IPINEdit, IPerformanceMonitorStatistics, IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2,
          ILEDPanel, IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
          ILoopOperationRFBiasDrive, IDACSlider, IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl, IMeasurementData,
          IMeasurementCorrectionFactors, IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorMultiLevelPulsing, IDCSectionFPGA, IControlLoopGain,
          IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection, IUserCardBase, IOutputLatchData, IInputLatchData,
          IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart,
          IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode, IMonitor, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent,
          ICommunicationLogging, ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLog, IFastDAQ, IResetStatistics, IEasyButton
    {

        #region Extra Forms

        // Creates the data logging form, then creates an internal log control with status and a
        // communication log control, each bound to this device. The form is returned only after
        // both controls are attached. Every call makes new instances, so no control is shared
        // between forms.
        protected override ElvoZo GetDataLoggingForm()
        {
            var output = new DataLoggingForm( this );
            var internalLog = new InternalDataLoggingWithStatusControl( this );
            var cLog = new CommunicationDataLoggingControl( this );
            // The child controls are attached through setters rather than passed to the form's
            // constructor, so they must exist before these two calls.
            output.SetInternalLogControl( internalLog );
            output.SetCommunicationLogControl( cLog );
            return output;
        }

        // Returns a new customer internal data logging form for this device. No child controls are
        // attached to it.
        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return new CustomerInternalDataLoggingForm( this );
        }

        protected override ElvoZo GetSweepLogForm()
        {
            // Uses the sweep log variant with a PSync input trigger, which matches the
            // ISweepLogWithPSync interface this class declares, rather than the plain sweep log
            // form.
            return new SweepLogWithPSyncInputTrigger( this );
        }

        protected override ElvoZo GetTuningLogForm()
        {
            return new TuningLogForm( this );
        }

        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is composed from two controls, both bound to this device. The
            // display control comes first and the dual-pulsing acquisition-percent parameters
            // control second, so the argument order must follow the form's constructor.
            return new StatisticsForm( new StatisticsDisplayGammaSquaredDualPulsingControl( this ), new StatisticsParametersDualPulsingAcquisitionPercentModeControl( this ) );
        }

        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm( this );
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            // The form receives Endian.Big as the byte order to use for this device, in addition
            // to the device itself.
            return new EasyButtonForm( this, Endian.Big );
        }
        #endregion

        #region Misc Setups

        // Runs the four table builders in this order. Each one reads Features or PIN at the moment
        // it runs, so this should be called again whenever those values change.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            SetupLatchEntries();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated call leaves only the current entries, with no stale
            // or duplicate keys.
            ControlModes.Clear();
            // Keys are the single-bit codes 0x02, 0x04, 0x10 and 0x20. Host and User are always
            // present. For example, with both bus flags off the table holds two modes, and with
            // DeviceNet and EtherCAT both on it holds four.
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            if ( Features.DeviceNet )
            {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if ( Features.EtherCAT )
            {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            // Codes 0 to 2 are always listed. Code 3 is added only when the FastIgnition feature
            // is set, so the table holds three or four modes.
            IgnitionModes.Add( 0, "Fixed" );
            IgnitionModes.Add( 1, "Variable" );
            IgnitionModes.Add( 2, "Scan" );
            if ( Features.FastIgnition )
            {
                IgnitionModes.Add( 3, "Fast" );
            }
        }

        // Like the other setup methods, this one clears LogicRegisters first, so the list can be
        // rebuilt when Features or PIN change.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            // Keys are 32-bit register base addresses mapped to display names. The five boards
            // listed before the PIN check are always present.
            LogicRegisters.Add( 0x60010000, "Motherboard FPGA (BCLK)" );
            LogicRegisters.Add( 0x60030000, "Motherboard FPGA (ADC)" );
            LogicRegisters.Add( 0x60070000, "Motherboard FPGA (DDS)" );
            LogicRegisters.Add( 0x60020000, "User Card PLD" );
            LogicRegisters.Add( 0xF0000000, "CPU Module FPGA" );
            // Com Slot registers are added when either PIN character 5 or 6 is not '0'. For
            // example, "00" at those positions gives five entries, while "10" or "01" gives seven.
            // PIN must have at least seven characters here.
            if ( PIN[5] != '0' || PIN[6] != '0' )
            {
                LogicRegisters.Add( 0x60050000, "Com Slot FPGA" );
                LogicRegisters.Add( 0x60058000, "Com Slot PLD" );
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Both latch tables are emptied together. If PIN character 8 matches none of the
            // branches below, both tables stay empty.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // Entries are set by index, and an index a branch does not name gets no entry. PIN
            // must have at least nine characters. The '2' and 'G' codes share this mapping, and
            // the '9' branch below assigns the same eight entries.
            if ( PIN[8] == '2' || PIN[8] == 'G' )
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
            else if ( PIN[8] == '3' )
            {
                // Compared with the '2'/'G' mapping, input 1 (BIAS_PWR_REG) is left out and output
                // 4 is added as RF_ON_STATUS.
                InputLatchEntries[0] = "RF_PWR_ON";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "SETPOINT_STATUS";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "AC_ON";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if ( PIN[8] == '8' )
            {
                // This variant renames inputs 0 and 1 and adds inputs 4 and 5 for pulse output and
                // frequency mode selection. It sets only two outputs, at indices 1 and 4.
                InputLatchEntries[0] = "RF_ENABLE";
                InputLatchEntries[1] = "LOW_SCALE";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = "FREQ_MODE_SEL";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[1] = "GEN_STATUS";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if ( PIN[8] == '9' )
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
        }



        #endregion

        // This is a public auto-property that starts as false until set.
        public bool UseTimedSnapshotForLogging { get; set; }

    }
}
