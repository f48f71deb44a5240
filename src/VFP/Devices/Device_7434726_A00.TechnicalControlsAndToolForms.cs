/*
 * Builds the pages and forms that this device shows on its technical and tool screens, and fills
 * the lookup tables that those screens read. Each Get…TechnicalControl override creates the child
 * controls and passes this device into each one. It then either returns one control directly, or
 * places the children in a layout container in a set order and returns the container. The Get…Form
 * overrides return forms of type ElvoZo in the same way. SetupConfigurationVariables clears and
 * refills the control-mode, ignition-mode, latch-entry and logic-register collections, choosing
 * entries from characters of PIN and flags on Features.
 */
#region Using Directives

using System.Windows.Forms;
using System.Xml.Schema;
using VFP;
using VFP.Forms;
using VFP.Forms.Main;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;

using VFP.Forms.Configuration;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;

using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.Logging;
using VFP.Forms.Statistics;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SweepLog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Common;
using VFP.Forms.EEPROM;
using VFP.Forms.AutoRun;
using VFP.Forms.Technical.PIN;
using VFP.Properties;

#endregion

namespace VFP.Devices
{
    #region Device_7434726_A00
    /// <summary>
    /// A00
    /// </summary>
    internal partial class Device_7434726_A00 : AEDevice, IPowerOnOff, IFrequencyReadoutSingleDualPulsing, IPowerReadoutSingleDualPulsing, IRegulationModeMultiLevelPulsing,
        IRegulationMode, IControlMode, ISetpoint, ISetpointDualLevelPulsing, IExternalReadbackBias, IUnitInfo, IGeneratorReadings, IFenneRo, IProcessStatus, 
        IFaultsWarnings, IBasicViewDualPulsing, IBasicViewStandard, ISerialPort, INetwork, IWatchdog, IPowerLimitsCorrectionCoeffUserMemoryMode, IPowerLimitsCorrectionCoeff, 
        IPowerLimits, ISetPointRampingMultiLevelPulsing, IRampingMemoryMode, IRealTimeClock, IRecipe, IEditRecipeDualPulsing, IEditRecipe, IPINReadOnly, IExtendedPINReadOnly, 
        IArcConfiguration, IArcStatus, ICexControl, IPulsingMode, IPulsingParametersSimultaneousSend, IPulsingParameters, ISyncDelayDualPulsing, ISlaveDualPulsing, IPulsingOutput,
        IPulsingRamp, IPSyncInMultiplier, IPulseMeasurementDelays, IPulsingCapabilities, IMeasuredPulsingParameters, IPulseWarningErrorThreshold, IPulseWarningFaultStatus, 
        IPowerEdgeRampingDualPulsingOffState, IFrequencyEdgeRampingDualPulsing, IFastIgnitionTuningStepBoundsMultiLevelPulsing, IFastIgnitionTuningStepBounds, IFastIgnitionTuning,
        IFastIgnition, IFrequencyBasicMemoryAndRampingMultiLevelPulsing, IFrequencyBasicAndMemoryModeMultiLevelPulsing, IFrequencyBasicMultiLevelPulsing, IFrequencyBasic, 
        ITuningParametersDualLevelPulsing, IGammaThresholdMultiLevelPulsing, IIgnitionMode, IFrequencyStepMultiLevelPulsing, IFrequencyStep, IFrequencyStepGain, 
        IFrequencyTuningModeVarToFixedSolo, IFrequencyTuningMode, IFrequencyTuningMaskTimeMultiLevelPulsing, ISweepParametersGammaAvgMask, IModelBasedMultiLevelPulsing, 
        IModelBasedMultiLevelPulsingAE, IConfigurableIgnitionMultiLevelPulsing, IUserReadbackFilterConfig, IUserCardLowScale, 
        IDualPulsingParamConsolidatedState0MaxOnTime, ISetpointChangeMaskTime, IUnlockedFaultLatchState, ISmithChart, ILogging, IMonitor, IStatisticsDisplay, 
        IStatisticsParametersDualPulsingAcquisitionPercentModeTimeWindow, IStatisticsParametersDualPulsingAcquisitionPercentMode, IFastDAQ, IPINEdit, IExtendedPINEdit, 
        ILoopOperation, IDACSlider, IMotherboardOnboardADC, IMainBoostADC, IMeasurementData, IMeasurementCorrectionFactors, IUserCardBase, IInputLatchData, IOutputLatchData, 
        IUserCardSetpointInput, IUserCardDCBiasInput, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC, IColdplateWaterThermistor, IBoostIPEMThermistor, 
        IHalfBridgeMasterSlave, IAuxControlThermistor, IRegisterEditorDualPulsing, IDCSectionFPGA, IMaskedFaultsNVSetState, IMaskedFaultsNV, IPerformanceMonitorStatistics, 
        IFanOperation4, IFanSpeed4SingleCommand, IFanAirFlow, ILEDPanel, IACLine3Phase, IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        IDCFaultLog, IMeasurementDelayTimeDualPulsing, IEEPROMDigitalSignature, IEEPROM, ISweepLog, IResetStatistics, IDataLogging, IInternalLogging, ILoggingEvent, 
        ICommunicationLogging, IAutoRunDualPulsing, IAutoRun, IEasyButtonConfigFile, IEasyButton, IConfigFile
    #region Code
    {
        #region Technical Controls
        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetControlLoopTechnicalControl()
        {
            // LoopOperationControl is the page container, and the two DAC sliders below are added
            // to it in order. This device is passed to every child, so each child reads and writes
            // through this device's interfaces.
            LoopOperationControl aLoopOperationControl = new LoopOperationControl(this);

            // Power Control DAC
            DACSliderBaseControl aDACSliderBaseControl1 = new DACSliderBaseControl(this);
            // Both sliders set DACDevice to 1, and only their names and channel settings tell them
            // apart. This first slider is explicitly given channel 1 and the "State 1" label.
            aDACSliderBaseControl1.DACDevice = 1;
            aDACSliderBaseControl1.Channel = 1;
            aDACSliderBaseControl1.DACName = "Power Control DAC State 1";
            aLoopOperationControl.AddControl(aDACSliderBaseControl1);

            // Power Control DAC
            DACSliderBaseControl aDACSliderBaseControl2 = new DACSliderBaseControl(this);
            // The "State 0" slider uses the same DACDevice value. It is added after the "State 1"
            // slider, so it appears second in the loop operation page.
            aDACSliderBaseControl2.DACDevice = 1;
            aDACSliderBaseControl2.DACName = "Power Control DAC State 0";
            aLoopOperationControl.AddControl(aDACSliderBaseControl2);
            return aLoopOperationControl;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // This container lays out its children as a flow. With WidthAdjust.None, each ADC
            // control keeps its own width instead of being stretched.
            AutoRefreshFlowLayoutBase aAutoRefreshFlowLayoutBase = new AutoRefreshFlowLayoutBase();
            MotherboardOnboardADCControl aMotherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
            aAutoRefreshFlowLayoutBase.AddControl(aMotherboardOnboardADCControl, WidthAdjust.None);
            MainBoostADCControl aMainBoostADCControl = new MainBoostADCControl(this);
            // The main boost ADC control is added after the motherboard ADC control, so it follows
            // it in the flow order.
            aAutoRefreshFlowLayoutBase.AddControl(aMainBoostADCControl, WidthAdjust.None);

            return aAutoRefreshFlowLayoutBase;

        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetMeasurementTechnicalControl()
        {
            // Center alignment keeps the two measurement controls grouped in the middle of the
            // page rather than against its left edge.
            TechnicalPageFlowLayout aTechnicalPageFlowLayout = new TechnicalPageFlowLayout();
            aTechnicalPageFlowLayout.Alignment = PanelAlignment.Center;            
            MeasurementDataControl aMeasurementDataControl = new MeasurementDataControl(this);
            aTechnicalPageFlowLayout.AddControl(aMeasurementDataControl, WidthAdjust.None);
            MeasurementCorrectionFactorsControl aMeasurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            // The correction factors are added after the measurement data, so they come next in
            // the flow.
            aTechnicalPageFlowLayout.AddControl(aMeasurementCorrectionFactorsControl, WidthAdjust.None);

            return aTechnicalPageFlowLayout;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetUserCardTechnicalControl()
        {
            // The user card page has three separate sections: latched, input and output. Each
            // Add…Control call below chooses a section, and the order of calls within a section
            // sets the display order.
            UserCardBaseControl aUserCardBaseControl = new UserCardBaseControl(this);
            InputLatchDataControl aInputLatchDataControl = new InputLatchDataControl(this);            
            // The input and output latch controls are both HalfWidth, so they can share one row in
            // the latched section.
            aUserCardBaseControl.AddLatchedControl(aInputLatchDataControl, WidthAdjust.HalfWidth);
            OutputLatchDataControl aOutputLatchDataControl = new OutputLatchDataControl(this);
            aUserCardBaseControl.AddLatchedControl(aOutputLatchDataControl, WidthAdjust.HalfWidth);
            UserCardSetpointInputControl aUserCardSetpointInputControl = new UserCardSetpointInputControl(this);
            // Each setpoint and DC bias input control takes the full width of the input section.
            aUserCardBaseControl.AddInputControl(aUserCardSetpointInputControl, WidthAdjust.FullWidth);
            UserCardDCBiasInputControl aUserCardDCBiasInputControl = new UserCardDCBiasInputControl(this);
            aUserCardBaseControl.AddInputControl(aUserCardDCBiasInputControl, WidthAdjust.FullWidth);
            ForwardPowerDACControl aForwardPowerDACControl = new ForwardPowerDACControl(this);
            aUserCardBaseControl.AddOutputControl(aForwardPowerDACControl, WidthAdjust.FullWidth);
            ReflectedPowerDACControl aReflectedPowerDACControl = new ReflectedPowerDACControl(this);
            aUserCardBaseControl.AddOutputControl(aReflectedPowerDACControl, WidthAdjust.FullWidth);
            // The delivered power DAC is shown only when the character at index 8 of PIN is '8'.
            // For example, a PIN with '8' there gets three output controls (forward, reflected and
            // delivered), and any other character gets only the first two.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl aDeliveredPowerDACControl = new DeliveredPowerDACControl(this);
                aUserCardBaseControl.AddOutputControl(aDeliveredPowerDACControl, WidthAdjust.FullWidth);
            }
            return aUserCardBaseControl;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetThermistorTechnicalControl()
        {
            // TopDown direction fills the page in columns rather than rows. The page is centered
            // as a whole.
            TechnicalPageFlowLayout aTechnicalPageFlowLayout = new TechnicalPageFlowLayout();
            aTechnicalPageFlowLayout.Alignment = PanelAlignment.Center;
            aTechnicalPageFlowLayout.FlowDirection = FlowDirection.TopDown;
            //First Column
            ColdplateWaterThermistorControl aColdplateWaterThermistorControl = new ColdplateWaterThermistorControl(this);
            aTechnicalPageFlowLayout.AddControl(aColdplateWaterThermistorControl, WidthAdjust.None);
            HalfBridgeMasterSlaveThermistorControl aHalfBridgeMasterSlaveThermistorControl = new HalfBridgeMasterSlaveThermistorControl(this);
            aTechnicalPageFlowLayout.AddControl(aHalfBridgeMasterSlaveThermistorControl, WidthAdjust.None);
            // The dummy break ends the first column after the two thermistor controls above it.
            // Without it, the boost and aux thermistors could continue in the same column instead
            // of starting the second one.
            aTechnicalPageFlowLayout.AddFlowBreakDummy();

            //Second Column
            BoostIPEM5To10ThermistorControl aBoostIPEMThermistorControl = new BoostIPEM5To10ThermistorControl(this);
            aTechnicalPageFlowLayout.AddControl(aBoostIPEMThermistorControl, WidthAdjust.None);
            AuxThermistorControl aAuxThermistorControl = new AuxThermistorControl(this);
            // The aux thermistor is placed under the boost thermistor in the second column.
            aTechnicalPageFlowLayout.AddControl(aAuxThermistorControl, WidthAdjust.None);
            return aTechnicalPageFlowLayout;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout aTechnicalPageFlowLayout = new TechnicalPageFlowLayout();
            aTechnicalPageFlowLayout.Alignment = PanelAlignment.Center;
            // The register editor comes first and the DC section FPGA control second, both at
            // their natural widths.
            RegisterEditorControlDualPulsing aRegisterEditorControl = new RegisterEditorControlDualPulsing(this);
            aTechnicalPageFlowLayout.AddControl(aRegisterEditorControl, WidthAdjust.None);
            DCSectionFPGAMainOnlyControl aDCSectionFPGAMainOnlyControl = new DCSectionFPGAMainOnlyControl(this);
            aTechnicalPageFlowLayout.AddControl(aDCSectionFPGAMainOnlyControl, WidthAdjust.None);

            return aTechnicalPageFlowLayout;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            // A page that needs only one control returns it directly, with no layout container
            // around it. The performance monitor, LED panel, DC fault log and pulsing pages do the
            // same.
            return new MaskedFaultsNVSetStateControl(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout aTechnicalPageFlowLayout = new TechnicalPageFlowLayout();
            // This page flows top-down and is centered, so the fan operation control sits above
            // the group that holds the speed and air flow controls.
            aTechnicalPageFlowLayout.FlowDirection = FlowDirection.TopDown;
            aTechnicalPageFlowLayout.Alignment = PanelAlignment.Center;
            FanOperation4Control aFanOperation4Control = new FanOperation4Control(this);
            // Anchor None clears the default Top and Left anchoring. The control is then placed by
            // the flow layout instead of being pinned to a corner of its cell.
            aFanOperation4Control.Anchor = AnchorStyles.None;
            // This group collects the fan speed and air flow controls before it is itself added to
            // the page.
            AutoRefreshGroupBase aAutoRefreshGroupBase = new AutoRefreshGroupBase();
            aAutoRefreshGroupBase.Anchor = AnchorStyles.None;
            FanSpeed4SingleCommandControl aFanSpeed4SingleCommandControl = new FanSpeed4SingleCommandControl(this);
            aAutoRefreshGroupBase.AddControl(aFanSpeed4SingleCommandControl);
            FanAirFlowControl aFanAirFlowControl = new FanAirFlowControl(this);
            aAutoRefreshGroupBase.AddControl(aFanAirFlowControl);
            
            // The page's child order comes from these two calls, not from the order in which the
            // controls were created.
            aTechnicalPageFlowLayout.AddControl(aFanOperation4Control, WidthAdjust.None);
            aTechnicalPageFlowLayout.AddControl(aAutoRefreshGroupBase, WidthAdjust.None);

            return aTechnicalPageFlowLayout;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetDCSectionTechnicalControl()
        {
            // The DC section page wraps a single AC line control in an auto-refresh group rather
            // than returning it directly.
            AutoRefreshGroupBase aAutoRefreshGroupBase = new AutoRefreshGroupBase();
            ACLine3PhaseControl aACLine3PhaseControl = new ACLine3PhaseControl(this);
            aAutoRefreshGroupBase.AddControl(aACLine3PhaseControl);

            return aAutoRefreshGroupBase;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout aTechnicalPageFlowLayout = new TechnicalPageFlowLayout();
            aTechnicalPageFlowLayout.Alignment = PanelAlignment.Center;
            // The three CEX calibration controls are added in this order, so phase offset comes
            // first and output phase calibration comes last.
            PhaseOffsetCalibrationControl aPhaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            aTechnicalPageFlowLayout.AddControl(aPhaseOffsetCalibrationControl, WidthAdjust.None);
            OutputAmplitudeScaleFactorControl aOutputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            aTechnicalPageFlowLayout.AddControl(aOutputAmplitudeScaleFactorControl, WidthAdjust.None);
            OutputPhaseCalibrationValueControl aOutputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            aTechnicalPageFlowLayout.AddControl(aOutputPhaseCalibrationValueControl, WidthAdjust.None);

            return aTechnicalPageFlowLayout;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLogControl(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override Control GetPulsingTechnicalControl()
        {
            // The pulsing page consists of just the dual-pulsing measurement delay time control.
            return new MeasurementDelayTimeDualPulsingControl(this);

        }
        #endregion

        #region AEForm Elements
        
        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is told to use big-endian byte order for this device.
            return new EEPROMForm(this, Endian.Big);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetDataLoggingForm()
        {
            // The data logging form gets its internal and communication log controls through two
            // setters after it is built. Both controls are created with this device.
            DataLoggingForm aDataLoggingForm = new DataLoggingForm(this);
            InternalDataLoggingControl aInternalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl aCommunicationDataLoggingControl = new CommunicationDataLoggingControl(this);
            aDataLoggingForm.SetInternalLogControl(aInternalDataLoggingControl);
            aDataLoggingForm.SetCommunicationLogControl(aCommunicationDataLoggingControl);
            return aDataLoggingForm;
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetAutoRunForm()
        {
            // The dual-pulsing auto-run form is returned, which matches this class's
            // IAutoRunDualPulsing interface.
            return new AutoRunDualPulsingForm(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        /// <summary>
        /// A00
        /// </summary>
        /// <returns></returns>
        protected override ElvoZo GetConfigFileEditorForm()
        {
            // The two numeric arguments are passed to the editor as given.
            return new ConfigFileEditorForm(this, 0x90080000, 0x20000);
        }
        #endregion
        #region Configuration Variables
        /// <summary>
        /// A00
        /// </summary>
        protected override void SetupConfigurationVariables()
        {
            // Each of these four calls clears and refills its own collection, and none of them
            // reads another's collection.
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        /// <summary>
        /// A00
        /// </summary>
        protected override void SetupControlModes()
        {
            // Clearing first means that a repeated call rebuilds the control-mode list from empty.
            ControlModes.Clear();
            // The keys used in this method are 2, 4, 16 and 32, each a distinct power of two. For
            // example, with DeviceNet on and EtherCAT off, the list holds Host (2), User (4) and
            // DeviceNet (16).
            ControlModes.Add((byte)2, "Host");
            ControlModes.Add((byte)4, "User");
            if (Features.DeviceNet)
                ControlModes.Add((byte)16, "DeviceNet");
            if (Features.EtherCAT)
                ControlModes.Add((byte)32, "EtherCAT");
        }

        /// <summary>
        /// A00
        /// </summary>
        protected override void SetupIgnitionModes()
        {
            // The ignition mode keys run from 0 to 3. Fast (3) is added only when the FastIgnition
            // feature is set, so without it the list stops at Scan (2).
            IgnitionModes.Clear();
            IgnitionModes.Add(0, "Fixed");
            IgnitionModes.Add(1, "Variable");
            IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
                IgnitionModes.Add(3, "Fast");
        }

        /// <summary>
        /// A00
        /// </summary>
        protected override void SetupLatchEntries()
        {
            // Both latch tables are emptied first. A PIN whose index 8 matches none of the
            // branches below therefore leaves both tables empty.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // The character at index 8 of PIN chooses the set of latch names. The tables are
            // filled by index, so bit positions can be left unset. For example, '2' fills inputs
            // 1, 2 and 6 and outputs 0 through 3.
            if (PIN[8] == '2')
            {
                InputLatchEntries[1] = "BIAS_PWR_REG";
                InputLatchEntries[2] = "FWD_LOAD_REG";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                OutputLatchEntries[1] = "OVERTEMP";
                OutputLatchEntries[2] = "FAULT";
                // For '2', output 3 is CEX_LOCK. The '9' branch is the same as this one except
                // that it uses RF_ON_STATUS at output 3.
                OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '5')
            {
                // The '5' variant names only input 6 and has its own order for outputs 0 to 2,
                // with FAULT first.
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "FAULT";
                OutputLatchEntries[1] = "RF_ON_STATUS";
                OutputLatchEntries[2] = "OVERTEMP";
            }
            else if (PIN[8] == '9')
            {
                // The '9' branch repeats the '2' input names. Its outputs 0 to 2 are the same as
                // in '2', and output 3 is RF_ON_STATUS.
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
                // 'C' and 'D' use the same five output names at indices 0 to 4.
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }   
            else if (PIN[8] == 'D') //7434726 without analog interface
            {
                // 'D' adds input 1 as VAR_FIXED_FREQ, which 'C' does not have. Its other entries
                // match 'C'.
                InputLatchEntries[1] = "VAR_FIXED_FREQ";
                InputLatchEntries[6] = "RF On Status";
                OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        /// <summary>
        /// A00
        /// </summary>
        protected override void SetupLogicRegisters()
        {
            // The logic register table is keyed by address and rebuilt from empty on each call.
            LogicRegisters.Clear();
            // These seven entries are always present. The two com slot entries below depend on
            // PIN.
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000, "User Card PLD");
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");
            // The com slot FPGA and PLD are added when PIN index 5 or index 6 is anything other
            // than '0'. For example, '0' and '0' adds neither, while '1' and '0' adds both.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }
        #endregion
        #region Serial Port
        /// <summary>
        /// A00
        /// </summary>
        public bool UseTimedSnapshotForLogging { get; set; }
        #endregion

    }
    #endregion
    #endregion
}
