/*
 * Builds the Windows Forms controls and forms that make up this device's configuration tabs,
 * technical pages, utility forms and monitor form. Each factory method creates new control
 * instances bound to this device by passing it to their constructors, and most of them override
 * base device hooks. Composite pages are assembled by adding child controls to flow layouts or
 * group containers in a fixed order, and that order sets their order on screen. Feature flags
 * (Features.DualPulsing, Features.LED, Features.CEX) and one character of PIN decide whether some
 * controls or tabs are added at all. GetTechnicalForm ties the technical factories together by
 * calling each one and adding the results as named tabs.
 */
using System;
using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.Common;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.ControlLoopGain;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.DualPulsing;

using VFP.Forms.Technical;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.ResetStatistics;

using VFP.Forms.Monitor;
using VFP.Forms.Statistics;

namespace VFP.Devices
{
    partial class Device_7434721_A00
    {
        #region Configuration
        #region Setpoint Ramping
        /// <summary>
        /// Builds the setpoint ramping page as a centered left-to-right flow of half-width
        /// controls. The memory-mode control is constructed first but added last, so it always
        /// follows the ramping controls. One ramping control plus memory mode gives two half-width
        /// entries, and with dual pulsing enabled there are three.
        /// </summary>
        protected virtual Control GetSetpointRampingTabControl()
        {
            ConfigurationPageFlowLayout flayout = new ConfigurationPageFlowLayout();
            flayout.FlowDirection = FlowDirection.LeftToRight;
            flayout.Alignment = PanelAlignment.Center;

            RampingMemoryModeControl memoryMode = new RampingMemoryModeControl(this);

            // RF Power Gen config with pulsing
            SetPointRampingMultiLevelPulsingControl spRamp = new SetPointRampingMultiLevelPulsingControl(this);
            // The first ramping control is given State 1 and is added whether or not dual pulsing
            // is on.
            spRamp.State = 1;
            flayout.AddControl(spRamp, WidthAdjust.HalfWidth);

            // A second ramping control exists only when the device reports the dual pulsing
            // feature; it is given State 0, so the two ramping controls differ only by their State
            // value.
            if (Features.DualPulsing)
            {
                // State 2 
                SetPointRampingMultiLevelPulsingControl spRamp2 = new SetPointRampingMultiLevelPulsingControl(this);
                spRamp2.State = 0;

                flayout.AddControl(spRamp2, WidthAdjust.HalfWidth);
            }

            flayout.AddControl(memoryMode, WidthAdjust.HalfWidth);

            return flayout;
        }
        #endregion

        #region Serial Port
        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }
        #endregion

        #region Recipe
        protected virtual Control GetRecipeTabControl()
        {
            // The recipe control receives its edit form from GetEditRecipeForm, which is a virtual
            // call, so a derived device that overrides that method changes the form this tab uses
            // without touching this method. A new form instance is created each time this tab is
            // built.
            return new RecipeControl(this, GetEditRecipeForm());
        }
        #endregion

        #region CEX
        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }
        #endregion

        #region User Card
        /// <summary>
        /// Gets the User Card Tab for the HF (reversed power) based User Card.
        /// </summary>
        /// <returns>The User Card Tab</returns>
        protected override Control GetUserCardTabControl()
        {
            // Stacks the three user card configuration controls top to bottom in the order they
            // are added, each at its natural width (WidthAdjust.None).
            ConfigurationPageFlowLayout pageLayout = new ConfigurationPageFlowLayout();
            pageLayout.FlowDirection = FlowDirection.TopDown;

            UserReadbackFilterConfigControl ifc = new UserReadbackFilterConfigControl(this);
            pageLayout.AddControl(ifc, WidthAdjust.None);

            UserCardLowScaleControl lsc = new UserCardLowScaleControl(this);
            pageLayout.AddControl(lsc, WidthAdjust.None);

            UserCardConfigurationControl gpc = new UserCardConfigurationControl(this);
            pageLayout.AddControl(gpc, WidthAdjust.None);

            return pageLayout;
        }
        #endregion

        #region RTC
        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }
        #endregion
        #region Configuration Forms

        #region Edit Recipe
        /// <summary>
        /// Gets the new Edit Recipe Form for the Device.
        /// </summary>
        /// <returns>The new Edit Recipe Form</returns>
        protected override ElvoZo GetEditRecipeForm()
        {
            // This is also the edit form handed to RecipeControl by GetRecipeTabControl, so every
            // call yields a new EditRecipeDualPulsingFinalOutputForm.
            return new EditRecipeDualPulsingFinalOutputForm(this);
        }
        #endregion Edit Recipe Form
        #endregion Configuration Forms

        #region Arc Management
        /// <summary>
        /// Gets the Arc Management Tab for the HF (Reverse Power) based Platform.
        /// </summary>
        /// <returns>The Arc Management Tab</returns>
        protected override Control GetArcManagementTabControl()
        {
            // Threshold configuration and arc status sit side by side as two half-width controls
            // in a centered left-to-right flow, with the threshold control first.
            ConfigurationPageFlowLayout pageLayout = new ConfigurationPageFlowLayout();
            pageLayout.FlowDirection = FlowDirection.LeftToRight;
            pageLayout.Alignment = PanelAlignment.Center;

            ArcConfigurationReflectedPowerThresholdControl arct = new ArcConfigurationReflectedPowerThresholdControl(this);
            pageLayout.AddControl(arct, WidthAdjust.HalfWidth);

            ArcStatusControl gpc = new ArcStatusControl(this);
            pageLayout.AddControl(gpc, WidthAdjust.HalfWidth);

            return pageLayout;
        }
        #endregion Arc Management

        #region Control Loop Gain
        protected override Control GetControlLoopGainTabControl()
        {
            return new ControlLoopGainControl(this);
        }
        #endregion

        #region Reflected Power Timer

        protected override Control GetReflectedPowerTimerTabControl()
        {
            return new ReflectedPowerTimerControl(this);
        }
        #endregion

        #region DualPulsing
        /// <summary>
        /// Virtual, like the setpoint ramping and recipe factories, so a derived device can replace
        /// the consolidated dual pulsing control; it builds the control without consulting
        /// Features.DualPulsing, unlike the setpoint ramping page.
        /// </summary>
        protected virtual Control GetDualLevelPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedControl(this);
        }
        #endregion
        #endregion
        #region Technical
        /// <summary>
        /// Tabs appear in the order AddTab is called here, and each is filled by one of the factory
        /// methods below, so overrides in derived devices change a tab's content while this method
        /// fixes the order and titles. Some tabs pass false as a third argument and the rest rely
        /// on AddTab's default for it.
        /// </summary>
        protected override ElvoZo GetTechnicalForm()
        {
            // One off Technical Form as it has a lot more pages
            TechnicalForm technicalForm = new TechnicalForm();

            // PIN
            technicalForm.AddTab("PIN", GetPINTechnicalControl(), false);

            // Control Loop
            technicalForm.AddTab("Control Loop", GetControlLoopTechnicalControl());

            // SPI Data
            technicalForm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);

            // Measurement
            technicalForm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);

            // User Card
            technicalForm.AddTab("User Card", GetUserCardTechnicalControl(), false);

            // Thermistor
            technicalForm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);

            // DMA
            technicalForm.AddTab("DMA", GetDMATechnicalControl());

            // Masked Faults
            technicalForm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl());

            //PMS
            technicalForm.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl());

            // Fan
            technicalForm.AddTab("Fan", GetFanTechnicalControl(), false);

            // LED Panel
            if (Features.LED)
            {
                // The LED Panel tab is added only when the device reports the LED feature, and it
                // then sits between Fan and DC Section; otherwise DC Section directly follows Fan.
                technicalForm.AddTab("LED Panel", GetLEDPanelTechnicalControl());
            }

            // DC Section (SPI Bus)
            technicalForm.AddTab("DC Section", GetDCSectionTechnicalControl());

            // CEX
            if (Features.CEX)
            {
                // CEX is the last tab and is added only when the CEX feature is present; otherwise
                // GetCEXTechnicalControl is never called, so its calibration controls are not
                // built.
                technicalForm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            return technicalForm;
        }

        #region PIN
        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }
        #endregion

        #region Performance Monitor
        /// <summary>
        /// Virtual rather than an override, so derived devices can swap in a different statistics
        /// control for the Performance Monitor tab that GetTechnicalForm adds.
        /// </summary>
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }
        #endregion

        #region Fan
        protected override Control GetFanTechnicalControl()
        {
            // Builds a centered top-down page with two entries: the fan operation control and,
            // below it, a group that holds the fan speed and smoke detector controls.
            TechnicalPageFlowLayout setup = new TechnicalPageFlowLayout();
            setup.FlowDirection = FlowDirection.TopDown;
            setup.Alignment = PanelAlignment.Center;

            // Fan Operation 4
            FanOperation4Control fanOperation = new FanOperation4Control(this);
            // Both top-level entries use AnchorStyles.None, so neither is stretched to the edges
            // of the layout.
            fanOperation.Anchor = AnchorStyles.None;

            // Fan Layout
            AutoRefreshGroupBase fanSpeedGroup = new AutoRefreshGroupBase();
            fanSpeedGroup.Anchor = AnchorStyles.None;

            // Fan Speed 4 Single Command
            FanSpeed4SingleCommandControl fanSpeed4SingleCommand = new FanSpeed4SingleCommandControl(this);
            fanSpeedGroup.AddControl(fanSpeed4SingleCommand);

            // Fan Smoke Detector 2
            FanSmokeDetector2Control fanSmokeDetector2 = new FanSmokeDetector2Control(this);
            fanSpeedGroup.AddControl(fanSmokeDetector2);

            // Items are added to the page only after the group is filled; the operation control
            // goes first so it appears above the group.
            setup.AddControl(fanOperation, WidthAdjust.None);
            setup.AddControl(fanSpeedGroup, WidthAdjust.None);

            return setup;
        }
        #endregion Fan

        #region LED Panel
        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }
        #endregion

        #region DC Section
        protected override Control GetDCSectionTechnicalControl()
        {
            // The voltage and then the current offset calibration controls are added in that
            // order, at natural width, on a centered page.
            TechnicalPageFlowLayout setup = new TechnicalPageFlowLayout();
            setup.Alignment = PanelAlignment.Center;

            DCVoltageOffsetCalibrationControl getDCVoltageOffsetConfig = new DCVoltageOffsetCalibrationControl(this);
            DCCurrentOffsetCalibrationControl getDCCurrentOffsetConfig = new DCCurrentOffsetCalibrationControl(this);

            setup.AddControl(getDCVoltageOffsetConfig, WidthAdjust.None);
            setup.AddControl(getDCCurrentOffsetConfig, WidthAdjust.None);

            return setup;
        }
        #endregion DC Section

        #region CEX
        protected override Control GetCEXTechnicalControl()
        {
            // The three CEX calibration controls are created and added one after another, so their
            // order on the page is phase offset, amplitude scale factor, then output phase
            // calibration value.
            TechnicalPageFlowLayout setup = new TechnicalPageFlowLayout();
            setup.Alignment = PanelAlignment.Center;

            PhaseOffsetCalibrationControl getPhaseOffsetConfig = new PhaseOffsetCalibrationControl(this);
            setup.AddControl(getPhaseOffsetConfig, WidthAdjust.None);

            OutputAmplitudeScaleFactorControl getOutputAmplitudeScaleFactorConfig = new OutputAmplitudeScaleFactorControl(this);
            setup.AddControl(getOutputAmplitudeScaleFactorConfig, WidthAdjust.None);

            OutputPhaseCalibrationValueControl getOutputPhaseCalibrationValueControl = new OutputPhaseCalibrationValueControl(this);
            setup.AddControl(getOutputPhaseCalibrationValueControl, WidthAdjust.None);

            return setup;
        }
        #endregion CEX

        #region Control Loop
        protected override Control GetControlLoopTechnicalControl()
        {
            // The RF bias drive operation control hosts two DAC sliders, added in order: a
            // four-channel slider and then a single-channel slider.
            LoopOperationRFBiasDriveControl operation = new LoopOperationRFBiasDriveControl(this);

            // The four-channel slider drives channels 1 to 4 of DAC device 0. Its invert labels
            // name each channel by pulsing state, so channel 1 is labelled State 1 through channel
            // 4 as State 4.
            DACSliderQuadrupleControl dacSliderMult = new DACSliderQuadrupleControl(this);
            dacSliderMult.DACDevice = 0;
            dacSliderMult.Channel = 1;
            dacSliderMult.Channel2 = 2;
            dacSliderMult.Channel3 = 3;
            dacSliderMult.Channel4 = 4;

            dacSliderMult.InvertLabel = "State 1";
            dacSliderMult.Invert2Label = "State 2";
            dacSliderMult.Invert3Label = "State 3";
            dacSliderMult.Invert4Label = "State 4";
            dacSliderMult.DACName = "RF Bias DAC";

            operation.AddControl(dacSliderMult);

            // The single slider addresses channel 0 of a separate DAC device, device 1, named DC
            // Rail DAC.
            DACSliderBaseControl dacSliderBase = new DACSliderBaseControl(this);
            dacSliderBase.DACDevice = 1;
            dacSliderBase.Channel = 0;
            dacSliderBase.DACName = "DC Rail DAC";

            operation.AddControl(dacSliderBase);

            return operation;
        }
        #endregion
        #region SPI Data
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // Lays out five ADC readout controls in an auto-refreshing flow: the motherboard, user
            // card and RFC board ADCs, then the two DC section ADCs.
            AutoRefreshFlowLayoutBase flowLayout = new AutoRefreshFlowLayoutBase();

            // Motherboard onboard ADC
            HFMotherboardOnboardADCControl hfMotherboardOnboardADCControl = new HFMotherboardOnboardADCControl(this);
            flowLayout.AddControl(hfMotherboardOnboardADCControl);

            // User card ADC
            UserCardADCControl userCardADCControl = new UserCardADCControl(this);
            flowLayout.AddControl(userCardADCControl);

            // RFC Board
            RFCBoardADCControl rfcBoardADCControl = new RFCBoardADCControl(this);
            flowLayout.AddControl(rfcBoardADCControl);

            // The flow-break placeholder is inserted between the board ADCs and the DC section
            // ADCs, separating the two groups in the flow.
            flowLayout.AddFlowBreakDummy();

            // DC Section ADC 1
            DCSectionADC1Control dcSectionADC1Control = new DCSectionADC1Control(this);
            flowLayout.AddControl(dcSectionADC1Control);

            // DC Section ADC 2
            DCSectionADC2Control dcSectionADC2Control = new DCSectionADC2Control(this);
            flowLayout.AddControl(dcSectionADC2Control);
            return flowLayout;
        }
        #endregion

        #region Misc Devices
        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout setup = new TechnicalPageFlowLayout();
            setup.Alignment = PanelAlignment.Center;

            // Measurement data is added before the correction factors, both at natural width on a
            // centered page.
            MeasurementDataControl hfMeasurmentDataConfig = new MeasurementDataControl(this);
            setup.AddControl(hfMeasurmentDataConfig, WidthAdjust.None);

            MeasurementCorrectionFactorsControl measurementCorrectionFactorsConfig = new MeasurementCorrectionFactorsControl(this);
            setup.AddControl(measurementCorrectionFactorsConfig, WidthAdjust.None);

            return setup;
        }
        #endregion

        #region Masked Faults
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            // The masked faults tab is this single control, returned directly with no layout
            // wrapper.
            MaskedFaultsNVSetStateControl getMaskedFaultsNVSetState = new MaskedFaultsNVSetStateControl(this);

            return getMaskedFaultsNVSetState;
        }
        #endregion

        #region DMA
        protected override Control GetDMATechnicalControl()
        {
            // The DMA tab is a single multi-level pulsing register editor, returned without a
            // layout wrapper.
            RegisterEditorControlMultiLevelPulsing re = new RegisterEditorControlMultiLevelPulsing(this);
            return re;
        }
        #endregion

        #region Thermistor
        protected override Control GetThermistorTechnicalControl()
        {
            // Builds a centered top-down page with three entries: a group of initial readings,
            // then resistance correction, then delta temperature correction.
            TechnicalPageFlowLayout setup = new TechnicalPageFlowLayout();
            setup.FlowDirection = FlowDirection.TopDown;
            setup.Alignment = PanelAlignment.Center;

            // The coldplate/ambient thermistor readings and the airflow readings share this group,
            // so they appear as one entry above the two correction controls.
            AutoRefreshGroupBase initialValues = new AutoRefreshGroupBase();

            ThermistorDCRFColdplateHeatedAmbientControl thermistorDCRFColdplateHeatedAmbientControl = new ThermistorDCRFColdplateHeatedAmbientControl(this);
            initialValues.AddControl(thermistorDCRFColdplateHeatedAmbientControl);

            AirFlowCFMControl airFlowCFMControl = new AirFlowCFMControl(this);
            initialValues.AddControl(airFlowCFMControl);

            ThermistorResistanceCorrectionControl thermistorResistanceCorrection = new ThermistorResistanceCorrectionControl(this);

            ThermistorDeltaTemperatureCorrectionControl thermistorDeltaTemperatureCorrection = new ThermistorDeltaTemperatureCorrectionControl(this);

            setup.AddControl(initialValues, WidthAdjust.None);
            setup.AddControl(thermistorResistanceCorrection, WidthAdjust.None);
            setup.AddControl(thermistorDeltaTemperatureCorrection, WidthAdjust.None);

            return setup;
        }
        #endregion

        #region User Card
        protected override Control GetUserCardTechnicalControl()
        {
            // The base control keeps separate latched, input and output sections. Latch data
            // controls go in at half width so input and output latch data can sit side by side,
            // while the input and output controls take full width.
            UserCardBaseControl getUserCardBase = new UserCardBaseControl(this);

            InputLatchDataControl getInputLatchData = new InputLatchDataControl(this);
            getUserCardBase.AddLatchedControl(getInputLatchData, WidthAdjust.HalfWidth);

            OutputLatchDataControl getOutputLatchData = new OutputLatchDataControl(this);
            getUserCardBase.AddLatchedControl(getOutputLatchData, WidthAdjust.HalfWidth);

            UserCardSetpointInputControl getUserCardSetpointInput = new UserCardSetpointInputControl(this);
            getUserCardBase.AddInputControl(getUserCardSetpointInput, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl getUserCardDCBiasInput = new UserCardDCBiasInputControl(this);
            getUserCardBase.AddInputControl(getUserCardDCBiasInput, WidthAdjust.FullWidth);

            ForwardPowerDACControl getForwardPowerDAC = new ForwardPowerDACControl(this);
            getUserCardBase.AddOutputControl(getForwardPowerDAC, WidthAdjust.FullWidth);

            ReflectedPowerDACControl getReflectedPowerDAC = new ReflectedPowerDACControl(this);
            getUserCardBase.AddOutputControl(getReflectedPowerDAC, WidthAdjust.FullWidth);

            // The delivered power DAC output is added only when the character at index 8 of PIN
            // (its ninth character) is '8'; otherwise the output section holds just the forward
            // and reflected power DACs.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl getDeliveredPowerDAC = new DeliveredPowerDACControl(this);
                getUserCardBase.AddOutputControl(getDeliveredPowerDAC, WidthAdjust.FullWidth);
            }

            return getUserCardBase;
        }
        #endregion
        #endregion

        #region Utility
        /// <summary>
        /// Each utility factory returns a new form bound to this device on every call.
        /// </summary>
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is created with big-endian byte order for this device.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // The Smith chart form is constructed with the fixed values 50 and 0 alongside the
            // device.
            return new SmithChartForm(this, 50d, 0d);
        }
        #endregion

        #region Main
        protected override ElvoZo GetMonitorForm()
        {
            // The main monitor form is created anew on each call and bound to this device.
            return new MonitorForm(this);
        }
        #endregion
    }
}
