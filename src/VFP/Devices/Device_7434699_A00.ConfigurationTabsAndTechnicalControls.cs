using System.Windows.Forms;

using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.DualPulsing;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.UserCard;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.Configuration;
using VFP.Forms.Common;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.FastDAQ;
using VFP.Forms.Logging;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.Statistics;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DCFaultLog;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.DCSection;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.MaskedFaults;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.Technical;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// Class for a ALTEVEL Power Supply Device
    /// with PIN: 7434699 Rev A00
    /// </summary>
    internal partial class Device_7434699_A00 : AEDevice,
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
        VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode,
        VFP.Forms.Configuration.RTC.IRealTimeClock,
        VFP.Forms.Configuration.Recipe.IRecipe,
        VFP.Forms.Configuration.IEditRecipeDualPulsing,
        VFP.Forms.Configuration.IEditRecipe,
        VFP.Forms.Configuration.PIN.IPINReadOnly,
        VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold,
        VFP.Forms.Configuration.ArcManagement.IArcConfiguration,
        VFP.Forms.Configuration.ArcManagement.IArcStatus,
        VFP.Forms.Configuration.CEX.ICexControl,
        VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig,
        VFP.Forms.Configuration.UserCard.IUserCardLowScale,
        VFP.Forms.Configuration.Pulsing.IPulsingMode,
        VFP.Forms.Configuration.Pulsing.IPulsingParameters,
        VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing,
        VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing,
        VFP.Forms.Configuration.Pulsing.IPulsingOutput,
        VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays,
        VFP.Forms.Configuration.Pulsing.IPulsingCapabilities,
        VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters,
        VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold,
        VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus,
        VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing,
        VFP.Forms.Configuration.Frequency.IFastIgnition,
        VFP.Forms.Configuration.Frequency.IFastIgnitionTuning,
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
        VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidatedState0MaxOnTime,
        VFP.Forms.SmithChart.ISmithChart,
        VFP.Forms.DataLogging.ICustomerInternalDataLogging,
        VFP.Forms.Logging.ILogging,
        VFP.Forms.Monitor.IMonitor,
        VFP.Forms.Statistics.IStatisticsDisplay,
        VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode,
        VFP.Forms.FastDAQ.IFastDAQ,
        VFP.Forms.Technical.PIN.IPINEdit,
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
        VFP.Forms.Technical.DMA.IRegisterEditor,
        VFP.Forms.Technical.DMA.IDCSectionFPGA,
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
        VFP.Forms.AutoRun.IAutoRunDualPulsing,
        VFP.Forms.AutoRun.IAutoRun,
        VFP.Forms.EasyButton.IEasyButton
    {
        #region Tab Controls

        /// <summary>
        /// Gets the frequency tab control.
        /// </summary>
        /// <returns>frequency tab control</returns>
        protected override Control GetFrequencyTabControl()
        {
            // Create ConfigurationSubTabControl
            ConfigurationSubTabControl subTabControl = new ConfigurationSubTabControl();

            // Add Frequency Controls
            subTabControl.AddTab("Basic", GetFrequencyBasicSubTabControl(), false);

            // If Tuning, add the Advanced and Fast Ignition Tuning configuration sub-tabs
            if (Features.Tuning)
            {
                // Add the Advanced Tuning configuration sub-tab
                subTabControl.AddTab("Advanced", GetFrequencyAdvancedSubTabControl(), false);


                // If Fast Ignition Tuning, Add the Fast Ignition Tuning configuration sub-tab
                if (Features.FastIgnition)
                {
                    // The last argument to AddTab is true here and false for the Basic and
                    // Advanced tabs. This sub-tab is only reachable when both Tuning and
                    // FastIgnition are set.
                    subTabControl.AddTab("Fast Ignition", new FastIgnitionTuningControl(this), true);
                }
            }

            // Basic is always present; Advanced depends on Tuning, and Fast Ignition depends on
            // both Tuning and FastIgnition, so the result holds one, two or three sub-tabs.
            return subTabControl;
        }

        /// <summary>
        /// Gets the frequency basic sub tab control.
        /// </summary>
        /// <returns>frequency basic sub tab control</returns>
        protected virtual Control GetFrequencyBasicSubTabControl()
        {
            // Dual Pulsing
            if (Features.DualPulsing)
            {
                // Create Panel and Flow Layout Panel from Base Control
                ConfigurationDualPulseStateDependentFlowLayoutBase pnlDpStateFlowLayout =
                    new ConfigurationDualPulseStateDependentFlowLayoutBase();

                // Left-to-right flow with half-width children places the two state panels side by
                // side, and then the tuning and gamma panels as a second pair.
                pnlDpStateFlowLayout.Flow = FlowDirection.LeftToRight;

                // Add the Frequency Controls
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl pnl1
                    = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
                // Two instances of the same control are made, told apart only by State. State 1 is
                // added before state 0, so state 1 takes the first half-width slot and state 0 the
                // second.
                pnl1.State = 1;

                FrequencyBasicAndMemoryModeMultiLevelPulsingControl pnl0
                    = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);
                pnl0.State = 0;

                pnlDpStateFlowLayout.AddControl(pnl1, WidthAdjust.HalfWidth);
                pnlDpStateFlowLayout.AddControl(pnl0, WidthAdjust.HalfWidth);

                // If Tuning, add Tuning Panel
                if (Features.Tuning)
                {
                    // The same tuning control class is used in both the dual-pulsing and standard
                    // branches; only the container differs.
                    TuningParametersDualLevelPulsingControl tuningPnl
                        = new TuningParametersDualLevelPulsingControl(this);

                    pnlDpStateFlowLayout.AddControl(tuningPnl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl pnlGamma
                        = new GammaThresholdMultiLevelPulsingControl(this);
                    pnlDpStateFlowLayout.AddControl(pnlGamma, WidthAdjust.HalfWidth);
                }

                // Return control
                return pnlDpStateFlowLayout;
            }
            // Standard
            else
            {
                // Create Panel and Flow Layout Panel
                ConfigurationPageFlowLayout pnlFlowLayout = new ConfigurationPageFlowLayout();

                // Add the Frequency Controls
                FrequencyBasicAndMemoryModeMultiLevelPulsingControl freqControl
                    = new FrequencyBasicAndMemoryModeMultiLevelPulsingControl(this);

                pnlFlowLayout.AddControl(freqControl, WidthAdjust.HalfWidth);

                // If Tuning, add Tuning Panel
                if (Features.Tuning)
                {
                    // Flow direction is switched and a break inserted only when tuning panels
                    // follow. Without the break, the tuning panel would wrap up next to the
                    // frequency control instead of starting a new row under it.
                    pnlFlowLayout.FlowDirection = FlowDirection.LeftToRight;
                    pnlFlowLayout.AddFlowBreakDummy();

                    TuningParametersDualLevelPulsingControl tuningPnl
                        = new TuningParametersDualLevelPulsingControl(this);

                    pnlFlowLayout.AddControl(tuningPnl, WidthAdjust.HalfWidth);

                    GammaThresholdMultiLevelPulsingControl pnlGamma
                        = new GammaThresholdMultiLevelPulsingControl(this);
                    pnlFlowLayout.AddControl(pnlGamma, WidthAdjust.HalfWidth);
                }

                // Return control
                return pnlFlowLayout;
            }
        }

        /// <summary>
        /// Gets the frequency advanced sub tab control.
        /// </summary>
        /// <returns>frequency advanced sub tab control</returns>
        protected virtual Control GetFrequencyAdvancedSubTabControl()
        {
            // Dual Pulsing
            if (Features.DualPulsing)
            {
                // Create Panel and Flow Layout Panel from Base Control
                ConfigurationDualPulseStateDependentFlowLayoutBase pnlDpStateFlowLayout =
                    new ConfigurationDualPulseStateDependentFlowLayoutBase();
                // Top-down flow stacks the ignition and frequency-step controls in one column; the
                // flow break below starts a new column for the gain and tuning-mode controls.
                pnlDpStateFlowLayout.Flow = FlowDirection.TopDown;

                // Add the Frequency Controls
                IgnitionModeControl ignitionControl = new IgnitionModeControl(this);
                pnlDpStateFlowLayout.AddControl(ignitionControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqControl
                    = new FrequencyStepMultiLevelPulsingControl(this);

                pnlDpStateFlowLayout.AddControl(freqControl, WidthAdjust.HalfWidth);
                // Moving this break changes which controls share a column; the two branches of
                // this method keep the same break position so both layouts match.
                pnlDpStateFlowLayout.AddFlowBreakDummy();
                FrequencyStepGainControl fsGainControl
                    = new FrequencyStepGainControl(this);
                pnlDpStateFlowLayout.AddControl(fsGainControl, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedSoloControl freqTuneSoloControl
                    = new FrequencyTuningModeVarToFixedSoloControl(this);
                pnlDpStateFlowLayout.AddControl(freqTuneSoloControl, WidthAdjust.HalfWidth);

                // Return control
                return pnlDpStateFlowLayout;
            }
            // Standard
            else
            {
                // Create Panel and Flow Layout Panel
                ConfigurationPageFlowLayout pnlFlowLayout = new ConfigurationPageFlowLayout();
                // This mirrors the dual-pulsing branch above on a plain page layout; keep both
                // branches in step when adding or reordering controls.
                pnlFlowLayout.FlowDirection = FlowDirection.TopDown;

                // Add the Frequency Controls
                IgnitionModeControl ignitionControl = new IgnitionModeControl(this);
                pnlFlowLayout.AddControl(ignitionControl, WidthAdjust.HalfWidth);

                FrequencyStepMultiLevelPulsingControl freqControl
                    = new FrequencyStepMultiLevelPulsingControl(this);

                pnlFlowLayout.AddControl(freqControl, WidthAdjust.HalfWidth);
                pnlFlowLayout.AddFlowBreakDummy();
                FrequencyStepGainControl fsGainControl
                    = new FrequencyStepGainControl(this);
                pnlFlowLayout.AddControl(fsGainControl, WidthAdjust.HalfWidth);
                FrequencyTuningModeVarToFixedSoloControl freqTuneSoloControl
                    = new FrequencyTuningModeVarToFixedSoloControl(this);
                pnlFlowLayout.AddControl(freqTuneSoloControl, WidthAdjust.HalfWidth);

                // Return control
                return pnlFlowLayout;
            }
        }

        /// <summary>
        /// Gets the recipe tab control.
        /// </summary>
        /// <returns>recipe tab control</returns>
        protected virtual Control GetRecipeTabControl()
        {
            // The recipe control gets its edit form from GetEditRecipeForm, so a subclass that
            // overrides that method changes the editor used here too.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        /// <summary>
        /// Gets the user card tab control.
        /// </summary>
        /// <returns>user card tab control</returns>
        protected override Control GetUserCardTabControl()
        {
            // Create Panel and Flow Layout Panel
            ConfigurationPageFlowLayout pnlFlowLayout = new ConfigurationPageFlowLayout();
            pnlFlowLayout.FlowDirection = FlowDirection.TopDown;

            // Add the User Card Controls
            UserReadbackFilterConfigControl readbackFilterControl
                = new UserReadbackFilterConfigControl(this);
            // WidthAdjust.None keeps each user card control at its own size instead of stretching
            // it to half or full page width.
            pnlFlowLayout.AddControl(readbackFilterControl, WidthAdjust.None);

            UserCardLowScaleControl lowScaleControl = new UserCardLowScaleControl(this);
            pnlFlowLayout.AddControl(lowScaleControl, WidthAdjust.None);

            // Return control
            return pnlFlowLayout;
        }

        /// <summary>
        /// Gets the edit recipe form.
        /// </summary>
        /// <returns>edit recipe dual pulsing form; form contains a recipe control</returns>
        protected override ElvoZo GetEditRecipeForm()
        {
            // Returns the dual-pulsing edit form whatever the value of Features.DualPulsing.
            return new EditRecipeDualPulsingForm(this);
        }

        /// <summary>
        /// Gets the dual pulsing tab control.
        /// </summary>
        /// <returns>dual pulsing tab control</returns>
        protected virtual Control GetDualPulsingTabControl()
        {
            return new DualPulsingParamConsolidatedState0MaxOnTimeControl(this);
        }

        /// <summary>
        /// Gets the pin tab control.
        /// </summary>
        /// <returns>pin tab control</returns>
        protected override Control GetPINTabControl()
        {
            return new PINReadOnlyControl(this);
        }

        #endregion

        #region Form overrides

        /// <summary>
        /// Gets the smith chart form.
        /// </summary>
        /// <returns>smith chart form; form contains a smith chart control</returns>
        protected override ElvoZo GetSmithChartForm()
        {
            // The numbers passed here are 50.0 and 0.0; every Smith chart window built by this
            // device uses them.
            return new SmithChartForm(this, 50.0, 0.0);
        }

        /// <summary>
        /// Gets the logging form.
        /// </summary>
        /// <returns>logging form; form contains a logging control</returns>
        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        /// <summary>
        /// Gets the monitor form.
        /// </summary>
        /// <returns>monitor form; form contains a monitor control</returns>
        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        /// <summary>
        /// Gets the statistics form.
        /// </summary>
        /// <returns>statistics form; form contains a statistics control and 
        /// statistics parameters control</returns>
        protected override ElvoZo GetStatisticsForm()
        {
            // The display and parameter controls are built first and handed in, so both share this
            // device as their data source.
            return new StatisticsForm(
                new StatisticsDisplayDualPulsingControl(this),
                new StatisticsParametersDualPulsingAcquisitionPercentModeControl(this));
        }

        /// <summary>
        /// Gets the fast daq form.
        /// </summary>
        /// <returns>fast daq form; form contains a fast daq control</returns>
        protected override ElvoZo GetFastDAQForm()
        {
            return new FastDAQForm(this);
        }

        /// <summary>
        /// Gets the technical form.
        /// </summary>
        /// <returns>technical form; form contains many technical control pages</returns>
        protected override ElvoZo GetTechnicalForm()
        {
            // Create the Technical Tab Control
            TechnicalForm frm = new TechnicalForm();

            // PIN
            frm.AddTab("PIN", GetPINTechnicalControl(), false);

            // Control Loop
            frm.AddTab("Control Loop", GetControlLoopTechnicalControl(), true);

            // SPI Bus
            frm.AddTab("SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);

            // Measurement
            frm.AddTab("Measurement", GetMeasurementTechnicalControl(), false);

            // User Card
            frm.AddTab("User Card", GetUserCardTechnicalControl(), false);

            // Thermistor
            frm.AddTab("Thermistor", GetThermistorTechnicalControl(), false);

            // DMA
            frm.AddTab("DMA", GetDMATechnicalControl(), false);

            // Masked Faults
            frm.AddTab("Masked Faults", GetMaskedFaultsTechnicalControl(), true);

            // Performance Monitor
            frm.AddTab("Performance Monitor", GetPerformanceMonitorTechnicalControl(), true);
            
            // Fan
            frm.AddTab("Fan", GetFanTechnicalControl(), false);

            // LED Panel
            if (Features.LED)
            {
                // Added only when Features.LED is set; with the flag off there is no LED Panel tab
                // at all, not an empty one.
                frm.AddTab("LED Panel", GetLEDPanelTechnicalControl(), true);
            }

            // DC Section
            frm.AddTab("DC Section", GetDCSectionTechnicalControl(), false);

            // CEX
            if (Features.CEX)
            {
                // Added only when Features.CEX is set.
                frm.AddTab("CEX", GetCEXTechnicalControl(), false);
            }

            // DC Fault Log
            frm.AddTab("DC Fault Log", GetDCFaultLogTechnicalControl(), true);
            
            // Return the Tab Control
            return frm;
        }
        
        /// <summary>
        /// Gets the pin technical control.
        /// </summary>
        /// <returns>pin technical control</returns>
        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        /// <summary>
        /// Gets the control loop technical control.
        /// </summary>
        /// <returns>control loop technical control</returns>
        protected override Control GetControlLoopTechnicalControl()
        {
            // Create the Loop Control (contains both DAC Controls)
            LoopOperationControl loopControl = new LoopOperationControl(this);

            // State 1: Create DAC Sliders
            DACSliderBaseControl dacSlider1
                    = new DACSliderBaseControl(this);

            // State 1 is built and added before state 0, so it appears first in the loop control,
            // the same order the frequency page uses.
            dacSlider1.DACDevice = 1;
            dacSlider1.Channel = 1;
            dacSlider1.DACName = "Power Control DAC State 1";
            // The loop control takes in both sliders and hosts them, so the sliders themselves are
            // not returned.
            loopControl.AddControl(dacSlider1);

            // State 0: Create DAC Sliders
            DACSliderBaseControl dacSlider0
                    = new DACSliderBaseControl(this);

            // Unlike the state 1 slider, Channel is not assigned here, so this slider keeps
            // whatever default DACSliderBaseControl gives it. Both sliders share DACDevice 1, so
            // the channel is what tells them apart.
            dacSlider0.DACDevice = 1;
            dacSlider0.DACName = "Power Control DAC State 0";
            loopControl.AddControl(dacSlider0);

            return loopControl;
        }

        /// <summary>
        /// Gets the SPI bus data technical control.
        /// </summary>
        /// <returns>SPI bus data technical control</returns>
        protected override Control GetSPIBusDataTechnicalControl()
        {
            // Create Panel and Flow Layout Panel
            AutoRefreshFlowLayoutBase pnlFlowLayout = new AutoRefreshFlowLayoutBase();

            // Motherboard ADCs
            MotherboardOnboardADCControl adc1
                = new MotherboardOnboardADCControl(this);
            pnlFlowLayout.AddControl(adc1, WidthAdjust.None);

            // Buck ADCs
            BuckADCControl adc2
                = new BuckADCControl(this);
            pnlFlowLayout.AddControl(adc2, WidthAdjust.None);

            // RF ADCs
            RFControlADCControl adc3
                = new RFControlADCControl(this);
            pnlFlowLayout.AddControl(adc3, WidthAdjust.None);

            // Boost ADCs
            MainBoostADCControl adc4
                = new MainBoostADCControl(this);
            pnlFlowLayout.AddControl(adc4, WidthAdjust.None);

            // Return control
            return pnlFlowLayout;
        }

        /// <summary>
        /// Gets the measurement technical control.
        /// </summary>
        /// <returns>measurement measurement technical control</returns>
        protected override Control GetMeasurementTechnicalControl()
        {
            // Create Panel and Flow Layout Panel
            TechnicalPageFlowLayout pnlFlowLayout = new TechnicalPageFlowLayout();
            // Centered alignment is set before the controls are added, just as on the thermistor
            // and DMA pages.
            pnlFlowLayout.Alignment = PanelAlignment.Center;

            // Add the Measurement Controls

            // Forward, Reflected, Delivered
            MeasurementDataControl mdc
                = new MeasurementDataControl(this);
            pnlFlowLayout.AddControl(mdc, WidthAdjust.None);

            // Measurement Correction Factors
            MeasurementCorrectionFactorsControl corrFactorsControl
                = new MeasurementCorrectionFactorsControl(this);
            pnlFlowLayout.AddControl(corrFactorsControl, WidthAdjust.None);

            // Return control
            return pnlFlowLayout;
        }

        /// <summary>
        /// Gets the user card technical control.
        /// </summary>
        /// <returns>user card technical control</returns>
        protected override Control GetUserCardTechnicalControl()
        {
            // Create Base Control
            UserCardBaseControl uc = new UserCardBaseControl(this);

            // Add Latch Data Controls
            InputLatchDataControl ild = new InputLatchDataControl(this);
            // Latched controls take half width each, so input and output latch data sit side by
            // side; input and output controls below use full width and stack.
            uc.AddLatchedControl(ild, WidthAdjust.HalfWidth);

            OutputLatchDataControl old = new OutputLatchDataControl(this);
            uc.AddLatchedControl(old, WidthAdjust.HalfWidth);

            // Add Input Controls
            UserCardSetpointInputControl usi = new UserCardSetpointInputControl(this);
            uc.AddInputControl(usi, WidthAdjust.FullWidth);

            UserCardDCBiasInputControl udc = new UserCardDCBiasInputControl(this);
            uc.AddInputControl(udc, WidthAdjust.FullWidth);

            // Add Output Controls
            ForwardPowerDACControl fpd = new ForwardPowerDACControl(this);
            uc.AddOutputControl(fpd, WidthAdjust.FullWidth);

            ReflectedPowerDACControl rpd = new ReflectedPowerDACControl(this);
            uc.AddOutputControl(rpd, WidthAdjust.FullWidth);

            // Adds the delivered-power DAC only when the ninth character of the PIN is '8'; every
            // other PIN gets just the forward and reflected DACs. PIN must hold at least nine
            // characters or this indexer throws.
            if (PIN[8] == '8')
            {
                DeliveredPowerDACControl dpd = new DeliveredPowerDACControl(this);
                uc.AddOutputControl(dpd, WidthAdjust.FullWidth);
            }

            // Return control
            return uc;
        }

        /// <summary>
        /// Gets the thermistor technical control.
        /// </summary>
        /// <returns>thermistor technical control</returns>
        protected override Control GetThermistorTechnicalControl()
        {
            // Create Panel and Flow Layout Panel
            TechnicalPageFlowLayout pnlFlowLayout = new TechnicalPageFlowLayout();
            pnlFlowLayout.Alignment = PanelAlignment.Center;
            pnlFlowLayout.FlowDirection = FlowDirection.TopDown;

            // Coldplate
            ColdplateWaterThermistorControl coldplate
                = new ColdplateWaterThermistorControl(this);
            pnlFlowLayout.AddControl(coldplate, WidthAdjust.None);

            // Picks the thermistor control set by the first PIN character: 'B' selects the
            // "6"/"6HalfBridge3" variants, any other character the plain ones. PIN must not be
            // empty, or this indexer throws.
            if (PIN[0] == 'B')
            {
                // Boost
                BoostThermistor6HalfBridge3Control boost
                    = new BoostThermistor6HalfBridge3Control(this);
                pnlFlowLayout.AddControl(boost, WidthAdjust.None);

                // The break puts the boost control in the first column with the coldplate, and
                // starts a new column for buck and RF control. The other branch uses the same
                // break so both layouts match.
                pnlFlowLayout.AddFlowBreakDummy();

                // Buck
                BuckThermistor6Control buck
                    = new BuckThermistor6Control(this);
                pnlFlowLayout.AddControl(buck, WidthAdjust.None);

                // RF Control
                RFControlThermistor6Control rf
                    = new RFControlThermistor6Control(this);
                pnlFlowLayout.AddControl(rf, WidthAdjust.None);
            }
            else
            {
                // Boost
                BoostThermistorControl boost
                    = new BoostThermistorControl(this);
                pnlFlowLayout.AddControl(boost, WidthAdjust.None);

                pnlFlowLayout.AddFlowBreakDummy();

                // Buck
                BuckThermistorControl buck
                    = new BuckThermistorControl(this);
                pnlFlowLayout.AddControl(buck, WidthAdjust.None);

                // RF Control
                RFControlThermistorControl rf
                    = new RFControlThermistorControl(this);
                pnlFlowLayout.AddControl(rf, WidthAdjust.None);

            }
            
            // Return control
            return pnlFlowLayout;
        }

        /// <summary>
        /// Gets the dma technical control.
        /// </summary>
        /// <returns>dma technical control</returns>
        protected override Control GetDMATechnicalControl()
        {
            // Create Panel and Flow Layout Panel
            TechnicalPageFlowLayout pnlFlowLayout = new TechnicalPageFlowLayout();
            pnlFlowLayout.Alignment = PanelAlignment.Center;

            // Register Editor Control
            RegisterEditorControl re = new RegisterEditorControl(this);
            pnlFlowLayout.AddControl(re, WidthAdjust.None);

            // DC Section FPGA RF Group Control
            DCSectionFPGARFControl df = new DCSectionFPGARFControl(this);
            pnlFlowLayout.AddControl(df, WidthAdjust.None);

            // Return control
            return pnlFlowLayout;
        }

        /// <summary>
        /// Gets the masked faults technical control.
        /// </summary>
        /// <returns>masked faults technical control</returns>
        protected override Control GetMaskedFaultsTechnicalControl()
        {
            return new MaskedFaultsNVControl(this);
        }

        /// <summary>
        /// Gets the performance monitor technical control.
        /// </summary>
        /// <returns>performance monitor technical control</returns>
        protected override Control GetPerformanceMonitorTechnicalControl()
        {
            return new PerformanceMonitorStatisticsControl(this);
        }

        #endregion
    }
}
