/*
 * Builds this device model's technical-page controls and tool forms, and fills the lookup tables
 * its configuration pages read. Each Get...TechnicalControl method creates shared controls, binds
 * each one to the device through one of the interfaces the class implements, and arranges them in
 * a flow layout or an auto-refresh container. Each Get...Form method returns a ready ElvoZo
 * instance. Some choices depend on characters of PIN or on Features flags, so the values those
 * hold at call time decide what is shown. SetupConfigurationVariables runs four table builders,
 * and each one clears its collection before refilling it, so calling it again rebuilds the tables
 * instead of appending to them.
 */
using System.Windows.Forms;

using VFP.Driver;
using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Technical;

using UserCard = VFP.Forms.Technical.UserCard;
using Thermistor = VFP.Forms.Technical.Thermistor;
using DMA = VFP.Forms.Technical.DMA;
using MaskedFaults = VFP.Forms.Technical.MaskedFaults;
using PerformanceMonitor = VFP.Forms.Technical.PerformanceMonitor;
using Fan = VFP.Forms.Technical.Fan;
using LEDPanel = VFP.Forms.Technical.LEDPanel;
using DCSection = VFP.Forms.Technical.DCSection;
using TechnicalCEX = VFP.Forms.Technical.CEX;
using DCFaultLog = VFP.Forms.Technical.DCFaultLog;
using TechnicalPulsing = VFP.Forms.Technical.Pulsing;
using EEPROM = VFP.Forms.EEPROM;
using ConfigFileEditor = VFP.Forms.ConfigFileEditor;
using TuningLog = VFP.Forms.TuningLog;
using SweepLog = VFP.Forms.SweepLog;
using ResetStatistics = VFP.Forms.ResetStatistics;
using DataLogging = VFP.Forms.DataLogging;
using EasyButton = VFP.Forms.EasyButton;
using AutoRun = VFP.Forms.AutoRun;

namespace VFP.Devices
{
    internal partial class Device_7434760_A00 : AEDevice,
        VFP.Forms.Main.Input.IPowerOnOff,
        VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing,
        VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing,
        VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing,
        VFP.Forms.Main.Input.IRegulationMode,
        VFP.Forms.Main.Input.IControlMode,
        VFP.Forms.Main.Input.ISetpoint,
        VFP.Forms.Main.Input.ISetpointDualLevelPulsing,
        VFP.Forms.Main.Readout.IExternalReadbackBias,
        VFP.Forms.Main.Info.IUnitInfo,
        VFP.Forms.Main.Info.IGeneratorReadings,
        VFP.Forms.Main.Info.IFenneRo,
        VFP.Forms.Main.Info.IProcessStatus,
        VFP.Forms.Main.Info.IFaultsWarnings,
        VFP.Forms.Main.IBasicViewDualPulsing,
        VFP.Forms.Main.IBasicViewStandard,
        VFP.Forms.Configuration.SerialPort.ISerialPort,
        VFP.Forms.Configuration.Network.INetwork,
        VFP.Forms.Configuration.Watchdog.IWatchdog,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeffUserMemoryMode,
        VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff,
        VFP.Forms.Configuration.Limits.IPowerLimits,
        VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryConfigurationMode,
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.PIN.IExtendedPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustomExtended,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationCustom,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.ArcManagement.IArcStatusCumulativeOnly,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParametersTenthsSimultaneousSend,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulsingRamp,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay3,
        VFP.Forms.Configuration.Pulsing.IPulseSyncOutputDelay1,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelaysFreqMode,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParametersPsyncBurstOutputDelays,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsingOffState,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        VFP.Forms.Configuration.Frequency.IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyBasic,
        VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing,
        VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IIgnitionMode,
        VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IFrequencyStep,
        VFP.Forms.Configuration.Frequency.IFrequencyStepGain,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningModeVarToFixedSolo,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMode,
        VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.ISweepParametersGammaAvgMask,
        VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IContinuousSweep,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingSteadyStateThreshold,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing,
        VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPSyncInMultiplier,
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated,
        VFP.Forms.Configuration.General.ISetpointChangeMaskTime,
        VFP.Forms.Configuration.General.IUnlockedFaultLatchState,
        VFP.Forms.Configuration.IMD.IIMDControl,
        VFP.Forms.Configuration.ConfigFile.IDeviceConfig,
        VFP.Forms.Configuration.SyncTech.ISyncTech,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionTimeWindow,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingTimeWindow,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggersDebug,
        VFP.Forms.FastDAQ.IFastDAQThresholdTriggers,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
        VFP.Forms.Technical.PIN.IExtendedPINEdit,
        VFP.Forms.Technical.ControlLoop.ILoopOperation,
        VFP.Forms.Technical.ControlLoop.IDACSlider,
        VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC,
        VFP.Forms.Technical.SPIBusADCData.IMainBoostADC,
        VFP.Forms.Technical.SPIBusADCData.IBuckADC,
        VFP.Forms.Technical.SPIBusADCData.IRFControlADC,
        VFP.Forms.Technical.Measurement.IMeasurementData,
        VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors,
        VFP.Forms.Technical.UserCard.IUserCardBase,
        VFP.Forms.Technical.UserCard.IInputLatchData,
        VFP.Forms.Technical.UserCard.IOutputLatchData,
        VFP.Forms.Technical.UserCard.IUserCardSetpointInput,
        VFP.Forms.Technical.UserCard.IUserCardDCBiasInput,
        VFP.Forms.Technical.UserCard.IForwardPowerDAC,
        VFP.Forms.Technical.UserCard.IReflectedPowerDAC,
        VFP.Forms.Technical.UserCard.IDeliveredPowerDAC,
        VFP.Forms.Technical.Thermistor.IColdplateWaterThermistor,
        VFP.Forms.Technical.Thermistor.IBoostThermistor,
        VFP.Forms.Technical.Thermistor.IBuckThermistor,
        VFP.Forms.Technical.Thermistor.IRFControlThermistor,
        VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState,
        VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV,
        VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics,
        VFP.Forms.Technical.Fan.IFanOperation4,
        VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand,
        VFP.Forms.Technical.Fan.IFanAirFlow,
        VFP.Forms.Technical.LEDPanel.ILEDPanel,
        VFP.Forms.Technical.DCSection.IACLine3Phase,
        VFP.Forms.Technical.DCSection.IDCVoltageCurrent,
        VFP.Forms.Technical.DCSection.IBuckLEM,
        VFP.Forms.Technical.CEX.IPhaseOffsetCalibration,
        VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor,
        VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue,
        VFP.Forms.Technical.DCFaultLog.IDCFaultLog,
        VFP.Forms.Technical.Pulsing.IMeasurementDelayTimeDualPulsing,
        VFP.Forms.EEPROM.IEEPROMDigitalSignature,
        VFP.Forms.EEPROM.IEEPROM,
        VFP.Forms.TuningLog.ITuningLogDualPulsing,
        VFP.Forms.TuningLog.ITuningLog,
        VFP.Forms.SweepLog.ISweepLog,
        VFP.Forms.ResetStatistics.IResetStatistics,
        VFP.Forms.DataLogging.IDataLogging,
        VFP.Forms.DataLogging.IInternalLogging,
        VFP.Forms.DataLogging.ILoggingEvent,
        VFP.Forms.DataLogging.ICommunicationLogging,
        VFP.Forms.ConfigFileEditor.IConfigFile,
        VFP.Forms.EasyButton.IEasyButtonConfigFile,
        VFP.Forms.EasyButton.IEasyButton,
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun
    {
        // Returns the user-card base control itself, with its children attached by role. The
        // latched role gets the input and output latch panels at half width. The input role gets
        // the setpoint and DC bias controls at full width. The output role gets the forward and
        // reflected power DAC controls at full width, plus the delivered power DAC control when
        // the ninth PIN character is '8'. Within each role, children are added in the order shown.
        protected override Control GetUserCardTechnicalControl()
        {
            // Each constructor receives this device cast to one interface. The class implements
            // every one of them, so the cast only selects which capability the control sees and
            // cannot fail at run time.
            UserCard.UserCardBaseControl userCardControl = new UserCard.UserCardBaseControl((UserCard.IUserCardBase)this);

            UserCard.InputLatchDataControl inputLatchControl = new UserCard.InputLatchDataControl(this);
            // Both latch panels use HalfWidth, while every other user-card child uses FullWidth.
            userCardControl.AddLatchedControl(inputLatchControl, WidthAdjust.HalfWidth);

            UserCard.OutputLatchDataControl outputLatchControl = new UserCard.OutputLatchDataControl((UserCard.IOutputLatchData)this);
            userCardControl.AddLatchedControl(outputLatchControl, WidthAdjust.HalfWidth);

            UserCard.UserCardSetpointInputControl setpointInputControl = new UserCard.UserCardSetpointInputControl((UserCard.IUserCardSetpointInput)this);
            userCardControl.AddInputControl(setpointInputControl, WidthAdjust.FullWidth);

            UserCard.UserCardDCBiasInputControl dcBiasInputControl = new UserCard.UserCardDCBiasInputControl((UserCard.IUserCardDCBiasInput)this);
            userCardControl.AddInputControl(dcBiasInputControl, WidthAdjust.FullWidth);

            UserCard.ForwardPowerDACControl forwardPowerDACControl = new UserCard.ForwardPowerDACControl((UserCard.IForwardPowerDAC)this);
            userCardControl.AddOutputControl(forwardPowerDACControl, WidthAdjust.FullWidth);

            UserCard.ReflectedPowerDACControl reflectedPowerDACControl = new UserCard.ReflectedPowerDACControl((UserCard.IReflectedPowerDAC)this);
            userCardControl.AddOutputControl(reflectedPowerDACControl, WidthAdjust.FullWidth);

            // PIN[8] is the ninth character of PIN. With '8' there, three output DAC controls
            // appear; with any other character, only forward and reflected power appear.
            // SetupLatchEntries switches on the same character to choose latch labels.
            if (PIN[8] == '8')
            {
                UserCard.DeliveredPowerDACControl deliveredPowerDACControl = new UserCard.DeliveredPowerDACControl((UserCard.IDeliveredPowerDAC)this);
                userCardControl.AddOutputControl(deliveredPowerDACControl, WidthAdjust.FullWidth);
            }

            return userCardControl;
        }

        // Arranges four thermistor panels top-down and centred: coldplate and boost first, then
        // buck and RF control. Together they cover thermistor indices 0 through 8, as set by the
        // panel classes.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout thermistorLayout = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            Thermistor.ColdplateWaterThermistorControl coldplateControl = new Thermistor.ColdplateWaterThermistorControl((Thermistor.IColdplateWaterThermistor)this);
            thermistorLayout.AddControl(coldplateControl, WidthAdjust.None);

            Thermistor.BoostThermistor6HalfBridge3Control boostControl = new Thermistor.BoostThermistor6HalfBridge3Control((Thermistor.IBoostThermistor)this);
            thermistorLayout.AddControl(boostControl, WidthAdjust.None);

            // Separates the coldplate/boost pair from the buck/RF control pair in the flow; moving
            // this call regroups the panels.
            thermistorLayout.AddFlowBreakDummy();

            Thermistor.BuckThermistor6Control buckControl = new Thermistor.BuckThermistor6Control((Thermistor.IBuckThermistor)this);
            thermistorLayout.AddControl(buckControl, WidthAdjust.None);

            Thermistor.RFControlThermistor6Control rfControlThermistorControl = new Thermistor.RFControlThermistor6Control((Thermistor.IRFControlThermistor)this);
            thermistorLayout.AddControl(rfControlThermistorControl, WidthAdjust.None);

            return thermistorLayout;
        }

        // Stacks the dual-pulsing register editor above the DC section FPGA control in one centred
        // top-down column; the order of the AddControl calls decides which one comes first.
        protected override Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout dmaLayout = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            DMA.RegisterEditorControlDualPulsing registerEditorControl = new DMA.RegisterEditorControlDualPulsing((DMA.IRegisterEditorDualPulsing)this);
            dmaLayout.AddControl(registerEditorControl, WidthAdjust.None);

            DMA.DCSectionFPGARFControl dcSectionFPGAControl = new DMA.DCSectionFPGARFControl((DMA.IDCSectionFPGA)this);
            dmaLayout.AddControl(dcSectionFPGAControl, WidthAdjust.None);

            return dmaLayout;
        }

        // A single control needs no layout wrapper, so it is returned directly; the performance
        // monitor, LED panel, DC fault log and pulsing pages below follow the same pattern.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaults.MaskedFaultsNVSetStateControl((MaskedFaults.IMaskedFaultsNVSetState)this);
        }

        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitor.PerformanceMonitorStatisticsControl((PerformanceMonitor.IPerformanceMonitorStatistics)this);
        }

        // Places the fan operation control above an AutoRefreshGroupBase. Only the speed and
        // air-flow read-outs are inside the group; the operation control is added to the layout
        // directly and so stays outside the group.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout fanLayout = new TechnicalPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = PanelAlignment.Center
            };

            Fan.FanOperation4Control fanOperationControl = new Fan.FanOperation4Control((Fan.IFanOperation4)this);
            // AnchorStyles.None attaches the control to no edge of its parent, so resizing the
            // container does not stretch it; the refresh group is set the same way.
            fanOperationControl.Anchor = AnchorStyles.None;

            AutoRefreshGroupBase fanRefreshGroup = new AutoRefreshGroupBase();
            fanRefreshGroup.Anchor = AnchorStyles.None;

            Fan.FanSpeed4SingleCommandControl fanSpeedControl = new Fan.FanSpeed4SingleCommandControl((Fan.IFanSpeed4SingleCommand)this);
            // The group is filled with both read-outs before it is added to the layout at the end
            // of the method.
            fanRefreshGroup.AddControl(fanSpeedControl);

            Fan.FanAirFlowControl fanAirFlowControl = new Fan.FanAirFlowControl((Fan.IFanAirFlow)this);
            fanRefreshGroup.AddControl(fanAirFlowControl);

            // The order of these two calls fixes the top-down order: the operation control first,
            // the refresh group below it.
            fanLayout.AddControl(fanOperationControl, WidthAdjust.None);
            fanLayout.AddControl(fanRefreshGroup, WidthAdjust.None);

            return fanLayout;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanel.LEDPanelControl((LEDPanel.ILEDPanel)this);
        }

        // Uses AutoRefreshFlowLayoutBase rather than TechnicalPageFlowLayout, so the whole page
        // sits in the auto-refresh container, and no alignment or flow direction is set here. The
        // AC line and DC voltage/current controls come first, then the buck LEM control.
        protected override Control GetDCSectionTechnicalControl()
        {
            AutoRefreshFlowLayoutBase dcSectionLayout = new AutoRefreshFlowLayoutBase();

            DCSection.ACLine3PhaseControl acLineControl = new DCSection.ACLine3PhaseControl((DCSection.IACLine3Phase)this);
            dcSectionLayout.AddControl(acLineControl, WidthAdjust.None);

            DCSection.DCVoltageCurrentControl dcVoltageCurrentControl = new DCSection.DCVoltageCurrentControl((DCSection.IDCVoltageCurrent)this);
            dcSectionLayout.AddControl(dcVoltageCurrentControl, WidthAdjust.None);

            // Splits the AC line and DC voltage/current pair from the buck LEM control, in the
            // same way as the break on the thermistor page.
            dcSectionLayout.AddFlowBreakDummy();

            DCSection.BuckLEMControl buckLEMControl = new DCSection.BuckLEMControl((DCSection.IBuckLEM)this);
            dcSectionLayout.AddControl(buckLEMControl, WidthAdjust.None);

            return dcSectionLayout;
        }

        // Only Alignment is set, so FlowDirection keeps the layout's default, unlike the
        // thermistor and DMA pages, which set TopDown. The three calibration controls are added in
        // this order: phase offset, amplitude scale, phase calibration value.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout cexLayout = new TechnicalPageFlowLayout()
            {
                Alignment = PanelAlignment.Center
            };

            TechnicalCEX.PhaseOffsetCalibrationControl phaseOffsetControl = new TechnicalCEX.PhaseOffsetCalibrationControl((TechnicalCEX.IPhaseOffsetCalibration)this);
            cexLayout.AddControl(phaseOffsetControl, WidthAdjust.None);

            TechnicalCEX.OutputAmplitudeScaleFactorControl amplitudeScaleControl = new TechnicalCEX.OutputAmplitudeScaleFactorControl((TechnicalCEX.IOutputAmplitudeScaleFactor)this);
            cexLayout.AddControl(amplitudeScaleControl, WidthAdjust.None);

            TechnicalCEX.OutputPhaseCalibrationValueControl phaseCalibrationControl = new TechnicalCEX.OutputPhaseCalibrationValueControl((TechnicalCEX.IOutputPhaseCalibrationValue)this);
            cexLayout.AddControl(phaseCalibrationControl, WidthAdjust.None);

            return cexLayout;
        }

        protected override Control GetDCFaultLogTechnicalControl()
        {
            return new DCFaultLog.DCFaultLogControl((DCFaultLog.IDCFaultLog)this);
        }

        // The pulsing page shows only the measurement delay read-out, bound through
        // IMeasurementDelayTimeDualPulsing.
        protected override Control GetPulsingTechnicalControl()
        {
            return new TechnicalPulsing.MeasurementDelayTimeDualPulsingControl((TechnicalPulsing.IMeasurementDelayTimeDualPulsing)this);
        }

        // The form receives the whole device and is told to use big-endian byte order.
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROM.EEPROMForm(this, EEPROM.Endian.Big);
        }

        // Both constants are fixed for this device; no PIN character or feature flag changes them.
        protected override ElvoZo GetConfigFileEditorForm()
        {
            return new ConfigFileEditor.ConfigFileEditorForm(this, 0x90080000u, 0x20000u);
        }

        // Chooses the form from Features.DualPulsing at call time. When it is true, this returns
        // the dual-pulsing tuning log bound through ITuningLogDualPulsing; when it is false, it
        // returns the standard form bound through ITuningLog.
        protected override ElvoZo GetTuningLogForm()
        {
            if (Features.DualPulsing)
            {
                return new TuningLog.TuningLogDualPulsingForm((TuningLog.ITuningLogDualPulsing)this);
            }

            return new TuningLog.TuningLogForm((TuningLog.ITuningLog)this);
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLog.SweepLogForm((SweepLog.ISweepLog)this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatistics.ResetStatisticsForm(this);
        }

        // The form is built with the whole device, while each child control receives only its own
        // logging interface. Both children are attached through the setters before the return, so
        // the caller gets a populated form.
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLogging.DataLoggingForm dataLoggingForm = new DataLogging.DataLoggingForm(this);
            DataLogging.InternalDataLoggingControl internalLogControl = new DataLogging.InternalDataLoggingControl((DataLogging.IInternalLogging)this);
            DataLogging.CommunicationDataLoggingControl communicationLogControl = new DataLogging.CommunicationDataLoggingControl((DataLogging.ICommunicationLogging)this);

            dataLoggingForm.SetInternalLogControl(internalLogControl);
            dataLoggingForm.SetCommunicationLogControl(communicationLogControl);

            return dataLoggingForm;
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            return new EasyButton.EasyButtonConfigFileForm(this);
        }

        // Always returns the dual-pulsing auto-run form; unlike GetTuningLogForm, it does not
        // check Features.DualPulsing.
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRun.AutoRunDualPulsingForm(this);
        }

        // Runs the builders in this order: control modes, ignition modes, latch entries, logic
        // registers. Each builder clears its own collection first and reads only PIN and Features,
        // never another builder's table, so their order does not change the result.
        protected override void SetupConfigurationVariables()
        {
            SetupControlModes();
            SetupIgnitionModes();
            SetupLatchEntries();
            SetupLogicRegisters();
        }

        // Host and User are always listed. DeviceNet and EtherCAT are each added only when their
        // own feature flag is set, so two, three or four entries result. Keys are ControlModeByte
        // values cast to byte: HOST 0x02, USER 0x04, DEVICE_NET 0x10, ETHER_CAT 0x20. ANALOG
        // (0x08) is never added here.
        protected virtual void SetupControlModes()
        {
            // Clearing first lets a repeated setup call rebuild the table; without it, the same
            // keys would be added a second time.
            ControlModes.Clear();
            ControlModes.Add((byte)ControlModeByte.HOST, "Host");
            ControlModes.Add((byte)ControlModeByte.USER, "User");

            if (Features.DeviceNet)
            {
                ControlModes.Add((byte)ControlModeByte.DEVICE_NET, "DeviceNet");
            }

            if (Features.EtherCAT)
            {
                ControlModes.Add((byte)ControlModeByte.ETHER_CAT, "EtherCAT");
            }
        }

        // Keys 0 Fixed, 1 Variable and 2 Scan are always present. Key 3 Fast is added only when
        // Features.FastIgnition is set, which gives three or four entries.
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

        // Sets latch labels from the ninth PIN character. Entries are assigned by slot number, so
        // slots not named in a case stay unset; for example, '5' sets only input slot 6 and output
        // slots 0 to 2. A character that matches no case, '8' included, leaves both collections
        // empty after the Clear calls.
        protected virtual void SetupLatchEntries()
        {
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();

            // Every case sets input slot 6 to "RF On Status". '2' and '9' share the same four
            // input labels and differ only at output slot 3 (CEX_LOCK against RF_ON_STATUS). '3'
            // drops input slots 0 and 1 and adds RF_ON_STATUS at output slot 4. 'C' and 'D' share
            // the module and network status outputs; only 'D' also sets input slot 1.
            switch (PIN[8])
            {
                case '2':
                    InputLatchEntries[0] = "RF Power On";
                    InputLatchEntries[1] = "BIAS_PWR_REG";
                    InputLatchEntries[2] = "FWD_LOAD_REG";
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                    OutputLatchEntries[1] = "OVERTEMP";
                    OutputLatchEntries[2] = "FAULT";
                    OutputLatchEntries[3] = "CEX_LOCK";
                    break;

                case '3':
                    InputLatchEntries[2] = "FWD_LOAD_REG";
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                    OutputLatchEntries[1] = "OVERTEMP";
                    OutputLatchEntries[2] = "FAULT";
                    OutputLatchEntries[3] = "CEX_LOCK";
                    OutputLatchEntries[4] = "RF_ON_STATUS";
                    break;

                case '5':
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "FAULT";
                    OutputLatchEntries[1] = "RF_ON_STATUS";
                    OutputLatchEntries[2] = "OVERTEMP";
                    break;

                case '9':
                    InputLatchEntries[0] = "RF Power On";
                    InputLatchEntries[1] = "BIAS_PWR_REG";
                    InputLatchEntries[2] = "FWD_LOAD_REG";
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "OUT_OF_SETPOINT";
                    OutputLatchEntries[1] = "OVERTEMP";
                    OutputLatchEntries[2] = "FAULT";
                    OutputLatchEntries[3] = "RF_ON_STATUS";
                    break;

                case 'C':
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                    OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                    OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                    OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                    OutputLatchEntries[4] = "RF_ON_STATUS";
                    break;

                case 'D':
                    InputLatchEntries[1] = "VAR_FIXED_FREQ";
                    InputLatchEntries[6] = "RF On Status";
                    OutputLatchEntries[0] = "MODULE_STATUS_GREEN";
                    OutputLatchEntries[1] = "NETWORK_STATUS_GREEN";
                    OutputLatchEntries[2] = "MODULE_STATUS_AMBER";
                    OutputLatchEntries[3] = "NETWORK_STATUS_AMBER";
                    OutputLatchEntries[4] = "RF_ON_STATUS";
                    break;
            }
        }

        // Keys are the register addresses and values are their display names. The seven fixed
        // entries are always added, and the Com Slot pair is added conditionally below.
        protected virtual void SetupLogicRegisters()
        {
            LogicRegisters.Clear();
            LogicRegisters.Add(0x60010000u, "Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60030000u, "Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000u, "Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60060000u, "Motherboard FPGA (RFCLK)");
            LogicRegisters.Add(0x60070000u, "Motherboard FPGA (DDS)");
            LogicRegisters.Add(0x60020000u, "User Card PLD");
            LogicRegisters.Add(0xF0000000u, "CPU Module FPGA");

            // Checks the sixth and seventh PIN characters, and one non-'0' character is enough.
            // For example, '0' and '0' keep seven entries, while '0' and '3' add the Com Slot FPGA
            // and PLD entries for nine.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, "Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, "Com Slot PLD");
            }
        }

        // An auto-property with no backing logic: it starts false and changes only when a caller
        // sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
