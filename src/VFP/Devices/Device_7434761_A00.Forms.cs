/*
 * Builds the Windows Forms pages and tool windows that the program shows for this device model, as
 * one partial piece of the device class. Each factory method creates new controls on every call
 * and passes this device instance into them, so every returned page is bound to this device. The
 * layout chosen depends on the Features flags (Pulsing, DualPulsing, LED, CEX) and on the
 * application mode, read when the page is built. The virtual and override methods let a derived
 * device model swap out single pages. Other methods can feed into a page, as GetEditRecipeForm
 * does for the recipe tab.
 */
using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main;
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
using VFP.Forms.AutoRun;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.Technical;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.DMA;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;

namespace VFP.Devices
{
    /// <summary>
    /// This class represents a model specific implementation of the generic AE device (VFP) model
    /// </summary>
    internal partial class Device_7434761_A00 : AEDevice,
        IPowerOnOff,
        IPhaseAngleMode,
        IFrequencyReadoutSingleDualPulsing,
        IPhaseReadoutSingleDualPulsingTuningPlane,
        IPowerReadoutDualPulsingDeliveredOnlyCurrentRegulation164,
        IPowerReadoutDualPulsingDeliveredOnly,
        IOutputVoltageCurrentDualPulsingTuningPlaneControl,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IControlMode,
        ISetpoint,
        ISetpointPowerAndCurrentDualLevelPulsingCurrentRegulation,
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
        ISetpointRampingDLPCurrentRegModeControl,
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
        ICurrentRegModeIgnition,
        ILowRealImpedance,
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
        ITemporaryPINEdit,
        IPINEdit,
        ILoopOperation,
        IDACSlider,
        IMotherboardOnboardADC,
        IMainBoostADC,
        IBuckADC,
        IRFControlADC,
        IMeasurementData,
        IMeasurementCorrectionFactorsDynamic,
        IPhaseAngleFET,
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
        /// <summary>
        /// Richtiges device freqnecy config control selectig je nachdem ob pulsing enabled ist und ob ein dual pulsing device verfügbar ist
        /// </summary>
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Pulsing decides only the container type; both branches add the same eight controls
            // in the same order with half width. A change to one list has to be repeated in the
            // other, or pulsing and non-pulsing devices will show different frequency pages.
            if (Features.Pulsing)
            {
                //--- Composite Control -----------------
                ConfigurationDualPulseStateDependentFlowLayoutBase stateDependentControl = new ConfigurationDualPulseStateDependentFlowLayoutBase(!Features.DualPulsing)
                {
                    Flow = FlowDirection.TopDown
                };

                // Every control gets this device as its data source, so it reads and writes
                // through this device's interface implementations.
                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                stateDependentControl.AddControl(ignitionModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepControl = new FrequencyStepMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(frequencyStepControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                stateDependentControl.AddControl(frequencyStepGainControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                stateDependentControl.AddControl(frequencyTuningModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(frequencyTuningMaskTimeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // The flow break ends the first column after five controls, so the remaining three
                // start a new column in the top-down flow. Moving a control across this line moves
                // it to the other column.
                stateDependentControl.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParametersFreqStepDirectionControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(sweepParametersFreqStepDirectionControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencyHoppingControl = new FrequencySkipControl(this);
                stateDependentControl.AddControl(frequencyHoppingControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // This is the last control on the page in both branches, after the ignition, step,
                // gain, tuning mode, mask time, sweep direction and skip controls.
                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(configurableIgnitionControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                //--- Parent Control --------------------
                return stateDependentControl;
            }
            else
            {
                //--- Composite Control -----------------
                ConfigurationPageFlowLayout stateDependentControl = new ConfigurationPageFlowLayout()
                {
                    FlowDirection = FlowDirection.TopDown
                };

                // In this branch the plain flow layout is used because pulsing is off, so the page
                // does not depend on a pulse state. The eight controls and the break after the
                // fifth match the pulsing branch.
                IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
                stateDependentControl.AddControl(ignitionModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl frequencyStepControl = new FrequencyStepMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(frequencyStepControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
                stateDependentControl.AddControl(frequencyStepGainControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningModeControl frequencyTuningModeControl = new FrequencyTuningModeControl(this);
                stateDependentControl.AddControl(frequencyTuningModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencyTuningMaskTimeMultiLevelPulsingControl frequencyTuningMaskTimeControl = new FrequencyTuningMaskTimeMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(frequencyTuningMaskTimeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                // Same column split as the pulsing branch: five controls before the break, three
                // after.
                stateDependentControl.AddFlowBreakDummy();

                SweepParametersFreqStepDirectionMultiLevelPulsingControl sweepParametersFreqStepDirectionControl = new SweepParametersFreqStepDirectionMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(sweepParametersFreqStepDirectionControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                FrequencySkipControl frequencyHoppingControl = new FrequencySkipControl(this);
                stateDependentControl.AddControl(frequencyHoppingControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl configurableIgnitionControl = new ConfigurableIgnitionTuneDelayModeMultiLevelPulsingControl(this);
                stateDependentControl.AddControl(configurableIgnitionControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                //--- Parent Control --------------------
                return stateDependentControl;
            }
        }

        /// <summary>
        /// Richtiges device freqnecy config control selectig je nachdem ob DUAL pulsing enabled ist
        /// </summary>
        protected virtual Control GetFrequencyModelBasedSubTabControl()
        {
            // Unlike the advanced frequency page, this page tests DualPulsing rather than Pulsing.
            // A device with single pulsing therefore gets the plain layout here but the
            // state-dependent layout on the advanced page.
            if (Features.DualPulsing)
            {
                // The parameterless constructor is used here, whereas the advanced page passes
                // !Features.DualPulsing. No flow direction is set, so the container keeps its own
                // default layout.
                ConfigurationDualPulseStateDependentFlowLayoutBase stateDependentControl = new ConfigurationDualPulseStateDependentFlowLayoutBase();

                ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
                stateDependentControl.AddControl(modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl);

                ModelBasedPhaseAngleThresholdControl modelBasedPhaseAngleThresholdControl = new ModelBasedPhaseAngleThresholdControl(this);
                stateDependentControl.AddControl(modelBasedPhaseAngleThresholdControl);

                // The ALTEVEL-specific model-based control is added only when the application runs
                // in ALTEVEL mode; in any other mode the page holds just the two controls above.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl aeModelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    stateDependentControl.AddControl(aeModelBasedMultiLevelPulsingControl);
                }

                //--- Parent Control --------------------
                return stateDependentControl;
            }
            else
            {
                // The non-dual layout is undocked and forced to top-down flow, so its size follows
                // its content instead of filling the parent tab.
                ConfigurationPageFlowLayout stateDependentControl = new ConfigurationPageFlowLayout();
                // DockStyle.None stops the flow layout from stretching across the tab page, so the
                // controls keep their own size.
                stateDependentControl.Dock = DockStyle.None;
                stateDependentControl.FlowDirection = FlowDirection.TopDown;

                ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl = new ModelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl(this);
                stateDependentControl.AddControl(modelBasedMultiLevelPulsingDetuneTenthsIgnitionPhaseAngleControl);

                ModelBasedPhaseAngleThresholdControl modelBasedPhaseAngleThresholdControl = new ModelBasedPhaseAngleThresholdControl(this);
                stateDependentControl.AddControl(modelBasedPhaseAngleThresholdControl);

                // Same ALTEVEL mode rule as the dual pulsing branch, so both layouts gain or lack
                // this control together.
                if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
                {
                    ModelBasedMultiLevelPulsingAEControl aeModelBasedMultiLevelPulsingControl = new ModelBasedMultiLevelPulsingAEControl(this);
                    stateDependentControl.AddControl(aeModelBasedMultiLevelPulsingControl);
                }
                
                //--- Parent Control --------------------
                return stateDependentControl;
            }
        }

        /// <summary>
        /// Gibt das device recipe control zurück
        /// </summary>
        protected virtual Control GetRecipeTabControl()
        {
            // The edit form comes from GetEditRecipeForm, which this class overrides to return the
            // dual pulsing editor. A derived model that overrides GetEditRecipeForm therefore
            // changes the recipe tab's editor without touching this method. A new form is built
            // each time the tab control is built.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Gibt das dual pulsing recipe edit form zurück, benötigt von recipe control
        /// </summary>
        protected override ElvoZo GetEditRecipeForm()
        {
            // This override supplies the edit form that GetRecipeTabControl passes into
            // RecipeControl, so the recipe tab always edits with the dual pulsing form on this
            // model.
            return new EditRecipeDualPulsingForm(this);
        }

        /// <summary>
        /// Dual Pulsing config page control
        /// </summary>
        protected virtual Control GetDualPulsingTabControl()
        {
            // The whole dual pulsing tab is a single consolidated control and has no flow layout
            // around it.
            return new DualPulsingParamConsolidatedControl(this);
        }

        /// <summary>
        /// Gibt das pin config control für das jeweilige devices zurück
        /// </summary>
        protected override Control GetPINTabControl()
        {
            // The configuration page shows the PIN read-only, while the technical form's PIN tab
            // (GetPINTechnicalControl) returns the temporary PIN control, so the two pages differ
            // on purpose in what they allow.
            return new PINReadOnlyControl(this);
        }

        /// <summary>
        /// Gibt das userboard config control zurück 
        /// </summary>
        protected override Control GetUserCardTabControl()
        {
            // The three user card controls stack top-down in the order filter config, low scale,
            // then general configuration.
            ConfigurationPageFlowLayout userCardTabControl = new ConfigurationPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown
            };
            // WidthAdjust.None is passed for all three controls, so each keeps its own width
            // instead of the half-width sizing used on the frequency page.
            UserReadbackFilterConfigControl userReadbackFilterConfigControl = new UserReadbackFilterConfigControl(this);
            userCardTabControl.AddControl(userReadbackFilterConfigControl, VFP.Forms.Common.WidthAdjust.None);

            UserCardLowScaleControl userCardLowScaleControl = new UserCardLowScaleControl(this);
            userCardTabControl.AddControl(userCardLowScaleControl, VFP.Forms.Common.WidthAdjust.None);

            UserCardConfigurationControl userCardConfigurationControl = new UserCardConfigurationControl(this);
            userCardTabControl.AddControl(userCardConfigurationControl, VFP.Forms.Common.WidthAdjust.None);

            return userCardTabControl;
        }

        /// <summary>
        /// Gibt das general config tab control zurück
        /// </summary>
        protected override Control GetGeneralTabControl()
        {
            // The general tab of this model holds only the setpoint change mask time control.
            return new SetpointChangeMaskTimeControl(this);
        }

        /// <summary>
        /// Gibt das config file tab control zurück
        /// </summary>
        protected override Control GetConfigFileTabControl()
        {
            // The config file tab is a single device config control bound to this device.
            return new DeviceConfigControl(this);
        }

        /// <summary>
        /// Gibt das Sync Tech tab control zurück
        /// </summary>
        protected override Control GetSyncTechTabControl()
        {
            // The sync tech tab is a single control bound to this device.
            return new SyncTechControl(this);
        }

        /// <summary>
        /// Gibt das Gibt das configuration tab control für den current regulation mode zurück
        /// </summary>
        protected virtual Control GetCurrentRegModeTabControl()
        {
            // The single ignition control is wrapped in the state-dependent container built with
            // the parameterless constructor, so it is laid out the same way as the other dual
            // pulse pages.
            var result = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
            result.AddControl(new VFP.Forms.Configuration.CurrentRegulationMode.CurrentRegModeIgnitionControl(this),
                VFP.Forms.Common.WidthAdjust.None);
            return result;
        }

        /// <summary>
        /// Gibt das Low Real Impedance tab control für die Config Page 
        /// </summary>
        protected virtual Control GetLowRealImpedanceTabControl()
        {
            // Same wrapping pattern as the current regulation tab: one control in a
            // state-dependent container, sized by the control itself.
            var result = new VFP.Forms.Configuration.ConfigurationDualPulseStateDependentFlowLayoutBase();
            result.AddControl(new VFP.Forms.Configuration.SpecialAlgorithms.LowRealImpedanceControl(this),
                VFP.Forms.Common.WidthAdjust.None);
            return result;
        }

        /// <summary>
        /// Gibt das IMD tab control für die Config Page 
        /// </summary>
        protected override Control GetIMDTabControl()
        {
            // The IMD tab is returned bare, without a layout container.
            return new VFP.Forms.Configuration.IMD.IMDControl(this);
        }

        /// <summary>
        /// SmithChart windows form
        /// </summary>
        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form receives this device plus the fixed values 1.0 and 0.0 as its
            // last two constructor arguments.
            return new VFP.Forms.SmithChart.SmithChartForm(this, 1.0, 0.0);
        }

        /// <summary>
        /// Logging windows form
        /// </summary>
        protected override ElvoZo GetLoggingForm()
        {
            // A new logging form bound to this device is returned on every call.
            return new VFP.Forms.Logging.LoggingForm(this);
        }

        /// <summary>
        /// Monitor windows form
        /// </summary>
        protected override ElvoZo GetMonitorForm()
        {
            // A new monitor form bound to this device is returned on every call.
            return new MonitorForm(this);
        }

        /// <summary>
        /// Statistics windows form
        /// </summary>
        protected override ElvoZo GetStatisticsForm()
        {
            // The statistics form is built from two new controls, a display control and the dual
            // pulsing acquisition parameter control, and both are bound to this device.
            return new StatisticsForm(new StatisticsDisplayProjectXControl(this), new VFP.Forms.Statistics.StatisticsParametersDualPulsingAcquisitionPercentModeTimeWindowControl(this));
        }

        /// <summary>
        /// Fast DAQ Form 
        /// </summary>
        protected override ElvoZo GetFastDAQForm()
        {
            // A new Fast DAQ form bound to this device is returned on every call.
            return new VFP.Forms.FastDAQ.FastDAQForm(this);
        }

        /// <summary>
        /// Gibt das technische Devices Form mit der richtigen Version zurück
        /// </summary>
        protected override ElvoZo GetTechnicalForm()
        {
            // --- Tabs ------------------------------------------------------------
            TechnicalForm technicalForm = new TechnicalForm();

            // Tabs appear in the order they are added. Twelve tabs are added unconditionally, and
            // the LED Panel and CEX tabs are added only when their features are present, giving 12
            // to 14 tabs.
            technicalForm.AddTab("PIN", this.GetPINTechnicalControl());
            // Control Loop is one of the tabs added with true as the third argument; Masked
            // Faults, Performance Monitor, LED Panel and DC Fault Log are the others.
            technicalForm.AddTab("Control Loop", this.GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab("SPI Bus ADC Data", this.GetSPIBusDataTechnicalControl());
            technicalForm.AddTab("Measurement",
                this.GetMeasurementTechnicalControl());
            technicalForm.AddTab("User Card", this.GetUserCardTechnicalControl());
            technicalForm.AddTab("Thermistor", this.GetThermistorTechnicalControl());
            technicalForm.AddTab("DMA", this.GetDMATechnicalControl());
            technicalForm.AddTab("Masked Faults",
                this.GetMaskedFaultsTechnicalControl(), true);
            technicalForm.AddTab("Performance Monitor",
                this.GetPerformanceMonitorTechnicalControl(), true);
            technicalForm.AddTab("Fan", this.GetFanTechnicalControl());
            // The LED Panel tab goes between Fan and DC Section only when Features.LED is set;
            // when it is not set, Fan is followed directly by DC Section.
            if (Features.LED)
            {
                technicalForm.AddTab("LED Panel", this.GetLEDPanelTechnicalControl(), true);
            }

            technicalForm.AddTab("DC Section", this.GetDCSectionTechnicalControl());
            // When Features.CEX is set, the CEX tab follows DC Section; when it is not set, DC
            // Section is followed directly by DC Fault Log.
            if (Features.CEX)
            {
                technicalForm.AddTab("CEX", this.GetCEXTechnicalControl());
            }

            // DC Fault Log is always added, and always last, whatever the feature flags are.
            technicalForm.AddTab("DC Fault Log", this.GetDCFaultLogTechnicalControl(), true);

            // Each call builds a new technical form, and each of its tab controls is fetched once
            // through the overridable getter methods, so a derived model can replace single tabs.
            return technicalForm;
        }

        /// <summary>
        /// Gibt das PIN technische Form mit der richtigen Version zurück
        /// </summary>
        protected override Control GetPINTechnicalControl()
        {
            // The technical PIN tab uses the temporary PIN control, in contrast to the read-only
            // PIN control on the configuration page.
            return new TemporaryPINControl(this);
        }

        /// <summary>
        /// Gibt das Control Loop technische UI Elemnt zurück
        /// </summary>
        protected override Control GetControlLoopTechnicalControl()
        {
            // The loop operation control holds three DAC sliders, added in order: state 1 power
            // control, state 0 power control, then DC rail.
            LoopOperationControl result = new LoopOperationControl(this);
            // Both power control sliders use DACDevice 1. This one sets Channel to 1, while the
            // state 0 slider below leaves Channel at the control's own default.
            DACSliderBaseControl powerControlDACSlider = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                Channel = 1,
                DACName = "Power Control DAC State 1"
            };
            result.AddControl(powerControlDACSlider);
            // No Channel is assigned here, so this slider uses whatever default
            // DACSliderBaseControl gives Channel.
            DACSliderBaseControl powerControlDACSliderState0 = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                DACName = "Power Control DAC State 0"
            };
            result.AddControl(powerControlDACSliderState0);

            // The DC rail slider addresses DACDevice 4, channel 0, a separate device from the two
            // power control sliders.
            DACSliderBaseControl DCRailDAC = new DACSliderBaseControl(this)
            {
                DACDevice = 4,
                Channel = 0,
                DACName = "DC Rail DAC"
            };
            result.AddControl(DCRailDAC);

            return result;
        }

        /// <summary>
        /// Gibt das SPI Bus Data Form mit der richtigen Version zurück
        /// </summary>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // The four ADC controls are placed in an auto-refresh flow layout, in this order:
            // motherboard onboard, buck, RF control, main boost.
            AutoRefreshFlowLayoutBase spiBusDataForm = new AutoRefreshFlowLayoutBase();

            // Every ADC control is added with WidthAdjust.None, so each keeps its own width within
            // the layout.
            MotherboardOnboardADCControl motherboardOnboardADCControl = new MotherboardOnboardADCControl(this);
            spiBusDataForm.AddControl(motherboardOnboardADCControl, VFP.Forms.Common.WidthAdjust.None);

            BuckADCControl buckADCControl = new BuckADCControl(this);
            spiBusDataForm.AddControl(buckADCControl, VFP.Forms.Common.WidthAdjust.None);

            RFControlADCControl RFControlADCControl = new RFControlADCControl(this);
            spiBusDataForm.AddControl(RFControlADCControl, VFP.Forms.Common.WidthAdjust.None);

            MainBoostADCControl mainBoostADCControl = new MainBoostADCControl(this);
            spiBusDataForm.AddControl(mainBoostADCControl, VFP.Forms.Common.WidthAdjust.None);

            // The caller receives only the container, which already holds all four ADC controls.
            return spiBusDataForm;
        }
    }
}
