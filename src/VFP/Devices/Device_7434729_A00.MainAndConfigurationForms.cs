/*
 * Builds the WinForms main window and configuration window for this device. Which panels, tabs and
 * status LEDs appear depends on the Features flags and on VFP_MODE. Each layout method constructs
 * controls and passes `this` to them, so every control works with the device through the many
 * interfaces the class implements. Every status LED is a lambda that re-reads one bit of the
 * ProcessStatus or ControlLoopStatus snapshot whenever it is evaluated, so the controls share no
 * state beyond the device's snapshot. Feature flags are checked while the forms are built, except
 * the HALO LED, which reads its flag on each evaluation.
 */
namespace VFP.Devices
{
    internal partial class Device_7434729_A00 : VFP.Devices.AEDevice, VFP.Forms.Main.Input.IPowerOnOff, VFP.Forms.Main.Input.IControlMode, VFP.Forms.Main.Input.IRegulationModeMultiLevelPulsing, VFP.Forms.Main.Input.IRegulationMode, VFP.Forms.Main.Input.ISetpointDualLevelPulsing, VFP.Forms.Main.Input.ISetpoint, VFP.Forms.Main.Readout.IPowerReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IFrequencyReadoutSingleDualPulsing, VFP.Forms.Main.Readout.IExternalReadbackBias, VFP.Forms.Main.Info.IUnitInfo, VFP.Forms.Main.Info.IFenneRo, VFP.Forms.Main.Info.IProcessStatus, VFP.Forms.Main.Info.IGeneratorReadings, VFP.Forms.Main.Info.IFaultsWarnings, VFP.Forms.Main.IBasicViewDualPulsing, VFP.Forms.Main.IBasicViewStandard, VFP.Forms.Configuration.Frequency.IFrequencyBasicMemoryAndRampingMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicAndMemoryModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasicMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyBasic, VFP.Forms.Configuration.Frequency.ITuningParametersDualLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IGammaThresholdMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IIgnitionMode, VFP.Forms.Configuration.Frequency.IFrequencyStepMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IFrequencyStep, VFP.Forms.Configuration.Frequency.IFrequencyStepGain, VFP.Forms.Configuration.Frequency.ISweepAutoFrequency, VFP.Forms.Configuration.Frequency.IFrequencySkip, VFP.Forms.Configuration.Frequency.IFrequencyTuningMode, VFP.Forms.Configuration.Frequency.IFrequencyTuningMaskTimeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionDynamicTuneDelayModesMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionTuneDelayModeMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IConfigurableIgnitionMultiLevelPulsing, VFP.Forms.Configuration.Frequency.ITuningDelayEvent, VFP.Forms.Configuration.Frequency.IFastIgnitionTuningStepBounds, VFP.Forms.Configuration.Frequency.IFastIgnitionTuning, VFP.Forms.Configuration.Frequency.IFastIgnition, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsing, VFP.Forms.Configuration.Frequency.IModelBasedMultiLevelPulsingAE, VFP.Forms.Configuration.Pulsing.IPulsingMode, VFP.Forms.Configuration.Pulsing.IPulsingParametersSimultaneousSend, VFP.Forms.Configuration.Pulsing.IPulsingParameters, VFP.Forms.Configuration.Pulsing.ISyncDelayDualPulsing, VFP.Forms.Configuration.Pulsing.ISlaveDualPulsing, VFP.Forms.Configuration.Pulsing.IPulsingOutput, VFP.Forms.Configuration.Pulsing.IPulseMeasurementDelays, VFP.Forms.Configuration.Frequency.ISweepParametersMultiLevelPulsing, VFP.Forms.Configuration.Pulsing.IPulsingRamp, VFP.Forms.Configuration.Pulsing.IPulsingCapabilities, VFP.Forms.Configuration.Pulsing.IPulseWarningFaultStatus, VFP.Forms.Configuration.Pulsing.IMeasuredPulsingParameters, VFP.Forms.Configuration.Pulsing.IPulseWarningErrorThreshold, VFP.Forms.Configuration.Pulsing.IPowerEdgeRampingDualPulsing, VFP.Forms.Configuration.Pulsing.IFrequencyEdgeRampingDualPulsing, VFP.Forms.Configuration.Limits.IPowerLimitsCorrectionCoeff, VFP.Forms.Configuration.Limits.IPowerLimits, VFP.Forms.Configuration.SetpointRamping.ISetPointRampingMultiLevelPulsing, VFP.Forms.Configuration.SetpointRamping.IRampingMemoryMode, VFP.Forms.Configuration.ArcManagement.IArcConfigurationReflectedPowerThreshold, VFP.Forms.Configuration.ArcManagement.IArcConfiguration, VFP.Forms.Configuration.ArcManagement.IArcStatus, VFP.Forms.Configuration.SerialPort.ISerialPort, VFP.Forms.Configuration.Network.INetwork, VFP.Forms.Configuration.Recipe.IRecipe, VFP.Forms.Configuration.IEditRecipeDualPulsingFinalOutput, VFP.Forms.Configuration.IEditRecipeDualPulsing, VFP.Forms.Configuration.IEditRecipe, VFP.Forms.Configuration.UserCard.IUserReadbackFilterConfig, VFP.Forms.Configuration.UserCard.IUserCardLowScale, VFP.Forms.Configuration.UserCard.IUserCardConfiguration, VFP.Forms.Configuration.CEX.ICexControl, VFP.Forms.Configuration.RTC.IRealTimeClock, VFP.Forms.Configuration.ReflectedPower.IReflectedPowerTimer, VFP.Forms.Configuration.AutoStability.IAutoStabilityExtended, VFP.Forms.Configuration.AutoStability.IAutoStability, VFP.Forms.Configuration.DualPulsing.IDualPulsingParamConsolidated, VFP.Forms.Configuration.Watchdog.IWatchdog, VFP.Forms.Configuration.IMD.IIMDControl, VFP.Forms.Configuration.PIN.IPINReadOnly, VFP.Forms.Technical.PIN.IPINEdit, VFP.Forms.Technical.PerformanceMonitor.IPerformanceMonitorStatistics, VFP.Forms.Technical.Fan.IFanOperation4, VFP.Forms.Technical.Fan.IFanSpeed4SingleCommand, VFP.Forms.Technical.Fan.IFanSmokeDetector2, VFP.Forms.Technical.LEDPanel.ILEDPanel, VFP.Forms.Technical.DCSection.IACLine3Phase, VFP.Forms.Technical.DCSection.IDCVoltageOffsetCalibration, VFP.Forms.Technical.DCSection.IDCCurrentOffsetCalibration, VFP.Forms.Technical.CEX.IPhaseOffsetCalibration, VFP.Forms.Technical.CEX.IOutputAmplitudeScaleFactor, VFP.Forms.Technical.CEX.IOutputPhaseCalibrationValue, VFP.Forms.Technical.ControlLoop.ILoopOperationRFBiasDrive, VFP.Forms.Technical.ControlLoop.IDACSlider, VFP.Forms.Technical.SPIBusADCData.IMotherboardOnboardADC, VFP.Forms.Technical.SPIBusADCData.IUserCardADC, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC2, VFP.Forms.Technical.SPIBusADCData.IDCSectionADC1, VFP.Forms.Technical.SPIBusADCData.IRFCBoardADCControl, VFP.Forms.Technical.Measurement.IMeasurementData, VFP.Forms.Technical.Measurement.IMeasurementCorrectionFactors, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNVSetState, VFP.Forms.Technical.MaskedFaults.IMaskedFaultsNV, VFP.Forms.Technical.DMA.IRegisterEditorDualPulsing, VFP.Forms.Technical.DMA.IDCSectionFPGA, VFP.Forms.Configuration.ControlLoopGain.IControlLoopGain, VFP.Forms.Technical.Thermistor.IThermistorDCRFColdplateHeatedAmbient, VFP.Forms.Technical.Thermistor.IAirFlowCFM, VFP.Forms.Technical.Thermistor.IThermistorDeltaTemperature, VFP.Forms.Technical.Thermistor.IThermistorResistanceCorrection, VFP.Forms.Technical.UserCard.IUserCardBase, VFP.Forms.Technical.UserCard.IOutputLatchData, VFP.Forms.Technical.UserCard.IInputLatchData, VFP.Forms.Technical.UserCard.IUserCardSetpointInput, VFP.Forms.Technical.UserCard.IUserCardDCBiasInput, VFP.Forms.Technical.UserCard.IForwardPowerDAC, VFP.Forms.Technical.UserCard.IReflectedPowerDAC, VFP.Forms.Technical.UserCard.IDeliveredPowerDAC, VFP.Forms.EEPROM.IEEPROMDigitalSignature, VFP.Forms.EEPROM.IEEPROM, VFP.Forms.Logging.ILogging, VFP.Forms.SmithChart.ISmithChart, VFP.Forms.DataLogging.ICustomerInternalDataLogging, VFP.Forms.Statistics.IStatisticsDisplay, VFP.Forms.Statistics.IStatisticsParametersDualPulsingAcquisitionPercentMode, VFP.Forms.Monitor.IMonitor, VFP.Forms.DataLogging.IDataLogging, VFP.Forms.DataLogging.IInternalLoggingWithStatus, VFP.Forms.DataLogging.IInternalLogging, VFP.Forms.DataLogging.ILoggingEvent, VFP.Forms.DataLogging.ICommunicationLogging, VFP.Forms.SweepLog.ISweepLogWithPSync, VFP.Forms.SweepLog.ISweepLog, VFP.Forms.TuningLog.ITuningLog, VFP.Forms.FastDAQ.IFastDAQ, VFP.Forms.ResetStatistics.IResetStatistics, VFP.Forms.AutoRun.IAutoRun, VFP.Forms.EasyButton.IEasyButton
    {
        #region Default Main Form
        /// <summary>
        /// Builds and returns the Standard Layout Main Form
        ///   
        /// Override this method to create a completely custom main form
        /// </summary>
        /// <returns></returns>
        public override VFP.Forms.Main.MainVFPForm GetMainForm()
        {
            // The form is built around this device, and controls are then added panel by panel.
            // Within a panel, the order of the Add calls is the order on screen, so inserting a
            // control means placing its Add call at the matching spot.
            VFP.Forms.Main.StandardLayoutMainVFPForm MainForm = new VFP.Forms.Main.StandardLayoutMainVFPForm(this);

            //Left Panel Layout, ordered from top to bottom

            MainForm.SetPowerPanelControl(new VFP.Forms.Main.Input.PowerOnOffUserControl(this));


            // The left panel gets the power on/off control first, then each box from
            // GetIndicatorBoxes in list order. Changing or overriding that method changes these
            // boxes without touching this layout.
            foreach (System.Windows.Forms.UserControl control in GetIndicatorBoxes())
            { MainForm.AddLeftPanelControl(control); }

            //Center Panel Layout, ordered from left to right

            VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl FoutReadout =
                new VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);

            // Frequency comes before power in the center panel. These two instances never have
            // State assigned, unlike the State 0 copies built further down.
            MainForm.AddCenterPanelControl(FoutReadout, VFP.Forms.Common.WidthAdjust.FullWidth);

            // Same readout type as DualPowerReadout below; only the State assignment on the second
            // instance tells them apart.
            VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl PowerReadout =
                new VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);

            MainForm.AddCenterPanelControl(PowerReadout, VFP.Forms.Common.WidthAdjust.FullWidth);


            // Control mode and regulation mode are the only half-width controls in the center
            // panel, and they are added back to back between full-width controls.
            VFP.Forms.Main.Input.ControlModeUserControl ControlModeControl = new VFP.Forms.Main.Input.ControlModeUserControl(this);

            MainForm.AddCenterPanelControl(ControlModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);


            // This is the single-level regulation control; the State 0 tab uses
            // RegulationModeDualPulsingControl instead.
            VFP.Forms.Main.Input.RegulationModeUserControl ReguationModeControl =
                new VFP.Forms.Main.Input.RegulationModeUserControl(this);

            MainForm.AddCenterPanelControl(ReguationModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);


            VFP.Forms.Main.Input.SetpointUserControl SetpointControl = new VFP.Forms.Main.Input.SetpointUserControl(this);

            MainForm.AddCenterPanelControl(SetpointControl, VFP.Forms.Common.WidthAdjust.FullWidth);


            // The bias readout is added last, so it sits after the setpoint control in the center
            // panel.
            VFP.Forms.Main.Readout.ExternalReadbackBiasControl BiasReadout =
                new VFP.Forms.Main.Readout.ExternalReadbackBiasControl(this);

            MainForm.AddCenterPanelControl(BiasReadout, VFP.Forms.Common.WidthAdjust.FullWidth);

           
            // This container is created without the device; only the tabs placed in it get `this`.
            VFP.Forms.Main.Info.DeviceInfoBaseControl DeviceInfoControl = new VFP.Forms.Main.Info.DeviceInfoBaseControl();

            // UnitInfo Tab
            VFP.Forms.Main.Info.UnitInfoControl UnitInfo = new VFP.Forms.Main.Info.UnitInfoControl(this);
            // Tab order here is Info, then the AE-only Statistics tab, then Status, then Faults,
            // so the Statistics tab shifts the later tabs only in AE mode.
            DeviceInfoControl.AddTab("Info", UnitInfo, false);

            // AE Statistics Tab
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // The FenneRoControl tab is created only when VFP_MODE is AE; in any other mode no
                // instance exists at all.
                VFP.Forms.Main.Info.FenneRoControl AEStatistics = new VFP.Forms.Main.Info.FenneRoControl(this);
                DeviceInfoControl.AddTab("Statistics", AEStatistics, false);
            }

            // Process Status
            VFP.Forms.Main.Info.ProcessStatusControl ProcessStatus = new VFP.Forms.Main.Info.ProcessStatusControl(this);
            DeviceInfoControl.AddTab("Status", ProcessStatus, false);

            // Fault and Warning
            VFP.Forms.Main.Info.FaultsWarningsControl FaultsNWarnings = new VFP.Forms.Main.Info.FaultsWarningsControl(this);
            DeviceInfoControl.AddTab("Faults", FaultsNWarnings, false);
            
            // Unit Info Main
            VFP.Forms.Main.MainFormSubTabControl UnitInfoMain = new VFP.Forms.Main.MainFormSubTabControl();
            // Right-aligned tabs on this outer control keep them apart from the DeviceInfoControl
            // tabs nested inside its "Unit Info" page.
            UnitInfoMain.Alignment = System.Windows.Forms.TabAlignment.Right;
            // The whole DeviceInfoControl, with its own tabs, becomes one page of UnitInfoMain,
            // which gives two levels of tabs.
            UnitInfoMain.AddTab("Unit Info", DeviceInfoControl, false); // Add Specific Info Control

            // State 0 Info and Control if device has dual pulsing.
            if (Features.DualPulsing)     
            {
                // Without dual pulsing this layout is never built, and UnitInfoMain ends up with
                // only the "Unit Info" page.
                VFP.Forms.Main.MainFormFlowLayout State0Layout = new VFP.Forms.Main.MainFormFlowLayout();
                // Controls in the State 0 page flow right to left, so the first control added
                // appears at the right-hand end.
                State0Layout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;

                VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl DualFoutReadout =
                        new VFP.Forms.Main.Readout.FrequencyReadoutSingleDualPulsingControl(this);
                // Setting State to 0 points this second frequency readout at state 0, while the
                // center-panel readout keeps its default State.
                DualFoutReadout.State = 0;
                State0Layout.AddControl(DualFoutReadout, VFP.Forms.Common.WidthAdjust.FullWidth);

                VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl DualPowerReadout =
                        new VFP.Forms.Main.Readout.PowerReadoutSingleDualPulsingControl(this);
                DualPowerReadout.State = 0;
                State0Layout.AddControl(DualPowerReadout, VFP.Forms.Common.WidthAdjust.FullWidth);

                // The State 0 page has no control-mode control; only regulation mode and setpoint
                // are editable per state here.
                VFP.Forms.Main.Input.RegulationModeDualPulsingControl DualRegulationModeControl = new VFP.Forms.Main.Input.RegulationModeDualPulsingControl(this);
                DualRegulationModeControl.State = 0;
                State0Layout.AddControl(DualRegulationModeControl, VFP.Forms.Common.WidthAdjust.HalfWidth);

                VFP.Forms.Main.Input.SetpointDualLevelPulsingControl DualSetpointControl =
                    new VFP.Forms.Main.Input.SetpointDualLevelPulsingControl(this);
                // The setpoint control for state 0 is a separate SetpointDualLevelPulsingControl,
                // not a second SetpointUserControl.
                DualSetpointControl.State = 0;
                State0Layout.AddControl(DualSetpointControl, VFP.Forms.Common.WidthAdjust.FullWidth);

                UnitInfoMain.AddTab("State 0", State0Layout, false);
            }

            // UnitInfoMain is added to the right panel only after its optional State 0 page, so
            // the page is in place before the panel takes the control.
            MainForm.AddRightPanelControl(UnitInfoMain, VFP.Forms.Common.WidthAdjust.FullWidth);

            //Bottom Panel Layout
            MainForm.AddBasicViewControl(GetBasicViewControl());

            return MainForm;
        }

        /// <summary>
        /// Override this method to change the basic view indicators
        /// </summary>
        /// <returns></returns>
        public virtual System.Windows.Forms.Control GetBasicViewControl()
        {
            // Both branches add the same RF, Interlock, Faults and Warnings LEDs. Only "Out Of
            // Setpoint" differs: dual pulsing pairs byte 0 bit 7 with byte 2 bit 6, and the
            // standard view uses byte 0 bit 7 alone.
            if (Features.DualPulsing)
            {
                VFP.Forms.Main.BasicViewDualPulsingControl basicview = new VFP.Forms.Main.BasicViewDualPulsingControl(this);
                // Example: if byte 0 of ProcessStatus is 0x20, then 0x20 >> 5 = 1, so "RF Status"
                // is lit. If the snapshot is unavailable, GetProcessStatusBitValue returns false
                // and the LED is dark.
                basicview.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
                basicview.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
                // Faults (byte 3 bit 5) and Warnings (byte 3 bit 6) are the only indicators here
                // passed true as the fourth argument; every other LED gets false.
                basicview.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
                basicview.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
                // A dual indicator takes two getters: the first reads the same main-state bit as
                // the single version, and the second reads byte 2 bit 6. Its final argument is
                // 1000 instead of the 200 used by the single indicators.
                basicview.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); },
                                           () => { return this.GetProcessStatusBitValue(2, 6); }, false, 1000);
                return basicview;
            }
            else
            {
                VFP.Forms.Main.BasicViewStandardControl basicview = new VFP.Forms.Main.BasicViewStandardControl(this);
                basicview.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
                basicview.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
                basicview.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
                basicview.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);
                basicview.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);
                return basicview;
            }
        }

        /// <summary>
        /// Return a list of GroupBox or Control to display in the basic panel box. 
        /// If the list exceeds the size allowed, try grouping individual indicators
        /// into multiple GroupBox depending on what's important to display to the end user.
        /// ex:
        /// 
        /// ----------------------------------------------
        /// | | | |              |GroupBox1|             |
        /// | | | |              ((((O)) ((O)) ((O))))     |
        /// | | | |                                       |
        /// | | | |              |GroupBox2|             |
        /// | | | |              ((((O)) ((O)) ((O))))     |
        /// |                                            |
        /// | Heartbeat  | HALO Link | Serial Port Link |
        /// |____________________________________________|
        /// </summary>
        /// <returns></returns>
        protected override System.Collections.Generic.List<System.Windows.Forms.UserControl> GetIndicatorBoxes()
        {
            // Boxes are appended in display order: RF Status, Operation Status, Enabled Features,
            // then the dual-pulsing box and the AE-only Limits box when those apply. The caller
            // adds them to the left panel in this order.
            System.Collections.Generic.List<System.Windows.Forms.UserControl> list = new System.Collections.Generic.List<System.Windows.Forms.UserControl>();

            VFP.Forms.Main.IndicatorBoxBaseControl IndicatorBox1 = new VFP.Forms.Main.IndicatorBoxBaseControl("RF Status");

            // The same two bits (byte 0 bit 5, byte 1 bit 7) also drive the RF and Interlock LEDs
            // in the basic view, so changing a bit here means changing it there too.
            IndicatorBox1.AddIndicator("RF Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 5); }, false, 200);
            IndicatorBox1.AddIndicator("Interlock Status", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 7); }, false, 200);
            list.Add(IndicatorBox1);

            VFP.Forms.Main.IndicatorBoxBaseControl IndicatorBox2 = new VFP.Forms.Main.IndicatorBoxBaseControl("Operation Status");

            IndicatorBox2.AddIndicator("Faults", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 5); }, true, 200);
            IndicatorBox2.AddIndicator("Warnings", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(3, 6); }, true, 200);

            // CEX adds two LEDs: "CEX Locked" from byte 3 bit 7 here, and "CEX Enabled" from byte
            // 3 bit 4 in box 3.
            if (Features.CEX)
            {
                IndicatorBox2.AddIndicator("CEX Locked", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 7); }, false, 200);
            }

            // Out-of-setpoint and tuning LEDs go here only for single-level devices. With dual
            // pulsing, the same main-state bits appear instead as paired indicators in box 4, next
            // to their state 0 bits.
            if (!Features.DualPulsing)
            {
                IndicatorBox2.AddIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, false, 200);

                if (Features.Tuning)
                {
                    // This LED is computed by GetTuningIndicatorOn from three bits rather than
                    // one. Its label includes a trailing space, which the dual-pulsing box
                    // repeats.
                    IndicatorBox2.AddIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, () => { return this.GetTuningIndicatorOn(); }, false, 200);
                    // "Tuned" reads byte 0 bit 0, the same bit GetTuningIndicatorOn treats as a
                    // tuning error. So within one snapshot, "Tuning " and "Tuned" are never both
                    // lit.
                    IndicatorBox2.AddIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 0); }, false, 200);
                }
            }

            // "Protection Limit" (byte 2 bit 5) is added whatever the feature flags, so it is
            // always the last LED in box 2.
            IndicatorBox2.AddIndicator("Protection Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetProcessStatusBitValue(2, 5); }, false, 200);
            list.Add(IndicatorBox2);

            VFP.Forms.Main.IndicatorBoxBaseControl IndicatorBox3 = new VFP.Forms.Main.IndicatorBoxBaseControl("Enabled Features");

            // Each LED in this box is added only when the matching feature exists, except HALO and
            // Recipe, which are always present.
            if (Features.Pulsing)
            {
                IndicatorBox3.AddIndicator("Pulsing Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 5); }, false, 200);
            }
            if (Features.CEX)
            {
                IndicatorBox3.AddIndicator("CEX Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(3, 4); }, false, 200);
            }
            // The "Tuning Enabled" LED needs both conditions; with dual pulsing, byte 1 bit 4
            // moves to box 4 as the first half of a dual indicator.
            if (!Features.DualPulsing && Features.Tuning)
            {
                IndicatorBox3.AddIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, false, 200);
            }

            if (Features.ArcManagement)
            {
                IndicatorBox3.AddIndicator("Arc Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 6); }, false, 200);
            }

            // HALO is not a snapshot bit: GetHALOEnabledIndicatorOn returns Features.HALO, so this
            // LED shows the feature flag on every evaluation.
            IndicatorBox3.AddIndicator("HALO", VFP.Forms.Common.LEDColor.Green, () => { return this.GetHALOEnabledIndicatorOn(); }, false, 200);
            // "Recipe Enabled" reads byte 0 bit 3 of ProcessStatus.
            IndicatorBox3.AddIndicator("Recipe Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 3); }, false, 200);

            list.Add(IndicatorBox3);

            if (Features.DualPulsing)
            {
                // Each dual indicator here pairs a main-state getter with a state 0 getter from
                // byte 2. For example, "Tuned" pairs byte 0 bit 0 with byte 2 bit 0.
                VFP.Forms.Main.IndicatorBoxDualPulsingControl IndicatorBox4 = new VFP.Forms.Main.IndicatorBoxDualPulsingControl("Dual Pulsing");

                IndicatorBox4.AddDualIndicator("Out Of Setpoint", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 7); }, () => { return this.GetProcessStatusBitValue(2, 6); }, false, 1000);
                if (Features.Tuning)
                {
                    IndicatorBox4.AddDualIndicator("Tuning Enabled", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(1, 4); }, () => { return this.GetProcessStatusBitValue(2, 7); }, false, 1000);
                    // The state 0 half comes from GetTuningState0IndicatorOn, which takes its
                    // enable and error bits from byte 2 but still uses the shared RF-on bit in
                    // byte 0.
                    IndicatorBox4.AddDualIndicator("Tuning ", VFP.Forms.Common.LEDColor.Green, () => { return this.GetTuningIndicatorOn(); }, () => { return this.GetTuningState0IndicatorOn(); }, false, 1000);
                    IndicatorBox4.AddDualIndicator("Tuned", VFP.Forms.Common.LEDColor.Green, () => { return this.GetProcessStatusBitValue(0, 0); }, () => { return this.GetProcessStatusBitValue(2, 0); }, false, 1000);
                }
                list.Add(IndicatorBox4);
            }

            // The Limits box reads the control loop status snapshot instead of process status. It
            // is only built in ALTEVEL mode.
            if (VFP.Lib.AppStatus.VFP_MODE == VFP.Lib.VFPMode.AE)
            {
                // Every LED in this box reads ControlLoopStatus through
                // GetControlLoopStatusBitValue. They use even bits 0, 2, 4 and 6 of byte 0, and
                // bits 2 and 4 of byte 1.
                VFP.Forms.Main.IndicatorBoxBaseControl IndicatorBox5 = new VFP.Forms.Main.IndicatorBoxBaseControl("Limits");

                IndicatorBox5.AddIndicator("Dissipation Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 0); }, false, 200);
                IndicatorBox5.AddIndicator("Current Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 2); }, false, 200);
                IndicatorBox5.AddIndicator("Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 4); }, false, 200);
                IndicatorBox5.AddIndicator("Avg Reflected Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(0, 6); }, false, 200);
                IndicatorBox5.AddIndicator("Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(1, 2); }, false, 200);
                IndicatorBox5.AddIndicator("Avg Phantom Limit", VFP.Forms.Common.LEDColor.Orange, () => { return this.GetControlLoopStatusBitValue(1, 4); }, false, 200);

                list.Add(IndicatorBox5);
            }

            return list;
        }

        /// <summary>
        /// Gets the process status bit value.
        /// </summary>
        /// <param name="valByte">The val byte.</param>
        /// <param name="valBit">The val bit.</param>
        /// <returns></returns>
        protected virtual bool GetProcessStatusBitValue(int valByte, int valBit)
        {
            // Get the Process status Snapshot
            byte[] nSnpVal;
            // When GetSnapshotValue reports failure, the result is false, so a missing snapshot
            // shows as a dark LED instead of an error. valByte must be a valid index into the
            // returned array. Example: valByte 3, valBit 6, byte 0x40 gives 0x40 >> 6 = 1, so
            // true.
            if (this.GetSnapshotValue(SnapshotVars.ProcessStatus, out nSnpVal))
                return ((nSnpVal[valByte] >> valBit) & 1) == 1;
            else
                return false;
        }

        /// <summary>
        /// Gets the control loop status bit value.
        /// </summary>
        /// <param name="valByte">The val byte.</param>
        /// <param name="valBit">The val bit.</param>
        /// <returns></returns>
        protected virtual bool GetControlLoopStatusBitValue(int valByte, int valBit)
        {
            // Get the Control Loop status Snapshot
            byte[] nSnpVal;
            // For a byte value shifted right the result is never negative, so `% 2` gives the same
            // answer as `& 1`. Example: byte 0x10 with valBit 4 gives 1 % 2 = 1, so true. A failed
            // snapshot read gives false.
            if (this.GetSnapshotValue(SnapshotVars.ControlLoopStatus, out nSnpVal))
                return ((nSnpVal[valByte] >> valBit) % 2) == 1;
            else
                return false;
        }


        /// <summary>
        /// Gets the tuning indicator value.
        /// </summary>
        /// <returns></returns>
        protected virtual bool GetTuningIndicatorOn()
        {
            // This reads the Snapshot dictionary directly rather than through GetSnapshotValue.
            // The dictionary must already hold a ProcessStatus entry of at least two bytes;
            // otherwise the indexer throws instead of returning false.
            System.Collections.Generic.Dictionary<SnapshotVars, byte[]> snpShot = this.Snapshot;

            byte[] ProcessStatus = snpShot[SnapshotVars.ProcessStatus];

            // Example: byte 0 = 0x20 and byte 1 = 0x10 give enabled, RF on and no error, so true.
            // With byte 0 = 0x21, bit 0 is set, so the result is false.
            bool TuningEnabled = ((ProcessStatus[1] >> 4) & 1) == 1;
            bool TuningError = (ProcessStatus[0] & 1) == 1;
            bool RFOn = ((ProcessStatus[0] >> 5) & 1) == 1;

            return TuningEnabled && RFOn && !TuningError;
        }

        /// <summary>
        /// Gets the tuning indicator value.
        /// </summary>
        /// <returns></returns>
        protected virtual bool GetTuningState0IndicatorOn()
        {
            // As with GetTuningIndicatorOn, this reads the dictionary without a lookup check, so
            // ProcessStatus must be present with at least three bytes.
            System.Collections.Generic.Dictionary<SnapshotVars, byte[]> snpShot = this.Snapshot;

            byte[] ProcessStatus = snpShot[SnapshotVars.ProcessStatus];

            // Byte 2 bit 7 and byte 2 bit 0 are the same bits used by the state 0 halves of
            // "Tuning Enabled" and "Tuned" in the dual-pulsing box.
            bool TuningEnabled = ((ProcessStatus[2] >> 7) & 1) == 1;
            bool TuningError = (ProcessStatus[2] & 1) == 1;
            // RF on is taken from byte 0 bit 5 for both states, because there is no separate state
            // 0 RF bit. Example: byte 0 = 0x20 and byte 2 = 0x80 give true; byte 2 = 0x81 gives
            // false.
            bool RFOn = ((ProcessStatus[0] >> 5) & 1) == 1;

            return TuningEnabled && RFOn && !TuningError;
        }

        /// <summary>
        /// Gets the HALO enabled indicator value.
        /// </summary>
        /// <returns></returns>
        protected virtual bool GetHALOEnabledIndicatorOn()
        {
            // Returns the feature flag and ignores the snapshot, so this LED does not change while
            // the device is running.
            return Features.HALO;
        }
        #endregion

        #region Default Misc Forms

        /// <summary>
        /// Gets the AE bus log form.
        /// </summary>
        /// <returns></returns>
        protected override VFP.Forms.ElvoZo GetAEBusLogForm()
        {
            // The form is created with this device and returned as the ElvoZo base type.
            return new VFP.Forms.AEBusLog.AEBusLogForm(this);
        }

        /// <summary>
        /// Gets the AE bus command form.
        /// </summary>
        /// <returns></returns>
        protected override VFP.Forms.ElvoZo GetAEBusCmdForm()
        {
            return new VFP.Forms.AEBusCmd.AEBusCmdForm(this);
        }

        /// <summary>
        /// Returns the configuration form used to set the configuration of the device
        /// </summary>
        /// <returns></returns>
        protected override VFP.Forms.Configuration.ConfigurationForm GetConfigurationForm()
        {
            // Tabs appear in the order added. Feature-gated tabs (Arc Management, CEX, Pulsing,
            // Dual Level Pulsing, IMD) are inserted at their fixed positions, so tabs without a
            // feature never shift around them.
            VFP.Forms.Configuration.ConfigurationForm CF = new VFP.Forms.Configuration.ConfigurationForm();
            CF.AddTab("Serial Port", this.GetSerialPortTabControl(), true);
            CF.AddTab("Network", this.GetNetworkTabControl(), true);
            CF.AddTab("Watchdog", GetWatchDogTabControl(), true);
            CF.AddTab("Power Limits", this.GetPowerLimitsTabControl(), true);
            CF.AddTab("Setpoint Ramping", this.GetSetpointRampingTabControl(), true);
            CF.AddTab("RTC", this.GetRTCTabControl(), true);

            // Arc Management, Pulsing, Frequency and PIN are the tabs passed false as the third
            // AddTab argument; all the others pass true.
            if (Features.ArcManagement)
                CF.AddTab("Arc Management", this.GetArcManagementTabControl(), false);

            if (Features.CEX)
            {
                CF.AddTab("CEX", this.GetCexTabControl(), true);
            }

            if (Features.Pulsing)
                CF.AddTab("Pulsing", this.GetPulsingTabControl(), false);

            // The Dual Level Pulsing tab follows Pulsing directly, but it depends only on
            // Features.DualPulsing, not on Features.Pulsing.
            if (Features.DualPulsing)
            {
                CF.AddTab("Dual Level Pulsing", this.GetDualLevelPulsingTabControl(), true);
            }

            CF.AddTab("Frequency", this.GetFrequencyTabControl(), false);
            CF.AddTab("Recipe", this.GetRecipeTabControl(), true);
            CF.AddTab("User Card", this.GetUserCardTabControl(), true);
            CF.AddTab("Auto Stability", this.GetAutoStabilityTabControl(), true);
            CF.AddTab("Reflected Power", this.GetReflectedPowerTimerTabControl(), true);
            CF.AddTab("Control Loop Gain", this.GetControlLoopGainTabControl(), true);

            if (Features.IMD)
            {
                CF.AddTab("IMD", GetIMDTabControl(), true);
            }
            CF.AddTab("PIN", this.GetPINTabControl(), false);

            return CF;
        }

        /// <summary>
        /// Watchdog configuration tab
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetWatchDogTabControl()
        {
            return new VFP.Forms.Configuration.Watchdog.WatchdogControl(this);
        }


        /// <summary>
        /// Gets the power limits tab control.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetPowerLimitsTabControl()
        {
            // This tab uses the correction-coefficient variant of the power limits control.
            return new VFP.Forms.Configuration.Limits.PowerLimitsCorrectionCoeffControl(this);
        }

        /// <summary>
        /// Gets the Auto Stability tab control.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetAutoStabilityTabControl()
        {
            // This tab uses the extended auto stability control.
            return new VFP.Forms.Configuration.AutoStability.AutoStabilityExtendedControl(this);
        }

        /// <summary>
        /// Returns the network control for configuration purpose
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetNetworkTabControl()
        {
            return new VFP.Forms.Configuration.Network.NetworkControl(this);
        }

        /// <summary>
        /// The frequency tab contain a subtabcontrol used to break basic and advanced frequency setup.
        /// </summary>
        /// <returns></returns>
        protected override System.Windows.Forms.Control GetFrequencyTabControl()
        {
            // Only "Basic" is unconditional. Advanced, Fast Ignition, Model Based and Tuning Delay
            // Event exist only when Features.Tuning is set, and Fast Ignition and Model Based each
            // also need their own flag.
            VFP.Forms.Configuration.ConfigurationSubTabControl FreqControlTab = new VFP.Forms.Configuration.ConfigurationSubTabControl();

            FreqControlTab.AddTab("Basic", this.GetBasicFrequencySubTab(), false);
            if (Features.Tuning)
            {
                FreqControlTab.AddTab("Advanced", this.GetAdvancedFrequencySubTab(), false);
                if (Features.FastIgnition)
                {
                    // This control is built inline rather than through a Get method, so changing
                    // it means overriding the whole GetFrequencyTabControl method.
                    FreqControlTab.AddTab("Fast Ignition", new VFP.Forms.Configuration.Frequency.FastIgnitionTuningControl(this), true);
                }
                if (Features.TuningAlgorithm8)
                {
                    FreqControlTab.AddTab("Model Based", this.GetFrequencyModelBasedSubTabControl(), true);
                }
                // "Tuning Delay Event" is added after the optional tabs, so it stays last whenever
                // Tuning is enabled.
                FreqControlTab.AddTab("Tuning Delay Event", this.GetTuningDelayEventControl(), true);
            }
            return FreqControlTab;
        }
        #endregion
    }
}
