/*
 * Creates the device's menu forms and fills its lookup tables of control modes, ignition modes,
 * logic registers and latch names. Each form factory returns a new form bound to this device; the
 * statistics and data-logging forms are assembled from several controls, and the tuning-log form
 * depends on the DualPulsing feature. SetupConfigurationVariables runs four setup methods in turn.
 * Each one clears its table and then refills it from the Features flags or from characters of the
 * PIN, so calling it again rebuilds the table instead of adding to it.
 */
using System.Windows.Forms;
using VFP.Devices;
using VFP.Forms;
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
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ReflectionCoefficient;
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
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP;

namespace VFP.Devices
{
    #region Device_7434711_A00 Class
    internal partial class Device_7434711_A00 : AEDevice,
        IPowerOnOff, IControlMode, IRegulationModeMultiLevelPulsing, IRegulationMode, ISetpointDualLevelPulsing, ISetpoint, IPowerReadoutSingleDualPulsing,
        IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFaultsWarnings, IFenneRo, IProcessStatus,
        IBasicViewDualPulsing, IBasicViewStandard, ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain,
        IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput, IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus, IPulseMeasurementDelays, IMeasuredPulsingParameters, IPulsingCapabilities, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation, IPulseBoost,
        IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IWatchdog, IIMDControl, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, ISerialPort,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing, IEditRecipe,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus, ICexControl,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration, IReflectedPowerTimer, IRealTimeClock, IDualPulsingParamConsolidated,
        IPINReadOnly, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISyncTech, IReflectionCoefficient, IPINEdit, IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanSmokeDetector2, IFanAirFlow, ILEDPanel, IACLine3Phase, IDCRailVoltage,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue, ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IUserCardADC, IBuckADC, IBuckADC25, IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV, IRegisterEditorDualPulsing, IDCSectionFPGA,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IMeasurementDelayTimeDualPulsing, IDCFaultLog,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IEEPROMDigitalSignature, IEEPROM, IConfigFile, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQ, IResetStatistics, ISmithChart, IDataLogging, IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ICustomerInternalDataLogging, ISweepLogWithPSync, ISweepLog, ITuningLogDualPulsing, ITuningLog, IDeviceConfig,
        IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton
    {
        #region Functions: Create Main- Menu Forms

        /// <summary>
        /// Create a statistics form.
        /// </summary>
        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is built from two controls, a display and an
            // acquisition-parameters control. Both are bound to this same device, so they read and
            // write the same device state.
            return new StatisticsForm(new StatisticsDisplayDualPulsingControl(this), new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        /// <summary>
        /// Create a FastDAQ form.
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            // Returns a new form on each call; this method does not cache or reuse the form.
            return new FastDAQForm(this);
        }

        /// <summary>
        /// Create a reset statistics form.
        /// </summary>
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        /// <summary>
        /// Create a smith chart form.
        /// </summary>
        protected override ElvoZo GetSmithChartForm()
        {
            // The two numeric constants are passed as they stand to the chart form, which decides
            // how to use them.
            return new SmithChartForm(this, 50.0, 0.0);
        }

        /// <summary>
        /// Create a data logging for.
        /// </summary>
        protected override ElvoZo GetDataLoggingForm()
        {
            // The data-logging form is created empty and receives its two logging controls through
            // setters below. The form is only returned after both controls are attached.
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingWithStatusControl internalLogControl = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl communicationLogControl = new CommunicationDataLoggingControl(this);
            
            // The internal-log control used here is the with-status variant, matching the
            // IInternalLoggingWithStatus interface the class implements.
            form.SetInternalLogControl(internalLogControl);
            form.SetCommunicationLogControl(communicationLogControl);
            return form;
        }

        /// <summary>
        /// Create a customer data logging for.
        /// </summary>
        protected override ElvoZo GetCustomerDataLoggingForm()
        {
            return new CustomerInternalDataLoggingForm(this);
        }

        /// <summary>
        /// Create a sweep log form.
        /// </summary>
        protected override ElvoZo GetSweepLogForm()
        {
            // The sweep-log form used here is the PSync input-trigger variant, not a plain
            // sweep-log form.
            return new SweepLogWithPSyncInputTrigger(this);
        }

        /// <summary>
        /// Create a tuning log form.
        /// </summary>
        protected override ElvoZo GetTuningLogForm()
        {
            // The device's Features flags decide the form type. With DualPulsing set, the
            // dual-pulsing tuning log is returned; otherwise the standard one is.
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            return new TuningLogForm(this);
        }

        /// <summary>
        /// Create the auto-run configuration form.
        /// </summary>
        protected override ElvoZo GetAutoRunForm()
        {
            // Always returns the dual-pulsing auto-run form, with no check of the DualPulsing
            // feature, unlike the tuning-log factory.
            return new AutoRunDualPulsingForm(this);
        }

        /// <summary>
        /// Create the Easy Button configuration form.
        /// </summary>
        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }
        #endregion Functions: Create Main- Menu Forms
        #region Configuration Variables Setup
        /// <summary>
        /// Setup device related configuration variables 
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            // Runs the four table builders in a fixed order. SetupLogicRegisters and
            // SetupLatchEntries read PIN, so they depend on PIN already holding the device's part
            // number when this runs.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            SetupLatchEntries();
        }

        /// <summary>
        /// Setup control mode related configuration 
        /// </summary>
        protected virtual void SetupControlModes()
        {
            // Clears the table first, so a repeated call rebuilds it from the current Features
            // flags instead of adding the same keys again.
            this.ControlModes.Clear();
            // The keys used here are 2, 4, 16 and 32, each a power of two. Host and User are
            // always present, and the other two depend on features.
            this.ControlModes.Add(2, "Host");
            this.ControlModes.Add(4, "User");
            if (this.Features.DeviceNet)
            {
                // Added only when the device reports DeviceNet support. For example, a device with
                // only EtherCAT ends up with keys 2, 4 and 32.
                this.ControlModes.Add(16, "DeviceNet");
            }
            if (this.Features.EtherCAT)
            {
                this.ControlModes.Add(32, "EtherCAT");
            }
        }

        /// <summary>
        /// Setup ignition mode related configuration
        /// </summary>
        protected virtual void SetupIgnitionModes()
        {
            // Clears the table before refilling so the mode list matches the current feature set.
            this.IgnitionModes.Clear();
            this.IgnitionModes.Add(0, "Fixed");
            this.IgnitionModes.Add(1, "Variable");
            this.IgnitionModes.Add(2, "Scan");
            if (this.Features.FastIgnition)
            {
                // Key 3 exists only with FastIgnition. Without it the keys are 0, 1, 2 and 4, so
                // the key values do not form a contiguous range.
                this.IgnitionModes.Add(3, "Fast");
            }
            // Configurable keeps key 4 whether or not Fast is present, so the key values are not
            // shifted when an entry is missing.
            this.IgnitionModes.Add(4, "Configurable");
        }

        /// <summary>
        /// Setup logic register related configuration
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            // Maps logic base addresses to display names. The table is cleared first so a rerun
            // does not keep entries from an earlier PIN.
            this.LogicRegisters.Clear();
            this.LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            this.LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            this.LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
            this.LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
            this.LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
            this.LogicRegisters.Add(0x60020000u, "User Card PLD");
            this.LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");
            // The Com Slot entries are added when either PIN character 5 or 6 differs from '0'.
            // For example, '0' and '1' adds both entries, while '0' and '0' adds neither. This
            // check assumes PIN has at least seven characters.
            if (this.PIN[5] != '0' || this.PIN[6] != '0')
            {
                // Both Com Slot entries are always added together, never one without the other.
                this.LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                this.LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        /// <summary>
        /// Setup latch entries related configuration
        /// </summary>
        protected virtual void SetupLatchEntries()
        {
            // Both latch tables are cleared at the start. If PIN character 8 matches none of the
            // cases below, both tables stay empty.
            this.InputLatchEntries.Clear();
            this.OutputLatchEntries.Clear();
            // PIN character 8 selects the latch layout, so PIN must have at least nine characters
            // here. The values '2' and 'G' share this branch.
            if (this.PIN[8] == '2' || this.PIN[8] == 'G')
            {
                // Entries are set by index rather than added in sequence, so the indices are
                // sparse. In this branch the input indices are 0, 1, 2 and 6, and indices 3 to 5
                // are left unset.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (this.PIN[8] == '3')
            {
                // Same as the '2'/'G' layout except that input index 1 is not set and output index
                // 4 is added.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (this.PIN[8] == '8')
            {
                // This layout differs from the others. It uses input indices 0, 1, 2, 4, 5 and 6,
                // but only output indices 1 and 4, so output indices 0, 2 and 3 stay unset.
                this.InputLatchEntries[0] = "RF_ENABLE";
                this.InputLatchEntries[1] = "LOW_SCALE";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[4] = "PULSE_OUTPUT_SEL";
                this.InputLatchEntries[5] = "FREQ_MODE_SEL";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[1] = "GEN_STATUS";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (this.PIN[8] == '9')
            {
                // This branch assigns the same names at the same indices as the '2'/'G' branch. A
                // change to one should be checked against the other.
                this.InputLatchEntries[0] = "RF_PWR_ON";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";
                this.OutputLatchEntries[0] = "SETPOINT_STATUS";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "AC_ON";
                this.OutputLatchEntries[3] = "CEX_LOCK";
            }
        }
        #endregion Configuration Variables Setup
        // Auto-property that starts as false on every new instance of the device.
        public bool UseTimedSnapshotForLogging { get; set; } = false;
    }
    #endregion Device_7434711_A00 Class
}
