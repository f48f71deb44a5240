/*
 * Builds this device's Windows Forms screens. Partial declarations of the class list the
 * capability interfaces the device implements, and overrides of the base factory methods return a
 * newly built form or control on each call. Most constructors receive the device itself. The
 * technical form is assembled tab by tab from per-page builder methods; several of these choose
 * single- or dual-inverter controls from Features.TwoInverters, and tabs or controls are added or
 * left out according to Features.LED, Features.CEX and PIN character 8. The EEPROM and Easy Button
 * forms are both built with big-endian byte order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.HardwareTuning;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Technical;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Logging;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.EEPROM;
using VFP.Forms.SweepLog;
using VFP.Forms.Statistics;
using VFP.Forms.TuningLog;
using VFP.Forms.EasyButton;
using VFP.Forms.Configuration;
using Common = VFP.Forms.Common;

namespace VFP.Devices
{
    //---------------------------------------------------------
    // Main Screen
    //---------------------------------------------------------
    #region ResetStatistics
    partial class Device_7434676_A00
        : AEDevice
        , IResetStatistics
    {
        /// <summary>
        /// Each call builds a new form, so no form instance is shared between openings.
        /// </summary>
        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }
    }
    #endregion

    #region Main Controls
    partial class Device_7434676_A00
        : IPowerOnOff
        , IControlMode
        , IRegulationMode
        , ISetpoint

        , IPowerReadoutSingleDualPulsing
        , IFrequencyReadoutSingleDualPulsing

        , IExternalReadbackBias

        , IUnitInfo
        , IFenneRo
        , IProcessStatus
        , IGeneratorReadings
        , IFaultsWarnings

        , IBasicViewStandard
        , IFrequencyBasic
        , ITuningParameters
        , IGammaThreshold
        , IIgnitionMode
        , IFrequencyStep
        , IFrequencyStepGain
        , IFastIgnitionTuning
        , IFastIgnition
        , ISweepAutoFrequency

        , IPulsingMode
        , IPulsingParameters
        , ISyncDelaySinglePulsing
        , ISlaveSinglePulsing
        , IPulsingOutput
        , IPulseWarningErrorThreshold
        , IPulseWarningFaultStatus
        , IMeasuredPulsingParameters
        , IPulsingCapabilities

        , IPowerLimitsCorrectionCoeff
        , IPowerLimits

        , IReflectedPowerTimerSimple

        , ISetPointRamping

        , IArcConfigurationReflectedPowerThreshold
        , IArcConfiguration
        , IArcStatus
        , INetwork
        , IWatchdog

        , IPINReadOnly
        , IHardwareFineTuning

        , IAutoRun
    { }
    #endregion

    //---------------------------------------------------------
    // Technical Screen
    //---------------------------------------------------------
    #region Technical

    partial class Device_7434676_A00
        : IPINEdit
        , IPerformanceMonitorStatistics
        , IFanOperation4
        , IFanSpeed
        , IFanSmokeDetector2
        , ILEDPanel
        , IDCVoltageOffsetCalibration
        , IDCCurrentOffsetCalibration
        , IPhaseOffsetCalibration
        , IOutputAmplitudeScaleFactor
        , IOutputPhaseCalibrationValue
        , ILoopOperationRFBiasSecondary
        , ILoopOperationRFBiasDrive
        , IDACSlider
        , IMotherboardOnboardADC
        , IUserCardADC
        , IDCSectionADC2
        , IDCSectionADC1
        , IRFCBoardADCControl
        , IMeasurementData
        , IMeasurementCorrectionFactors
        , IMaskedFaultsNVSetState
        , IMaskedFaultsNV
        , IRegisterEditor
        , IDCSectionFPGA

        , IThermistorDCRFColdplateHeatedAmbientDualInverter
        , IThermistorDCRFColdplateHeatedAmbient
        , IAirFlowCFM
        , IThermistorDeltaTemperature
        , IThermistorResistanceCorrection

        , IUserCardBase 
        , IOutputLatchData
        , IInputLatchData
        , IUserCardSetpointInput
        , IUserCardDCBiasInput
        , IForwardPowerDAC
        , IReflectedPowerDAC
        , IDeliveredPowerDAC
    {
        /// <summary>
        /// Every page control is built here when the form is created, including pages that are
        /// never opened. Eleven tabs are always added, in the order written, plus LED Panel and CEX
        /// when their features are set, giving 11 to 13 tabs. TechnicalForm itself gets no device
        /// reference; only the page controls do.
        /// </summary>
        protected override ElvoZo GetTechnicalForm()
        {
            TechnicalForm tf = new TechnicalForm();

            tf.AddTab("PIN", GetPINTechnicalControl(), false);
            tf.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);
            tf.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            tf.AddTab("Measurement", GetMeasurementTechnicalControl(), false);
            tf.AddTab("User Card", GetUserCardTechnicalControl(), false);
            tf.AddTab("Thermistor", GetThermistorTechnicalControl(), false);
            tf.AddTab("DMA", GetDMATechnicalControl(), true);
            tf.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);
            tf.AddTab("Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            tf.AddTab("Fan", GetFanTechnicalControl(), false);
            // When present, LED Panel sits between Fan and DC Section; CEX, when present, is
            // always the last tab.
            if (Features.LED)
            {
                tf.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }
            tf.AddTab("DC Section", GetDCSectionTechnicalControl(), true);
            if (Features.CEX)
            {
                tf.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            return tf;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        /// <summary>
        /// This is declared virtual rather than override, so a derived device can supply a
        /// different statistics control for the Performance Monitor tab.
        /// </summary>
        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        /// <summary>
        /// The page stacks top-down: the fan operation control first, then one group holding the
        /// speed and smoke-detector controls.
        /// </summary>
        protected override Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout()
            {
                FlowDirection = FlowDirection.TopDown,
                Alignment = Common.PanelAlignment.Center
            };

            FanOperation4Control fanOperation = new FanOperation4Control(this);
            // With no anchors, the control keeps its own size and does not stretch, so the
            // centered page alignment positions it.
            fanOperation.Anchor = AnchorStyles.None;
            flp.AddControl(fanOperation, Common.WidthAdjust.None);

            AutoRefreshGroupBase group = new AutoRefreshGroupBase();
            group.Anchor = AnchorStyles.None;
            FanSpeed4Control fanSpeed = new FanSpeed4Control(this);
            group.AddControl(fanSpeed);
            FanSmokeDetector2Control fanSmoke = new FanSmokeDetector2Control(this);
            group.AddControl(fanSmoke);
            flp.AddControl(group, Common.WidthAdjust.None);

            return flp;
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        /// <summary>
        /// The DC Section page holds only the voltage and current offset calibration controls,
        /// added in that order.
        /// </summary>
        protected override Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout()
            {
                Alignment = Common.PanelAlignment.Center
            };

            DCVoltageOffsetCalibrationControl voltageOffset = new DCVoltageOffsetCalibrationControl(this);
            flp.AddControl(voltageOffset, Common.WidthAdjust.None);
            DCCurrentOffsetCalibrationControl currentOffset = new DCCurrentOffsetCalibrationControl(this);
            flp.AddControl(currentOffset, Common.WidthAdjust.None);

            return flp;
        }

        /// <summary>
        /// Builds the CEX tab, which GetTechnicalForm adds only when Features.CEX is set.
        /// </summary>
        protected override Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout()
            {
                Alignment = Common.PanelAlignment.Center
            };

            PhaseOffsetCalibrationControl phaseOffset = new PhaseOffsetCalibrationControl(this);
            flp.AddControl(phaseOffset, Common.WidthAdjust.None);
            OutputAmplitudeScaleFactorControl outAmplitude = new OutputAmplitudeScaleFactorControl(this);
            flp.AddControl(outAmplitude, Common.WidthAdjust.None);
            OutputPhaseCalibrationValueControl outPhase = new OutputPhaseCalibrationValueControl(this);
            flp.AddControl(outPhase, Common.WidthAdjust.None);

            return flp;
        }

        /// <summary>
        /// Both branches give the DC rail DAC the same setup, device 1 channel 0. Only the RF bias
        /// DAC on device 0 differs: a dual-inverter unit gets a double-lock slider over channels 1
        /// and 2, and a single-inverter unit gets a plain slider on channel 1. Each branch also
        /// uses its own loop-operation control.
        /// </summary>
        protected override Control GetControlLoopTechnicalControl()
        {
            if (Features.TwoInverters)
            {
                LoopOperationRFBiasSecondaryControl loop = new LoopOperationRFBiasSecondaryControl(this);

                // Channel2 and Invert2Label give the second inverter its own channel and label on
                // the same slider.
                DACSliderDoubleLockControl dac1 = new DACSliderDoubleLockControl(this);
                dac1.DACDevice = 0;
                dac1.Channel = 1;
                dac1.Channel2 = 2;
                dac1.InvertLabel = "Inverter 1";
                dac1.Invert2Label = "Inverter 2";
                dac1.DACName = "RF Bias DAC";
                loop.AddControl(dac1);

                DACSliderBaseControl dac2 = new DACSliderBaseControl(this);
                dac2.DACDevice = 1;
                dac2.Channel = 0;
                dac2.DACName = "DC Rail DAC";
                loop.AddControl(dac2);

                return loop;
            }
            else
            {
                LoopOperationRFBiasDriveControl loop = new LoopOperationRFBiasDriveControl(this);

                DACSliderBaseControl dac1 = new DACSliderBaseControl(this);
                dac1.DACDevice = 0;
                dac1.Channel = 1;
                dac1.InvertLabel = "Inverter 1";
                dac1.DACName = "RF Bias DAC";
                loop.AddControl(dac1);

                DACSliderBaseControl dac2 = new DACSliderBaseControl(this);
                dac2.DACDevice = 1;
                dac2.Channel = 0;
                dac2.DACName = "DC Rail DAC";
                loop.AddControl(dac2);

                return loop;
            }
        }

        /// <summary>
        /// The flow break sits between the motherboard and RFC board ADC controls and the DC
        /// section pair that follows.
        /// </summary>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            AutoRefreshFlowLayoutBase flp = new AutoRefreshFlowLayoutBase();

            HFMotherboardOnboardADCControl board = new HFMotherboardOnboardADCControl(this);
            flp.AddControl(board, Common.WidthAdjust.None);
            RFCBoardADCControl rfc = new RFCBoardADCControl(this);
            flp.AddControl(rfc, Common.WidthAdjust.None);
            flp.AddFlowBreakDummy();
            // The dual-inverter variants replace both DC section ADC controls together; the two
            // kinds are never mixed.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl dcsection1 = new DCSectionADC1DualInverterControl(this);
                flp.AddControl(dcsection1, Common.WidthAdjust.None);
                DCSectionADC2DualInverterControl dcsection2 = new DCSectionADC2DualInverterControl(this);
                flp.AddControl(dcsection2, Common.WidthAdjust.None);
            }
            else
            {
                DCSectionADC1Control dcsection1 = new DCSectionADC1Control(this);
                flp.AddControl(dcsection1, Common.WidthAdjust.None);
                DCSectionADC2Control dcsection2 = new DCSectionADC2Control(this);
                flp.AddControl(dcsection2, Common.WidthAdjust.None);
            }

            return flp;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout()
            {
                Alignment = Common.PanelAlignment.Center
            };

            MeasurementDataControl data = new MeasurementDataControl(this);
            flp.AddControl(data, Common.WidthAdjust.None);
            MeasurementCorrectionFactorsControl factors = new MeasurementCorrectionFactorsControl(this);
            flp.AddControl(factors, Common.WidthAdjust.None);

            return flp;
        }

        /// <summary>
        /// The Masked Faults tab shows only the set-state variant of the masked-faults control.
        /// </summary>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            MaskedFaultsNVSetStateControl mfsss = new MaskedFaultsNVSetStateControl(this);
            return mfsss;
        }

        /// <summary>
        /// The DMA tab is built from RegisterEditorControl alone.
        /// </summary>
        protected override Control GetDMATechnicalControl()
        {
            RegisterEditorControl dma = new RegisterEditorControl(this);
            return dma;
        }

        /// <summary>
        /// Picks the thermistor and airflow controls that match the inverter count, consistent with
        /// the four or eight channels SetupThermistors lists. The two correction controls are
        /// shared by both layouts and stack below the group.
        /// </summary>
        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout flp = new TechnicalPageFlowLayout()
            {
                Alignment = Common.PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown,
            };

            AutoRefreshGroupBase group = new AutoRefreshGroupBase();
            // Both controls in the group are switched together, so thermistor and airflow readings
            // always use the same inverter layout.
            if (Features.TwoInverters)
            {
                ThermistorDCRFColdplateHeatedAmbientDualInverterControl therm = new ThermistorDCRFColdplateHeatedAmbientDualInverterControl(this);
                group.AddControl(therm);

                AirFlowCFMDualInverterControl air = new AirFlowCFMDualInverterControl(this);
                group.AddControl(air);
            }
            else
            {
                ThermistorDCRFColdplateHeatedAmbientControl therm = new ThermistorDCRFColdplateHeatedAmbientControl(this);
                group.AddControl(therm);

                AirFlowCFMControl air = new AirFlowCFMControl(this);
                group.AddControl(air);
            }

            ThermistorResistanceCorrectionControl corr0 = new ThermistorResistanceCorrectionControl(this);
            ThermistorDeltaTemperatureCorrectionControl corr1 = new ThermistorDeltaTemperatureCorrectionControl(this);

            flp.AddControl(group, Common.WidthAdjust.None);
            flp.AddControl(corr0, Common.WidthAdjust.None);
            flp.AddControl(corr1, Common.WidthAdjust.None);

            return flp;
        }

        /// <summary>
        /// Controls are placed in three areas: the two latch displays at half width, the setpoint
        /// and DC bias inputs at full width, and the power DAC outputs at full width.
        /// </summary>
        protected override Control GetUserCardTechnicalControl()
        {
            UserCardBaseControl basic = new UserCardBaseControl(this);

            InputLatchDataControl input = new InputLatchDataControl(this);
            basic.AddLatchedControl(input, Common.WidthAdjust.HalfWidth);
            OutputLatchDataControl output = new OutputLatchDataControl(this);
            basic.AddLatchedControl(output, Common.WidthAdjust.HalfWidth);

            UserCardSetpointInputControl sp = new UserCardSetpointInputControl(this);
            basic.AddInputControl(sp, Common.WidthAdjust.FullWidth);
            UserCardDCBiasInputControl bias = new UserCardDCBiasInputControl(this);
            basic.AddInputControl(bias, Common.WidthAdjust.FullWidth);

            ForwardPowerDACControl fdac = new ForwardPowerDACControl(this);
            basic.AddOutputControl(fdac, Common.WidthAdjust.FullWidth);
            ReflectedPowerDACControl rdac = new ReflectedPowerDACControl(this);
            basic.AddOutputControl(rdac, Common.WidthAdjust.FullWidth);
            // Equals('8') is a plain character comparison on the same PIN character that
            // SetupLatchEntries switches on. So only units whose latch case is '8' get the third,
            // delivered-power DAC output.
            if (PIN[8].Equals('8'))
            {
                DeliveredPowerDACControl delivered = new DeliveredPowerDACControl(this);
                basic.AddOutputControl(delivered, Common.WidthAdjust.FullWidth);
            }

            return basic;
        }

    }
    #endregion

    //---------------------------------------------------------
    // General File Menu Forms
    //---------------------------------------------------------
    #region IMD
    partial class Device_7434676_A00
        : IIMDControl
    { }
    #endregion

    //---------------------------------------------------------
    // Configure Generator Screen
    //---------------------------------------------------------
    #region Configure Generator

    partial class Device_7434676_A00
        : IRampingMemoryMode
        , ISerialPort
        , IRecipe
        , IEditRecipeFinalOutput
        , IEditRecipe
        , ICexControl
        , IUserReadbackFilterConfig
        , IUserCardLowScale
        , IRealTimeClock

        , IAutoStabilityExtended
        , IAutoStability
    { }
    #endregion

    //---------------------------------------------------------
    // Tools Menu Forms
    //---------------------------------------------------------
    #region EEPROM
    partial class Device_7434676_A00
        : IEEPROMDigitalSignature
        , IEEPROM
    {
        /// <summary>
        /// The form is built with big-endian byte order, the same order the Easy Button form uses.
        /// </summary>
        protected override ElvoZo GetEEPROMForm()
        {
            return new EEPROMForm(this, Endian.Big);
        }
    }
    #endregion

    #region Logging
    partial class Device_7434676_A00
        : ILogging
    {
        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }
    }
    #endregion

    #region SmithChart
    partial class Device_7434676_A00
        : ISmithChart
    {
        protected override ElvoZo GetSmithChartForm()
        {
            // The two constants are passed to the chart form as they stand, with no value derived
            // here.
            return new SmithChartForm(this, 50D, 0D);
        }
    }
    #endregion

    #region Monitor
    partial class Device_7434676_A00
        : IMonitor
    {
        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }
    }
    #endregion

    #region DataLogging
    partial class Device_7434676_A00
        : IDataLogging
        , IInternalLogging
        , ILoggingEvent
        , ICommunicationLogging
    {
        /// <summary>
        /// The internal and communication logging controls are built separately and then attached
        /// to the form; each of the three objects receives the device.
        /// </summary>
        protected override ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm dllf = new DataLoggingForm(this);

            InternalDataLoggingControl ilog1 = new InternalDataLoggingControl(this);

            CommunicationDataLoggingControl ilog2 = new CommunicationDataLoggingControl(this);

            dllf.SetInternalLogControl(ilog1);
            dllf.SetCommunicationLogControl(ilog2);
            return dllf;
        }
    }
    #endregion

    #region SweepLog
    partial class Device_7434676_A00
        : ISweepLog
    {
        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }
    }
    #endregion

    #region TuningLog
    partial class Device_7434676_A00
        : ITuningLog
    {
        protected override ElvoZo GetTuningLogForm()
        {
            return new TuningLogForm(this);
        }
    }
    #endregion

    #region AutoRun
    partial class Device_7434676_A00
    {
        /// <summary>
        /// No interface is added here because IAutoRun is already listed in the main-controls
        /// declaration.
        /// </summary>
        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunForm(this);
        }
    }
    #endregion

    #region Statistics
    partial class Device_7434676_A00
        : IStatisticsDisplay
        , IStatisticsSampleParams
    {
        /// <summary>
        /// StatisticsForm does not receive the device; only the display and sample-parameter
        /// controls it is built from do.
        /// </summary>
        protected override ElvoZo GetStatisticsForm()
        {
            StatisticsDisplayControl dc = new StatisticsDisplayControl(this);
            StatisticsSampleParamsControl spc = new StatisticsSampleParamsControl(this);
            return new StatisticsForm(dc, spc);
        }
    }
    #endregion

    #region Easy Button
    partial class Device_7434676_A00
        : IEasyButton
    {
        protected override ElvoZo GetEasyButtonForm()
        {
            // The Easy Button form gets the same big-endian setting as the EEPROM form.
            return new EasyButtonForm(this, Endian.Big);
        }
    }

    #endregion

}
