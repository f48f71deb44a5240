/*
 * Builds the Windows Forms pages for one device model: the multi-tab technical form, with the
 * controls on each tab, plus the EEPROM, config file editor, sweep log, tuning log, reset
 * statistics, data logging, AutoRun and EasyButton forms. Each form or control is created with the
 * device itself (this), which implements the interfaces listed in the class header. Runtime flags
 * on Features (LED, CEX, Pulsing, TwoInverters, DualPulsing) and one PIN character decide which
 * tabs appear and which control variants are built. SetupConfigurationVariables is the one non-UI
 * step here; it runs the device's configuration setup routines in sequence.
 */
#region using directives
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.SyncTech;

using VFP.Forms.EEPROM;
using VFP.Forms.EasyButton;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.PIN;
using VFP.Forms.FastDAQ;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.ConfigFile;

using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.ResetStatistics;
#endregion

namespace VFP.Devices
{
    partial class Device_7434766_A00 : AEDevice,
        IPowerOnOff, IControlMode, ISetpointDualLevelPulsing, ISetpoint, IRegulationModeMultiLevelPulsing, IRegulationMode,
        IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IExternalReadbackBias,
        IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, IFaultsWarnings,
        IBasicViewDualPulsing, IBasicViewStandard,
        IWatchdog, IPowerLimitsCorrectionCoeff, IPowerLimits, INetwork, IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime, IFrequencyBasicAndMemoryMode, ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep,
        IFrequencyStepGain, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing, IFrequencySkip, IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing, IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds, IFastIgnitionTuning, IFastIgnition, IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing, IModelBasedMultiLevelPulsingAE,
        IPulsingMode, IPulsingParametersTenthsSimultaneousSend, ISyncDelayDualPulsing, ISlaveDualPulsing,
        IPulsingOutput, IPulseSyncOutputDelay3, IPulseSyncOutputDelay1, IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst, IPulseWarningErrorThreshold, IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelaysFormat2, IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst, IPulseMeasurementDelaysFreqMode, IPulsingCapabilities,
        IPSyncExpectedParameters, IPowerEdgeRampingDualPulsing, IFrequencyEdgeRampingDualPulsing,
        IPulseModulation, IPulseBoost,
        IPINReadOnly, IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing, IRampingMemoryConfigurationMode, IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC, IAutoStability,
        IRecipe, IEditRecipeDualPulsingFinalOutput, IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration, IArcStatus, IArcConfigurationCustomExtendedBeforeFault, IArcConfigurationCustomExtended,
        IArcConfigurationCustom, IArcStatusCumulativeBeforeFault, IArcStatusCumulativeOnly,
        IRealTimeClock,
        IUserReadbackFilterConfig, IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl, IDeviceConfig, IUnlockedFaultLatchState, ISetpointConfigDualPulsingControl, IStateControlMethodOverride,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay, IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug, IFastDAQThresholdTriggers, IFastDAQ,
        IPINEdit, IExtendedPINEdit,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState, IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase, IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IOutputLatchData, IInputLatchData,
        IColdplateWaterThermistor, IRFControlThermistor, IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand, IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature, IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing, ITuningLog,
        ISweepLog, 
        IResetStatistics,
        IInternalLoggingWithStatus, IInternalLogging, ILoggingEvent, ICommunicationLogging, IDataLogging,
        IAutoRunDualPulsing, IAutoRun,
        IEasyButtonConfigFile, IEasyButton
    {
        #region Technical Form

        // Creates a fresh TechnicalForm and adds one tab per technical page, each filled by the
        // matching Get...TechnicalControl method below. Every call builds new control instances,
        // so no control is shared between two technical forms. Some AddTab calls pass an explicit
        // boolean third argument and others use the shorter overload; keep that argument as
        // written when moving or adding tabs. The tabs are added in the order these calls run.
        protected override ElvoZo GetTechnicalForm()
        {
            // The local form collects the tabs and is returned once the last tab has been added.
            var _techForm = new TechnicalForm();
            _techForm.AddTab("PIN", GetPINTechnicalControl(), false);
            _techForm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            _techForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl());
            _techForm.AddTab("Measurement", GetMeasurementTechnicalControl());
            _techForm.AddTab("User Card", GetUserCardTechnicalControl());
            _techForm.AddTab("Thermistor", GetThermistorTechnicalControl());
            _techForm.AddTab("DMA", GetDMATechnicalControl(), false);
            _techForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            _techForm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            _techForm.AddTab("Fan", GetFanTechnicalControl());
            // The LED Panel tab is added only when the device reports the LED feature; otherwise
            // GetLEDPanelTechnicalControl is never called for this form.
            if (Features.LED)
            {
                _techForm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            _techForm.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            // The CEX tab depends on Features.CEX and uses the two-argument AddTab overload,
            // unlike the LED and Pulsing tabs.
            if (Features.CEX)
            {
                _techForm.AddTab("CEX", GetCEXTechnicalControl());
            }
            // The Pulsing tab appears only with Features.Pulsing and is the last tab added when it
            // is present.
            if (Features.Pulsing)
            {
                _techForm.AddTab("Pulsing", GetPulsingTechnicalControl(), true);
            }

            // Returned as the base-class form type ElvoZo; TechnicalForm is assigned to it
            // directly.
            return _techForm;
        }

        // Splits the PIN page into two sub-tabs, Primary PIN and Extended PIN, each holding its
        // own control bound to this device.
        protected override Control GetPINTechnicalControl()
        {
            var tabControl = new TechnicalSubTabControl();            
            var _pinControl = new PINControl(this);
            tabControl.AddTab("Primary PIN", _pinControl);
            var _extendedPinControl = new ExtendedPINControl(this);
            tabControl.AddTab("Extended PIN", _extendedPinControl);
            return tabControl;
        }

        // Picks the control loop layout by inverter count; both branches attach two DAC sliders to
        // a loop operation control and return that control.
        protected override Control GetControlLoopTechnicalControl()
        {
            // With two inverters the RF Bias DAC needs three channels, so a triple slider and the
            // secondary-loop control are used instead of the single-drive variant.
            if (Features.TwoInverters)
            {
                LoopOperationRFBiasSecondaryControl _loopControlSecondary = new LoopOperationRFBiasSecondaryControl(this);

                // The triple slider drives DAC device 0 on channels 1, 2 and 3, labelled Primary,
                // Secondary and Manual Value (Low State) in that order. Channel 1 is also the
                // channel the single-inverter branch uses for its RF Bias DAC.
                DACSliderTripleControl _dacSliderTriple = new DACSliderTripleControl(this);
                _dacSliderTriple.DACDevice = 0;
                _dacSliderTriple.Channel = 1;
                _dacSliderTriple.Channel2 = 2;
                _dacSliderTriple.Channel3 = 3;
                _dacSliderTriple.InvertLabel = "Primary";
                _dacSliderTriple.Invert2Label = "Secondary";
                _dacSliderTriple.Invert3Label = "Manual Value (Low State)";
                _dacSliderTriple.DACName = "RF Bias DAC";
                _loopControlSecondary.AddControl(_dacSliderTriple);

                // The DC Rail DAC is set up the same way in both branches: DAC device 1, channel
                // 0, with no invert label.
                DACSliderBaseControl _dacSliderDCBus = new DACSliderBaseControl(this);
                _dacSliderDCBus.DACDevice = 1;
                _dacSliderDCBus.Channel = 0;
                _dacSliderDCBus.DACName = "DC Rail DAC";
                _loopControlSecondary.AddControl(_dacSliderDCBus);

                return _loopControlSecondary;
            }
            else
            {
                // Single-inverter layout: one RF Bias DAC slider on device 0 channel 1, labelled
                // Inverter 1, followed by the DC Rail slider.
                LoopOperationRFBiasDriveControl _loopControl = new LoopOperationRFBiasDriveControl(this);

                DACSliderBaseControl _dacSlider = new DACSliderBaseControl(this);
                _dacSlider.DACDevice = 0;
                _dacSlider.Channel = 1;
                _dacSlider.InvertLabel = "Inverter 1";
                _dacSlider.DACName = "RF Bias DAC";
                _loopControl.AddControl(_dacSlider);

                DACSliderBaseControl _dacSliderDCBus = new DACSliderBaseControl(this);
                _dacSliderDCBus.DACDevice = 1;
                _dacSliderDCBus.Channel = 0;
                _dacSliderDCBus.DACName = "DC Rail DAC";
                _loopControl.AddControl(_dacSliderDCBus);

                return _loopControl;
            }
            
        }

        // Builds an auto-refreshing flow panel of ADC readouts: motherboard onboard, user card and
        // RFC board ADCs first, then the two DC section ADC controls on a new row.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            var _controlPanel = new AutoRefreshFlowLayoutBase();

            var _motherboardADCControl = new MotherboardOnboardADCControl(this);
            _controlPanel.AddControl(_motherboardADCControl);

            var _userCardADCControl = new UserCardADCControl(this);
            _controlPanel.AddControl(_userCardADCControl);

            var _rfcBoardADCControl = new RFCBoardADCControl(this);
            _controlPanel.AddControl(_rfcBoardADCControl);

            //these two controls need side-by-side layout and don't fit next to RFCBoardADCControl
            //so it's finished on a new row - hence next control is flowBreakDummy so it starts a new row
            _controlPanel.AddFlowBreakDummy();

            // The two DC section ADC controls come in dual-inverter or single-inverter variants
            // chosen by Features.TwoInverters. ADC1 is added before ADC2 in either case so the
            // pair keeps its side-by-side order.
            if (Features.TwoInverters)
            {
                var _dcSectionADC1Control = new DCSectionADC1DualInverterControl(this);
                _controlPanel.AddControl(_dcSectionADC1Control);

                var _dcSectionADC2Control = new DCSectionADC2DualInverterControl(this);
                _controlPanel.AddControl(_dcSectionADC2Control);
            }
            else
            {
                var _dcSectionADC1Control = new DCSectionADC1Control(this);
                _controlPanel.AddControl(_dcSectionADC1Control);

                var _dcSectionADC2Control = new DCSectionADC2Control(this);
                _controlPanel.AddControl(_dcSectionADC2Control);
            }

            return _controlPanel;
        }

        // Centres the measurement data readout and its correction factors control in one flow
        // panel, with the data control added first.
        protected override Control GetMeasurementTechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var _measurementData = new MeasurementDataControl(this);
            _controlPanel.AddControl(_measurementData);

            var _correctionFactor = new MeasurementCorrectionFactorsControl(this);
            _controlPanel.AddControl(_correctionFactor);

            return _controlPanel;
        }

        // The Masked Faults tab is a single control, returned without a wrapping panel.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl(this);
        }

        // Uses a top-down, centred flow panel with one register editor control in it.
        protected override Control GetDMATechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            // The dual-pulsing register editor is built without checking Features.DualPulsing,
            // unlike the tuning log form below.
            var _registerEditorControl = new RegisterEditorControlDualPulsing(this);
            _controlPanel.AddControl(_registerEditorControl);
            
            return _controlPanel;
        }

        // Fills a user card control in three sections: latched data (input and output latches),
        // inputs (setpoint and DC bias) and outputs (power DACs). Each control is passed to the
        // section-specific Add method together with a width setting.
        protected override Control GetUserCardTechnicalControl()
        {

            UserCardBaseControl _userCardControl = new UserCardBaseControl(this);

            var _inputLatchControl = new InputLatchDataControl(this);
            // Both latch controls use HalfWidth, so input and output latch data are sized to share
            // one row.
            _userCardControl.AddLatchedControl(_inputLatchControl, WidthAdjust.HalfWidth);

            var _outputLatchControl = new OutputLatchDataControl(this);
            _userCardControl.AddLatchedControl(_outputLatchControl, WidthAdjust.HalfWidth);
            // The input controls and every DAC output control below use FullWidth, so each takes a
            // whole row.
            UserCardSetpointInputControl _userCardSetpointControl = new UserCardSetpointInputControl(this);
            _userCardControl.AddInputControl(_userCardSetpointControl, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl _userCardDCBiasControl = new UserCardDCBiasInputControl(this);
            _userCardControl.AddInputControl(_userCardDCBiasControl, WidthAdjust.FullWidth);

            // Forward and reflected power DAC outputs are always added; the delivered power DAC is
            // optional and, when present, comes last.
            ForwardPowerDACControl _userCardFPDAC = new ForwardPowerDACControl(this);
            _userCardControl.AddOutputControl(_userCardFPDAC, WidthAdjust.FullWidth);
            ReflectedPowerDACControl _userCardRPDAC = new ReflectedPowerDACControl(this);
            _userCardControl.AddOutputControl(_userCardRPDAC, WidthAdjust.FullWidth);
            // The delivered power DAC control is added only when the PIN character at zero-based
            // index 8 (the ninth character) is '8'.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl _userCardDPDAC = new DeliveredPowerDACControl(this);
                _userCardControl.AddOutputControl(_userCardDPDAC, WidthAdjust.FullWidth);
            }
            return _userCardControl;
        }

        // Stacks the coldplate water, RF control and ambient thermistor readouts top-down in a
        // centred panel, in that order.
        protected override Control GetThermistorTechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            var _thermalColdPlate = new ColdplateWaterThermistorControl(this);
            _controlPanel.AddControl(_thermalColdPlate);

            var _thermalRFC = new RFControlThermistorControl(this);
            _controlPanel.AddControl(_thermalRFC);

            var _thermalAmbient = new AmbientThermistorControl(this);
            _controlPanel.AddControl(_thermalAmbient);

            return _controlPanel;
        }

        // The Performance Monitor tab shows the extended statistics control directly.
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        // Builds the fan page from a top-down centred panel holding the fan operation display and,
        // below it, a single-command fan speed control.
        protected override Control GetFanTechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };

            var _fanOperationControl = new FanOperation4Control(this);
            // Both fan controls use AnchorStyles.None so that they stay centred in the panel
            // instead of stretching to its edges.
            _fanOperationControl.Anchor = AnchorStyles.None;

            // The fan speed command control is wrapped in an auto-refresh group rather than added
            // to the panel directly.
            var _autoRefrestGroup = new AutoRefreshGroupBase();
            _autoRefrestGroup.Anchor = AnchorStyles.None;
            var _fanOperationCommand = new FanSpeed4SingleCommandControl(this);
            _autoRefrestGroup.AddControl(_fanOperationCommand);

            // Both are added with WidthAdjust.None, so each keeps its own width.
            _controlPanel.AddControl(_fanOperationControl, WidthAdjust.None);
            _controlPanel.AddControl(_autoRefrestGroup, WidthAdjust.None);

            return _controlPanel;
        }

        // GetTechnicalForm calls this only when Features.LED is set.
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Both DC offset calibration controls are created first and then added, voltage before
        // current, to a centred panel.
        protected override Control GetDCSectionTechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var _dcVoltageOffsetCalControl = new DCVoltageOffsetCalibrationControl(this);
            var _dcCurrentOffsetCalControl = new DCCurrentOffsetCalibrationControl(this);

            _controlPanel.AddControl(_dcVoltageOffsetCalControl);
            _controlPanel.AddControl(_dcCurrentOffsetCalControl);

            return _controlPanel;
        }

        // Groups the phase offset, output amplitude scale factor and output phase calibration
        // value controls in a centred panel; GetTechnicalForm calls this only when Features.CEX is
        // set.
        protected override Control GetCEXTechnicalControl()
        {
            var _controlPanel = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };

            var _phaseOffsetCalControl = new PhaseOffsetCalibrationControl(this);
            _controlPanel.AddControl(_phaseOffsetCalControl);
            var _amplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            _controlPanel.AddControl(_amplitudeScaleFactorControl);
            var _outputPhaseCalValueControl = new OutputPhaseCalibrationValueControl(this);
            _controlPanel.AddControl(_outputPhaseCalValueControl);

            return _controlPanel;
        }

        // The Pulsing tab holds only the dual-pulsing measurement delay time control, returned
        // without a wrapping panel.
        protected override Control GetPulsingTechnicalControl()
        {
            var _measurementDelayTimeDualPulsing = new MeasurementDelayTimeDualPulsingControl(this);
            return _measurementDelayTimeDualPulsing;
        }
        #endregion

        #region EEPROM Form

        // The EEPROM form is created with big-endian byte order for this device.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }
        #endregion
        #region Config File Editor Form
        // The config file editor gets two fixed hexadecimal values from this device, passed in the
        // order 0x90000000 then 0x20000.
        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditorForm(this, 0x90000000, 0x20000);
        }
        #endregion
        #region Sweep Log Form

        // The sweep log has a single form type with no feature check.
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }
        #endregion
        #region Tuning Log Form

        // Returns the dual-pulsing tuning log when Features.DualPulsing is set, and the standard
        // tuning log in all other cases.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            return new TuningLogForm(this);
        }
        #endregion
        #region Reset Statistics Form

        // The reset statistics form is constructed with the device and returned unchanged.
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }
        #endregion
        #region Data Logging Form

        // Creates the data logging form, then gives it an internal logging control that has status
        // display and a communication logging control. Both controls are built for this device and
        // attached through the form's setters before the form is returned.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm _form = new DataLoggingForm(this);
            InternalDataLoggingWithStatusControl _internalControl = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl _communicationCotrol = new CommunicationDataLoggingControl(this);
            _form.SetInternalLogControl(_internalControl);
            _form.SetCommunicationLogControl(_communicationCotrol);
            return _form;
        }
        #endregion
        #region AutoRun Form

        // The AutoRun form is always the dual-pulsing variant; unlike GetTuningLogForm it does not
        // check Features.DualPulsing.
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunDualPulsingForm(this);
        }
        #endregion
        #region EasyButton Form

        // EasyButton uses the config-file variant of its form for this device.
        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }
        #endregion
        #region Device Configuration

        // Runs the four configuration setup routines in a fixed sequence: control modes, ignition
        // modes, logic registers, then latch entries.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            SetupLatchEntries();
        }
        #endregion
    }
}
