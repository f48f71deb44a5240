using System;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Main.Info;
using VFP.Forms.Main;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.AutoStability;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.ReflectedPower;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.ConfigFile;
using VFP.Forms.Configuration.General;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.ReflectionCoefficient;
using VFP.Forms.Configuration.SyncTech;
using VFP.Forms.Logging;
using VFP.Forms.SmithChart;
using VFP.Forms.Monitor;
using VFP.Forms.DataLogging;
using VFP.Forms.Statistics;
using VFP.Forms.FastDAQ;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.Pulsing;
using VFP.Forms.EEPROM;
using VFP.Forms.ConfigFileEditor;
using VFP.Forms.TuningLog;
using VFP.Forms.SweepLog;
using VFP.Forms.ResetStatistics;
using VFP.Forms.AutoRun;
using VFP.Forms.EasyButton;
using VFP.Forms.Common;
using VFP.Forms.Technical;

namespace VFP.Devices
{
    /// <summary>
    /// Device specific behaviors and properties implementation for MMPP 7434693A00
    /// </summary>
    partial class Device_7434693_A00 : AEDevice,
        IPowerOnOff,
        IControlMode,
        ISetpointDualLevelPulsing,
        ISetpoint,
        IRegulationModeMultiLevelPulsing,
        IRegulationMode,
        IFrequencyReadoutSingleDualPulsing,
        IPowerReadoutSingleDualPulsing,
        IExternalReadbackBias,
        IUnitInfo,
        IGeneratorReadings,
        IFenneRo,
        IProcessStatus,
        IFaultsWarnings,
        IBasicViewDualPulsing,
        IBasicViewStandard,
        IWatchdog,
        IPowerLimitsCorrectionCoeff,
        IPowerLimits,
        INetwork,
        IFrequencyBasicMemoryAndRampingMultiLevelPulsing,
        IFrequencyBasicAndMemoryModeMultiLevelPulsing,
        IFrequencyBasicMultiLevelPulsing,
        IFrequencyBasic,
        IFrequencyBasicMemoryAndRampTime,
        IFrequencyBasicAndMemoryMode,
        ITuningParametersDualLevelPulsing,
        IGammaThresholdMultiLevelPulsing,
        IIgnitionMode,
        IFrequencyStepMultiLevelPulsing,
        IFrequencyStep,
        IFrequencyStepGain,
        IFrequencyTuningMode,
        IFrequencyTuningMaskTimeMultiLevelPulsing,
        ISweepParametersMultiLevelPulsing,
        IFrequencySkip,
        IConfigurableIgnitionTuneDelayModeMultiLevelPulsing,
        IConfigurableIgnitionMultiLevelPulsing,
        IContinuousSweep,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsingStateStartDelayStepTime,
        IFastIgnitionEnableModeTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBoundsMultiLevelPulsing,
        IFastIgnitionTuningStepBounds,
        IFastIgnitionTuning,
        IFastIgnition,
        IModelBasedMultiLevelPulsingSteadyStateThreshold,
        IModelBasedMultiLevelPulsing,
        IModelBasedMultiLevelPulsingAE,
        IPulsingMode,
        IPulsingParametersTenthsSimultaneousSend,
        ISyncDelayDualPulsing,
        ISlaveDualPulsing,
        IPulsingOutput,
        IPulseSyncOutputDelay3,
        IPulseSyncOutputDelay1,
        IPulsingRamp,
        IPulseWarningErrorThresholdPSyncBurst,
        IPulseWarningErrorThreshold,
        IPulseWarningFaultStatus,
        IMeasuredPulsingParametersPsyncBurstOutputDelays,
        IMeasuredPulsingParameters,
        IPulseWarningFaultStatusPsyncBurst,
        IPulseMeasurementDelaysFreqMode,
        IPulsingCapabilities,
        IPSyncExpectedParameters,
        IPowerEdgeRampingDualPulsing,
        IFrequencyEdgeRampingDualPulsing,
        IPulseModulation,
        IPulseBoost,
        IPINReadOnly,
        IExtendedPINReadOnly,
        ISetPointRampingMultiLevelPulsing,
        IRampingMemoryConfigurationMode,
        IRampingMemoryMode,
        ISerialPort,
        IAutoStabilityExtendedMinusDAC,
        IAutoStability,
        IRecipe,
        IEditRecipeDualPulsingFinalOutput,
        IEditRecipeDualPulsing,
        IEditRecipe,
        IIMDControl,
        IArcConfigurationReflectedPowerThreshold,
        IArcConfiguration,
        IArcStatus,
        IRealTimeClock,
        IUserReadbackFilterConfig,
        IUserCardLowScale,
        IReflectedPowerTimer,
        ICexControl,
        IDeviceConfig,
        IUnlockedFaultLatchState,
        ISetpointConfigDualPulsingControl,
        IDualPulsingParamConsolidatedState0MaxOnTime,
        IReflectionCoefficient,
        ISyncTech,
        ILogging,
        ISmithChart,
        IMonitor,
        ICustomerInternalDataLogging,
        IStatisticsDisplay,
        IStatisticsParametersDualPulsingAcquisitionPercentMode,
        IFastDAQThresholdTriggersDebug,
        IFastDAQThresholdTriggers,
        IFastDAQ,
        IPINEdit,
        IExtendedPINEdit,
        ILoopOperationRFBiasSecondary,
        ILoopOperationRFBiasDrive,
        IDACSlider,
        IMotherboardOnboardADC,
        IUserCardADC,
        IDCSectionADC2,
        IDCSectionADC1,
        IRFCBoardADCControl,
        IMeasurementData,
        IMeasurementCorrectionFactors,
        IMaskedFaultsNVSetState,
        IMaskedFaultsNV,
        IRegisterEditorDualPulsing,
        IUserCardBase,
        IUserCardSetpointInput,
        IUserCardDCBiasInput,
        IForwardPowerDAC,
        IReflectedPowerDAC,
        IDeliveredPowerDAC,
        IOutputLatchData,
        IInputLatchData,
        IColdplateWaterThermistor,
        IRFControlThermistor,
        IAmbientControlThermistor,
        IPerformanceMonitorStatistics,
        IFanSpeed4SingleCommand,
        IFanOperation4,
        ILEDPanel,
        IDCVoltageOffsetCalibration,
        IDCCurrentOffsetCalibration,
        IPhaseOffsetCalibration,
        IOutputAmplitudeScaleFactor,
        IOutputPhaseCalibrationValue,
        IMeasurementDelayTimeDualPulsing,
        IEEPROMDigitalSignature,
        IEEPROM,
        IConfigFile,
        ITuningLogDualPulsing,
        ITuningLog,
        ISweepLog,
        IResetStatistics,
        IInternalLoggingWithStatus,
        IInternalLogging,
        ILoggingEvent,
        ICommunicationLogging,
        IDataLogging,
        IAutoRunDualPulsing,
        IAutoRun,
        IEasyButtonConfigFile,
        IEasyButton
    {
        #region Technical Pages

        /// <summary>
        /// Get the technical page control for control loop adjustment
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetControlLoopTechnicalControl()
        {
            // The drive DAC sliders come first, then the DC rail slider. Both are placed inside
            // the loop operation control.
            LoopOperationRFBiasSecondaryControl c = new LoopOperationRFBiasSecondaryControl(this);

            // Add control loop controls: Drive
            DACSliderTripleControl pControl = new DACSliderTripleControl(this);
            // Channels 3, 4 and 5 of DAC device 0 map in order to the three labels below. Changing
            // one channel number without its label would show the wrong value under a name.
            pControl.DACDevice = 0;
            pControl.Channel = 3;
            pControl.Channel2 = 4;
            pControl.Channel3 = 5;
            // The third channel uses the full signed 16-bit range, -32768 to 32767, so the
            // secondary drive offset can go negative. The first two channels keep the control's
            // default limits.
            pControl.Maximum3 = Int16.MaxValue;
            pControl.Minimum3 = Int16.MinValue;
            pControl.InvertLabel = "State 1 Drive";
            pControl.Invert2Label = "State 0 Drive";
            pControl.Invert3Label = "Secondary Drive Offset";
            pControl.DACName = "RF Drive DACs";
            // Channels 2 and 3 are not read back while the loop is closed. Only the first channel,
            // State 1 Drive, is refreshed in that case.
            pControl.ReadOnClosedLoop2 = false;
            pControl.ReadOnClosedLoop3 = false;

            // Within the loop operation control, the drive sliders are added before the DC rail.
            c.AddControl(pControl);

            // DC Rail
            DACSliderBaseControl pControl2 = new DACSliderBaseControl(this);
            // The DC rail is on a separate DAC device, device 1, at channel 0. It does not share
            // numbering with the drive DACs on device 0.
            pControl2.DACDevice = 1;
            pControl2.Channel = 0;
            pControl2.DACName = "DC Rail DAC";

            c.AddControl(pControl2);

            return c;
        }

        /// <summary>
        /// Get the technical page control for spi bus data
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetSPIBusDataTechnicalControl()
        {
            // The auto-refresh layout keeps the ADC readouts updated while the page is shown.
            AutoRefreshFlowLayoutBase c = new AutoRefreshFlowLayoutBase();

            // Motherboard onboard ADC, all devices
            MotherboardOnboardADCControl pControl = new MotherboardOnboardADCControl(this);
            c.AddControl(pControl, WidthAdjust.None);

            // User card ADC, all devices
            UserCardADCControl pControl2 = new UserCardADCControl(this);
            c.AddControl(pControl2, WidthAdjust.None);

            // RFC board ADC
            RFCBoardADCControl pControl3 = new RFCBoardADCControl(this);
            c.AddControl(pControl3, WidthAdjust.None);

            // The break forces the DC section ADC controls onto a new row, below the motherboard,
            // user card and RFC board ADCs.
            c.AddFlowBreakDummy();

            // Exactly one pair of DC section ADC controls is added. Units with two inverters get
            // the dual-inverter versions in place of the single ones, not in addition to them.
            if (Features.TwoInverters)
            {
                DCSectionADC1DualInverterControl pControl4 = new DCSectionADC1DualInverterControl(this);
                c.AddControl(pControl4, WidthAdjust.None);

                DCSectionADC2DualInverterControl pControl5 = new DCSectionADC2DualInverterControl(this);
                c.AddControl(pControl5, WidthAdjust.None);
            }
            else
            {
                // DC Section ADC 1
                DCSectionADC1Control pControl4 = new DCSectionADC1Control(this);
                c.AddControl(pControl4, WidthAdjust.None);

                // DC Section ADC 2
                DCSectionADC2Control pControl5 = new DCSectionADC2Control(this);
                c.AddControl(pControl5, WidthAdjust.None);
            }

            return c;
        }

        /// <summary>
        /// Get the technical control for measurement data
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetMeasurementTechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.Alignment = PanelAlignment.Center;

            MeasurementDataControl pControl = new MeasurementDataControl(this);
            c.AddControl(pControl, WidthAdjust.None);

            MeasurementCorrectionFactorsControl pControl2 = new MeasurementCorrectionFactorsControl(this);
            c.AddControl(pControl2, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical page control for masked faults
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetMaskedFaultsTechnicalControl()
        {
            // Add masked fault control interface for NV only
            MaskedFaultsNVControl pControl = new MaskedFaultsNVControl(this);

            // The masked faults control is returned directly, with no layout panel around it.
            return pControl;
        }

        /// <summary>
        /// Get the technical page control for DMA
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetDMATechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.Alignment = PanelAlignment.Center;
            // The top-down flow stacks controls vertically, and this page has only the register
            // editor.
            c.FlowDirection = FlowDirection.TopDown;

            // The register editor uses the dual pulsing variant on this device.
            RegisterEditorControlDualPulsing pControl = new RegisterEditorControlDualPulsing(this);
            c.AddControl(pControl, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical page control for user card
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetUserCardTechnicalControl()
        {
            // Add user card control interface
            UserCardBaseControl c = new UserCardBaseControl(this);

            // Add latched user card control
            InputLatchDataControl pControl = new InputLatchDataControl(this);
            // Half width lets the input and output latch controls sit side by side.
            c.AddLatchedControl(pControl, WidthAdjust.HalfWidth);

            // Add latched data output control
            OutputLatchDataControl pControl2 = new OutputLatchDataControl(this);
            c.AddLatchedControl(pControl2, WidthAdjust.HalfWidth);

            // Add unlatched user card input control
            UserCardSetpointInputControl pControl3 = new UserCardSetpointInputControl(this);
            // The unlatched input controls each take a full row.
            c.AddInputControl(pControl3, WidthAdjust.FullWidth);

            // Add unlatched user card input control
            UserCardDCBiasInputControl pControl4 = new UserCardDCBiasInputControl(this);
            c.AddInputControl(pControl4, WidthAdjust.FullWidth);

            // Add unlatched user card output control
            ForwardPowerDACControl pControl5 = new ForwardPowerDACControl(this);
            // The unlatched output controls each take a full row. The delivered power DAC, when it
            // is present, is added last.
            c.AddOutputControl(pControl5, WidthAdjust.FullWidth);

            // Add unlatched user card output control
            ReflectedPowerDACControl pControl6 = new ReflectedPowerDACControl(this);
            c.AddOutputControl(pControl6, WidthAdjust.FullWidth);

            // Add delivered power DAC output control for supported user card interface
            if (PIN[8] == '8')
            {
                // This block runs only when the ninth PIN character (zero-based index 8) is '8'.
                // For any other PIN, the delivered power DAC output is left off the page.
                DeliveredPowerDACControl pControl7 = new DeliveredPowerDACControl(this);
                c.AddOutputControl(pControl7, WidthAdjust.FullWidth);
            }

            return c;
        }

        /// <summary>
        /// Get the technical page control for chassis thermistor information
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.Alignment = PanelAlignment.Center;
            // The top-down flow stacks the three thermistor readouts vertically: coldplate water,
            // RF control, then ambient.
            c.FlowDirection = FlowDirection.TopDown;

            ColdplateWaterThermistorControl pControl = new ColdplateWaterThermistorControl(this);
            c.AddControl(pControl, WidthAdjust.None);

            RFControlThermistorControl pControl2 = new RFControlThermistorControl(this);
            c.AddControl(pControl2, WidthAdjust.None);

            AmbientThermistorControl pControl3 = new AmbientThermistorControl(this);
            c.AddControl(pControl3, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical page control for performance monitor information
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetPerformanceMonitorTechnicalControl()
        {
            PerformanceMonitorExtendedStatisticsControl pControl = new PerformanceMonitorExtendedStatisticsControl(this);

            // The performance monitor control is returned directly, with no layout panel around
            // it.
            return pControl;
        }

        /// <summary>
        /// Get the technical control for fan
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetFanTechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.FlowDirection = FlowDirection.TopDown;
            c.Alignment = PanelAlignment.Center;

            FanOperation4Control pControl = new FanOperation4Control(this);
            // In a top-down flow layout, an Anchor of None centres the control horizontally in the
            // column.
            pControl.Anchor = AnchorStyles.None;
            c.AddControl(pControl, WidthAdjust.None);

            // Create special autorefresh group control, add fan speed control
            AutoRefreshGroupBase pControl2 = new AutoRefreshGroupBase();
            // The group is centred the same way as the fan operation control, so both line up in
            // the column.
            pControl2.Anchor = AnchorStyles.None;

            FanSpeed4SingleCommandControl pControl3 = new FanSpeed4SingleCommandControl(this);

            // The fan speed control sits inside the auto-refresh group, so it is refreshed
            // together with that group.
            pControl2.AddControl(pControl3);
            c.AddControl(pControl2, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical control for LED panel status information
        /// </summary>
        /// <returns>Technical page control</returns>
        protected virtual Control GetLEDPanelTechnicalControl()
        {
            LEDPanelControl c = new LEDPanelControl(this);

            return c;
        }

        /// <summary>
        /// Get the technical page control for the DC section
        /// </summary>
        /// <returns>Technical control</returns>
        protected virtual Control GetDCSectionTechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.Alignment = PanelAlignment.Center;

            // DC voltage offset calibration
            DCVoltageOffsetCalibrationControl pControl = new DCVoltageOffsetCalibrationControl(this);
            c.AddControl(pControl, WidthAdjust.None);

            // DC current offset calibration
            DCCurrentOffsetCalibrationControl pControl2 = new DCCurrentOffsetCalibrationControl(this);
            c.AddControl(pControl2, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical page control for CEX software control
        /// </summary>
        /// <returns>Technical control</returns>
        protected virtual Control GetCEXTechnicalControl()
        {
            TechnicalPageFlowLayout c = new TechnicalPageFlowLayout();
            c.Alignment = PanelAlignment.Center;

            // Phase offset calibration
            PhaseOffsetCalibrationControl pControl = new PhaseOffsetCalibrationControl(this);
            c.AddControl(pControl, WidthAdjust.None);

            // Output amplitude scale factor
            OutputAmplitudeScaleFactorControl pControl2 = new OutputAmplitudeScaleFactorControl(this);
            c.AddControl(pControl2, WidthAdjust.None);

            // Output phase calibration value
            OutputPhaseCalibrationValueControl pControl3 = new OutputPhaseCalibrationValueControl(this);
            c.AddControl(pControl3, WidthAdjust.None);

            return c;
        }

        /// <summary>
        /// Get the technical page control for pulsing functionality
        /// </summary>
        /// <returns>Technical control</returns>
        protected virtual Control GetPulsingTechnicalControl()
        {
            MeasurementDelayTimeDualPulsingControl c = new MeasurementDelayTimeDualPulsingControl(this);

            return c;
        }

        #endregion

        #region Special Forms

        /// <summary>
        /// Get the EEPROM form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetEEPROMForm()
        {
            // The EEPROM form reads multi-byte values from this device in big-endian byte order. A
            // different device may need Endian.Little, so don't copy this line blindly.
            return new EEPROMForm(this, Endian.Big);
        }

        /// <summary>
        /// Get the configuration file editor form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetConfigFileEditorForm()
        {
            // The two values are passed as they stand; the second one, 0x00020000, equals 131072.
            return new ConfigFileEditorForm(this, 0x90080000, 0x00020000);
        }

        /// <summary>
        /// Get the sweep log form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        /// <summary>
        /// Get the tuning log form
        /// </summary>
        /// <returns>Base form</returns>
        protected override ElvoZo GetTuningLogForm()
        {
            // The dual pulsing tuning log form is used only when the feature is present. Otherwise
            // the single-level form is used.
            if (Features.DualPulsing)
            {
                return new TuningLogDualPulsingForm(this);
            }
            else
            {
                return new TuningLogForm(this);
            }
        }

        /// <summary>
        /// Get the reset statistics form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        /// <summary>
        /// Get the data logging form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetDataLoggingForm()
        {
            DataLoggingForm c = new DataLoggingForm(this);

            // Internal and communication logging each use their own control, and both are handed
            // to the one data logging form.
            InternalDataLoggingWithStatusControl pControl = new InternalDataLoggingWithStatusControl(this);
            CommunicationDataLoggingControl pControl2 = new CommunicationDataLoggingControl(this);

            // Both log controls must be set on the form before it is returned.
            c.SetInternalLogControl(pControl);
            c.SetCommunicationLogControl(pControl2);

            return c;
        }

        /// <summary>
        /// Get the auto run form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetAutoRunForm()
        {
            // The dual pulsing auto run form is returned no matter which features are present,
            // unlike the tuning log form.
            return new AutoRunDualPulsingForm(this);
        }

        /// <summary>
        /// Get the easy buttons config form
        /// </summary>
        /// <returns>Base form</returns>
        protected virtual ElvoZo GetEasyButtonForm()
        {
            return new EasyButtonConfigFileForm(this);
        }

        #endregion

        #region Configuration Variables

        /// <summary>
        /// Setup configuration variables for this device
        /// </summary>
        protected virtual void SetupConfigurationVariables()
        {
            // Each setup method clears its own collection before it fills it, so calling this
            // again rebuilds the lists rather than adding to them. The PIN must already be known,
            // because the logic register list depends on its sixth and seventh characters (index 5
            // and 6).
            SetupControlModes();
            SetupIgnitionModes();
            SetupLogicRegisters();
            // Latch entries are set up last, after the control modes, ignition modes and logic
            // registers.
            SetupLatchEntries();
        }

        /// <summary>
        /// Setup configuration variables for control modes
        /// </summary>
        protected virtual void SetupControlModes()
        {
            // Clear control mode dictionary
            ControlModes.Clear();

            // Add RS232 serial port interface
            ControlModes.Add(2, "Host");

            // Add user card input interface
            ControlModes.Add(4, "User");

            // Add DeviceNet enabled control mode if feature enabled
            if (Features.DeviceNet)
            {
                // Add DeviceNet interface
                ControlModes.Add(16, "DeviceNet");
            }

            // Add EtherCAT control mode if feature enabled
            if (Features.EtherCAT)
            {
                // Add EtherCAT mode
                ControlModes.Add(32, "EtherCAT");
            }
        }

        /// <summary>
        /// Setup configuration variables for ignition modes
        /// </summary>
        protected virtual void SetupIgnitionModes()
        {
            // Clear ignition mode dictionary
            IgnitionModes.Clear();

            // Add fixed ignition mode
            IgnitionModes.Add(0, "Fixed");

            // Add variable ignition mode
            IgnitionModes.Add(1, "Variable");

            // Add scan ignition mode
            IgnitionModes.Add(2, "Scan");

            // Add fast ignition mode for supported models
            if (Features.FastIgnition)
            {
                // Add fast ignition mode
                IgnitionModes.Add(3, "Fast");
            }

            // Add configurable ignition mode
            IgnitionModes.Add(4, "Configurable");
        }

        /// <summary>
        /// Setup configuration variables for logic registers
        /// </summary>
        protected virtual void SetupLogicRegisters()
        {
            // Clear current logic register dictionary
            LogicRegisters.Clear();

            // Add motherboard onboard FPGA registers
            LogicRegisters.Add(0x60010000, "Motherboard FPGA (BCLK)");

            // Add ADC and UPD registers
            LogicRegisters.Add(0x60030000, "Motherboard FPGA (ADC)");

            // Add DC section control loop registers
            LogicRegisters.Add(0x60060000, "Motherboard FPGA (RFCLK)");

            // Add DDS/excitation channel control registers
            LogicRegisters.Add(0x60070000, "Motherboard FPGA (DDS)");

            // Add user card regisers
            LogicRegisters.Add(0x60020000, "User Card PLD");

            // Add CPU module FPGA
            LogicRegisters.Add(0xF0000000, "CPU Module FPGA");

            // Add comm slot FPGA only if device comm slot mode not off
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                // Add comm slot FPGA
                LogicRegisters.Add(0x60050000, "Com Slot FPGA");

                // Add comm slot PLD
                LogicRegisters.Add(0x60058000, "Com Slot PLD");
            }
        }

        #endregion
    }
}
