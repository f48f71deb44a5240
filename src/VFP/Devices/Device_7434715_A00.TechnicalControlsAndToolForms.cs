/*
 * Builds the technical pages, tool forms and per-unit lookup tables for this device. Each
 * Get...TechnicalControl override creates its page controls, passing the device itself as their
 * data source through the interfaces the class implements, and where a page has several parts it
 * stacks them in a flow layout or group box. Each Get...Form override returns a tool form typed as
 * ElvoZo. SetupConfigurationVariables clears and refills four collections: control modes, ignition
 * modes, latch names and logic register labels. Features flags and single characters of the PIN
 * string decide which entries appear, and PIN[8] steers both the user card page and the latch
 * names.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Technical;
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
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434715_A00 : AEDevice
        , VFP.Forms.Main.Input.IPowerOnOff
        , VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing
        , VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing
        , VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing
        , VFP.Forms.Main.Input.IRegulationMode
        , VFP.Forms.Main.Input.IControlMode
        , VFP.Forms.Main.Input.ISetpoint
        , VFP.Forms.Main.Input.ISetpointDualLevelPulsing
        , VFP.Forms.Main.Readout.IExternalReadbackBias
        , VFP.Forms.Main.Info.IUnitInfo
        , VFP.Forms.Main.Info.IGeneratorReadings
        , VFP.Forms.Main.Info.IFenneRo
        , VFP.Forms.Main.Info.IProcessStatus
        , VFP.Forms.Main.Info.IFaultsWarnings
        , VFP.Forms.Main.IBasicViewDualPulsing
        , VFP.Forms.Main.IBasicViewStandard
        , VFP.Forms.Configuration.SerialPort.ISerialPort
        , VFP.Forms.Configuration.Network.INetwork
        , VFP.Forms.Configuration.Watchdog.IWatchdog
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode
        , VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff
        , VFP.Forms.Configuration.Limits.IPowerLimits
        , VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing
        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode
        , VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode
        , VFP.Forms.Configuration.RTC.IRealTimeClock
        , VFP.Forms.Configuration.Recipe.IRecipe
        , VFP.Forms.Configuration.IEditRecipeDualPulsing
        , VFP.Forms.Configuration.IEditRecipe
        , VFP.Forms.Configuration.PIN.IPINReadOnly
        , VFP.Forms.Configuration.PIN.IExtendedPINReadOnly
        , VFP.Forms.Configuration.ArcManagement.IArcConfiguration
        , VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom
        , VFP.Forms.Configuration.ArcManagement.IArcStatus
        , VFP.Forms.Configuration.CEX.ICexControl
        , VFP.Forms.Configuration.Pulsing.IPulsingMode
        , VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend
        , VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing
        , VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing
        , VFP.Forms.Configuration.Pulsing.IPulsingOutput
        , VFP.Forms.Configuration.Pulsing.IPulsingRamp
        , VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3
        , VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1
        , VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays
        , VFP.Forms.Configuration.Pulsing.IPulsingCapabilities
        , VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays
        , VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters
        , VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold
        , VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus
        , VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState
        , VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing
        , VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime
        , VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds
        , VFP.Forms.Configuration.Frequency.IFastIgnitionTuning
        , VFP.Forms.Configuration.Frequency.IFastIgnition
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyBasic
        , VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing
        , VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IIgnitionMode
        , VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IFrequencyStep
        , VFP.Forms.Configuration.Frequency.IFrequencyStepGain
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningMode
        , VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask
        , VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IContinuousSweep
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing
        , VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE
        , VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig
        , VFP.Forms.Configuration.UserCard.IUserCardLowScale
        , VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime
        , VFP.Forms.Configuration.General.ISetpointChangeMaskTime
        , VFP.Forms.Configuration.General.IUnlockedFaultLatchState
        , VFP.Forms.Configuration.IMD.IIMDControl
        , VFP.Forms.Configuration.ConfigFile.IDeviceConfig
        , VFP.Forms.Configuration.SyncTech.ISyncTech
        , VFP.Forms.SmithChart.ISmithChart
        , VFP.Forms.Logging.ILogging
        , VFP.Forms.Monitor.IMonitor
        , VFP.Forms.Statistics.IStatisticsDisplay
        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow
        , VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow
        , VFP.Forms.FastDAQ.IFastDAQ
        , VFP.Forms.Technical.PIN.IPINEdit
        , VFP.Forms.Technical.PIN.IExtendedPINEdit
        , VFP.Forms.Technical.ControlLoop.ILoopOperation
        , VFP.Forms.Technical.ControlLoop.IDACSlider
        , VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC
        , VFP.Forms.Technical.SPIBusADCData.IMainBoostADC
        , VFP.Forms.Technical.SPIBusADCData.IBuckADC
        , VFP.Forms.Technical.SPIBusADCData.IRFControlADC
        , VFP.Forms.Technical.Measurement.IMeasurementData
        , VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors
        , VFP.Forms.Technical.UserCard.IUserCardBase
        , VFP.Forms.Technical.UserCard.IInputLatchData
        , VFP.Forms.Technical.UserCard.IOutputLatchData
        , VFP.Forms.Technical.UserCard.IUserCardSetpointInput
        , VFP.Forms.Technical.UserCard.IUserCardDCBiasInput
        , VFP.Forms.Technical.UserCard.IForwardPowerDAC
        , VFP.Forms.Technical.UserCard.IReflectedPowerDAC
        , VFP.Forms.Technical.UserCard.IDeliveredPowerDAC
        , VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor
        , VFP.Forms.Technical.Thermistor.IBoostThermistor
        , VFP.Forms.Technical.Thermistor.IBuckThermistor
        , VFP.Forms.Technical.Thermistor.IRFControlThermistor
        , VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing
        , VFP.Forms.Technical.DMA.IDCSectionFPGA
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState
        , VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV
        , VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics
        , VFP.Forms.Technical.Fan.IFanOperation4
        , VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand
        , VFP.Forms.Technical.Fan.IFanAirFlow
        , VFP.Forms.Technical.LEDPanel.ILEDPanel
        , VFP.Forms.Technical.DCSection.IACLine3Phase
        , VFP.Forms.Technical.DCSection.IDCVoltageCurrent
        , VFP.Forms.Technical.DCSection.IBuckLEM
        , VFP.Forms.Technical.CEX.IPhaseOffsetCalibration
        , VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor
        , VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue
        , VFP.Forms.Technical.DCFaultLog.IDCFaultLog
        , VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing
        , VFP.Forms.EEPROM.IEEPROMDigitalSignature
        , VFP.Forms.EEPROM.IEEPROM
        , VFP.Forms.TuningLog.ITuningLogDualPulsing
        , VFP.Forms.TuningLog.ITuningLog
        , VFP.Forms.SweepLog.ISweepLog
        , VFP.Forms.ResetStatistics.IResetStatistics
        , VFP.Forms.DataLogging.IDataLogging
        , VFP.Forms.DataLogging.IInternalLogging
        , VFP.Forms.DataLogging.ILoggingEvent
        , VFP.Forms.DataLogging.ICommunicationLogging
        , VFP.Forms.ConfigFileEditor.IConfigFile
        , VFP.Forms.EasyButton.IEasyButtonConfigFile
        , VFP.Forms.EasyButton.IEasyButton
        , VFP.Forms.AutoRun.IAutoRunDualPulsing
        , VFP.Forms.AutoRun.IAutoRun
    {
        // Assembles the user card page inside a UserCardBaseControl, which sorts its children into
        // latched, input and output sections by the Add method used. Every child takes this device
        // as its source and so relies on the matching IUserCard/DAC interface on the class.
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl uc = new UserCardBaseControl(this);

            // The input and output latch controls are both added at half width so the two can
            // share one row. The setpoint, DC bias and DAC controls that follow take full width.
            InputLatchDataControl ilatch = new InputLatchDataControl(this);
            uc.AddLatchedControl(ilatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

            OutputLatchDataControl olatch = new OutputLatchDataControl(this);
            uc.AddLatchedControl(olatch, VFP.Forms.Common.WidthAdjust.HalfWidth);

            UserCardSetpointInputControl sp = new UserCardSetpointInputControl(this);
            uc.AddInputControl(sp, VFP.Forms.Common.WidthAdjust.FullWidth);

            UserCardDCBiasInputControl bias = new UserCardDCBiasInputControl(this);
            uc.AddInputControl(bias, VFP.Forms.Common.WidthAdjust.FullWidth);

            ForwardPowerDACControl fpower = new ForwardPowerDACControl(this);
            uc.AddOutputControl(fpower, VFP.Forms.Common.WidthAdjust.FullWidth);

            ReflectedPowerDACControl rpower = new ReflectedPowerDACControl(this);
            uc.AddOutputControl(rpower, VFP.Forms.Common.WidthAdjust.FullWidth);

            // The delivered power DAC output is shown only when PIN[8] is '8'. For example, with
            // PIN[8] == '8' the page has three DAC outputs, and with any other character it has
            // two. '8' is not one of the cases in SetupLatchEntries, so such a unit gets this
            // extra control but empty latch name tables.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl dpower = new DeliveredPowerDACControl(this);
                uc.AddOutputControl(dpower, VFP.Forms.Common.WidthAdjust.FullWidth);
            }

            return uc;
        }

        protected override Control GetThermistorTechnicalControl()
        {
            // The four thermistor controls stack top-down at their natural size
            // (WidthAdjust.None), centred in the page.
            VFP.Forms.Technical.TechnicalPageFlowLayout tl = new VFP.Forms.Technical.TechnicalPageFlowLayout() { Alignment = VFP.Forms.Common.PanelAlignment.Center, FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            ColdplateWaterThermistorControl cwt = new ColdplateWaterThermistorControl(this);
            tl.AddControl(cwt, VFP.Forms.Common.WidthAdjust.None);

            BoostThermistor6HalfBridge3Control bt = new BoostThermistor6HalfBridge3Control(this);
            tl.AddControl(bt, VFP.Forms.Common.WidthAdjust.None);

            // The flow-break helper sits between the coldplate/boost pair and the buck/RF control
            // pair, so the four controls lay out as two groups of two.
            tl.AddFlowBreakDummy();

            BuckThermistor6Control btt = new BuckThermistor6Control(this);
            tl.AddControl(btt, VFP.Forms.Common.WidthAdjust.None);

            RFControlThermistor6Control rft = new RFControlThermistor6Control(this);
            tl.AddControl(rft, VFP.Forms.Common.WidthAdjust.None);

            return tl;
        }

        protected override Control GetDMATechnicalControl()
        {
            // The DMA page holds the dual-pulsing register editor and the DC section FPGA control,
            // stacked top-down and centred.
            VFP.Forms.Technical.TechnicalPageFlowLayout tl = new VFP.Forms.Technical.TechnicalPageFlowLayout() { Alignment = VFP.Forms.Common.PanelAlignment.Center, FlowDirection = System.Windows.Forms.FlowDirection.TopDown };

            RegisterEditorControlDualPulsing dma = new RegisterEditorControlDualPulsing(this);
            tl.AddControl(dma, VFP.Forms.Common.WidthAdjust.None);

            DCSectionFPGARFControl dcFpga = new DCSectionFPGARFControl(this);
            tl.AddControl(dcFpga, VFP.Forms.Common.WidthAdjust.None);

            return tl;
        }

        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl maskedFaultsControl = new MaskedFaultsNVSetStateControl(this);
            return maskedFaultsControl;
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            PerformanceMonitorStatisticsControl perfCtrl = new PerformanceMonitorStatisticsControl(this);
            return perfCtrl;
        }

        protected override Control GetFanTechnicalControl()
        {
            // The fan page puts the operation control on its own and groups speed and air flow in
            // one AutoRefreshGroupBase. The page then holds two items, the operation control and
            // the group.
            VFP.Forms.Technical.TechnicalPageFlowLayout tl = new VFP.Forms.Technical.TechnicalPageFlowLayout() { FlowDirection = System.Windows.Forms.FlowDirection.TopDown, Alignment = VFP.Forms.Common.PanelAlignment.Center };

            FanOperation4Control foc = new FanOperation4Control(this);
            // Anchor None on both the operation control and the group, so neither is stretched to
            // the layout's edges and both keep their own size inside the centred flow.
            foc.Anchor = System.Windows.Forms.AnchorStyles.None;
            tl.AddControl(foc, VFP.Forms.Common.WidthAdjust.None);

            VFP.Forms.Technical.AutoRefreshGroupBase gb = new VFP.Forms.Technical.AutoRefreshGroupBase();
            gb.Anchor = System.Windows.Forms.AnchorStyles.None;

            FanSpeed4SingleCommandControl fsc = new FanSpeed4SingleCommandControl(this);
            // Speed and air flow are added to the group in that order before the group itself is
            // added to the page.
            gb.AddControl(fsc);

            FanAirFlowControl fac = new FanAirFlowControl(this);
            gb.AddControl(fac);

            tl.AddControl(gb, VFP.Forms.Common.WidthAdjust.None);

            return tl;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControl ctrl = new LEDPanelControl(this);
            return ctrl;
        }

        protected override Control GetDCSectionTechnicalControl()
        {
            // Unlike most pages here, the DC section uses AutoRefreshFlowLayoutBase with no
            // Alignment or FlowDirection set, so it uses that class's defaults.
            VFP.Forms.Technical.AutoRefreshFlowLayoutBase fl = new VFP.Forms.Technical.AutoRefreshFlowLayoutBase();

            ACLine3PhaseControl ctrl = new ACLine3PhaseControl(this);
            fl.AddControl(ctrl, VFP.Forms.Common.WidthAdjust.None);

            DCVoltageCurrentControl ctrl2 = new DCVoltageCurrentControl(this);
            fl.AddControl(ctrl2, VFP.Forms.Common.WidthAdjust.None);

            // The flow-break helper separates the AC line and DC voltage/current pair from the
            // buck LEM control.
            fl.AddFlowBreakDummy();

            BuckLEMControl ctrl3 = new BuckLEMControl(this);
            fl.AddControl(ctrl3, VFP.Forms.Common.WidthAdjust.None);

            return fl;
        }

        protected override Control GetCEXTechnicalControl()
        {
            // Only Alignment is set here, so the three CEX calibration controls follow the
            // layout's default flow direction rather than the top-down stacking used on the
            // thermistor, DMA and fan pages.
            VFP.Forms.Technical.TechnicalPageFlowLayout tl = new VFP.Forms.Technical.TechnicalPageFlowLayout() { Alignment = VFP.Forms.Common.PanelAlignment.Center };

            PhaseOffsetCalibrationControl phase = new PhaseOffsetCalibrationControl(this);
            tl.AddControl(phase, VFP.Forms.Common.WidthAdjust.None);

            OutputAmplitudeScaleFactorControl amp = new OutputAmplitudeScaleFactorControl(this);
            tl.AddControl(amp, VFP.Forms.Common.WidthAdjust.None);

            OutputPhaseCalibrationValueControl dac = new OutputPhaseCalibrationValueControl(this);
            tl.AddControl(dac, VFP.Forms.Common.WidthAdjust.None);

            return tl;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            DCFaultLogControl ctrl = new DCFaultLogControl(this);
            return ctrl;
        }

        protected override Control GetPulsingTechnicalControl()
        {
            MeasurementDelayTimeDualPulsingControl ctrl = new MeasurementDelayTimeDualPulsingControl(this);
            return ctrl;
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is given Endian.Big, the byte order it uses for this device's data.
            return new VFP.Forms.EEPROM.EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetConfigFileEditorForm()
        {
            // The two uint constants are passed straight to the config file editor's constructor
            // and are not used anywhere else in this class.
            return new VFP.Forms.ConfigFileEditor.ConfigFileEditorForm(this, (uint)0x90080000, (uint)0x00020000);
        }

        protected override ElvoZo GetTuningLogForm()
        {
            // The tuning log form depends on Features.DualPulsing. Each branch casts this to the
            // interface its form takes, ITuningLogDualPulsing or ITuningLog, both of which the
            // class implements.
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm((ITuningLogDualPulsing)this);
            }
            return new TuningLogForm((ITuningLog)this);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm((ISweepLog)this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetDataLoggingForm()
        {
            // The data logging form is created empty, and then its internal and communication log
            // controls are built on this device and attached through the two setters before it is
            // returned.
            DataLoggingForm form = new DataLoggingForm(this);

            InternalDataLoggingControl used = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl comm = new CommunicationDataLoggingControl(this);

            form.SetInternalLogControl(used);
            form.SetCommunicationLogControl(comm);

            return form;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            // Returns the dual-pulsing AutoRun form without checking Features.DualPulsing, unlike
            // GetTuningLogForm.
            return new AutoRunDualPulsingForm(this);
        }

        protected override void SetupConfigurationVariables()
        {
            // Runs the four table builders. Each clears only its own collection before refilling
            // it, so the tables are independent of one another and a repeated call rebuilds each
            // from scratch instead of adding to it.
            this.SetupControlModes();
            this.SetupIgnitionModes();
            this.SetupLatchEntries();
            this.SetupLogicRegisters();
        }

        // Maps ControlMode values, cast to byte, to display names. Host and User are always
        // present, and DeviceNet and EtherCAT are added only when their Features flags are set.
        // For example, with only EtherCAT enabled the table holds three entries: Host, User and
        // EtherCAT.
        protected virtual void SetupControlModes()
        {
            this.ControlModes.Clear();
            this.ControlModes.Add((byte)ControlMode.Host, "Host");
            this.ControlModes.Add((byte)ControlMode.User, "User");
            if (Features.DeviceNet)
            {
                this.ControlModes.Add((byte)ControlMode.DeviceNet, "DeviceNet");
            }
            if (Features.EtherCAT)
            {
                this.ControlModes.Add((byte)ControlMode.EtherCAT, "EtherCAT");
            }
        }

        // Ignition mode keys 0 to 2 (Fixed, Variable, Scan) are always added. Key 3 (Fast) is
        // added only when Features.FastIgnition is set, so the table holds three or four entries.
        protected virtual void SetupIgnitionModes()
        {
            this.IgnitionModes.Clear();
            this.IgnitionModes.Add(0, "Fixed");
            this.IgnitionModes.Add(1, "Variable");
            this.IgnitionModes.Add(2, "Scan");
            if (Features.FastIgnition)
            {
                this.IgnitionModes.Add(3, "Fast");
            }
        }

        // Fills the input and output latch name tables by bit index, with PIN[8] choosing the set.
        // Indexes that are not assigned are left without a name, and a PIN[8] character outside
        // '2', '3', '5', '9', 'C' and 'D' leaves both tables empty after the Clear calls. Input
        // index 6 is named "RF On Status" in every listed case.
        protected virtual void SetupLatchEntries()
        {
            this.InputLatchEntries.Clear();
            this.OutputLatchEntries.Clear();

            if (PIN[8] == '2')
            {
                this.InputLatchEntries[0] = "RF Power On";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "FAULT";
                this.OutputLatchEntries[3] = "CEX_LOCK";
            }
            else if (PIN[8] == '3')
            {
                this.InputLatchEntries[2] = "FWD_LOAD_REG";
                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "FAULT";
                this.OutputLatchEntries[3] = "CEX_LOCK";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == '5')
            {
                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "FAULT";
                this.OutputLatchEntries[1] = "RF_ON_STATUS";
                this.OutputLatchEntries[2] = "OVERTEMP";

            }
            else if (PIN[8] == '9')
            {
                this.InputLatchEntries[0] = "RF Power On";
                this.InputLatchEntries[1] = "BIAS_PWR_REG";
                this.InputLatchEntries[2] = "FWD_LOAD_REG";

                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                this.OutputLatchEntries[1] = "OVERTEMP";
                this.OutputLatchEntries[2] = "FAULT";

                this.OutputLatchEntries[3] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'C')
            {
                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                this.OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                this.OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                this.OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            }
            else if (PIN[8] == 'D')
            {
                this.InputLatchEntries[1] = "VAR_FIXED_FREQ";
                this.InputLatchEntries[6] = "RF On Status";

                this.OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                this.OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                this.OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                this.OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                this.OutputLatchEntries[4] = "RF_ON_STATUS";
            }
        }

        // Maps address keys to the labels shown for logic register access. The seven motherboard,
        // user card and CPU module entries are always present.
        protected virtual void SetupLogicRegisters()
        {
            this.LogicRegisters.Clear();
            this.LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");
            this.LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");
            this.LogicRegisters.Add(0x60040000, "Motherboard FPGA (DAC)");
            this.LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");
            this.LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");
            this.LogicRegisters.Add(0x60020000, "User Card PLD");
            this.LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

            // The two Com Slot entries are added when PIN[5] or PIN[6] is anything other than '0'.
            // For example, a PIN with '0' at both positions gives 7 entries, while a '1' at either
            // position gives 9.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                this.LogicRegisters.Add(0x60050000, "Com Slot FPGA");
                this.LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        // An auto-property with no backing logic in this class. It is false until something sets
        // it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
