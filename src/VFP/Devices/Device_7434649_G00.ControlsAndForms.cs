/*
 * Builds the user interface for this device type: the controls behind its configuration tabs, the
 * tabs of its technical form, and its standalone forms for EEPROM, logging, monitoring and similar
 * tools. It also fills the lookup tables that those views read: control modes, logic register
 * blocks and latch bit names. Each factory method creates fresh instances on every call and passes
 * `this` to them, so every control talks to the device through the interfaces the class
 * implements. Which pieces appear depends on the `Features` flags and on single characters of
 * `PIN`, read at indexes 5, 6 and 8. `SetupConfigurationVariables` runs the three table builders,
 * and each one clears its collection before refilling it.
 */
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.AutoRun;
using VFP.Forms.Configuration;
using VFP.Forms.Configuration.ArcManagement;
using VFP.Forms.Configuration.CEX;
using VFP.Forms.Configuration.Frequency;
using VFP.Forms.Configuration.IMD;
using VFP.Forms.Configuration.Limits;
using VFP.Forms.Configuration.Network;
using VFP.Forms.Configuration.PIN;
using VFP.Forms.Configuration.Pulsing;
using VFP.Forms.Configuration.Recipe;
using VFP.Forms.Configuration.RTC;
using VFP.Forms.Configuration.SerialPort;
using VFP.Forms.Configuration.SetpointRamping;
using VFP.Forms.Configuration.Watchdog;
using VFP.Forms.DataLogging;
using VFP.Forms.EasyButton;
using VFP.Forms.EEPROM;
using VFP.Forms.Logging;
using VFP.Forms.Main;
using VFP.Forms.Main.Info;
using VFP.Forms.Main.Input;
using VFP.Forms.Main.Readout;
using VFP.Forms.Monitor;
using VFP.Forms.ResetStatistics;
using VFP.Forms.SmithChart;
using VFP.Forms.SweepLog;
using VFP.Forms.Technical;
using VFP.Forms.Technical.CEX;
using VFP.Forms.Technical.ControlLoop;
using VFP.Forms.Technical.DMA;
using VFP.Forms.Technical.Fan;
using VFP.Forms.Technical.LEDPanel;
using VFP.Forms.Technical.Measurement;
using VFP.Forms.Technical.PerformanceMonitor;
using VFP.Forms.Technical.PIN;
using VFP.Forms.Technical.SPIBusADCData;
using VFP.Forms.Technical.Thermistor;
using VFP.Forms.Technical.UserCard;
using VFP.Forms.TuningLog;

namespace VFP.Devices
{
    /// <summary>
    /// AEDevice class definition
    /// (PIN 7434649 Series G).
    /// </summary>
    internal partial class Device_7434649_G00 : AEDevice,
                            // Control devices
                            IPowerOnOff,
                            IControlMode,
                            IRegulationMode,
                            ISetpoint,
                            // Readout Features
                            IPowerReadoutSingleDualPulsing,
                            IFrequencyReadoutSingleDualPulsing,
                            IExternalReadbackBias,
                            IUnitInfo,
                            IFenneRo,
                            IProcessStatus,
                            IGeneratorReadings,
                            IFaultsWarnings,
                            IBasicViewStandard,
                            IFrequencyBasic,
                            ITuningParameters,
                            IGammaThreshold,
                            IIgnitionMode,
                            IFrequencyStep,
                            IFrequencyStepGain,
                            IPulsingMode,
                            IPulsingParameters,
                            ISyncDelaySinglePulsing,
                            ISlaveMaxOnTime,
                            IPowerLimits,
                            ISetPointRamping,
                            IRampingMemoryMode,
                            IArcConfiguration,
                            IArcStatus,
                            INetwork,
                            IIMDControl,
                            IRecipe,
                            IEditRecipe,
                            IWatchdog,
                            IPINReadOnly,
                            ICexControl,
                            IAutoRun,
                            IPINEdit,
                            IPerformanceMonitorStatistics,
                            ILEDPanel,
                            IPhaseOffsetCalibration,
                            IOutputAmplitudeScaleFactor,
                            IOutputPhaseCalibrationValue,
                            ILoopOperation,
                            IDACSlider,
                            IMotherboardOnboardADC,
                            IUserCardADC,
                            IDCSection12CHADCControl,
                            IDCSectionADC1,
                            IMeasurementOnboardADC,
                            IMeasurementData,
                            IMeasurementCorrectionFactors,
                            IRegisterEditor,
                            IFanSpeed,
                            IThermistorDCRFColdplateHeatedAmbient,
                            IThermistorResistanceCorrection,
                            IOutputLatchData,
                            IInputLatchData,
                            IUserCardSetpointInput,
                            IUserCardDCBiasInput,
                            IForwardPowerDAC,
                            IReflectedPowerDAC,
                            IDeliveredPowerDAC,
                            ISerialPort,
                            IRealTimeClock,
                            // Generic devices (use only if necessary)
                            IEEPROMDigitalSignature, IEEPROM, ILogging, ISmithChart, IMonitor, IDataLogging,
                            IInternalLogging, ILoggingEvent, ICommunicationLogging, ISweepLog, ITuningLog,
                            IResetStatistics, IEasyButton
    {
        protected override Control GetPulsingTabControl()
        {
            // The pulsing page stacks its controls top-down. All four controls are half-width, and
            // each is bound to this device.
            ConfigurationPageFlowLayout parent = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.TopDown
            };

            PulsingModeControl pulsingModeControl = new PulsingModeControl(this);
            parent.AddControl(pulsingModeControl, Forms.Common.WidthAdjust.HalfWidth);
            PulsingParametersControl pulsingParametersControl = new PulsingParametersControl(this);
            parent.AddControl(pulsingParametersControl, Forms.Common.WidthAdjust.HalfWidth);
            // The flow break splits the page into two groups: the mode and parameters controls
            // come before it, and the sync delay and slave max on-time controls come after it.
            parent.AddFlowBreakDummy();
            SyncDelaySinglePulsingControl delayControl = new SyncDelaySinglePulsingControl(this);
            parent.AddControl(delayControl, Forms.Common.WidthAdjust.HalfWidth);
            SlaveMaxOnTimeControl slaveMaxOnTime = new SlaveMaxOnTimeControl(this);
            parent.AddControl(slaveMaxOnTime, Forms.Common.WidthAdjust.HalfWidth);
            return parent;
        }

        protected override Control GetPINTabControl()
        {
            // The configuration tab shows PIN data read-only. Editable PIN data appears on the
            // technical form through `GetPINTechnicalControl`.
            return new PINReadOnlyControl(this);
        }

        protected override Control GetIMDTabControl()
        {
            return new IMDControl(this);
        }

        // Declared virtual here rather than overridden, so a derived device can replace the
        // ramping page.
        protected virtual Control GetSetpointRampingTabControl()
        {
            // Uses the same top-down layout as the pulsing page, but centered, and holds two
            // half-width controls.
            ConfigurationPageFlowLayout parent = new ConfigurationPageFlowLayout()
            {
                Alignment = Forms.Common.PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };      // Same layout as Pulsing page

            SetPointRampingControl setpointRampingControl = new SetPointRampingControl(this);
            parent.AddControl(setpointRampingControl, Forms.Common.WidthAdjust.HalfWidth);
            RampingMemoryModeControl rampingMemoryMode = new RampingMemoryModeControl(this);
            // The memory-mode control is added after the ramping control, so it appears below it
            // in the top-down flow.
            parent.AddControl(rampingMemoryMode, Forms.Common.WidthAdjust.HalfWidth);
            return parent;
        }

        protected override Control GetSerialPortTabControl()
        {
            return new SerialPortControl(this);
        }

        protected override Control GetCexTabControl()
        {
            return new CexControl(this);
        }

        protected override Control GetRTCTabControl()
        {
            return new RTCControl(this);
        }

        protected override Control GetArcManagementTabControl()
        {
            // Unlike the pulsing and ramping pages, this page flows left to right. The two
            // half-width arc controls are placed in a centered row.
            ConfigurationPageFlowLayout parent = new ConfigurationPageFlowLayout
            {
                FlowDirection = FlowDirection.LeftToRight,
                Alignment = Forms.Common.PanelAlignment.Center
            };

            ArcConfigurationControl arcConfigurationControl = new ArcConfigurationControl(this);
            parent.AddControl(arcConfigurationControl, Forms.Common.WidthAdjust.HalfWidth);
            ArcStatusControl arcStatus = new ArcStatusControl(this);
            parent.AddControl(arcStatus, Forms.Common.WidthAdjust.HalfWidth);
            return parent;
        }

        // Builds the edit form first and hands it to the recipe control, so the control opens
        // whatever form `GetEditRecipeForm` returns.
        protected virtual Control GetRecipeTabControl()
        {
            // Each call creates a new edit form through the overridable factory below.
            return new RecipeControl(this, GetEditRecipeForm());
        }

        protected override ElvoZo GetEditRecipeForm()
        {
            return new EditRecipeForm(this);
        }

        protected override ElvoZo GetTechnicalForm()
        {   
            // Adds nine tabs on every call, in this order. The LED Panel and CEX tabs are added
            // last, only when their feature flags are set, so the form has between 9 and 11 tabs.
            // The boolean passed with each tab is forwarded to `AddTab` as given.
            TechnicalForm technicalForm = new TechnicalForm();
            technicalForm.AddTab(@"PIN", GetPINTechnicalControl(), false);
            technicalForm.AddTab(@"Control Loop", GetControlLoopTechnicalControl(), true);
            technicalForm.AddTab(@"SPI Bus ADC Data", GetSPIBusDataTechnicalControl(), false);
            technicalForm.AddTab(@"Measurement", GetMeasurementTechnicalControl(), false);
            technicalForm.AddTab(@"User Card", GetUserCardTechnicalControl(), false);
            technicalForm.AddTab(@"Thermistor", GetThermistorTechnicalControl(), false);
            technicalForm.AddTab(@"DMA", GetDMATechnicalControl(), true);
            technicalForm.AddTab(@"Performance Monitor", GetPerformanceMonitorStatisticsTechnicalControl(), true);
            technicalForm.AddTab(@"Fan", GetFanTechnicalControl(), true);
            // Without the LED feature, `GetLEDPanelTechnicalControl` is never called and no LED
            // control is created.
            if (Features.LED)
                technicalForm.AddTab(@"LED Panel", GetLEDPanelTechnicalControl(), true);
            // The CEX tab is gated the same way, and is placed after the LED tab when both are
            // present.
            if (Features.CEX)
                technicalForm.AddTab(@"CEX", GetCEXTechnicalControl(), false);
            return technicalForm;
        }

        protected override Control GetPINTechnicalControl()
        {
            return new PINControl(this);
        }

        protected virtual Control GetPerformanceMonitorStatisticsTechnicalControl()
        {
            // The performance monitor tab uses the extended statistics control.
            return new PerformanceMonitorExtendedStatisticsControl(this);
        }

        protected override Control GetLEDPanelTechnicalControl()
        {
            return new LEDPanelControl(this);
        }

        protected override Control GetCEXTechnicalControl()
        {
            // Holds the three CEX calibration controls at their natural width, in a centered flow.
            // They are added in the order phase offset, amplitude scale factor, phase calibration
            // value.
            TechnicalPageFlowLayout retval = new TechnicalPageFlowLayout()
            {
                Alignment = Forms.Common.PanelAlignment.Center
            };

            PhaseOffsetCalibrationControl phaseOffsetCalibrationControl =
                new PhaseOffsetCalibrationControl(this);
            retval.AddControl(phaseOffsetCalibrationControl, Forms.Common.WidthAdjust.None);
            OutputAmplitudeScaleFactorControl outputAmplitudeScaleFactorControl =
                new OutputAmplitudeScaleFactorControl(this);
            retval.AddControl(outputAmplitudeScaleFactorControl, Forms.Common.WidthAdjust.None);
            OutputPhaseCalibrationValueControl outputPhaseCalibrationValueControl =
                new OutputPhaseCalibrationValueControl(this);
            retval.AddControl(outputPhaseCalibrationValueControl, Forms.Common.WidthAdjust.None);

            return retval;
        }

        protected override Control GetControlLoopTechnicalControl()
        {
            // The loop operation control is both the container and the returned tab. The DAC
            // sliders are added to it instead of to a separate layout.
            LoopOperationControl loopOperation = new LoopOperationControl(this);
            // One triple slider covers three channels of DAC device 0. Channel 0 is labelled "PRI
            // & SEC", channel 1 "PRI" and channel 2 "SEC", and all three share the name "RF Bias
            // DAC".
            DACSliderTripleControl biasSliders = new DACSliderTripleControl(this)
            {
                DACName = @"RF Bias DAC",
                DACDevice = 0,
                Channel = 0,
                InvertLabel = @"PRI & SEC",
                Channel2 = 1,
                Invert2Label = @"PRI",
                Channel3 = 2,
                Invert3Label = @"SEC"
            };
            loopOperation.AddControl(biasSliders);
            // A single slider for channel 0 of DAC device 1, added after the bias sliders.
            DACSliderBaseControl dcRailSlider = new DACSliderBaseControl(this)
            {
                DACDevice = 1,
                Channel = 0,
                DACName = @"DC Rail DAC"
            };
            loopOperation.AddControl(dcRailSlider);

            return loopOperation;
        }

        protected override Control GetSPIBusDataTechnicalControl()
        {
            // An auto-refreshing flow layout holding five ADC readout controls at natural width.
            AutoRefreshFlowLayoutBase parent = new AutoRefreshFlowLayoutBase();

            MotherboardOnboardADC6ThermistorControl motherboardOnboardADCChannelsControl = new MotherboardOnboardADC6ThermistorControl(this);
            parent.AddControl(motherboardOnboardADCChannelsControl, Forms.Common.WidthAdjust.None);
            MeasurementOnboardADCControl measurementOnboardADCControl = new MeasurementOnboardADCControl(this);
            parent.AddControl(measurementOnboardADCControl, Forms.Common.WidthAdjust.None);
            UserCardADCBasicControl usercardAdcChannelsControl = new UserCardADCBasicControl(this);
            parent.AddControl(usercardAdcChannelsControl, Forms.Common.WidthAdjust.None);

            // Three controls come before this break (motherboard, measurement, user card) and two
            // DC section controls come after it.
            parent.AddFlowBreakDummy();
            DCSectionADC1Control dcSectionADC1Control = new DCSectionADC1Control(this);
            parent.AddControl(dcSectionADC1Control, Forms.Common.WidthAdjust.None);
            DCSection12CHADCControl dcSectionAdcChannelsControl = new DCSection12CHADCControl(this);
            parent.AddControl(dcSectionAdcChannelsControl, Forms.Common.WidthAdjust.None);

            return parent;
        }

        protected override Control GetMeasurementTechnicalControl()
        {
            // A centered technical layout with measurement data first and correction factors
            // second.
            TechnicalPageFlowLayout parent = new TechnicalPageFlowLayout
            {
                Alignment = Forms.Common.PanelAlignment.Center
            };

            MeasurementDataControl measurementDataControl = 
                new MeasurementDataControl(this);
            parent.AddControl(measurementDataControl, Forms.Common.WidthAdjust.None);
            MeasurementCorrectionFactorsControl measurementCorrectionFactorsControl =
                new MeasurementCorrectionFactorsControl(this);
            parent.AddControl(measurementCorrectionFactorsControl, Forms.Common.WidthAdjust.None);

            return parent;
        }

        protected override Control GetDMATechnicalControl()
        {
            // The DMA tab is a register editor bound to this device.
            return new RegisterEditorControl(this);
        }

        protected override Control GetThermistorTechnicalControl()
        {
            TechnicalPageFlowLayout parent = new TechnicalPageFlowLayout()
            {
                Alignment = Forms.Common.PanelAlignment.Center,
                FlowDirection = FlowDirection.TopDown
            };

            // Only the temperature readout is wrapped in an auto-refresh group. The correction
            // control is added to the page directly.
            AutoRefreshGroupBase resistanceGroup = new AutoRefreshGroupBase();
            ThermistorDCRFColdplateHeatedAmbientControl thermistorTemperatureReadout =
                new ThermistorDCRFColdplateHeatedAmbientControl(this);
            resistanceGroup.AddControl(thermistorTemperatureReadout);

            ThermistorResistanceCorrectionControl correctionGroup =
                new ThermistorResistanceCorrectionControl(this);

            // The readout group goes on first and the correction control below it, since the page
            // flows top-down.
            parent.AddControl(resistanceGroup, Forms.Common.WidthAdjust.None);
            parent.AddControl(correctionGroup, Forms.Common.WidthAdjust.None);
            return parent;
        }

        protected override Control GetUserCardTechnicalControl()
        {
            // Three sub-tabs (Latch, Input, Output) are added while still empty and filled
            // afterwards. This works because each tab holds the same layout instance that the
            // later `AddControl` calls fill.
            TechnicalSubTabControl retval = new TechnicalSubTabControl();

            AutoRefreshFlowLayoutBase parentLatch = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase parentInput = new AutoRefreshFlowLayoutBase();
            AutoRefreshFlowLayoutBase parentOutput = new AutoRefreshFlowLayoutBase();

            retval.AddTab(@"Latch", parentLatch, false);
            retval.AddTab(@"Input", parentInput, false);
            retval.AddTab(@"Output", parentOutput, false);

            InputLatchDataControl inputLatchDataControl = new InputLatchDataControl(this);
            // The latch sub-tab shows input and output latch data side by side at half width. The
            // names for their bits come from the tables built in `SetupLatchEntries`.
            parentLatch.AddControl(inputLatchDataControl, Forms.Common.WidthAdjust.HalfWidth);
            OutputLatchDataControl outputLatchDataControl = new OutputLatchDataControl(this);
            parentLatch.AddControl(outputLatchDataControl, Forms.Common.WidthAdjust.HalfWidth);

            UserCardSetpointInputControl userCardSetpointInputControl = new UserCardSetpointInputControl(this);
            parentInput.AddControl(userCardSetpointInputControl, Forms.Common.WidthAdjust.None);
            UserCardDCBiasInputControl userCardDCBiasInputControl = new UserCardDCBiasInputControl(this);
            parentInput.AddControl(userCardDCBiasInputControl, Forms.Common.WidthAdjust.None);

            // Forward and reflected power DAC controls are always present on the output sub-tab.
            ForwardPowerDACControl forwardPowerDACControl = new ForwardPowerDACControl(this);
            parentOutput.AddControl(forwardPowerDACControl, Forms.Common.WidthAdjust.None);
            ReflectedPowerDACControl reflectedPowerDACControl = new ReflectedPowerDACControl(this);
            parentOutput.AddControl(reflectedPowerDACControl, Forms.Common.WidthAdjust.None);

            // A third DAC control is added only when `PIN[8]` is '8', the same character that
            // selects the dual pulsing latch names. Any other value gives two output controls.
            if (PIN[8] == '8')  // Dual Pulsing
            {
                DeliveredPowerDACControl deliveredPowerDACControl = new DeliveredPowerDACControl(this);
                parentOutput.AddControl(deliveredPowerDACControl, Forms.Common.WidthAdjust.None);
            }

            return retval;
        }

        protected override Control GetFanTechnicalControl()
        {
            return new FanSpeed4Control(this);
        }

        protected override ElvoZo GetEEPROMForm()
        {
            // The EEPROM form is given `Endian.Big`, the same byte order passed to the easy button
            // form below.
            return new EEPROMForm(this, Endian.Big);
        }

        protected override ElvoZo GetLoggingForm()
        {
            return new LoggingForm(this);
        }

        protected override ElvoZo GetSmithChartForm()
        {
            // The two numeric arguments are passed to the Smith chart form unchanged.
            return new SmithChartForm(this, 50, 0);
        }

        protected override ElvoZo GetMonitorForm()
        {
            return new MonitorForm(this);
        }

        protected override ElvoZo GetDataLoggingForm()
        {
            // The two data logging controls are created here and attached to the form before it is
            // returned, so the caller gets a form that is already wired up.
            DataLoggingForm result = new DataLoggingForm(this);

            InternalDataLoggingControl internalDataLoggingControl = new InternalDataLoggingControl(this);
            CommunicationDataLoggingControl communicationDataLoggingControl = new CommunicationDataLoggingControl(this);

            result.SetInternalLogControl(internalDataLoggingControl);
            result.SetCommunicationLogControl(communicationDataLoggingControl);

            return result;
        }

        protected override ElvoZo GetSweepLogForm()
        {
            return new SweepLogForm(this);
        }

        protected override ElvoZo GetTuningLogForm()
        {
            return new TuningLogForm(this);
        }

        protected override ElvoZo GetAutoRunForm()
        {
            return new AutoRunForm(this);
        }

        protected override ElvoZo GetResetStatisticsForm()
        {
            return new ResetStatisticsForm(this);
        }

        protected override ElvoZo GetEasyButtonForm()
        {
            // Passes `Endian.Big`, matching the EEPROM form.
            return new EasyButtonForm(this, Endian.Big);
        }

        // Runs the logic register, latch entry and control mode builders in that order. Each
        // starts by clearing its own collection, so calling this again rebuilds the tables rather
        // than appending to them.
        protected override void SetupConfigurationVariables()
        {
            // Logic
            SetupLogicRegisters();

            // Latch Entries
            SetupLatchEntries();

            // Control Modes
            SetupControlModes();
        }

        protected virtual void SetupControlModes()
        {
            // Clearing first means a repeated setup starts from an empty table and keys are not
            // added twice.
            ControlModes.Clear();

            // With `Features.DeviceNet` off, the table holds two modes (keys 2 and 4). With it on,
            // it holds three (keys 2, 4 and 16).
            ControlModes.Add(2, @"Host");
            ControlModes.Add(4, @"User");
            if (Features.DeviceNet)
                ControlModes.Add(16, @"DeviceNet");
        }

        protected virtual void SetupLogicRegisters()
        {
            // Register blocks are keyed by base address and mapped to display names. This table is
            // refilled from scratch on each setup.
            LogicRegisters.Clear();

            // These five motherboard blocks are always listed.
            LogicRegisters.Add(0x60010000u, @"Motherboard FPGA (BCLK)");
            LogicRegisters.Add(0x60020000u, @"Motherboard FPGA (CPLD)");
            LogicRegisters.Add(0x60030000u, @"Motherboard FPGA (ADC)");
            LogicRegisters.Add(0x60040000u, @"Motherboard FPGA (DAC)");
            LogicRegisters.Add(0x60070000u, @"Motherboard FPGA (DDS)");
            // The two com slot entries are added when either `PIN[5]` or `PIN[6]` is not '0'. For
            // example, a PIN with '0' at both indexes yields 5 entries, while a '1' at index 5 and
            // a '0' at index 6 yields 7.
            if (PIN[5] != '0' || PIN[6] != '0')
            {
                LogicRegisters.Add(0x60050000u, @"Com Slot FPGA");
                LogicRegisters.Add(0x60058000u, @"Com Slot PLD");
            }
        }

        protected virtual void SetupLatchEntries()
        {
            // Both tables are cleared first. If `PIN[8]` is not '2', '3' or '8', neither branch
            // runs and both tables stay empty.
            InputLatchEntries.Clear();
            OutputLatchEntries.Clear();
            // The single pulsing layout names all eight input bits. It names output bits 3 to 7
            // only, leaving output indexes 0 to 2 without an entry.
            if (PIN[8] == '2')  // Single Pulsing
            {
                InputLatchEntries[0] = @"RF_PWR_OFF";
                InputLatchEntries[1] = @"BIAS_PWR_REG";
                InputLatchEntries[2] = @"FWD_LOAD_REG";
                InputLatchEntries[3] = @"HALO_OFF";
                InputLatchEntries[4] = @"SETPOINT_STATUS";
                InputLatchEntries[5] = @"OVERTEMP";
                InputLatchEntries[6] = @"AC_ON";
                InputLatchEntries[7] = @"CEX_LOCK";

                // The output names repeat the input names at the same indexes.
                OutputLatchEntries[3] = @"HALO_OFF";
                OutputLatchEntries[4] = @"SETPOINT_STATUS";
                OutputLatchEntries[5] = @"OVERTEMP";
                OutputLatchEntries[6] = @"AC_ON";
                OutputLatchEntries[7] = @"CEX_LOCK";
            }
            else if (PIN[8] == '3')  // G3 Single Pulsing
            {
                InputLatchEntries[0] = @"RF_PWR_OFF";
                InputLatchEntries[1] = @"RF_ON_STATUS";
                InputLatchEntries[2] = @"FWD_LOAD_REG";
                InputLatchEntries[3] = @"HALO_OFF";
                InputLatchEntries[4] = @"SETPOINT_STATUS";
                InputLatchEntries[5] = @"OVERTEMP";
                InputLatchEntries[6] = @"AC_ON";
                InputLatchEntries[7] = @"CEX_LOCK";

                OutputLatchEntries[2] = @"RF_ON_STATUS";
                OutputLatchEntries[3] = @"HALO_OFF";
                OutputLatchEntries[4] = @"SETPOINT_STATUS";
                OutputLatchEntries[5] = @"OVERTEMP";
                OutputLatchEntries[6] = @"AC_ON";
                OutputLatchEntries[7] = @"CEX_LOCK";
            }
            else if (PIN[8] == '8')  // Dual pulsing
            {
                InputLatchEntries[0] = @"RF_PWR_OFF";
                InputLatchEntries[1] = @"LOW_SCALE_DIS";
                InputLatchEntries[2] = @"FWD_LOAD_REG";
                InputLatchEntries[3] = @"HALO_OFF";
                InputLatchEntries[4] = @"PULSE_OUTPUT_SEL";
                InputLatchEntries[5] = @"GEN_STATUS";
                InputLatchEntries[6] = @"RF_ON_STATUS";
                InputLatchEntries[7] = @"FREQ_MODE_SEL";

                // Only output indexes 3, 5, 6 and 7 are set. Output 7 is named "SPARE" even though
                // input 7 is "FREQ_MODE_SEL", so the two tables do not mirror each other here.
                OutputLatchEntries[3] = @"HALO_OFF";
                OutputLatchEntries[5] = @"GEN_STATUS";
                OutputLatchEntries[6] = @"RF_ON_STATUS";
                OutputLatchEntries[7] = @"SPARE";
            }
        }

        // An auto-property that starts as `false` until a caller sets it.
        public bool UseTimedSnapshotForLogging { get; set; }
    }
}
