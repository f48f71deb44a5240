/*
 * Builds the Windows Forms pieces that make up this device's configuration tabs and its technical
 * form. Each method creates fresh controls and hands each one `this`, so every control reaches the
 * device through the interfaces the class declares. Plain getters return a single control, while
 * composite getters fill a layout container by calls to AddControl, and GetTechnicalForm and
 * GetPulsingTabControl assemble tabs by calling the other getters. The flags in Features (Tuning,
 * LED, CEX, TwoInverters) decide which controls or variants get built. Nothing is cached in these
 * methods: each call yields a new tree of controls.
 */
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Main;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.EEPROM;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.SweepLog;
using VFP.Forms.TuningLog;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.ResetStatistics;
using VFP.Forms.EasyButton;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Input;

namespace VFP.Devices
{
    public partial class Device_7434660_A00 : AEDevice,
        IResetStatistics, IPowerOnOff, IControlMode, IRegulationMode, ISetpoint, IPowerReadoutSingleDualPulsing, IFrequencyReadoutSingleDualPulsing, IExternalReadbackBias, 
        IUnitInfo, IFenneRo, IProcessStatus, IGeneratorReadings, IFaultsWarnings,
        IBasicViewStandard, 
        IFrequencyBasic, ITuningParameters, IGammaThreshold, IIgnitionMode, IFrequencyStep, IFrequencyStepGain,
        IPulsingMode, IPulsingParameters, ISyncDelaySinglePulsing, ISlaveSinglePulsing, IPulsingOutput, IPulsingCapabilities,
        IPowerLimitsCorrectionCoeff, IPowerLimits,
        ISetPointRamping,
        IArcConfigurationReflectedPowerThreshold, IArcConfiguration, IArcStatus,
        INetwork,
        IWatchdog,
        IPINReadOnly,
        IPINEdit,
        IAutoRun,
        IPerformanceMonitorStatistics,
        IFanOperation4, IFanSpeed, IFanSmokeDetector2,
        ILEDPanel,
        IDCVoltageOffsetCalibration, IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration, IOutputAmplitudeScaleFactor, IOutputPhaseCalibrationValue,
        ILoopOperationRFBiasSecondary, ILoopOperationRFBiasDrive, IDACSlider,
        IMotherboardOnboardADC, IUserCardADC, IDCSectionADC2, IDCSectionADC1, IRFCBoardADCControl,
        IMeasurementData, IMeasurementCorrectionFactors,
        IMaskedFaultsNV,
        IRegisterEditor, IDCSectionFPGA,
        IThermistorDCRFColdplateHeatedAmbientDualInverter, IThermistorDCRFColdplateHeatedAmbient, IAirFlowCFM, IThermistorDeltaTemperature, IThermistorResistanceCorrection,
        IUserCardBase, IOutputLatchData, IInputLatchData, IUserCardSetpointInputUnsignedGain, IUserCardDCBiasInputUnsignedGain, IForwardPowerDAC, IReflectedPowerDAC, IDeliveredPowerDAC,
        IIMDControl,
        IRampingMemoryMode,
        ISerialPort,
        IRecipe, IEditRecipeFinalOutput, IEditRecipe,
        ICexControl,
        IUserReadbackFilterConfig,
        IRealTimeClock,
        IAutoStability, 
        IEEPROMDigitalSignature, IEEPROM,
        ILogging,
        ISmithChart,
        IMonitor,
        IDataLogging, IInternalLogging, ILoggingEvent, ICommunicationLogging,
        ISweepLog,
        ITuningLog,
        IEasyButton
    {
        // Builds the basic frequency page as a left-to-right flow. The flow-break placeholder
        // comes right after the basic frequency control, so that control stays apart from the
        // tuning controls that may follow. When Features.Tuning is false, the returned page holds
        // only the basic control and the placeholder.
        protected override Control GetBasicFrequencySubTab()
        {
            ConfigurationPageFlowLayout mFrequencyTabLayoutPanel = new ConfigurationPageFlowLayout();
            mFrequencyTabLayoutPanel.FlowDirection = FlowDirection.LeftToRight;

            FrequencyBasicControl basicFrequencyControl = new FrequencyBasicControl(this);
            mFrequencyTabLayoutPanel.AddControl(basicFrequencyControl);
            mFrequencyTabLayoutPanel.AddFlowBreakDummy();

            // The tuning parameters and gamma threshold controls are added only for units with the
            // Tuning feature, and always as a pair.
            if (Features.Tuning)
            {
                TuningParametersControl tuningParametersControl = new TuningParametersControl(this);
                mFrequencyTabLayoutPanel.AddControl(tuningParametersControl);

                GammaThresholdControl gammaThresholdControl = new GammaThresholdControl(this);
                mFrequencyTabLayoutPanel.AddControl(gammaThresholdControl);
            }

            return mFrequencyTabLayoutPanel;
        }

        // The advanced frequency page stacks three controls top-down, with no feature checks:
        // ignition mode, then frequency step, then frequency step gain, in the order they are
        // added.
        protected override Control GetAdvancedFrequencySubTab()
        {
            ConfigurationPageFlowLayout mAdvancedFrequencyTabLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };

            IgnitionModeControl ignitionModeControl = new IgnitionModeControl(this);
            mAdvancedFrequencyTabLayout.AddControl(ignitionModeControl);

            FrequencyStepControl frequencyStepControl = new FrequencyStepControl(this);
            mAdvancedFrequencyTabLayout.AddControl(frequencyStepControl);

            FrequencyStepGainControl frequencyStepGainControl = new FrequencyStepGainControl(this);
            mAdvancedFrequencyTabLayout.AddControl(frequencyStepGainControl);

            return mAdvancedFrequencyTabLayout;
        }


        // Builds the pulsing tab as two sub-tabs. The configuration sub-tab comes from a virtual
        // call, so a subclass that overrides GetPulsingConfigurationSubTabControl changes this
        // tab's content without touching this method. The status sub-tab is a
        // PulsingCapabilitiesControl.
        protected override Control GetPulsingTabControl()
        {
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();
            subTabControl.AddTab("Pulsing Configuration", GetPulsingConfigurationSubTabControl(), false);
            subTabControl.AddTab("Pulsing Status", new PulsingCapabilitiesControl(this), false);

            return subTabControl;
        }

        // Stacks the pulsing configuration controls top-down with no feature checks. The
        // flow-break placeholder sits after the sync delay control, so the slave and output
        // controls come after that break.
        protected override Control GetPulsingConfigurationSubTabControl()
        {
            ConfigurationPageFlowLayout mPulsingTabLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.TopDown };
            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            mPulsingTabLayout.AddControl(pulsingModeControl);

            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            mPulsingTabLayout.AddControl(pulsingParametersControl);

            SyncDelaySinglePulsingControl syncDelaySinglePulsingControl = new SyncDelaySinglePulsingControl(this);
            mPulsingTabLayout.AddControl(syncDelaySinglePulsingControl);
            mPulsingTabLayout.AddFlowBreakDummy();

            SlaveSinglePulsingControl slaveSinglePulsingControl = new SlaveSinglePulsingControl(this);
            mPulsingTabLayout.AddControl(slaveSinglePulsingControl);

            PulsingOutputControl pulsingOutputControl = new PulsingOutputControl(this);
            mPulsingTabLayout.AddControl(pulsingOutputControl);

            return mPulsingTabLayout;
        }

        // The PIN configuration tab is read-only, while editing goes through PINControl on the
        // technical form's PIN tab.
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Declared virtual here rather than as an override, so subclasses of this device can
        // replace the setpoint ramping page.
        protected virtual Control GetSetpointRampingTabControl()
        {
            // The centered layout gets its top-down direction only after the ramping memory mode
            // control is built. Only the order of the AddControl calls below matters for
            // placement: setpoint ramping comes first, then the memory mode control.
            ConfigurationPageFlowLayout mSetpointRampingTabLayout = new ConfigurationPageFlowLayout() { Alignment = PanelAlignment.Center };
            RampingMemoryModeControl rampingMemoryMode = new RampingMemoryModeControl(this);
            mSetpointRampingTabLayout.FlowDirection = FlowDirection.TopDown;

            SetPointRampingControl setPointRampingControl = new SetPointRampingControl(this);
            mSetpointRampingTabLayout.AddControl(setPointRampingControl);
            mSetpointRampingTabLayout.AddControl(rampingMemoryMode);

            return mSetpointRampingTabLayout;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        // The edit-recipe form is fetched by a virtual call, so a subclass overriding
        // GetEditRecipeForm changes which form the recipe control is given. Here that form is the
        // one returned by this class's GetEditRecipeForm.
        protected virtual Control GetRecipeTabControl()
        {
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        // The user card configuration tab consists solely of the readback filter configuration
        // control.
        protected override Control GetUserCardTabControl()
        {
            return new UserReadbackFilterConfigControl(this);
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        // Supplies the EditRecipeFinalOutputForm that GetRecipeTabControl passes into
        // RecipeControl. The return type is ElvoZo, as declared by the base method.
        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeFinalOutputForm(this);
        }

        // The arc management page places two controls side by side in a centered left-to-right
        // flow: the reflected-power threshold configuration first, then the arc status.
        protected override Control GetArcManagementTabControl()
        {
            ConfigurationPageFlowLayout mArcManagementTabLayout = new ConfigurationPageFlowLayout() { FlowDirection = FlowDirection.LeftToRight, Alignment = PanelAlignment.Center };
            ArcConfigurationReflectedPowerThresholdControl arcConfigurationReflectedPowerThresholdControl = new ArcConfigurationReflectedPowerThresholdControl(this);
            mArcManagementTabLayout.AddControl(arcConfigurationReflectedPowerThresholdControl);

            ArcStatusControl arcStatusControl = new ArcStatusControl(this);
            mArcManagementTabLayout.AddControl(arcStatusControl);

            return mArcManagementTabLayout;
        }

        // Assembles the technical form by calling each technical getter in turn, so subclass
        // overrides of those getters show up here. Eleven tabs are added unconditionally. LED
        // Panel is inserted between Fan and DC Section only when Features.LED is set, and CEX is
        // appended last only when Features.CEX is set, giving 11 to 13 tabs. The boolean passed
        // with each tab varies from tab to tab and is forwarded to AddTab as given.
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm form = new TechnicalForm();
            form.AddTab("PIN", GetPINTechnicalControl(), false);
            form.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            form.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            form.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            form.AddTab("User Card", GetUserCardTechnicalControl(), false);
            form.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            // The DMA tab is filled by GetDMATechnicalControl, which in this class returns a
            // register editor.
            form.AddTab("DMA", GetDMATechnicalControl(), true);
            form.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            // Goes through the virtual GetPerformanceMonitorStatisticsTechnicalControl declared
            // below, so subclasses can swap the statistics view shown on this tab.
            form.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            form.AddTab("Fan", GetFanTechnicalControl(), false);
            if (Features.LED)
            {
                form.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }

            form.AddTab("DC Section", GetDCSectionTechnicalControl(), true);

            if (Features.CEX)
            {
                form.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            return form;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        // Declared virtual in this class. It returns the extended statistics control, and the
        // Performance Monitor tab of GetTechnicalForm uses whatever this method returns.
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        // Builds the fan page as a centered top-down stack. The fan operation control sits on top,
        // and below it a group box holds both the fan speed control and the smoke detector
        // control.
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout fanControl = new TechnicalPageFlowLayout() { FlowDirection = FlowDirection.TopDown, Alignment = PanelAlignment.Center };
            FanOperation4Control fanOperationControl = new FanOperation4Control(this);
            // AnchorStyles.None ties the control to no edge of its parent, so resizing does not
            // stretch it or pin it to a side. The group box below gets the same setting.
            fanOperationControl.Anchor = AnchorStyles.None;

            AutoRefreshGroupBase genericGridBox = new AutoRefreshGroupBase();
            genericGridBox.Anchor = AnchorStyles.None;


            FanSpeed4Control fanSpeedControl = new FanSpeed4Control(this);
            genericGridBox.AddControl(fanSpeedControl);

            FanSmokeDetector2Control fanSmokeDetectorControl = new FanSmokeDetector2Control(this);
            genericGridBox.AddControl(fanSmokeDetectorControl);

            // Both children are added with WidthAdjust.None, and the operation control goes in
            // before the group box, which sets their top-down order.
            fanControl.AddControl(fanOperationControl, Forms.Common.WidthAdjust.None);
            fanControl.AddControl(genericGridBox, Forms.Common.WidthAdjust.None);

            return fanControl;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        // Places the DC voltage offset calibration and the DC current offset calibration side by
        // side on a centered page, voltage first.
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout control = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            DCVoltageOffsetCalibrationControl dcSectionControl = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl dcCurrentOffsetCalibrationControl = new DCCurrentOffsetCalibrationControl(this);

            control.AddControl(dcSectionControl);
            control.AddControl(dcCurrentOffsetCalibrationControl);

            return control;
        }

        // Only reached from GetTechnicalForm when Features.CEX is set. It centers three
        // calibration controls in this order: phase offset, output amplitude scale factor, output
        // phase calibration value.
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout cexControl = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl = new PhaseOffsetCalibrationControl(this);
            cexControl.AddControl(phaseOffsetCalibrationControl);

            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl = new OutputAmplitudeScaleFactorControl(this);
            cexControl.AddControl(outputAmplitudeScaleFactorControl);

            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            cexControl.AddControl(outputPhaseCalibrationValueControl);

            return cexControl;
        }

        // Chooses the loop-operation page by inverter count. Each branch builds its own container
        // type and two DAC sliders. The DC rail slider is identical in both branches: DAC device
        // 1, channel 0. Only the RF bias slider and the container differ.
        protected override Control GetControlLoopTechnicalControl()
        {
            if (Features.TwoInverters)
            {
                // With two inverters, one double-lock slider drives channels 1 and 2 of DAC device
                // 0 together, and the labels Inverter 1 and Inverter 2 name the two channels.
                LoopOperationRFBiasSecondaryControl loopOperationBiasControl = new LoopOperationRFBiasSecondaryControl(this);
                DACSliderDoubleLockControl dacSlider1 = new DACSliderDoubleLockControl(this);
                dacSlider1.DACDevice = 0;
                dacSlider1.Channel = 1;
                dacSlider1.Channel2 = 2;
                dacSlider1.InvertLabel = "Inverter 1";
                dacSlider1.Invert2Label = "Inverter 2";
                dacSlider1.DACName = "RF Bias DAC";
                loopOperationBiasControl.AddControl(dacSlider1);

                DACSliderBaseControl dacSlider2 = new DACSliderBaseControl(this);
                dacSlider2.DACDevice = 1;
                dacSlider2.Channel = 0;
                dacSlider2.DACName = "DC Rail DAC";
                loopOperationBiasControl.AddControl(dacSlider2);

                return loopOperationBiasControl;
            }
            else
            {
                // With a single inverter, a plain slider drives only channel 1 of DAC device 0. It
                // keeps the Inverter 1 label and has no second channel.
                LoopOperationRFBiasDriveControl loopOperationBiasControl = new LoopOperationRFBiasDriveControl(this);
                DACSliderBaseControl dacSlider1 = new DACSliderBaseControl(this);
                dacSlider1.DACDevice = 0;
                dacSlider1.Channel = 1;
                dacSlider1.InvertLabel = "Inverter 1";
                dacSlider1.DACName = "RF Bias DAC";
                loopOperationBiasControl.AddControl(dacSlider1);

                DACSliderBaseControl dacSlider2 = new DACSliderBaseControl(this);
                dacSlider2.DACDevice = 1;
                dacSlider2.Channel = 0;
                dacSlider2.DACName = "DC Rail DAC";
                loopOperationBiasControl.AddControl(dacSlider2);

                return loopOperationBiasControl;
            }
        }

        // Builds the SPI bus ADC page in an auto-refreshing flow. The motherboard onboard ADC and
        // RFC board ADC controls come before the flow-break placeholder, and the two DC section
        // ADC controls come after it.
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase spiDataControl = new AutoRefreshFlowLayoutBase();
            HFMotherboardOnboardADCControl hfMotherboardOnboardADCControl = new HFMotherboardOnboardADCControl(this);
            spiDataControl.AddControl(hfMotherboardOnboardADCControl);

            RFCBoardADCControl rfcBoardADCControl = new RFCBoardADCControl(this);
            spiDataControl.AddControl(rfcBoardADCControl);

            spiDataControl.AddFlowBreakDummy();
            // The DC section ADC controls come in dual-inverter and single-inverter variants,
            // chosen by Features.TwoInverters. Either branch adds exactly two controls, ADC1 then
            // ADC2.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl dCSectionADC1DualInverterControl = new DCSectionADC1DualInverterControl(this);
                spiDataControl.AddControl(dCSectionADC1DualInverterControl);

                DCSectionADC2DualInverterControl dCSectionADC2DualInverterControl = new DCSectionADC2DualInverterControl(this);
                spiDataControl.AddControl(dCSectionADC2DualInverterControl);
            }
            else
            {
                DCSectionADC1Control dCSectionADC1Control = new DCSectionADC1Control(this);
                spiDataControl.AddControl(dCSectionADC1Control);

                DCSectionADC2Control dCSectionADC2Control = new DCSectionADC2Control(this);
                spiDataControl.AddControl(dCSectionADC2Control);
            }

            return spiDataControl;
        }

        // The measurement page places live measurement data and its correction factors side by
        // side on a centered page, data first.
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout measurementDataControl = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center };
            MeasurementDataControl measurementDataControlItem = new MeasurementDataControl(this);
            measurementDataControl.AddControl(measurementDataControlItem);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl = new MeasurementCorrectionFactorsControl(this);
            measurementDataControl.AddControl(measurementCorrectionFactorsControl);

            return measurementDataControl;
        }

        // The masked faults tab is a single MaskedFaultsNVControl.
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl(this);
        }

        protected override Control GetDMATechnicalControl()
        {
            return new RegisterEditorControl(this);
        }

        // Builds the thermistor page as a centered top-down stack. The first entry is a group box
        // holding the temperature readings and the air-flow control. Below it come the resistance
        // correction and delta-temperature correction controls, which are built the same way
        // whatever the inverter count.
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout thermistorControl = new TechnicalPageFlowLayout() { Alignment = PanelAlignment.Center, FlowDirection = FlowDirection.TopDown };
            AutoRefreshGroupBase thermistorGroupBox = new AutoRefreshGroupBase();
            // The inverter count picks dual-inverter or single-inverter variants of both the
            // thermistor readings and the air-flow control. Either branch puts the thermistor
            // control in the group box before the air-flow control.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl thermistorDCRFColdplateHeatedAmbientControl = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                thermistorGroupBox.AddControl(thermistorDCRFColdplateHeatedAmbientControl);

                AirFlowCFMDualInverterControl airFlowControl = new AirFlowCFMDualInverterControl(this);
                thermistorGroupBox.AddControl(airFlowControl);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl thermistorDCRFColdplateHeatedAmbientControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                thermistorGroupBox.AddControl(thermistorDCRFColdplateHeatedAmbientControl);

                AirFlowCFMControl airFlowControl = new AirFlowCFMControl(this);
                thermistorGroupBox.AddControl(airFlowControl);
            }

            ThermistorResistanceCorrectionControl thermistorResistanceCorrectionControl = new ThermistorResistanceCorrectionControl(this);

            ThermistorDeltaTemperatureCorrectionControl thermistorDeltaTemperatureCorrectionControl = new ThermistorDeltaTemperatureCorrectionControl(this);

            // The group box is added first, so the readings sit above the two correction controls.
            // Those two follow in resistance, then delta-temperature order.
            thermistorControl.AddControl(thermistorGroupBox);
            thermistorControl.AddControl(thermistorResistanceCorrectionControl);
            thermistorControl.AddControl(thermistorDeltaTemperatureCorrectionControl);

            return thermistorControl;
        }
    }
}
