/*
 * Builds this device's technical pages and tool forms and fills its configuration lookup tables,
 * by overriding hooks of the AEDevice base. Each Get method creates new controls or a new form on
 * every call and passes `this` into each constructor, so those controls work with the device
 * through the interfaces listed on the class. Which controls appear and which table entries exist
 * depends on single characters of PIN and on flags in Features. SetupConfigurationVariables runs
 * the four setup methods in a fixed order, and each of them clears its table before refilling it,
 * so calling it again rebuilds the tables instead of adding to them.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.CurrentRegulationMode;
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
using VFP.Forms.Configuration.SpecialAlgorithms;
using VFP.Forms.Configuration.SyncTech;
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
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using Common = VFP.Forms.Common;


namespace VFP.Devices
{
    internal partial class Device_7434761_A00 : AEDevice,
        IPowerOnOff, IPhaseAngleMode, IFrequencyReadoutSingleDualPulsing, IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164, IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IControlMode, ISetpoint, ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation, ISetpointDualLevelPulsing,
        IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus,
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegModeIgnitionOvercurrent,
        IPowerLimitsCorrectionCoeffUserMemoryModeCurrentRegMode, IPowerLimitsCorrectionCoeffUserMemoryMode,
        IPowerLimitsCorrectionCoeff, IPowerLimits, ISetpointRampingDLPCurrentRegModeControl,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly,
        IArcConfiguration, IArcStatus, ICexControl, IIMDControl, ICurrentRegModeIgnition, ILowRealImpedance,
        IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulsingRamp, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters,
        IPulseWarningErrorThreshold, IPulseWarningFaultStatus, IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing, IPulseModulation,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IFrequencyBasicHighPrecisionMemoryModeRampingMultiLevelPulsing,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersFreqStepDirectionMultiLevelPulsing, IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, IConfigurableIgnitionMultiLevelPulsing,
        IModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngle, IModelBasedMultiLevelPulsingDetuneTenthsIgnition,
        IModelBasedMultiLevelPulsingDetuneTenths, IModelBasedMultiLevelPulsing, IModelBasedPhaseAngleThreshold, IModelBasedMultiLevelPulsingAE,
        IUserReadbackFilterConfig, IUserCardLowScale, IUserCardConfiguration,
        IDualPulsingParamConsolidated, ISetpointChangeMaskTime, IUnlockedFaultLatchState,
        IDeviceConfig, ISyncTech,
        ISmithChart, ILogging, IMonitor, IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow,
        IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ,
        ITemporaryPINEdit, IPINEdit,
        ILoopOperation, IDACSlider,
        IMotherboardOnboardADC, IMainBoostADC, IBuckADC, IRFControlADC,
        IMeasurementData, IMeasurementCorrectionFactorsDynamic, IPhaseAngleFET,
        IUserCardBase, IInputLatchData, IOutputLatchData, IUserCardSetpointInput, IUserCardDCBiasInput,
        IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IColdplateWaterThermistor, IBoostThermistor, IBuckThermistor, IRFControlThermistor,
        IRegisterEditorDualPulsing, IDCSectionFPGA,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow,
        ILEDPanel,
        IACLine3Phase, IDCVoltageCurrent,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IEEPROMDigitalSignature,
        IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging, IConfigFile, IEasyButtonConfigFile, IEasyButton, IAutoRunDualPulsing, IAutoRun
    {
        protected override Control GetMeasurementTechnicalControl()
        {
            // The three measurement panels are added to a centred flow layout in the order shown,
            // each at its own natural width.
            TechnicalPageFlowLayout result = new TechnicalPageFlowLayout() { Alignment = Common.PanelAlignment.Center };
            MeasurementDataControl mdata = new MeasurementDataControl(this);
            result.AddControl(mdata, Common.WidthAdjust.None);
            MeasurementCorrectionFactorsDynamicControl mcf = new MeasurementCorrectionFactorsDynamicControl(this);
            result.AddControl(mcf, Common.WidthAdjust.None);
            PhaseAngleFETControl pafet = new PhaseAngleFETControl(this);
            result.AddControl(pafet, Common.WidthAdjust.None);
            return result;
        }

        protected override Control GetUserCardTechnicalControl()
        {
            // The user card page has three regions: latched, input and output. The two latch views
            // go in at half width, and the input and DAC output controls go in at full width.
            UserCardBaseControl result = new UserCardBaseControl(this);
            InputLatchDataControl inputLatches = new InputLatchDataControl(this);
            result.AddLatchedControl(inputLatches, Common.WidthAdjust.HalfWidth);
            OutputLatchDataControl outputLatches = new OutputLatchDataControl(this);
            result.AddLatchedControl(outputLatches, Common.WidthAdjust.HalfWidth);
            UserCardSetpointInputControl setpoint = new UserCardSetpointInputControl(this);
            result.AddInputControl(setpoint, Common.WidthAdjust.FullWidth);
            UserCardDCBiasInputControl bias = new UserCardDCBiasInputControl(this);
            result.AddInputControl(bias, Common.WidthAdjust.FullWidth);
            ForwardPowerDACControl forwardPower = new ForwardPowerDACControl(this);
            result.AddOutputControl(forwardPower, Common.WidthAdjust.FullWidth);
            ReflectedPowerDACControl reflectedPower = new ReflectedPowerDACControl(this);
            result.AddOutputControl(reflectedPower, Common.WidthAdjust.FullWidth);
            // The delivered power DAC output is added only when the PIN character at index 8 is
            // '8'. For any other value the output region holds just the forward and reflected
            // DACs. This check reads index 8, so PIN must have at least nine characters.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl deliveredPower = new DeliveredPowerDACControl(this);
                result.AddOutputControl(deliveredPower, Common.WidthAdjust.FullWidth);
            }
            return result;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            // Uses TopDown flow, so controls stack vertically until the break placeholder added
            // below.
            TechnicalPageFlowLayout result = new TechnicalPageFlowLayout();
            result.Alignment = Common.PanelAlignment.Center;
            result.FlowDirection = FlowDirection.TopDown;
            ColdplateWaterThermistorControl chillerWaterTemp = new ColdplateWaterThermistorControl(this);
            result.AddControl(chillerWaterTemp, Common.WidthAdjust.None);
            // A 'B' at PIN index 0 selects the "6" variants of the boost, buck and RF control
            // thermistor views. Any other character selects the plain variants. The coldplate
            // water reading above is added in both cases.
            if (PIN[0] == 'B')
            {
                BoostThermistor6HalfBridge3Control boostTemperature = new BoostThermistor6HalfBridge3Control(this);
                result.AddControl(boostTemperature, Common.WidthAdjust.None);
                // The break placeholder sits between the boost reading and the buck and RF control
                // readings in both branches, so the two layouts split at the same point.
                result.AddFlowBreakDummy();
                BuckThermistor6Control buckTemperature = new BuckThermistor6Control(this);
                result.AddControl(buckTemperature, Common.WidthAdjust.None);
                RFControlThermistor6Control rfControlTemperature = new RFControlThermistor6Control(this);
                result.AddControl(rfControlTemperature, Common.WidthAdjust.None);
            }
            else
            {
                BoostThermistorControl boostTemperature = new BoostThermistorControl(this);
                result.AddControl(boostTemperature, Common.WidthAdjust.None);
                result.AddFlowBreakDummy();
                BuckThermistorControl buckTemperature = new BuckThermistorControl(this);
                result.AddControl(buckTemperature, Common.WidthAdjust.None);
                RFControlThermistorControl rfControlTemperature = new RFControlThermistorControl(this);
                result.AddControl(rfControlTemperature, Common.WidthAdjust.None);
            }
            return result;
        }

        protected override Control GetDMATechnicalControl()
        {
            // The register editor comes first and the DC section FPGA status view second, stacked
            // top to bottom in a centred layout.
            TechnicalPageFlowLayout result = new TechnicalPageFlowLayout() { Alignment = Common.PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            RegisterEditorControlDualPulsing memReg = new RegisterEditorControlDualPulsing(this);
            result.AddControl(memReg, Common.WidthAdjust.None);
            DCSectionFPGARFControl statusRegFPGA = new DCSectionFPGARFControl(this);
            result.AddControl(statusRegFPGA, Common.WidthAdjust.None);
            return result;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVSetStateControl(this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout result = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = Common.PanelAlignment.Center };
            // Anchor None on both top-level fan items keeps them unanchored inside the centred
            // TopDown layout.
            FanOperation4Control fanOperation4 = new FanOperation4Control(this) { Anchor = AnchorStyles.None };
            // The speed command and air flow views are grouped in a single AutoRefreshGroupBase,
            // which is then added to the page as one control, below the fan operation view.
            AutoRefreshGroupBase fanCommandAndAirFlow = new AutoRefreshGroupBase() { Anchor = AnchorStyles.None };
            FanSpeed4SingleCommandControl fanSpeed4 = new FanSpeed4SingleCommandControl(this);
            fanCommandAndAirFlow.AddControl(fanSpeed4);
            FanAirFlowControl fanAirFlow = new FanAirFlowControl(this);
            fanCommandAndAirFlow.AddControl(fanAirFlow);
            result.AddControl(fanOperation4, Common.WidthAdjust.None);
            result.AddControl(fanCommandAndAirFlow, Common.WidthAdjust.None);
            return result;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        protected override Control GetDCSectionTechnicalControl()
        {
            // Unlike the other pages, this one uses AutoRefreshFlowLayoutBase instead of
            // TechnicalPageFlowLayout. The AC line view is placed ahead of the DC voltage and
            // current view.
            AutoRefreshFlowLayoutBase result = new AutoRefreshFlowLayoutBase();
            ACLine3PhaseControl acLine3Phase = new ACLine3PhaseControl(this);
            result.AddControl(acLine3Phase, Common.WidthAdjust.None);
            DCVoltageCurrentControl dcVoltCurr = new DCVoltageCurrentControl(this);
            result.AddControl(dcVoltCurr, Common.WidthAdjust.None);
            return result;
        }

        protected override Control GetCEXTechnicalControl()
        {
            // The three calibration controls are laid out side by side in a centred flow layout in
            // the order shown.
            TechnicalPageFlowLayout result = new TechnicalPageFlowLayout() { Alignment = Common.PanelAlignment.Center };
            PhaseOffsetCalibrationControl phaseOffsetCal = new PhaseOffsetCalibrationControl(this);
            result.AddControl(phaseOffsetCal, Common.WidthAdjust.None);
            OutputAmplitudeScaleFactorControl ampScaleFactor = new OutputAmplitudeScaleFactorControl(this);
            result.AddControl(ampScaleFactor, Common.WidthAdjust.None);
            OutputPhaseCalibrationValueControl phaseCalVal = new OutputPhaseCalibrationValueControl(this);
            result.AddControl(phaseCalVal, Common.WidthAdjust.None);
            return result;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // Endian.Big sets the byte order the EEPROM form uses for this device.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            // Passes two fixed unsigned values to the config file editor along with the device.
            return new VFP.Forms.ConfigFileEditor.ConfigFileEditorForm(this, 0x9008_0000u, 0x0002_0000u);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetDataLoggingForm()
        {
            // Both logging controls are created for this device and attached to the form before it
            // is returned, so the caller receives a form that is already fully assembled.
            DataLoggingForm form = new DataLoggingForm(this);
            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            form.SetInternalLogControl(internalDataLoggingControl);
            form.SetCommunicationLogControl(communicationDataLoggingControl);
            return form;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            // This device uses the dual pulsing variant of the auto run form.
            return new AutoRunDualPulsingForm(this);
        }

        protected override void SetupConfigurationVariables()
        {
            // Each step is virtual, so a derived device can replace one table's contents without
            // changing the others. The steps do not read one another's tables.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first means the method rebuilds the table from scratch on every call.
            ControlModes.Clear();
            // Host and User are always present. The keys used here (0x02, 0x04, 0x10, 0x20) are
            // distinct single-bit values.
            ControlModes.Add(0x02, "Host");
            ControlModes.Add(0x04, "User");
            // DeviceNet and EtherCAT each appear only when their Features flag is set. With both
            // flags set the table has four entries, and with neither it has two.
            if (Features.DeviceNet)
            {
                ControlModes.Add(0x10, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                ControlModes.Add(0x20, "EtherCAT");
            }
        }

        protected virtual void SetupIgnitionModes()
        {
            // Keys 0 to 2 are always added. Key 3 is added only when fast ignition is supported,
            // so the table ends up with either three or four entries.
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                IgnitionModes.Add(3, "Fast");
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Both latch tables are filled by index rather than by Add, so only the listed slots
            // get names and any other slot is left without an entry. A PIN index 8 character that
            // matches none of the cases below, for example '8', leaves both tables empty.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // In the '2' variant, the input slots are 1, 2 and 6, and the output slots are 0 to 3
            // with CEX_LOCK in slot 3.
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

        protected virtual void SetupLogicRegisters()
        {
            // Each key is a base address shown next to its label. Entries are added in the order
            // written here, which is not ascending: 0x6002_0000 comes after 0x6007_0000.
            LogicRegisters.Clear();
            LogicRegisters.Add(0x6001_0000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x6003_0000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x6004_0000, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x6006_0000, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x6007_0000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x6002_0000, "User Card PLD");
            LogicRegisters.Add(0xF000_0000, "CPU Module FPGA");
            // The two Com Slot entries are added when either PIN index 5 or index 6 is not '0'.
            // For example, '0' and '1' adds them, while '0' and '0' leaves the table with only the
            // seven entries above.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x6005_0000, "Com Slot FPGA");
                LogicRegisters.Add(0x6005_8000, "Com Slot PLD");
            }
        }

    }
}
