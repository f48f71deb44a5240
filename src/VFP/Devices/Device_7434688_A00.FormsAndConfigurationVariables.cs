/*
 * Builds the device-specific user interface pieces for the technical, logging and autorun menus,
 * and fills the lookup tables that label control modes, ignition modes and latch bits. Each
 * factory override hands the device instance itself to the control or form it creates. Some
 * factories and table entries are chosen by feature flags, and latch labels by a single
 * product-number character. SetupConfigurationVariables runs the control-mode, ignition-mode and
 * latch setup in that order. Each of those methods clears its tables before filling them.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Common;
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
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;


namespace VFP.Devices
{
    internal partial class Device_7434688_A00 : AEDevice,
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
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryMode,
        IRealTimeClock,
        IRecipe,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IPINReadOnly,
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
        IDualPulsingParamConsolidated,
        ISmithChart,
        ILogging,
        IMonitor,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingTimeWindow,
        IFastDAQ,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IBuckADC25,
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

        #region Technical Menu

        // Builds a centered flow-layout page holding three calibration controls. They are added
        // one after another with WidthAdjust.None, so each keeps its own width rather than being
        // stretched to the panel. The finished layout is returned as a single Control.
        protected override Control GetCEXTechnicalControl()
        {
            var flowLayoutControl = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center
            };

            // Each calibration control is constructed with this device, which lets it read and
            // write its value through the device instance.
            var phaseOffsetCalibController = new PhaseOffsetCalibrationControl(this);
            flowLayoutControl.AddControl(phaseOffsetCalibController, WidthAdjust.None);

            var amplitudeScaleFactorController = new OutputAmplitudeScaleFactorControl(this);
            flowLayoutControl.AddControl(amplitudeScaleFactorController, WidthAdjust.None);

            var phaseCalibrationValueController = new OutputPhaseCalibrationValueControl(this);
            flowLayoutControl.AddControl(phaseCalibrationValueController, WidthAdjust.None);

            return flowLayoutControl;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        // The EEPROM form is given big-endian byte order along with the device, the same order the
        // easy button form below receives.
        protected override Forms.ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }

        #endregion

        #region Logging Menu

        // Chooses the tuning log form from the DualPulsing feature flag. The dual-pulsing variant
        // is used when the flag is set, and the standard form otherwise.
        protected override Forms.ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            else
            {
                return new TuningLogForm(this);
            }
        }

        protected override Forms.ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override Forms.ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        // Creates the data logging form and two child controls, one for internal logging and one
        // for communication logging, each bound to this device.
        protected override Forms.ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);

            // Both child controls are attached before the form is returned, so the caller receives
            // a form that already holds its internal and communication panels.
            dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
            dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);

            return dataLoggingForm;
        }

        #endregion

        #region AutoRun Menu

        // Unlike the tuning log factory, this returns the dual-pulsing autorun form without
        // checking Features.DualPulsing.
        protected override Forms.ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }

        // Passes big-endian byte order to the easy button form, matching the EEPROM form.
        protected override Forms.ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonForm(this, Endian.Big);
        }

        #endregion

        #region Setup

        // Runs the three table builders in a fixed order: control modes, then ignition modes, then
        // latch entries.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
        }

        // Rebuilds the control-mode table from a fixed base plus feature-gated entries. Each key
        // is a distinct single-bit value: 0x02, 0x04, 0x10 and 0x20. For example, with DeviceNet
        // enabled and EtherCAT disabled, the table ends as 0x02 Host, 0x04 User and 0x10
        // DeviceNet. Clearing first means a repeat call rebuilds the table instead of adding the
        // same keys again.
        protected virtual void SetupControlModes()
        {
            ControlModes.Clear();
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        // Fixed, Variable and Scan are present for every device under keys 0 to 2. Key 3, Fast, is
        // added only when the FastIgnition feature is set, so without it the table has exactly
        // three entries.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }
        }

        // Chooses the latch labels from the character at index 8 of PIN. Entries are written by
        // index, so the indexes not named in a branch stay absent from the table. If that
        // character is none of 2, 3, 5, 9, C or D, both tables are left empty after clearing.
        // Every listed variant labels input index 6 as RF On Status.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Variant 2 labels inputs 1, 2 and 6. It labels outputs 0 to 3, ending with CEX_LOCK
            // at index 3.
            if (PIN[8] == '2')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                // Variant 3 matches variant 2 except that input 1 is left unlabeled and output 4
                // is added as RF_ON_STATUS.
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "CEX_LOCK";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                // Variant 5 has only three outputs, in a different order: FAULT moves to index 0
                // and OVERTEMP to index 2. It has no setpoint or CEX lock output.
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                // Variant 9 uses the same inputs as variant 2. Its output 3 is RF_ON_STATUS
                // instead of CEX_LOCK.
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                // Variant C uses outputs 0 to 3 for green and amber module and network status
                // lights, with RF_ON_STATUS at index 4.
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                // Variant D has the same outputs as variant C and adds input 1 as VAR_FIXED_FREQ.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        #endregion

        #region State

        // An auto-property that holds false until it is set.
        public bool UseTimedSnapshotForLogging { get; set; }

        #endregion
    }
}
