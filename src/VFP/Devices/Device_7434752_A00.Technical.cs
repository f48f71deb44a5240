/*
 * Builds the technical-page controls and tool forms for this device variant, and fills the lookup
 * tables that describe its control modes, ignition modes, user-card latch bits and logic
 * registers. Each override creates fresh controls, passing the device itself so they can reach the
 * interfaces listed on the class. Some layouts and table entries depend on single characters of
 * PIN, read by position (indexes 0, 5, 6 and 8), and others depend on Features flags.
 * SetupConfigurationVariables fills the four tables in a fixed order, and each table is cleared
 * before it is filled.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Technical;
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
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.EasyButton;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.AutoRun;
using VFP.Forms.FastDAQ;
using VFP.Forms.Statistics;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;


namespace VFP.Devices
{
    internal partial class Device_7434752_A00 : AEDevice,
            IPowerOnOff,
            IFrequencyReadoutSingleDualPulsing,
            IPhaseReadoutSingleDualPulsing,
            IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation,
            IPowerReadoutDualPulsingDeliveredOnly,
            IOutputVoltageCurrentDualPulsingControl,
            IRegulationModeMultiLevelPulsing,
            IRegulationMode,
            IControlMode,
            ISetpoint,
            ISetpointDualLevelPulsingCurrentRegulation,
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
            IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
            IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode,
            IPowerLimitsCorrectionCoeffUserMemoryMode,
            IPowerLimitsCorrectionCoeff,
            IPowerLimits,

            ISetPointRampingMultiLevelPulsing,
            IRampingMemoryConfigurationMode,
            IRampingMemoryMode,
            IRealTimeClock,
            IRecipe,
            IEditRecipeDualPulsing,
            IEditRecipe,
            IPINReadOnly,
            IArcConfiguration,
            IArcStatus,
            ICexControl,
            IIMDControl,
            IPulsingMode,
            IPulsingParametersSimultaneousSend,
            IPulsingParameters,
            ISyncDelayDualPulsing,
            ISlaveDualPulsing,
            IPulsingOutput,
            IPulsingRamp,
            IPulseMeasurementDelays,
            IPulsingCapabilities,
            IMeasuredPulsingParameters,
            IPulseWarningErrorThreshold,
            IPulseWarningFaultStatus,
            IPowerEdgeRampingDualPulsing,
            IFrequencyEdgeRampingDualPulsing,
            IPulseModulation,
            IFastIgnitionTuningStepBounds,
            IFastIgnitionTuning,
            IFastIgnition,
            IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
            IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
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
            IFrequencyTuningMode,
            IFrequencyTuningMaskTimeMultiLevelPulsing,
            ISweepParametersFreqStepDirectionMultiLevelPulsing,
            IFrequencySkip,
            IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
            IConfigurableIgnitionMultiLevelPulsing,
            IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle,
            IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
            IModelBasedMultiLevelPulsingDetuneTenths,
            IModelBasedMultiLevelPulsing,
            IModelBasedPhaseAngleThreshold,
            IModelBasedMultiLevelPulsingAE,
            IUserReadbackFilterConfig,
            IUserCardLowScale,
            IUserCardConfiguration,
            IDualPulsingParamConsolidated,
            ISetpointChangeMaskTime,
            IUnlockedFaultLatchState,
            IDeviceConfig,
            ISyncTech,
            ISmithChart,
            ILogging,
            IMonitor,
            IStatisticsDisplay,
            IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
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
            IRegisterEditorDualPulsing,
            IDCSectionFPGA,
            IMaskedFaultsNVSetState,
            IMaskedFaultsNV,
            IPerformanceMonitorStatistics,
            IFanOperation4,
            IFanSpeed4SingleCommand,
            IFanAirFlow,
            ILEDPanel,
            IACLine3Phase,
            IDCVoltageCurrent,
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
            IConfigFile,
            IEasyButtonConfigFile,
            IEasyButton,
            IAutoRunDualPulsing,
            IAutoRun
    {

        // Builds the user-card page as one UserCardBaseControl with three sections. The two latch
        // panels go in at HalfWidth. The setpoint and DC-bias inputs, and the forward and
        // reflected power DAC outputs, go in at FullWidth. Controls appear in each section in the
        // order they are added here.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl UserCardBase = new UserCardBaseControl(this);
            InputLatchDataControl InputLatchData = new InputLatchDataControl(this);
            UserCardBase.AddLatchedControl(InputLatchData, WidthAdjust.HalfWidth);
            OutputLatchDataControl OutputLatchData = new OutputLatchDataControl(this);
            UserCardBase.AddLatchedControl(OutputLatchData, WidthAdjust.HalfWidth);
            UserCardSetpointInputControl UserCardSetpointInput = new UserCardSetpointInputControl(this);
            UserCardBase.AddInputControl(UserCardSetpointInput, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl UserCardDCBiasInput = new UserCardDCBiasInputControl(this);
            UserCardBase.AddInputControl(UserCardDCBiasInput, WidthAdjust.FullWidth);
            ForwardPowerDACControl ForwardPowerDAC = new ForwardPowerDACControl(this);
            UserCardBase.AddOutputControl(ForwardPowerDAC, WidthAdjust.FullWidth);
            ReflectedPowerDACControl ReflectedPowerDAC = new ReflectedPowerDACControl(this);
            UserCardBase.AddOutputControl(ReflectedPowerDAC, WidthAdjust.FullWidth);
            // The delivered-power DAC output is added only when PIN[8] is '8', which gives three
            // DAC outputs instead of two. SetupLatchEntries has no branch for '8', so for this PIN
            // both latch tables stay empty while this extra output is shown.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl DeliveredPowerDAC = new DeliveredPowerDACControl(this);
                UserCardBase.AddOutputControl(DeliveredPowerDAC, WidthAdjust.FullWidth);
            }
            return UserCardBase;
        }

        // Stacks the thermistor readouts top-down and centred. The coldplate-water reading always
        // comes first, whatever PIN[0] is.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout();
            flowLayout.Alignment = PanelAlignment.Center;
            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;

            ColdplateWaterThermistorControl colplateWaterThermistor = new ColdplateWaterThermistorControl(this);
            flowLayout.AddControl(colplateWaterThermistor, WidthAdjust.None);
            // PIN[0] == 'B' selects the boost, buck and RF-control thermistor controls whose names
            // end in 6. Any other character selects the plain ones. Both branches add the same
            // three readouts in the same order, with the flow break after the boost control, so
            // only the control types differ between them.
            if (PIN[0] == 'B')
            {
                BoostThermistor6HalfBridge3Control boostThermistor = new BoostThermistor6HalfBridge3Control(this);
                flowLayout.AddControl(boostThermistor, WidthAdjust.None);
                // Adds the break between the boost control and the buck control, so buck and
                // RF-control readings follow it in the top-down flow.
                flowLayout.AddFlowBreakDummy();
                BuckThermistor6Control buckThermistor = new BuckThermistor6Control(this);
                flowLayout.AddControl(buckThermistor, WidthAdjust.None);
                RFControlThermistor6Control RFControlThermistor = new RFControlThermistor6Control(this);
                flowLayout.AddControl(RFControlThermistor, WidthAdjust.None);
            }
            else
            {
                BoostThermistorControl boostThermistor = new BoostThermistorControl(this);
                flowLayout.AddControl(boostThermistor, WidthAdjust.None);
                flowLayout.AddFlowBreakDummy();
                BuckThermistorControl buckThermistor = new BuckThermistorControl(this);
                flowLayout.AddControl(buckThermistor, WidthAdjust.None);
                RFControlThermistorControl RFControlThermistor = new RFControlThermistorControl(this);
                flowLayout.AddControl(RFControlThermistor, WidthAdjust.None);
            }
            return flowLayout;
        }

        // Puts the dual-pulsing register editor above the DC-section FPGA control in one centred,
        // top-down layout. No PIN or Features check applies, so every unit gets both.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout();
            flowLayout.Alignment = PanelAlignment.Center;
            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            RegisterEditorControlDualPulsing setpointMeasurementRegister = new RegisterEditorControlDualPulsing(this);
            flowLayout.AddControl(setpointMeasurementRegister, WidthAdjust.None);
            DCSectionFPGARFControl RF_DCFPGA_Control = new DCSectionFPGARFControl(this);
            flowLayout.AddControl(RF_DCFPGA_Control, WidthAdjust.None);
            return flowLayout;
        }

        // Returns the non-volatile masked-faults control directly, with no layout wrapper.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl maskedFaultsNVSetState = new MaskedFaultsNVSetStateControl(this);
            return maskedFaultsNVSetState;
        }

        // Returns the performance-monitor statistics control on its own.
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            PerformanceMonitorStatisticsControl PerformanceMonitorStatistics = new PerformanceMonitorStatisticsControl(this);
            return PerformanceMonitorStatistics;
        }

        // Builds the fan page with the fan-operation readout on top and a group below it that
        // holds the fan-speed and air-flow controls.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout();
            flowLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowLayout.Alignment = PanelAlignment.Center;
            FanOperation4Control fanOperation = new FanOperation4Control(this);
            // The operation control and the group box both use AnchorStyles.None, so neither
            // stretches with the centred layout.
            fanOperation.Anchor = AnchorStyles.None;

            // Speed and air flow share one AutoRefreshGroupBase, so they sit together in a single
            // group instead of being added to the flow one by one.
            AutoRefreshGroupBase fanEditGroupBox = new AutoRefreshGroupBase();
            fanEditGroupBox.Anchor = AnchorStyles.None;
            FanSpeed4SingleCommandControl fanSpeed = new FanSpeed4SingleCommandControl(this);
            fanEditGroupBox.AddControl(fanSpeed);
            FanAirFlowControl FanAirFlow = new FanAirFlowControl(this);
            fanEditGroupBox.AddControl(FanAirFlow);

            // The parts are added only after the group is filled, operation first, which sets the
            // vertical order on the page.
            flowLayout.AddControl(fanOperation, WidthAdjust.None);
            flowLayout.AddControl(fanEditGroupBox, WidthAdjust.None);
            return flowLayout;
        }

        // Returns the LED panel control as the whole page.
        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControl LEDPanelControl = new LEDPanelControl(this);
            return LEDPanelControl;
        }

        // Uses AutoRefreshFlowLayoutBase instead of TechnicalPageFlowLayout, and sets no alignment
        // or direction, so the three-phase AC line readout and the DC voltage/current readout
        // follow that class's default flow.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshFlowLayoutBase flowLayout = new AutoRefreshFlowLayoutBase();

            ACLine3PhaseControl ACLine = new ACLine3PhaseControl(this);
            flowLayout.AddControl(ACLine, WidthAdjust.None);
            DCVoltageCurrentControl DCVoltCurrControl = new DCVoltageCurrentControl(this);
            flowLayout.AddControl(DCVoltCurrControl, WidthAdjust.None);
            return flowLayout;
        }

        // Groups the phase-offset calibration, output amplitude scale factor and output phase
        // calibration controls in one centred layout, in that order. The inner braces only open a
        // scope and change nothing.
        protected override Control GetCEXTechnicalControl()
        {
            {
                TechnicalPageFlowLayout flowLayout = new TechnicalPageFlowLayout();
                flowLayout.Alignment = PanelAlignment.Center;
                PhaseOffsetCalibrationControl cexCalibration = new PhaseOffsetCalibrationControl(this);
                flowLayout.AddControl(cexCalibration, WidthAdjust.None);

                OutputAmplitudeScaleFactorControl outputAmplitudeSF = new OutputAmplitudeScaleFactorControl(this);
                flowLayout.AddControl(outputAmplitudeSF, WidthAdjust.None);
                OutputPhaseCalibrationValueControl outputPhaseSF = new OutputPhaseCalibrationValueControl(this);
                flowLayout.AddControl(outputPhaseSF, WidthAdjust.None);

                return flowLayout;
            }
        }

        // Returns the DC fault log control as the page.
        protected override Control GetDCFaultLogTechnicalControl()
        {
            DCFaultLogControl dcFLControl = new DCFaultLogControl(this);
            return dcFLControl;
        }

        // The byte order for the EEPROM form is fixed to big-endian here rather than chosen at run
        // time.
        protected override ElvoZo GetEEPROMForm()
        {
            EEPROMForm eepromForm = new EEPROMForm(this, Endian.Big);

            return eepromForm;
        }

        // Opens the config file editor over a fixed address window. It starts at 0x90080000 and
        // spans 0x20000 (131072) from there, so the window ends just before 0x900A0000. Changing
        // either value moves or resizes the region the editor is given.
        protected override ElvoZo GetConfigFileEditorForm()
        {
            uint ConfigFileStartAddress = 0x90080000;
            uint ConfigFileSize = 0x20000;
            ConfigFileEditorForm configFileEditorForm = new ConfigFileEditorForm(this, ConfigFileStartAddress, ConfigFileSize);
            return configFileEditorForm;
        }

        // Features.DualPulsing selects the dual-pulsing tuning log form, and otherwise the
        // standard one. Each call creates a new form.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                //TuningLog with dual pulsing capability
                return new TuningLogDualPulsingForm(this);
            }
            else
            {
                return new TuningLogForm(this);
            }
        }

        // Always returns a new sweep log form, with no feature check.
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        // Creates a new reset-statistics form on each call.
        protected override ElvoZo GetResetStatisticsForm()
        {
            ResetStatisticsForm resetStatistics = new ResetStatisticsForm(this);
            return resetStatistics;
        }

        // The internal and communication logging controls are created separately and attached
        // through their setters before the form is returned, so the caller gets a form with both
        // panels in place.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            dataLoggingForm.SetInternalLogControl(internalDataLoggingControl);
            dataLoggingForm.SetCommunicationLogControl(communicationDataLoggingControl);
            return dataLoggingForm;
        }

        // Returns the easy-button form that works with config files.
        protected override ElvoZo GetEasyButtonForm()
        {
            EasyButtonConfigFileForm easyButtonConfigFileForm = new EasyButtonConfigFileForm(this);
            return easyButtonConfigFileForm;
        }

        // Always builds the dual-pulsing auto-run form. Unlike the tuning log, no Features flag is
        // checked here.
        protected override ElvoZo GetAutoRunForm()
        {
            AutoRunDualPulsingForm autoRunForm = new AutoRunDualPulsingForm(this);
            return autoRunForm;
        }

        // Fills the configuration tables in a fixed order: control modes, ignition modes, latch
        // entries, then logic registers. Each step clears its own table first, so running this
        // again rebuilds the tables instead of piling entries on top of old ones.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }
        // Host and User are always present. DeviceNet and EtherCAT entries are added only when
        // their Features flags are set. With both flags set the table holds four entries, and with
        // neither it holds two. Keys are the ControlMode values cast to byte.
        protected virtual void SetupControlModes()
        {
            // Clears the table first so that running this again starts from empty and does not
            // re-add entries left from an earlier call.
            ControlModes.Clear();
            ControlModes.Add((byte)ControlMode.REMOTE, "Host");
            ControlModes.Add((byte)ControlMode.USER, "User");
            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)ControlMode.DEVICENET, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)ControlMode.ETHERCAT, "EtherCAT");
            }
        }
        // Fixed, Variable and Scan are always offered, keyed by the IgnitionMode values cast to
        // int. Fast is added only when Features.FastIgnition is set, giving three or four entries.
        protected virtual void SetupIgnitionModes()
        {
            IgnitionModes.Clear();
            IgnitionModes.Add((int)IgnitionMode.FIXED, "Fixed");
            IgnitionModes.Add((int)IgnitionMode.VARIABLE, "Variable");
            IgnitionModes.Add((int)IgnitionMode.SCAN, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add((int)IgnitionMode.FAST, "Fast");
            }
        }
        // Names user-card latch bits by index, based on PIN[8]. Bits that are not assigned stay
        // absent from the tables. If PIN[8] is none of '2', '3', '5', '9', 'C' or 'D', both tables
        // stay empty.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // PIN[8] == '2' names input bits 1, 2 and 6 and output bits 0 to 3, with output 3 as
            // CEX_LOCK.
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
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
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
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }
        // Seven motherboard, user-card and CPU logic registers are always listed, keyed by the
        // LogicRegisterID values cast to uint.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add((uint)LogicRegisterID.MOTHERBOARD_BD_CLK, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add((uint)LogicRegisterID.MOTHERBOARD_AD_CLK, "Motherboard FPGA (ADC)");
            LogicRegisters.Add((uint)LogicRegisterID.MOTHERBOARD_DA_CLK, "Motherboard FPGA (DAC)");
            LogicRegisters.Add((uint)LogicRegisterID.MOTHERBOARD_RF_CLK, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add((uint)LogicRegisterID.MOTHERBOARD_DDS_CLK, "Motherboard FPGA (DDS)");
            LogicRegisters.Add((uint)LogicRegisterID.USERCARD_CLK, "User Card PLD");
            LogicRegisters.Add((uint)LogicRegisterID.CPU_FPGA_CLK, "CPU Module FPGA");
            // The two Com Slot entries are added when either PIN[5] or PIN[6] is not '0'. For
            // example, '0' and '1' gives nine entries, while '0' and '0' leaves seven.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add((uint)LogicRegisterID.FLEX_IO_MAIN_FPGA_CLK, "Com Slot FPGA");
                LogicRegisters.Add((uint)LogicRegisterID.FLEX_IO_USER_PLD_CLK, "Com Slot PLD");
            }
        }

    }
}
